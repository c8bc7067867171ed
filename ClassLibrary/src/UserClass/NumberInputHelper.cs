/*
 * Keeps a TextBox holding a number of limited size. Attach one of the four handlers to the box's
 * TextChanged. On each change the whole text is matched against a pattern built from IntLength and
 * DecLength, and a mismatch puts back the last accepted text. An empty box becomes "0" unless
 * empty is allowed. The accepted text is then stored. One instance keeps a single LastNumber, so
 * boxes sharing an instance would restore each other's values.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 数字输入控制类
    /// </summary>
    public class NumberInputHelper
    {
        private static string defaultOriginalNumber = "0";

        private bool EmptyAble { get; set; }
        /// <summary>
        /// This holds the last accepted text and starts as originalNumber, which is not checked
        /// against the pattern.
        /// </summary>
        private string LastNumber { get; set; }

        /// <summary>
        /// These are the maximum digit counts before and after the point. With 0, the pattern
        /// allows no digits on that side.
        /// </summary>
        private int IntLength { get; set; }
        private int DecLength { get; set; }

        /// <summary>
        /// 默认值为0，最大长度intLength
        /// </summary>
        /// <param name="intLength">整数部分的最大位数</param>
        public NumberInputHelper(int intLength) : this(intLength, 0, false, defaultOriginalNumber) { }

        /// <summary>
        /// 默认值为0，小数点后面最大位数decLength,最大总长度intLength + decLength
        /// </summary>
        /// <param name="intLength">整数部分的最大位数</param>
        /// <param name="decLength">小数点后面最大位数</param>
        public NumberInputHelper(int intLength, int decLength) : this(intLength, decLength, false, defaultOriginalNumber) { }

        /// <summary>
        /// 绑定对象，整数最大总长度intLength，小数点后面无位数
        /// </summary>
        /// <param name="intLength">整数部分的最大位数</param>
        /// <param name="emptyAble">是否可以为空</param>
        public NumberInputHelper(int intLength, bool emptyAble) : this(intLength, 0, emptyAble, defaultOriginalNumber) { }


        /// <summary>
        /// 绑定对象，整数最大总长度intLength
        /// </summary>
        /// <param name="intLength">整数部分的最大位数</param>
        /// <param name="originalNumber">开始的值</param>
        public NumberInputHelper(int intLength, String originalNumber) : this(intLength, 0, false, originalNumber) { }

        /// <summary>
        /// 绑定对象，小数点后面最大位数decLength，最大总长度intLength + decLength
        /// </summary>
        /// <param name="intLength">整数部分的最大位数</param>
        /// <param name="decLength">小数点后面最大位数</param>
        /// <param name="emptyAble">是否可以为空</param>
        public NumberInputHelper(int intLength, int decLength, bool emptyAble) : this(intLength, decLength, emptyAble, defaultOriginalNumber) { }

        /// <summary>
        /// 绑定对象，小数点后面最大位数decLength，最大总长度intLength + decLength
        /// </summary>
        /// <param name="intLength">整数部分的最大位数</param>
        /// <param name="decLength">小数点后面最大位数</param>
        /// <param name="originalNumber">开始的值</param>
        public NumberInputHelper(int intLength, int decLength, string originalNumber) : this(intLength, decLength, false, originalNumber) { }

        /// <summary>
        /// 绑定对象，整数最大总长度intLength
        /// </summary>
        /// <param name="intLength">整数部分的最大位数</param>
        /// <param name="emptyAble">是否可以为空</param>
        /// <param name="originalNumber">开始的值</param>
        public NumberInputHelper(int intLength, bool emptyAble, String originalNumber) : this(intLength, 0, emptyAble, originalNumber) { }


        /// <summary>
        /// 绑定对象
        /// </summary>
        /// <param name="intLength">整数部分的最大位数</param>
        /// <param name="decLength">小数点后面最大位数</param>
        /// <param name="emptyAble">是否可以为空</param>
        /// <param name="originalNumber">开始的值</param>
        public NumberInputHelper(int intLength, int decLength, bool emptyAble, String originalNumber)
        {
            // Every other constructor forwards here. The defaults are no decimals, no empty text
            // and a start value of "0".
            this.IntLength = intLength;
            this.DecLength = decLength;
            this.EmptyAble = emptyAble;
            this.LastNumber = originalNumber;
        }

        /// <summary>
        /// 输入的数据是非负整数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void InputUnsignedIntOnTextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Setting Text raises TextChanged again. Detaching first stops the handler re-entering
            // on its own change, and it is re-attached at the end.
            txt.TextChanged -= InputUnsignedIntOnTextChanged;
            // Example with IntLength 3: "123" matches, while typing a fourth digit gives "1234",
            // which fails and reverts to "123".
            Regex r = new Regex(@"^\d{0," + IntLength + @"}$");
            if (!r.IsMatch(txt.Text))
            {
                txt.Text = LastNumber;
            }
            // Empty text matches the pattern, since zero digits are allowed, so it reaches this
            // branch rather than reverting.
            if (txt.Text.Length == 0)
            {
                if (EmptyAble)
                {
                    txt.Text = string.Empty;
                }
                else
                {
                    txt.Text = "0";
                }
            }
            LastNumber = txt.Text;
            if (txt.Text == "0")
            {
                // Selecting a lone "0" makes the next digit replace it instead of forming "05".
                // Other text puts the caret at the end, even when the user typed in the middle.
                txt.Select(0, 1);
            }
            else
            {
                txt.Select(txt.Text.Length, 0);
            }

            txt.TextChanged += InputUnsignedIntOnTextChanged;
        }

        /// <summary>
        /// 输入的数据是有符号整数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void InputIntOnTextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            txt.TextChanged -= InputIntOnTextChanged;
            // An optional leading sign is allowed, so "-" on its own matches and is stored as
            // LastNumber.
            Regex r = new Regex(@"^[+-]?\d{0," + IntLength + @"}$");
            if (!r.IsMatch(txt.Text))
            {
                txt.Text = LastNumber;
            }
            if (txt.Text.Length == 0)
            {
                if (EmptyAble)
                {
                    txt.Text = string.Empty;
                }
                else
                {
                    txt.Text = "0";
                }
            }
            LastNumber = txt.Text;
            if (txt.Text == "0")
            {
                txt.Select(0, 1);
            }
            else
            {
                txt.Select(txt.Text.Length, 0);
            }

            txt.TextChanged += InputIntOnTextChanged;
        }

        /// <summary>
        /// 输入的数据是非负数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void InputUnsignedDecOnTextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            txt.TextChanged -= InputUnsignedDecOnTextChanged;
            // Example with IntLength 3 and DecLength 2: "12.34" and "12." match, "12.345" reverts.
            // Even with DecLength 0, a trailing "." still matches.
            Regex r = new Regex(@"^\d{0," + IntLength + @"}(\.\d{0," + DecLength + @"})?$");
            if (!r.IsMatch(txt.Text))
            {
                txt.Text = LastNumber;
            }
            if (txt.Text.Length == 0)
            {
                if (EmptyAble)
                {
                    txt.Text = string.Empty;
                }
                else
                {
                    txt.Text = "0";
                }
            }
            // A bare "." matches, since there are zero digits on both sides. It is shown as "0."
            // so the stored text keeps a leading digit.
            if (txt.Text == ".")
            {
                txt.Text = "0.";
            }
            LastNumber = txt.Text;
            if (txt.Text == "0")
            {
                txt.Select(0, 1);
            }
            else
            {
                txt.Select(txt.Text.Length, 0);
            }

            txt.TextChanged += InputUnsignedDecOnTextChanged;
        }

        /// <summary>
        /// 输入的数据是正负数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void InputDecOnTextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            txt.TextChanged -= InputDecOnTextChanged;
            Regex r = new Regex(@"^[+-]?\d{0," + IntLength + @"}(\.\d{0," + DecLength + @"})?$");
            if (!r.IsMatch(txt.Text))
            {
                txt.Text = LastNumber;
            }
            if (txt.Text.Length == 0)
            {
                if (EmptyAble)
                {
                    txt.Text = string.Empty;
                }
                else
                {
                    txt.Text = "0";
                }
            }
            // A sign followed by a point is filled the same way, e.g. "-." becomes "-0.". A bare
            // sign with no point is left as typed.
            switch (txt.Text)
            {
                case ".":
                    txt.Text = "0.";
                    break;
                case "+.":
                    txt.Text = "+0.";
                    break;
                case "-.":
                    txt.Text = "-0.";
                    break;
            }
            LastNumber = txt.Text;
            if (txt.Text == "0")
            {
                txt.Select(0, 1);
            }
            else
            {
                txt.Select(txt.Text.Length, 0);
            }

            txt.TextChanged += InputDecOnTextChanged;
        }
    }

}
