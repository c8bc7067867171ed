/*
 * Lets code on any thread set a property or call a method of a WinForms control by name. When
 * InvokeRequired is true, the call re-enters the same method through Control.Invoke on the
 * control's UI thread, which blocks the caller until it finishes; otherwise it acts directly
 * through reflection.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    public static class DelegateHelper
    {
        public delegate void VoidCallBack();
        /// <summary>
        /// These signatures match SetProperty and ExecuteInstanceMethod, so those methods can be
        /// wrapped and passed to Control.Invoke.
        /// </summary>
        public delegate void SetPropertyCallBack(Control sender, string property, object value);
        public delegate void ExecuteInstanceMethodCallBack(Control sender, string method, params object[] parameters);

        /// <summary>
        /// 多线程设置属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="property"></param>
        public static void SetProperty(Control sender, string property, object value)
        {
            if (sender.InvokeRequired)
            {
                SetPropertyCallBack setdelegate = new SetPropertyCallBack(SetProperty);
                sender.Invoke(setdelegate, sender, property, value);
            }
            else
            {
                // property must name a public property of the control's runtime type, and value
                // must be assignable to that property's type.
                sender.GetType().GetProperty(property).SetValue(sender, value, null); //赋值  
            }
        }
        /// <summary>
        /// 多线程执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="method"></param>
        /// <param name="parameters"></param>
        public static void ExecuteInstanceMethod(Control sender, string method,params object[] parameters)
        {
            if (sender.InvokeRequired)
            {
                ExecuteInstanceMethodCallBack executedelegate = new ExecuteInstanceMethodCallBack(ExecuteInstanceMethod);
                // parameters is passed as one element of Invoke's argument array, so it reaches
                // the delegate intact as its params array.
                sender.Invoke(executedelegate, sender, method, parameters);
            }
            else
            {
                // InvokeMember finds public methods by name and picks the overload that matches
                // the supplied parameters.
                sender.GetType().InvokeMember(method, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static, null, sender, parameters);
            }
        }

    }
}
