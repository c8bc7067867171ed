/*
 * Restricts typing in chosen DataGridView text columns to numbers by installing a
 * TextBoxInputNumberHelper restriction on the cell editor while a listed column is edited. Each
 * full overload subscribes two anonymous handlers. EditingControlShowing captures the text-box
 * editor and, when the current column's name is in columnsName, installs the restriction and keeps
 * the EventHandler it returns; CellEndEdit hands that handler to UnSetInputNumberOnly. Shorter
 * overloads fill emptyAble with false, and overloads without originalNumber pass the editor's text
 * at the start of each edit instead of a fixed string. The four families differ only in which
 * TextBoxInputNumberHelper method they call and whether decLength is passed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    #region DataGridView输入限制
    public static class DataGridViewInputNumberHelper
    {
        /// <summary>
        /// 设置只允许输入无符号整数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputUnsignedIntOnly(this DataGridView dgvw, int intLength, params string[] columnsName)
        {
            // Fills emptyAble with false and lets each edit use the cell's own text as the
            // starting number.
            SetInputUnsignedIntOnly(dgvw, intLength, false, columnsName);
        }

        /// <summary>
        /// 设置只允许输入无符号整数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="emptyAble">是否可以为空值</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputUnsignedIntOnly(this DataGridView dgvw, int intLength, bool emptyAble, params string[] columnsName)
        {
            // These two locals are shared only by the two lambdas of this call:
            // EditingControlShowing fills them and CellEndEdit reads them. Another call on the
            // same grid gets its own pair.
            DataGridViewTextBoxEditingControl textBox = null;
            EventHandler handler = null;
            // Subscribed on every call without removing older subscriptions, so configuring the
            // same grid twice makes both restrictions run at each edit.
            dgvw.EditingControlShowing += delegate(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                // Only text-box editors are handled; other editing controls install nothing.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    // textBox is replaced for every text-box edit, listed column or not, while
                    // handler is replaced only for listed columns.
                    textBox = (DataGridViewTextBoxEditingControl)e.Control;
                    // Names are compared with the default ordinal string comparison, so case must
                    // match; an empty columnsName restricts nothing.
                    if (columnsName.Contains(dgvw.Columns[dgvw.CurrentCell.ColumnIndex].Name))
                    {
                        // Passing textBox.Text hands over the text the cell shows when editing
                        // starts, in the position the other overloads fill with originalNumber.
                        handler = TextBoxInputNumberHelper.SetInputUnsignedIntOnly(textBox, intLength, emptyAble, textBox.Text);
                    }
                }
            };
            dgvw.CellEndEdit += delegate(object sender, DataGridViewCellEventArgs e)
            {
                // handler is not cleared after removal, so once set it is passed to
                // UnSetInputNumberOnly at the end of every later edit, including edits of unlisted
                // columns.
                if (textBox != null && handler != null)
                {
                    TextBoxInputNumberHelper.UnSetInputNumberOnly(textBox, handler);
                }
            };
        }

        /// <summary>
        /// 设置只允许输入无符号整数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="originalNumber">原始数字</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputUnsignedIntOnly(this DataGridView dgvw, int intLength, string originalNumber, params string[] columnsName)
        {
            // Under C# overload resolution, names passed as separate strings after intLength, or
            // after intLength and a bool, bind to this originalNumber form, because among params
            // methods used in expanded form the one with more declared parameters wins. The first
            // string then becomes originalNumber, and only the rest count as columns. Passing a
            // string[] reaches the column-only overload.
            SetInputUnsignedIntOnly(dgvw, intLength, false, originalNumber, columnsName);
        }

        /// <summary>
        /// 设置只允许输入无符号整数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="emptyAble">是否可以为空值</param>
        /// <param name="originalNumber">原始数字</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputUnsignedIntOnly(this DataGridView dgvw, int intLength, bool emptyAble, string originalNumber, params string[] columnsName)
        {
            // Same wiring as the overloads without originalNumber; the only difference is in the
            // call below.
            DataGridViewTextBoxEditingControl textBox = null;
            EventHandler handler = null;
            dgvw.EditingControlShowing += delegate(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    textBox = (DataGridViewTextBoxEditingControl)e.Control;
                    if (columnsName.Contains(dgvw.Columns[dgvw.CurrentCell.ColumnIndex].Name))
                    {
                        // The fixed originalNumber given at setup is handed over for every edit of
                        // a listed column, whatever the cell currently holds.
                        handler = TextBoxInputNumberHelper.SetInputUnsignedIntOnly(textBox, intLength, emptyAble, originalNumber);
                    }
                }
            };
            dgvw.CellEndEdit += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (textBox != null && handler != null)
                {
                    TextBoxInputNumberHelper.UnSetInputNumberOnly(textBox, handler);
                }
            };
        }

        /// <summary>
        /// 设置只允许输入整数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputIntOnly(this DataGridView dgvw, int intLength, params string[] columnsName)
        {
            // Same forwarding as SetInputUnsignedIntOnly, with emptyAble false.
            SetInputIntOnly(dgvw, intLength, false, columnsName);
        }

        /// <summary>
        /// 设置只允许输入整数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="emptyAble">是否可以为空值</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputIntOnly(this DataGridView dgvw, int intLength, bool emptyAble, params string[] columnsName)
        {
            DataGridViewTextBoxEditingControl textBox = null;
            EventHandler handler = null;
            dgvw.EditingControlShowing += delegate(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    textBox = (DataGridViewTextBoxEditingControl)e.Control;
                    // A column listed here and also in another Set call on the same grid gets both
                    // restrictions at each edit, and each call's own CellEndEdit lambda removes
                    // its own handler.
                    if (columnsName.Contains(dgvw.Columns[dgvw.CurrentCell.ColumnIndex].Name))
                    {
                        // The EventHandler returned by TextBoxInputNumberHelper.SetInputIntOnly is
                        // kept so CellEndEdit can pass it back to UnSetInputNumberOnly.
                        handler = TextBoxInputNumberHelper.SetInputIntOnly(textBox, intLength, emptyAble, textBox.Text);
                    }
                }
            };
            // CellEndEdit fires for every edited cell of the grid, not only listed columns; the
            // null checks stop it until the first restricted edit.
            dgvw.CellEndEdit += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (textBox != null && handler != null)
                {
                    TextBoxInputNumberHelper.UnSetInputNumberOnly(textBox, handler);
                }
            };
        }

        /// <summary>
        /// 设置只允许输入整数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="originalNumber">原始数字</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputIntOnly(this DataGridView dgvw, int intLength, string originalNumber, params string[] columnsName)
        {
            // Fills emptyAble with false and passes originalNumber through unchanged.
            SetInputIntOnly(dgvw, intLength, false, originalNumber, columnsName);
        }

        /// <summary>
        /// 设置只允许输入整数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="emptyAble">是否可以为空值</param>
        /// <param name="originalNumber">原始数字</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputIntOnly(this DataGridView dgvw, int intLength, bool emptyAble, string originalNumber, params string[] columnsName)
        {
            DataGridViewTextBoxEditingControl textBox = null;
            EventHandler handler = null;
            dgvw.EditingControlShowing += delegate(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    textBox = (DataGridViewTextBoxEditingControl)e.Control;
                    if (columnsName.Contains(dgvw.Columns[dgvw.CurrentCell.ColumnIndex].Name))
                    {
                        handler = TextBoxInputNumberHelper.SetInputIntOnly(textBox, intLength, emptyAble, originalNumber);
                    }
                }
            };
            dgvw.CellEndEdit += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (textBox != null && handler != null)
                {
                    TextBoxInputNumberHelper.UnSetInputNumberOnly(textBox, handler);
                }
            };
        }

        /// <summary>
        /// 设置只允许输入无符号小数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="decLength">小数位数</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputUnsignedDecOnly(this DataGridView dgvw, int intLength, int decLength, params string[] columnsName)
        {
            // Fills emptyAble with false. intLength and decLength are passed through without
            // checks, so their limits are whatever TextBoxInputNumberHelper applies.
            SetInputUnsignedDecOnly(dgvw, intLength, decLength, false, columnsName);
        }

        /// <summary>
        /// 设置只允许输入无符号小数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="decLength">小数位数</param>
        /// <param name="emptyAble">是否可以为空值</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputUnsignedDecOnly(this DataGridView dgvw, int intLength, int decLength, bool emptyAble, params string[] columnsName)
        {
            DataGridViewTextBoxEditingControl textBox = null;
            EventHandler handler = null;
            dgvw.EditingControlShowing += delegate(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    textBox = (DataGridViewTextBoxEditingControl)e.Control;
                    if (columnsName.Contains(dgvw.Columns[dgvw.CurrentCell.ColumnIndex].Name))
                    {
                        // Both lengths go to the text-box helper together with the cell's current
                        // text.
                        handler = TextBoxInputNumberHelper.SetInputUnsignedDecOnly(textBox, intLength, decLength, emptyAble, textBox.Text);
                    }
                }
            };
            dgvw.CellEndEdit += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (textBox != null && handler != null)
                {
                    TextBoxInputNumberHelper.UnSetInputNumberOnly(textBox, handler);
                }
            };
        }

        /// <summary>
        /// 设置只允许输入无符号小数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="decLength">小数位数</param>
        /// <param name="originalNumber">原始数字</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputUnsignedDecOnly(this DataGridView dgvw, int intLength, int decLength, string originalNumber, params string[] columnsName)
        {
            // The overload rule noted for SetInputUnsignedIntOnly applies here too: strings passed
            // separately after decLength put the first one into originalNumber.
            SetInputUnsignedDecOnly(dgvw, intLength, decLength, false, originalNumber, columnsName);
        }

        /// <summary>
        /// 设置只允许输入无符号小数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="decLength">小数位数</param>
        /// <param name="emptyAble">是否可以为空值</param>
        /// <param name="originalNumber">原始数字</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputUnsignedDecOnly(this DataGridView dgvw, int intLength, int decLength, bool emptyAble, string originalNumber, params string[] columnsName)
        {
            DataGridViewTextBoxEditingControl textBox = null;
            EventHandler handler = null;
            dgvw.EditingControlShowing += delegate(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    textBox = (DataGridViewTextBoxEditingControl)e.Control;
                    if (columnsName.Contains(dgvw.Columns[dgvw.CurrentCell.ColumnIndex].Name))
                    {
                        // intLength, decLength, emptyAble and originalNumber are captured when
                        // this method runs; later edits cannot change them.
                        handler = TextBoxInputNumberHelper.SetInputUnsignedDecOnly(textBox, intLength, decLength, emptyAble, originalNumber);
                    }
                }
            };
            dgvw.CellEndEdit += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (textBox != null && handler != null)
                {
                    // Removing the restriction at edit end means it is installed again only if the
                    // next edit is in a listed column.
                    TextBoxInputNumberHelper.UnSetInputNumberOnly(textBox, handler);
                }
            };
        }

        /// <summary>
        /// 设置只允许输入小数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="decLength">小数位数</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputDecOnly(this DataGridView dgvw, int intLength, int decLength, params string[] columnsName)
        {
            // Same forwarding pattern as the other families, here for SetInputDecOnly.
            SetInputDecOnly(dgvw, intLength, decLength, false, columnsName);
        }

        /// <summary>
        /// 设置只允许输入小数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="decLength">小数位数</param>
        /// <param name="emptyAble">是否可以为空值</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputDecOnly(this DataGridView dgvw, int intLength, int decLength, bool emptyAble, params string[] columnsName)
        {
            DataGridViewTextBoxEditingControl textBox = null;
            EventHandler handler = null;
            dgvw.EditingControlShowing += delegate(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    textBox = (DataGridViewTextBoxEditingControl)e.Control;
                    // CurrentCell is read inside the event, so the check uses the column being
                    // edited at that moment rather than one chosen at setup.
                    if (columnsName.Contains(dgvw.Columns[dgvw.CurrentCell.ColumnIndex].Name))
                    {
                        handler = TextBoxInputNumberHelper.SetInputDecOnly(textBox, intLength, decLength, emptyAble, textBox.Text);
                    }
                }
            };
            dgvw.CellEndEdit += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (textBox != null && handler != null)
                {
                    TextBoxInputNumberHelper.UnSetInputNumberOnly(textBox, handler);
                }
            };
        }

        /// <summary>
        /// 设置只允许输入小数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="decLength">小数位数</param>
        /// <param name="originalNumber">原始数字</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputDecOnly(this DataGridView dgvw, int intLength, int decLength, string originalNumber, params string[] columnsName)
        {
            SetInputDecOnly(dgvw, intLength, decLength, false, originalNumber, columnsName);
        }

        /// <summary>
        /// 设置只允许输入小数
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="intLength">整数位数</param>
        /// <param name="decLength">小数位数</param>
        /// <param name="emptyAble">是否可以为空值</param>
        /// <param name="originalNumber">原始数字</param>
        /// <param name="columnsName">要设置的列名</param>
        public static void SetInputDecOnly(this DataGridView dgvw, int intLength, int decLength, bool emptyAble, string originalNumber, params string[] columnsName)
        {
            DataGridViewTextBoxEditingControl textBox = null;
            EventHandler handler = null;
            dgvw.EditingControlShowing += delegate(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    textBox = (DataGridViewTextBoxEditingControl)e.Control;
                    if (columnsName.Contains(dgvw.Columns[dgvw.CurrentCell.ColumnIndex].Name))
                    {
                        // originalNumber is the same string for every edit of every listed column
                        // configured by this call.
                        handler = TextBoxInputNumberHelper.SetInputDecOnly(textBox, intLength, decLength, emptyAble, originalNumber);
                    }
                }
            };
            dgvw.CellEndEdit += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (textBox != null && handler != null)
                {
                    // After the first restricted edit both captured values stay non-null, so this
                    // removal runs at the end of every later edit in the grid.
                    TextBoxInputNumberHelper.UnSetInputNumberOnly(textBox, handler);
                }
            };
        }
    }

    #endregion DataGridView输入限制 结束
}
