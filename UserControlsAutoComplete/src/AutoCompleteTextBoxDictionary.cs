/*
 * Autocomplete text box over MD_Base_Dictionary rows with DicState=1 under one parent ID,
 * returning DicValue. The parent ID is the integer value of the Dictionary setting, or, when that
 * is Custom, the DicParent value. GetData runs an exact DicValue match when the default-value flag
 * is set. Otherwise it runs a prefix match on DicValue, DicLongSign, DicShortSign and DicNumSign.
 * Both queries are ordered by DicOrder.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using ClassLibrary.UserClass;
using UserControls.AutoComplete.Helpers;

namespace UserControls.AutoComplete
{
    public class AutoCompleteTextBoxDictionary : AutoCompleteTextBox
    {
        private Dictionary _dictionary = Dictionary.Custom;
        [Category("样式-字典")]
        [Description("数据字典")]
        [Browsable(true)]
        [DefaultValue(typeof(Dictionary), "Custom")]
        public Dictionary Dictionary
        {
            get { return _dictionary; }
            set { _dictionary = value; }
        }

        /// <summary>
        /// -1 means unset. The setter keeps positive values and turns 0 or any negative into -1, so
        /// setting -5 stores -1.
        /// </summary>
        private int _dicparent = -1;
        [Category("样式-字典")]
        [Description("父级标识")]
        [Browsable(true)]
        [DefaultValue(-1)]
        public int DicParent
        {
            get { return _dicparent; }
            set
            {
                // Assigning the current value again does nothing, so Reset is not called.
                if (value != _dicparent)
                {
                    if (value > 0)
                        _dicparent = value;
                    else
                        _dicparent = -1;

                    // DicParent only reaches the query when Dictionary is Custom, so only then
                    // does a change reset the box.
                    if (_dictionary == Dictionary.Custom)
                        Reset();
                }
            }
        }

        public AutoCompleteTextBoxDictionary()
            : base()
        {
            this.DropDownGrid = new AutoCompleteTextBoxDictionaryGrid().DataGridView;
            this.ResultColumnName = "DicValue";
        }

        protected override DataTable GetData(string keyword, bool defaultvalue)
        {
            SqlParameterBuilder pb;
            if (defaultvalue)
            {
                SqlBuilder sb = new SqlBuilder();
                sb.AppendLine("select DicID,DicNo,DicValue,DicLongSign,DicShortSign,DicNumSign");
                sb.AppendLine("from MD_Base_Dictionary");
                sb.AppendLine("where DicState=1 and DicParentID=@DicParentID and DicValue=@Keyword");
                sb.AppendLine("Order by DicOrder");

                pb = new SqlParameterBuilder();
                // Custom with DicParent 12 sends 12; any other Dictionary member sends its own
                // integer value as the parent ID.
                pb.AddParameter("@DicParentID", SqlDbType.Int, _dictionary == Dictionary.Custom ? _dicparent : (int)_dictionary);
                pb.AddParameter("@Keyword", SqlDbType.VarChar, 200, keyword);

                return SqlCommandExecuter.ExecuteQuery(sb.Sql, pb.Parameters);
            }
            else
            {
                SqlBuilder sb = new SqlBuilder();
                sb.AppendLine("select DicID,DicNo,DicValue,DicLongSign,DicShortSign,DicNumSign");
                sb.AppendLine("from MD_Base_Dictionary");
                // One @Keyword parameter feeds all four LIKE tests, so a row matches if any of the
                // four columns starts with the keyword.
                sb.AppendLine("where DicState=1 and DicParentID=@DicParentID and (DicValue like @Keyword or DicLongSign like @Keyword or DicShortSign like @Keyword or DicNumSign like @Keyword)");
                sb.AppendLine("Order by DicOrder");

                pb = new SqlParameterBuilder();
                pb.AddParameter("@DicParentID", SqlDbType.Int, _dictionary == Dictionary.Custom ? _dicparent : (int)_dictionary);
                pb.AddParameter("@Keyword", SqlDbType.VarChar, 200, keyword + "%");

                return SqlCommandExecuter.ExecuteQuery(sb.Sql, pb.Parameters);
            }
        }
    }
}
