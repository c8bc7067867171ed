/*
 * Lets a borderless form be moved by pressing the mouse on it or on one of its controls. The
 * handler releases the mouse capture and sends the form a window message, and Windows then moves
 * the window. The handler does not check which button was pressed.
 */
using System;
using System.Windows.Forms;
using ClassLibrary.Win32;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 定义Form窗体的扩展方法
    /// </summary>
    public static class FormDragHelper
    {
        /// <summary>
        /// 指定的窗体可拖动
        /// </summary>
        /// <param name="form">指定的窗体</param>
        public static void SetDragFormOnMouseDown(this Form form)
        {
            form.MouseDown += (sender, e) =>
            {
                Api.ReleaseCapture();
                Api.SendMessage(form.Handle, 0x0112u
                    , (IntPtr)0xF012, (IntPtr)0);
            };
        }
        /// <summary>
        /// 指定的窗体可拖动
        /// </summary>
        /// <param name="control">指定的控件</param>
        public static void SetDragFormOnMouseDown(this Control control)
        {
            // The form is looked up once, when this method runs. The control must already sit on
            // its form, or form stays null and the later click fails on form.Handle.
            Form form = control.FindForm();
            control.MouseDown += (sender, e) =>
            {
                Api.ReleaseCapture();
                Api.SendMessage(form.Handle, 0x0112u
                    , (IntPtr)0xF012, (IntPtr)0);
            };
        }


    }
}
