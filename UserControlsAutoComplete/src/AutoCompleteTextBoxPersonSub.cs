/*
 * Auto-complete text box that looks people up through a chosen subtable joined to BD_Peo_Person on
 * PID, filling its drop-down grid with the subtable key as SID plus the person columns. Designer
 * properties pick the search column, a filter on whether HID is null, and the subtable, and each
 * has a string twin that parses an enum name. The overridden GetData builds the query:
 * SearchFieldToWhere turns field and range into the WHERE clause, SearchWhere is ANDed after it,
 * and the keyword is passed as the @Keyword parameter.
 */
using ClassLibrary;
using ClassLibrary.UserClass;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace UserControls.AutoComplete
{
	/// <summary>
	/// 个人子表档案文本框
	/// </summary>
	public class AutoCompleteTextBoxPersonSub : AutoCompleteTextBox
	{
		/// <summary>
		/// Column GetData searches on; it starts at 姓名, which in fuzzy mode tries the name and its
		/// three sign columns.
		/// </summary>
		private SearchField _searchField = SearchField.姓名;
		private SearchRange _searchRange;
		/// <summary>
		/// Table and key have no setters of their own and change together only through
		/// SearchSubtabel; GetData writes the table after from and selects the key as SID.
		/// </summary>
		private SearchSubtableName _searchSubtableName;
		private SearchSubtablePrimarykey _searchSubtablePrimarykey;
		/// <summary>
		/// Extra SQL condition ANDed onto every keyword query; the default 1 = 1 is always true, so
		/// it filters nothing.
		/// </summary>
		private string _searchWhere = "1 = 1";

		/// <summary>
		/// 获取或设置检索字段
		/// </summary>
		[Category("样式-子表档案")]
		[Description("获取或设置检索字段")]
		[Browsable(true)]
		[DefaultValue(typeof(SearchField), "姓名")]
		public SearchField SearchField
		{
			get { return this._searchField; }
			set { this._searchField = value; }
		}
		/// <summary>
		/// 获取或设置检索字段的字符串格式
		/// </summary>
		[Category("样式-子表档案")]
		[Description("获取或设置检索字段的字符串格式")]
		[Browsable(false)]
		[DefaultValue("姓名")]
		public string SearchFieldEx
		{
			get { return this._searchField.ToString(); }
			set
			{
				// Enum.Parse throws on an unknown name or null; the empty catch keeps the previous
				// field, so a bad string is ignored without notice.
				try { this._searchField = (SearchField)Enum.Parse(typeof(SearchField), value); }
				catch { }
			}
		}
		/// <summary>
		/// 获取或设置检索范围
		/// </summary>
		[Category("样式-子表档案")]
		[Description("获取或设置检索范围")]
		[Browsable(true)]
		[DefaultValue(typeof(SearchRange), "全部")]
		public SearchRange SearchRange
		{
			get { return this._searchRange; }
			set { this._searchRange = value; }
		}
		/// <summary>
		/// 获取或设置检索范围的字符串格式
		/// </summary>
		[Category("样式-子表档案")]
		[Description("获取或设置检索范围的字符串格式")]
		[Browsable(false)]
		[DefaultValue("全部")]
		public string SearchRangeEx
		{
			get { return this._searchRange.ToString(); }
			set
			{
				// Same rule as SearchFieldEx: a string that does not parse leaves the range
				// unchanged.
				try { this._searchRange = (SearchRange)Enum.Parse(typeof(SearchRange), value); }
				catch { }
			}
		}
		/// <summary>
		/// 获取检索子表名称
		/// </summary>
		[Category("样式-子表档案")]
		[Description("获取检索子表名称")]
		[Browsable(true)]
		[DefaultValue(typeof(SearchSubtableName), "None")]
		public SearchSubtableName SearchSubtableName
		{
			get { return this._searchSubtableName; }
		}
		/// <summary>
		/// 获取检索子表主键
		/// </summary>
		[Category("样式-子表档案")]
		[Description("获取检索子表主键")]
		[Browsable(true)]
		[DefaultValue(typeof(SearchSubtablePrimarykey), "None")]
		public SearchSubtablePrimarykey SearchSubtablePrimarykey
		{
			get { return this._searchSubtablePrimarykey; }
		}
		/// <summary>
		/// 获取或设置检索子表
		/// </summary>
		[Category("样式-子表档案")]
		[Description("获取或设置检索子表")]
		[Browsable(true)]
		[DefaultValue(typeof(SearchSubtabel), "未定义")]
		public SearchSubtabel SearchSubtabel
		{
			// The three subtable enums are linked only by their numeric values; the getter reads
			// the table-name enum back as a SearchSubtabel.
			get { return (SearchSubtabel)this._searchSubtableName; }
			set
			{
				// One SearchSubtabel value sets both table name and primary key by casting the
				// same number into each enum, so their members must stay in matching numeric
				// order.
				this._searchSubtableName = (SearchSubtableName)value;
				this._searchSubtablePrimarykey = (SearchSubtablePrimarykey)value;
			}
		}
		/// <summary>
		/// 获取或设置检索子表的字符串格式
		/// </summary>
		[Category("样式-子表档案")]
		[Description("获取或设置检索子表的字符串格式")]
		[Browsable(false)]
		[DefaultValue("未定义")]
		public string SearchSubtabelEx
		{
			get { return this.SearchSubtabel.ToString(); }
			set
			{
				// Goes through the SearchSubtabel setter so table and key stay in step; a string
				// that does not parse is ignored.
				try { this.SearchSubtabel = (SearchSubtabel)Enum.Parse(typeof(SearchSubtabel), value); }
				catch { }
			}
		}
		/// <summary>
		/// 获取或设置检索条件
		/// </summary>
		[Category("样式-子表档案")]
		[Description("获取或设置检索条件")]
		[Browsable(true)]
		[DefaultValue("1 = 1")]
		public string SearchWhere
		{
			get { return this._searchWhere; }
			set { this._searchWhere = value; }
		}

		public AutoCompleteTextBoxPersonSub()
		{
			// Only the grid inside a new AutoCompleteTextBoxPersonSubGrid is kept; its columns
			// bind by DataPropertyName to SID and the person columns that GetData selects.
			this.DropDownGrid = (new AutoCompleteTextBoxPersonSubGrid()).DataGridView;
			// Tells the base text box which grid column holds the result, here PerXingMing.
			this.ResultColumnName = "PerXingMing";
		}

		/// <summary>
		/// 检索字段转where语句
		/// </summary>
		/// <param name="field">检索字段</param>
		/// <param name="range">检索范围</param>
		/// <param name="defaultvalue">是否精确匹配</param>
		private string SearchFieldToWhere(SearchField field, SearchRange range, bool defaultvalue)
		{
			// Exact mode compares with =, so @Keyword must equal the stored value.
			if (defaultvalue)
			{
				switch (field)
				{
					case SearchField.姓名:
						switch (range)
						{
							case SearchRange.全部: return "where (PerXingMing=@Keyword)";
							case SearchRange.有家庭: return "where (PerXingMing=@Keyword and HID is not null)";
							case SearchRange.无家庭: return "where (PerXingMing=@Keyword and HID is null)";
						}
						break;
					case SearchField.档案号:
						switch (range)
						{
							case SearchRange.全部: return "where (PerID=@Keyword)";
							case SearchRange.有家庭: return "where (PerID=@Keyword and HID is not null)";
							case SearchRange.无家庭: return "where (PerID=@Keyword and HID is null)";
						}
						break;
					case SearchField.身份证号:
						switch (range)
						{
							case SearchRange.全部: return "where (PerShenFenZhengHao=@Keyword)";
							case SearchRange.有家庭: return "where (PerShenFenZhengHao=@Keyword and HID is not null)";
							case SearchRange.无家庭: return "where (PerShenFenZhengHao=@Keyword and HID is null)";
						}
						break;
				}
				// A field or range without a case falls through to where (1<>1), which is always
				// false, so the query returns its columns but no rows.
				return "where (1<>1)";
			}
			// Fuzzy mode uses like; for 姓名 the keyword is tried against the name and the three
			// sign columns, so a hit on any one of them matches.
			switch (field)
			{
				case SearchField.姓名:
					switch (range)
					{
						case SearchRange.全部: return
							"where (PerXingMing like @Keyword or PerLongSign like @Keyword or PerShortSign like @Keyword or PerNumSign like @Keyword)";
						case SearchRange.有家庭: return
							"where ((PerXingMing like @Keyword or PerLongSign like @Keyword or PerShortSign like @Keyword or PerNumSign like @Keyword) and (HID is not null))";
						case SearchRange.无家庭: return
							"where ((PerXingMing like @Keyword or PerLongSign like @Keyword or PerShortSign like @Keyword or PerNumSign like @Keyword) and (HID is null))";
					}
					break;
				case SearchField.档案号:
					switch (range)
					{
						case SearchRange.全部: return "where (PerID like @Keyword)";
						case SearchRange.有家庭: return "where (PerID like @Keyword and HID is not null)";
						case SearchRange.无家庭: return "where (PerID like @Keyword and HID is null)";
						default: return "where (1<>1)";
					}
				case SearchField.身份证号:
					switch (range)
					{
						case SearchRange.全部: return "where (PerShenFenZhengHao like @Keyword)";
						case SearchRange.有家庭: return "where (PerShenFenZhengHao like @Keyword and HID is not null)";
						case SearchRange.无家庭: return "where (PerShenFenZhengHao like @Keyword and HID is null)";
					}
					break;
			}
			return "where (1<>1)";
		}
		/// <summary>
		/// 获取下拉菜单数据集
		/// </summary>
		/// <param name="keyword">关键词</param>
		/// <param name="defaultvalue">是否精确匹配</param>
		protected override DataTable GetData(string keyword, bool defaultvalue)
		{
			// Exact lookup runs before the length check, so even a one-character keyword is
			// queried here, bound unchanged.
			if (defaultvalue)
			{
				SqlBuilder builder = new SqlBuilder();
				// The subtable key chosen through SearchSubtabel is written in as {0} and aliased
				// SID so the grid's SID column binds to it.
				builder.AppendLine("select a.{0} [SID],b.PID,b.HID,b.PerID,b.PerXingMing,b.PerLongSign,b.PerShortSign,b.PerNumSign,b.PerXingBie,b.PerShenFenZhengHao,b.PerChuShengRiQi", _searchSubtablePrimarykey);
				builder.AppendLine("from {0} a", _searchSubtableName);
				builder.AppendLine("join BD_Peo_Person b on a.PID=b.PID");
				builder.Append(SearchFieldToWhere(_searchField, _searchRange, true));
				// SearchWhere follows the WHERE clause directly inside its own parentheses, giving
				// e.g. where (PerID=@Keyword)and (1 = 1).
				builder.Append(string.Format("and ({0})", _searchWhere));
				SqlParameterBuilder parameters = new SqlParameterBuilder();
				parameters.AddParameter("@Keyword", SqlDbType.VarChar, 200, keyword);
                return SqlCommandExecuter.ExecuteQuery(builder.Sql, parameters.Parameters);
			}

			// Fuzzy lookup needs at least two characters; a single character or empty text takes
			// the else branch.
			if (keyword.Length > 1)
			{
				SqlBuilder builder = new SqlBuilder();
				builder.AppendLine("select a.{0} [SID],b.PID,b.HID,b.PerID,b.PerXingMing,b.PerLongSign,b.PerShortSign,b.PerNumSign,b.PerXingBie,b.PerShenFenZhengHao,b.PerChuShengRiQi", _searchSubtablePrimarykey);
				builder.AppendLine("from {0} a", _searchSubtableName);
				builder.AppendLine("join BD_Peo_Person b on a.PID=b.PID");
				builder.Append(SearchFieldToWhere(_searchField, _searchRange, false));
				builder.Append(string.Format("and ({0})", _searchWhere));
				SqlParameterBuilder parameters = new SqlParameterBuilder();
				// Only a trailing % is added, so this is a prefix match: keyword ab searches like
				// 'ab%'.
				parameters.AddParameter("@Keyword", SqlDbType.VarChar, 200, keyword + "%");
                return SqlCommandExecuter.ExecuteQuery(builder.Sql, parameters.Parameters);
			}
			else
			{
				SqlBuilder builder = new SqlBuilder();
				// top 0 with the same select list returns an empty table that still has every
				// column, so the grid keeps its layout; no WHERE or SearchWhere is needed.
				builder.AppendLine("select top 0 a.{0} [SID],b.PID,b.HID,b.PerID,b.PerXingMing,b.PerLongSign,b.PerShortSign,b.PerNumSign,b.PerXingBie,b.PerShenFenZhengHao,b.PerChuShengRiQi", _searchSubtablePrimarykey);
				builder.AppendLine("from {0} a", _searchSubtableName);
				builder.AppendLine("join BD_Peo_Person b on a.PID=b.PID");
				return SqlCommandExecuter.ExecuteQuery(builder.Sql);
			}
		}
	}
}
