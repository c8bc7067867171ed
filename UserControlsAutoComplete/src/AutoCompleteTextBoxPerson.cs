/*
 * Autocomplete text box over BD_Peo_Person that returns PerXingMing. Three settings shape the
 * query. SearchField picks the column the keyword is tested against, SearchRange filters on
 * whether HID is null, and SearchWhere is a raw SQL condition joined on with and.
 * SearchFieldToWhere turns field, range and the default-value flag into the where clause. GetData
 * appends SearchWhere and binds @Keyword, exact for a default value and as a prefix otherwise. The
 * Ex string properties set the same enums by name; AutoCompleteTextBoxPersonEx binds its
 * dictionary box's DicValue to SearchFieldEx.
 */
using System;
using System.ComponentModel;
using System.Data;

using ClassLibrary.UserClass;
using UserControls.AutoComplete.Helpers;

namespace UserControls.AutoComplete
{
    public class AutoCompleteTextBoxPerson : AutoCompleteTextBox
    {
        /// <summary>
        /// Picks which column SearchFieldToWhere tests; a value with no case there makes every
        /// lookup return no rows.
        /// </summary>
        private SearchField _searchField = SearchField.姓名;
        [Category("样式-档案")]
        [Description("获取或设置检索字段")]
        [Browsable(true)]
        [DefaultValue(typeof(SearchField), "姓名")]
        public SearchField SearchField
        {
            get { return _searchField; }
            set { _searchField = value; }
        }

        [Category("样式-档案")]
        [Description("获取或设置检索字段的字符串格式")]
        [Browsable(false)]
        [DefaultValue("姓名")]
        public string SearchFieldEx
        {
            // Returns the member name, such as 姓名, which matches the DicValue text bound in from
            // the dictionary box.
            get { return _searchField.ToString(); }
            set
            {
                // Enum.Parse is case-sensitive and throws on an unknown name or null. The empty
                // catch swallows that and keeps the previous field. A numeric string such as "7"
                // parses even with no member 7, and lookups then fall to where (1<>1).
                try
                {
                    _searchField = (SearchField)Enum.Parse(typeof(SearchField), value);
                }
                catch { }
            }
        }

        /// <summary>
        /// With no initializer, this starts at whichever SearchRange member has the value 0.
        /// </summary>
        private SearchRange _searchRange;
        [Category("样式-档案")]
        [Description("获取或设置检索范围")]
        [Browsable(true)]
        [DefaultValue(typeof(SearchRange), "全部")]
        public SearchRange SearchRange
        {
            get { return _searchRange; }
            set { _searchRange = value; }
        }

        [Category("样式-档案")]
        [Description("获取或设置检索范围的字符串格式")]
        [Browsable(false)]
        [DefaultValue("全部")]
        public string SearchRangeEx
        {
            get { return _searchRange.ToString(); }
            set
            {
                // As with SearchFieldEx, an unparsable name is ignored and the current range
                // stays.
                try
                {
                    _searchRange = (SearchRange)Enum.Parse(typeof(SearchRange), value);
                }
                catch { }
            }
        }

        /// <summary>
        /// Inserted verbatim into the SQL as and (...). The default 1 = 1 adds no filter.
        /// </summary>
        private string _searchWhere = "1 = 1";
        [Category("样式-档案")]
        [Description("获取或设置检索条件")]
        [Browsable(true)]
        [DefaultValue("1 = 1")]
        public string SearchWhere
        {
            get { return _searchWhere; }
            set { _searchWhere = value; }
        }

        public AutoCompleteTextBoxPerson()
            : base()
        {
            // The grid's DataGridView becomes the drop-down, and PerXingMing is the column taken
            // as the result.
            this.DropDownGrid = new AutoCompleteTextBoxPersonGrid().DataGridView;
            this.ResultColumnName = "PerXingMing";
        }

        /// <summary>
        /// Each known field/range pair yields a where clause; any other combination gives where
        /// (1&lt;&gt;1), which matches no row. Exact mode compares with = and prefix mode with
        /// like. Range 有家庭 adds HID is not null and 无家庭 adds HID is null.
        /// </summary>
        private string SearchFieldToWhere(SearchField field, SearchRange range, bool defaultvalue)
        {
            if (defaultvalue)
            {
                switch (field)
                {
                    case SearchField.姓名:
                        switch (range)
                        {
                            case SearchRange.全部:
                                return "where (PerXingMing=@Keyword)";
                            case SearchRange.有家庭:
                                return "where (PerXingMing=@Keyword and HID is not null)";
                            case SearchRange.无家庭:
                                return "where (PerXingMing=@Keyword and HID is null)";
                            default:
                                return "where (1<>1)";
                        }
                    case SearchField.档案号:
                        switch (range)
                        {
                            case SearchRange.全部:
                                return "where (PerID=@Keyword)";
                            case SearchRange.有家庭:
                                return "where (PerID=@Keyword and HID is not null)";
                            case SearchRange.无家庭:
                                return "where (PerID=@Keyword and HID is null)";
                            default:
                                return "where (1<>1)";
                        }
                    case SearchField.身份证号:
                        switch (range)
                        {
                            case SearchRange.全部:
                                return "where (PerShenFenZhengHao=@Keyword)";
                            case SearchRange.有家庭:
                                return "where (PerShenFenZhengHao=@Keyword and HID is not null)";
                            case SearchRange.无家庭:
                                return "where (PerShenFenZhengHao=@Keyword and HID is null)";
                            default:
                                return "where (1<>1)";
                        }
                    default:
                        return "where (1<>1)";
                }
            }
            else
            {
                switch (field)
                {
                    case SearchField.姓名:
                        switch (range)
                        {
                            case SearchRange.全部:
                                // Only 姓名 searches beyond one column: the keyword is also tried
                                // against PerLongSign, PerShortSign and PerNumSign.
                                return "where (PerXingMing like @Keyword or PerLongSign like @Keyword or PerShortSign like @Keyword or PerNumSign like @Keyword)";
                            case SearchRange.有家庭:
                                return "where ((PerXingMing like @Keyword or PerLongSign like @Keyword or PerShortSign like @Keyword or PerNumSign like @Keyword) and (HID is not null))";
                            case SearchRange.无家庭:
                                return "where ((PerXingMing like @Keyword or PerLongSign like @Keyword or PerShortSign like @Keyword or PerNumSign like @Keyword) and (HID is null))";
                            default:
                                return "where (1<>1)";
                        }
                    case SearchField.档案号:
                        switch (range)
                        {
                            case SearchRange.全部:
                                // PerID is matched by prefix, so "12" becomes "12%" and finds
                                // every PerID starting with 12.
                                return "where (PerID like @Keyword)";
                            case SearchRange.有家庭:
                                return "where (PerID like @Keyword and HID is not null)";
                            case SearchRange.无家庭:
                                return "where (PerID like @Keyword and HID is null)";
                            default:
                                return "where (1<>1)";
                        }
                    case SearchField.身份证号:
                        switch (range)
                        {
                            case SearchRange.全部:
                                return "where (PerShenFenZhengHao like @Keyword)";
                            case SearchRange.有家庭:
                                return "where (PerShenFenZhengHao like @Keyword and HID is not null)";
                            case SearchRange.无家庭:
                                return "where (PerShenFenZhengHao like @Keyword and HID is null)";
                            default:
                                return "where (1<>1)";
                        }
                    default:
                        return "where (1<>1)";
                }
            }
        }
        protected override DataTable GetData(string keyword, bool defaultvalue)
        {
            if (defaultvalue)
            {
                SqlBuilder sb = new SqlBuilder();
                sb.AppendLine("select PID,HID,PerID,PerXingMing,PerLongSign,PerShortSign,PerNumSign,PerXingBie,PerShenFenZhengHao,PerChuShengRiQi");
                sb.AppendLine("from BD_Peo_Person");
                sb.Append(SearchFieldToWhere(_searchField, _searchRange, true));
                sb.Append(string.Format("and ({0})", _searchWhere));

                SqlParameterBuilder pb = new SqlParameterBuilder();
                // Bound unchanged, so a default value must equal the chosen column exactly.
                pb.AddParameter("@Keyword", SqlDbType.VarChar, 200, keyword);

                return SqlCommandExecuter.ExecuteQuery(sb.Sql, pb.Parameters);
            }
            else
            {
                // Prefix searches need at least two characters: "z" skips the person search, while
                // "zh" is sent as "zh%".
                if (keyword.Length > 1)
                {
                    SqlBuilder sb = new SqlBuilder();
                    sb.AppendLine("select PID,HID,PerID,PerXingMing,PerLongSign,PerShortSign,PerNumSign,PerXingBie,PerShenFenZhengHao,PerChuShengRiQi");
                    sb.AppendLine("from BD_Peo_Person");
                    sb.Append(SearchFieldToWhere(_searchField, _searchRange, false));
                    sb.Append(string.Format("and ({0})", _searchWhere));

                    SqlParameterBuilder pb = new SqlParameterBuilder();
                    pb.AddParameter("@Keyword", SqlDbType.VarChar, 200, keyword + "%");

                    return SqlCommandExecuter.ExecuteQuery(sb.Sql, pb.Parameters);
                }
                else
                {
                    SqlBuilder sb = new SqlBuilder();
                    // top 0 returns the full column set with no rows, so the grid's bound columns
                    // still find their data while the list stays empty.
                    sb.AppendLine("select top 0 PID,HID,PerID,PerXingMing,PerLongSign,PerShortSign,PerNumSign,PerXingBie,PerShenFenZhengHao,PerChuShengRiQi");
                    sb.AppendLine("from BD_Peo_Person");

                    return SqlCommandExecuter.ExecuteQuery(sb.Sql);
                }
            }
        }
    }
}
