/*
 * Adds extension methods on string that show the string in a modal Windows Forms message box and
 * return the button the user pressed. All boxes share one fixed caption. The error, warning and
 * information variants show only OK and differ just in icon. The question variants show Yes and No
 * and can choose which one is the default.
 */
using System;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    public static class MessageBoxHelper  
    {

        /// <summary>
        /// 显示错误消息框
        /// </summary>
        /// <param name="text">消息内容</param>
        /// <returns></returns>
        public static DialogResult ShowError(this string text)
        {

            // The Hand icon is the stop/error symbol. The other single-button helpers differ from
            // this one only in icon.
            return MessageBox.Show(text, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 显示警告消息框
        /// </summary>
        /// <param name="text">消息内容</param>
        /// <returns></returns>
        public static DialogResult ShowWarning(this string text)
        {

            return MessageBox.Show(text, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 显示信息消息框
        /// </summary>
        /// <param name="text">消息内容</param>
        /// <returns></returns>
        public static DialogResult ShowInformation(this string text)
        {

            return MessageBox.Show(text, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <param name="text">消息内容</param>
        /// <returns></returns>
        public static DialogResult ShowQuestion(this string text)
        {

            // Yes is the default button, so this gives the same box as ShowQuestion(text, 1).
            return MessageBox.Show(text, "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <param name="text">消息内容</param>
        /// <param name="button">选中几个按钮</param>
        /// <returns></returns>
        public static DialogResult ShowQuestion(this string text, int button)
        {

            // The button argument picks the choice that Enter activates: 1 makes Yes the default,
            // and 2 makes No the default. For example, "Delete?".ShowQuestion(2) returns
            // DialogResult.No if the user just presses Enter. Any other value throws before a box
            // is shown.
            if (button == 1)
            {
                return MessageBox.Show(text, "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
            else if (button == 2)
            {
                return MessageBox.Show(text, "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            else
            {
                throw new Exception("参数'button'范围错误");
            }

        }

    }
}
