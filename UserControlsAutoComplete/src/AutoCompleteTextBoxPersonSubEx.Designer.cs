using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace UserControls.AutoComplete
{
	public partial class AutoCompleteTextBoxPersonSubEx : UserControl
	{
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.ToolTip tooltips;
		private readonly object _lockSearchFieldAfterSeleted = new object();
		private readonly object _lockPersonSubAfterSeleted = new object();

		/// <summary>
		/// 发生在检索字段选择数据后
		/// </summary>
		[Category("自定义事件")]
		[Description("检索字段选择数据后发生")]
		[Browsable(true)]
		public event EventHandler SearchFieldAfterSeleted
		{
			add
			{
				lock (this._lockSearchFieldAfterSeleted) { this._searchField.AfterSelect += value; }
			}
			remove
			{
				lock (this._lockSearchFieldAfterSeleted) { this._searchField.AfterSelect -= value; }
			}
		}
		/// <summary>
		/// 发生在子表个人选择数据后
		/// </summary>
		[Category("自定义事件")]
		[Description("个人子表档案选择数据后发生")]
		[Browsable(true)]
		public event EventHandler PersonSubAfterSeleted
		{
			add
			{
				lock (this._lockPersonSubAfterSeleted) { this._personSub.AfterSelect += value; }
			}
			remove
			{
				lock (this._lockPersonSubAfterSeleted) { this._personSub.AfterSelect -= value; }
			}
		}


		/// <summary>
		/// 获取检索字段文本框
		/// </summary>
		[Category("样式-个人子表档案")]
		[Description("获取检索字段文本框")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AutoCompleteTextBoxDictionary SearchField
		{
			get { return this._searchField; }
		}
		/// <summary>
		/// 获取个人子表档案文本框
		/// </summary>
		[Category("样式-个人子表档案")]
		[Description("获取个人子表档案文本框")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AutoCompleteTextBoxPersonSub PersonSub
		{
			get { return this._personSub; }
		}
		/// <summary>
		/// 获取或设置检索字段文本框的宽度
		/// </summary>
		[Category("样式-个人子表档案")]
		[Description("获取或设置检索字段文本框的宽度")]
		[Browsable(true)]
		[DefaultValue(100)]
		public int SearchFieldWidth
		{
			get { return this._searchField.Width; }
			set { this._searchField.Width = value; }
		}
		/// <summary>
		/// 获取或设置个人子表档案文本框左边缘与其容器左边缘的距离
		/// </summary>
		[Category("样式-个人子表档案")]
		[Description("获取或设置个人子表档案文本框左边缘与其容器左边缘的距离")]
		[Browsable(true)]
		[DefaultValue(150)]
		public int PersonSubLeft
		{
			get { return this._personSub.Left; }
			set
			{
				this._personSub.Left = value;
				this._personSub.Width = this.Width - this._personSub.Left;
			}
		}
		/// <summary>
		/// 获取或设置个人子表档案文本框检索范围
		/// </summary>
		[Category("样式-个人子表档案")]
		[Description("获取或设置个人子表档案文本框检索范围")]
		[Browsable(true)]
		[DefaultValue(typeof(SearchRange), "全部")]
		public SearchRange SearchRange
		{
			get { return this._personSub.SearchRange; }
			set { this._personSub.SearchRange = value; }
		}
		/// <summary>
		/// 获取个人子表档案文本框检索子表名称
		/// </summary>
		[Category("样式-个人子表档案")]
		[Description("获取个人子表档案文本框检索子表名称")]
		[Browsable(true)]
		[DefaultValue(typeof(SearchSubtableName), "None")]
		public SearchSubtableName SearchSubtableName
		{
			get { return this._personSub.SearchSubtableName; }
		}
		/// <summary>
		/// 获取个人子表档案文本框检索子表主键
		/// </summary>
		[Category("样式-个人子表档案")]
		[Description("获取个人子表档案文本框检索子表主键")]
		[Browsable(true)]
		[DefaultValue(typeof(SearchSubtablePrimarykey), "None")]
		public SearchSubtablePrimarykey SearchSubtablePrimarykey
		{
			get { return this._personSub.SearchSubtablePrimarykey; }
		}
		/// <summary>
		/// 获取或设置个人子表档案文本框检索子表
		/// </summary>
		[Category("样式-个人子表档案")]
		[Description("获取或设置个人子表档案文本框检索子表")]
		[Browsable(true)]
		[DefaultValue(typeof(SearchSubtabel), "未定义")]
		public SearchSubtabel SearchSubtabel
		{
			get { return this._personSub.SearchSubtabel; }
			set { this._personSub.SearchSubtabel = value; }
		}
		/// <summary>
		/// 获取或设置个人子表档案文本框检索条件
		/// </summary>
		[Category("样式-个人子表档案")]
		[Description("获取或设置个人子表档案文本框检索条件")]
		[Browsable(true)]
		[DefaultValue("1 = 1")]
		public string SearchWhere
		{
			get { return this._personSub.SearchWhere; }
			set { this._personSub.SearchWhere = value; }
		}

		public AutoCompleteTextBoxPersonSubEx()
		{
			this.InitializeComponent();
			this._searchField.SizeChanged += this.OnSizeChanged;
			this._searchField.BindControl(this._personSub, "SearchFieldEx", "DicValue");
			this._searchField.DefaultValue = "姓名";
			this._searchField.NotNull = true;
            this._personSub.NotNull = true;
		}

		private void OnSizeChanged(object sender, EventArgs e)
		{
			if (this.Height != this._searchField.Height) this.Height = this._searchField.Height;
		}
		protected override void OnResize(EventArgs e)
		{
			this.Height = this.SearchField.Height;
			base.OnResize(e);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.components?.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
