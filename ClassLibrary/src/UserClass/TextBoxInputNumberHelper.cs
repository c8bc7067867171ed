/*
 * Attaches numeric input restrictions to WinForms TextBoxes in four families: unsigned integer,
 * integer, unsigned decimal and decimal. Within each family the shorter overloads fill defaults
 * (empty text not allowed, starting number "0") and forward to one full overload. The full
 * overload builds a NumberInputHelper with the limits, puts the starting number in the box, then
 * subscribes one of that helper's handler methods to TextChanged. The validation itself lives in
 * those NumberInputHelper methods. The full overload returns the subscribed delegate, and
 * UnSetInputNumberOnly needs that exact delegate to detach the handler.
 */
using System;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    public static class TextBoxInputNumberHelper
    {
        /// <summary>
        /// Text put in the box, and passed to NumberInputHelper, by every overload that takes no
        /// originalNumber.
        /// </summary>
        private static string defaultOriginalNumber = "0";

        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定无符号整数位长度的无符号整数（如StrLength=7，则允许用户输入0至9999999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputUnsignedIntOnly(this TextBox textBox, int intLength)
        {
            // Defaults: empty text not allowed and "0" as the starting number.
            return SetInputUnsignedIntOnly(textBox, intLength, false, defaultOriginalNumber);
        }
        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定无符号整数位长度的无符号整数（如StrLength=7，则允许用户输入0至9999999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="emptyAble">是否允许为空字符串</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputUnsignedIntOnly(this TextBox textBox, int intLength, bool emptyAble)
        {
            // emptyAble is forwarded as given; only originalNumber falls back to "0".
            return SetInputUnsignedIntOnly(textBox, intLength, emptyAble, defaultOriginalNumber);
        }
        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定无符号整数位长度的无符号整数（如StrLength=7，则允许用户输入0至9999999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="originalNumber">初始无符号整数（如OriginalNumber=5926，则textbox1的文本值为5926，并且视为文本原始值，文本变化时检测到数字非法则重新还原至原始值）</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputUnsignedIntOnly(this TextBox textBox, int intLength, string originalNumber)
        {
            return SetInputUnsignedIntOnly(textBox, intLength, false, originalNumber);
        }
        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定无符号整数位长度的无符号整数（如StrLength=7，则允许用户输入0至9999999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="emptyAble">是否允许为空字符串</param>
        /// <param name="originalNumber">初始无符号整数（如OriginalNumber=5926，则textbox1的文本值为5926，并且视为文本原始值，文本变化时检测到数字非法则重新还原至原始值）</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputUnsignedIntOnly(this TextBox textBox, int intLength, bool emptyAble, string originalNumber)
        {
            // Each call builds its own NumberInputHelper holding intLength, emptyAble and
            // originalNumber; the delegate keeps that instance alive for as long as it stays
            // subscribed.
            EventHandler handler = new EventHandler(new NumberInputHelper(intLength, emptyAble, originalNumber).InputUnsignedIntOnTextChanged);
            // Text is set before subscribing, so putting originalNumber in the box does not run
            // the new handler; handlers attached earlier still see this change.
            textBox.Text = originalNumber;
            // Calling this twice on one box attaches two independent handlers, and each must be
            // removed with its own returned delegate.
            textBox.TextChanged += handler;
            // Returning the delegate is the only way a caller can later detach this exact handler
            // through UnSetInputNumberOnly.
            return handler;
        }

        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定整数位长度的整数（如StrLength=7，则允许用户输入0至9999999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputIntOnly(this TextBox textBox, int intLength)
        {
            // Same defaults as the unsigned family: empty text not allowed, starting number "0".
            return SetInputIntOnly(textBox, intLength, false, defaultOriginalNumber);
        }
        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定整数位长度的整数（如StrLength=7，则允许用户输入0至9999999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="emptyAble">是否允许为空字符串</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputIntOnly(this TextBox textBox, int intLength, bool emptyAble)
        {
            return SetInputIntOnly(textBox, intLength, emptyAble, defaultOriginalNumber);
        }
        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定整数位长度的整数（如StrLength=7，则允许用户输入0至9999999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="originalNumber">初始整数（如OriginalNumber=5926，则textbox1的文本值为5926，并且视为文本原始值，文本变化时检测到数字非法则重新还原至原始值）</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputIntOnly(this TextBox textBox, int intLength, string originalNumber)
        {
            return SetInputIntOnly(textBox, intLength, false, originalNumber);
        }
        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定整数位长度的整数（如StrLength=7，则允许用户输入0至9999999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="emptyAble">是否允许为空字符串</param>
        /// <param name="originalNumber">初始整数（如OriginalNumber=5926，则textbox1的文本值为5926，并且视为文本原始值，文本变化时检测到数字非法则重新还原至原始值）</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputIntOnly(this TextBox textBox, int intLength, bool emptyAble, string originalNumber)
        {
            // Same set-then-subscribe order as SetInputUnsignedIntOnly; only the handler method on
            // NumberInputHelper differs.
            EventHandler handler = new EventHandler(new NumberInputHelper(intLength, emptyAble, originalNumber).InputIntOnTextChanged);
            textBox.Text = originalNumber;
            // Because the handler listens to TextChanged, it also runs when code, not only the
            // user, assigns Text later.
            textBox.TextChanged += handler;
            return handler;
        }

        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定小数整数位长度的整数和指定小数位长度的小数（如StrLength=7,DecLength=5，则允许用户输入0.00000至9999999.99999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="decLength">数字小数位长度</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputUnsignedDecOnly(this TextBox textBox, int intLength, int decLength)
        {
            // The decimal families use the NumberInputHelper constructor that also takes
            // decLength.
            return SetInputUnsignedDecOnly(textBox, intLength, decLength, false, defaultOriginalNumber);
        }
        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定小数整数位长度的无符号整数和指定小数位长度的无符号小数（如StrLength=7,DecLength=5，则允许用户输入0.00000至9999999.99999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="decLength">数字小数位长度</param>
        /// <param name="originalNumber">初始无符号数（如OriginalNumber=5926.002，则textbox1的文本值为5926.002，并且视为文本原始值，文本变化时检测到数字非法则重新还原至原始值）</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputUnsignedDecOnly(this TextBox textBox, int intLength, int decLength, string originalNumber)
        {
            // The string and bool overloads differ only in which of emptyAble and originalNumber
            // they take from the caller and which from the defaults.
            return SetInputUnsignedDecOnly(textBox, intLength, decLength, false, originalNumber);
        }
        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定小数整数位长度的无符号整数和指定小数位长度的无符号小数（如StrLength=7,DecLength=5，则允许用户输入0.00000至9999999.99999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="decLength">数字小数位长度</param>
        /// <param name="emptyAble">是否允许为空字符串</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputUnsignedDecOnly(this TextBox textBox, int intLength, int decLength, bool emptyAble)
        {
            return SetInputUnsignedDecOnly(textBox, intLength, decLength, emptyAble, defaultOriginalNumber);
        }
        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定小数整数位长度的无符号整数和指定小数位长度的无符号小数（如StrLength=7,DecLength=5，则允许用户输入0.00000至9999999.99999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="decLength">数字小数位长度</param>
        /// <param name="emptyAble">是否允许为空字符串</param>
        /// <param name="originalNumber">初始无符号数（如OriginalNumber=5926.002，则textbox1的文本值为5926.002，并且视为文本原始值，文本变化时检测到数字非法则重新还原至原始值）</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputUnsignedDecOnly(this TextBox textBox, int intLength, int decLength, bool emptyAble, string originalNumber)
        {
            // Passes decLength alongside intLength to the four-argument NumberInputHelper
            // constructor; setup order and the returned delegate work as in the integer overloads.
            EventHandler handler = new EventHandler(new NumberInputHelper(intLength, decLength, emptyAble, originalNumber).InputUnsignedDecOnTextChanged);
            textBox.Text = originalNumber;
            textBox.TextChanged += handler;
            return handler;
        }

        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定小数整数位长度的整数和指定小数位长度的小数（如StrLength=7,DecLength=5，则允许用户输入0.00000至9999999.99999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="decLength">数字小数位长度</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputDecOnly(this TextBox textBox, int intLength, int decLength)
        {
            return SetInputDecOnly(textBox, intLength, decLength, false, defaultOriginalNumber);
        }
        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定小数整数位长度的整数和指定小数位长度的小数（如StrLength=7,DecLength=5，则允许用户输入0.00000至9999999.99999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="decLength">数字小数位长度</param>
        /// <param name="originalNumber">初始数（如OriginalNumber=5926.002，则textbox1的文本值为5926.002，并且视为文本原始值，文本变化时检测到数字非法则重新还原至原始值）</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputDecOnly(this TextBox textBox, int intLength, int decLength, string originalNumber)
        {
            return SetInputDecOnly(textBox, intLength, decLength, false, originalNumber);
        }
        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定小数整数位长度的整数和指定小数位长度的小数（如StrLength=7,DecLength=5，则允许用户输入0.00000至9999999.99999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="decLength">数字小数位长度</param>
        /// <param name="emptyAble">是否允许为空字符串</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputDecOnly(this TextBox textBox, int intLength, int decLength, bool emptyAble)
        {
            return SetInputDecOnly(textBox, intLength, decLength, emptyAble, defaultOriginalNumber);
        }
        /// <summary>
        /// 以当前textbox文本框为WinForm，设置仅允许用户输入指定小数整数位长度的整数和指定小数位长度的小数（如StrLength=7,DecLength=5，则允许用户输入0.00000至9999999.99999。）
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="intLength">数字整数位长度</param>
        /// <param name="decLength">数字小数位长度</param>
        /// <param name="emptyAble">是否允许为空字符串</param>
        /// <param name="originalNumber">初始数（如OriginalNumber=5926.002，则textbox1的文本值为5926.002，并且视为文本原始值，文本变化时检测到数字非法则重新还原至原始值）</param>
        /// <returns>调用此函数返回的事件委托</returns>
        public static EventHandler SetInputDecOnly(this TextBox textBox, int intLength, int decLength, bool emptyAble, string originalNumber)
        {
            // Same setup as SetInputUnsignedDecOnly, subscribing InputDecOnTextChanged instead.
            EventHandler handler = new EventHandler(new NumberInputHelper(intLength, decLength, emptyAble, originalNumber).InputDecOnTextChanged);
            textBox.Text = originalNumber;
            textBox.TextChanged += handler;
            return handler;
        }

        /// <summary>
        /// 通过事件通知向当前textbox文本框解绑按指定参数输入，作为参数的事件通知委托应与前绑定委托一致
        /// </summary>
        /// <param name="textBox">textbox文本框</param>
        /// <param name="handler">绑定时返回的事件委托</param>
        public static void UnSetInputNumberOnly(this TextBox textBox, EventHandler handler)
        {
            // Removal matches by delegate target and method, so only a delegate returned by one of
            // the Set overloads detaches its handler. A newly built delegate over a fresh
            // NumberInputHelper would not match, the removal would do nothing, and the box's
            // current text is left as it is either way.
            textBox.TextChanged -= handler;
        }
    }
}
