using System.ComponentModel;

namespace UserControls.AutoComplete
{
    public partial class AutoCompleteTextBoxPersonEx : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this._searchField = new UserControls.AutoComplete.AutoCompleteTextBoxDictionary();
            this._person = new UserControls.AutoComplete.AutoCompleteTextBoxPerson();
            this.SuspendLayout();
            // 
            // _searchField
            // 
            this._searchField.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._searchField.Dictionary = UserControls.AutoComplete.Dictionary.检索字段;
            this._searchField.DropDownAutoSuitWidth = false;
            this._searchField.Location = new System.Drawing.Point(0, 0);
            this._searchField.Name = "_searchField";
            this._searchField.Size = new System.Drawing.Size(100, 21);
            this._searchField.TabIndex = 0;
            // 
            // _person
            // 
            this._person.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._person.Location = new System.Drawing.Point(150, 0);
            this._person.Name = "_person";
            this._person.Size = new System.Drawing.Size(250, 21);
            this._person.TabIndex = 1;
            // 
            // AutoCompleteTextBoxPersonEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._searchField);
            this.Controls.Add(this._person);
            this.Name = "AutoCompleteTextBoxPersonEx";
            this.Size = new System.Drawing.Size(400, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        // 字段

        private readonly System.Object _lockSearchFieldAfterSeleted = new object();
        private readonly System.Object _lockPersonAfterSeleted = new object();

        // 自定义事件

        [Category("自定义事件")]
        [Description("检索字段选择数据后发生")]
        [Browsable(true)]
        public event System.EventHandler SearchFieldAfterSeleted
        {
            add
            {
                lock (_lockSearchFieldAfterSeleted)
                    this._searchField.AfterSelect += value;
            }
            remove
            {
                lock (_lockSearchFieldAfterSeleted)
                    this._searchField.AfterSelect -= value;
            }
        }

        [Category("自定义事件")]
        [Description("个人档案选择数据后发生")]
        [Browsable(true)]
        public event System.EventHandler PersonAfterSeleted
        {
            add
            {
                lock (_lockPersonAfterSeleted)
                    this._person.AfterSelect += value;
            }
            remove
            {
                lock (_lockPersonAfterSeleted)
                    this._person.AfterSelect -= value;
            }
        }

        // 属性

        AutoCompleteTextBoxDictionary _searchField;

        [Category("样式-个人档案")]
        [Description("获取检索字段文本框")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AutoCompleteTextBoxDictionary SearchField
        {
            get { return _searchField; }
        }

        AutoCompleteTextBoxPerson _person;

        [Category("样式-个人档案")]
        [Description("获取个人档案文本框")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AutoCompleteTextBoxPerson Person
        {
            get { return _person; }
        }
       
        [Category("样式-个人档案")]
        [Description("获取或设置检索字段文本框的宽度")]
        [Browsable(true)]
        [DefaultValue(100)]
        public int SearchFieldWidth
        {
            get { return _searchField.Width; }
            set { _searchField.Width = value; }
        }

        [Category("样式-个人档案")]
        [Description("获取或设置个人档案文本框左边缘与其容器左边缘的距离")]
        [Browsable(true)]
        [DefaultValue(150)]
        public int PersonLeft
        {
            get { return _person.Left; }
            set
            {
                _person.Left = value;
                _person.Width = Width - _person.Left;
            }
        }

        [Category("样式-个人档案")]
        [Description("获取或设置个人档案文本框检索范围")]
        [Browsable(true)]
        [DefaultValue(typeof(SearchRange), "全部")]
        public SearchRange SearchRange
        {
            get { return _person.SearchRange; }
            set { _person.SearchRange = value; }
        }

        [Category("样式-个人档案")]
        [Description("获取或设置个人档案文本框检索条件")]
        [Browsable(true)]
        [DefaultValue("1 = 1")]
        public string SearchWhere
        {
            get { return _person.SearchWhere; }
            set { _person.SearchWhere = value; }
        }

        // 构造函数

        public AutoCompleteTextBoxPersonEx()
            : base()
        {
            this.InitializeComponent();

            this._searchField.SizeChanged += new System.EventHandler(OnSizeChanged);
            this._searchField.BindControl(Person, "SearchFieldEx", "DicValue");
            this._searchField.DefaultValue = "姓名";
            this._searchField.NotNull = true;
            this._person.NotNull = true;
        }

        // 事件处理

        void OnSizeChanged(object sender, System.EventArgs e)
        {
            if (this.Height != _searchField.Height)
                this.Height = _searchField.Height;
        }

        protected override void OnResize(System.EventArgs e)
        {
            this.Height = this.SearchField.Height;

            base.OnResize(e);
        }
    }
}
