/*
 * Lets a user edit how the columns of one DataGridView on another form are shown (header text,
 * visibility, width, display order, alignment, format and note), along with the grid's
 * frozen-column count and fill mode, and stores these per user in MD_Sys_Grid (one header row) and
 * MD_Sys_Grid_Column (one row per column). On Load the window first looks for the stored header
 * row, keyed by user id, the owning form's full type name and the grid's Name. If exactly one
 * header row exists and its column rows match the live grid's column count, those rows are bound
 * to the editing grid. In every other case the values are read from the live grid instead. Saving
 * replaces all stored rows for that key in one transaction, and resetting deletes them. The target
 * grid is only read here, and the outcome is reported through DialogResult: OK after a save,
 * Cancel after a reset or close.
 */
using ClassLibrary.SystemClass;
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// DataGridView样式设置窗口类
    /// </summary>
    internal class DataGridViewStyleSetter : Window
    {
        #region 窗口设计器生成代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it exists; base.Dispose runs in both cases, so the
            // form's own controls are still released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.dgvwColumn = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkFill = new System.Windows.Forms.CheckBox();
            this.nupdFrozenCount = new System.Windows.Forms.NumericUpDown();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDisplayIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAlignment = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvwColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdFrozenCount)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnReset,
            this.toolStripSeparator,
            this.btnClose});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(544, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(33, 22);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(33, 22);
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // btnClose
            // 
            this.btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(33, 22);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 25);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.dgvwColumn);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.label4);
            this.splitContainer.Panel2.Controls.Add(this.label3);
            this.splitContainer.Panel2.Controls.Add(this.label2);
            this.splitContainer.Panel2.Controls.Add(this.label1);
            this.splitContainer.Panel2.Controls.Add(this.chkFill);
            this.splitContainer.Panel2.Controls.Add(this.nupdFrozenCount);
            this.splitContainer.Size = new System.Drawing.Size(544, 343);
            this.splitContainer.SplitterDistance = 291;
            this.splitContainer.TabIndex = 1;
            // 
            // dgvwColumn
            // 
            this.dgvwColumn.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvwColumn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnText,
            this.ColumnVisible,
            this.ColumnWidth,
            this.ColumnDisplayIndex,
            this.ColumnAlignment,
            this.ColumnFormat,
            this.ColumnNote});
            this.dgvwColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwColumn.Location = new System.Drawing.Point(0, 0);
            this.dgvwColumn.Name = "dgvwColumn";
            this.dgvwColumn.RowHeadersVisible = false;
            this.dgvwColumn.RowTemplate.Height = 23;
            this.dgvwColumn.Size = new System.Drawing.Size(544, 291);
            this.dgvwColumn.TabIndex = 0;
            this.dgvwColumn.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvwColumn_CellClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(142, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(167, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "(注:撑满界面后列宽变为比重)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "表格是否撑满界面:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(166, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "(注:表格左边列固定不动)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "冻结表格左边列数:";
            // 
            // chkFill
            // 
            this.chkFill.AutoSize = true;
            this.chkFill.Location = new System.Drawing.Point(127, 27);
            this.chkFill.Name = "chkFill";
            this.chkFill.Size = new System.Drawing.Size(15, 14);
            this.chkFill.TabIndex = 4;
            this.chkFill.UseVisualStyleBackColor = true;
            this.chkFill.CheckedChanged += new System.EventHandler(this.chkFill_CheckedChanged);
            // 
            // nupdFrozenCount
            // 
            this.nupdFrozenCount.Location = new System.Drawing.Point(127, 3);
            this.nupdFrozenCount.Name = "nupdFrozenCount";
            this.nupdFrozenCount.Size = new System.Drawing.Size(39, 21);
            this.nupdFrozenCount.TabIndex = 1;
            this.nupdFrozenCount.ValueChanged += new System.EventHandler(this.nupdFrozenCount_ValueChanged);
            // 
            // ColumnName
            // 
            this.ColumnName.DataPropertyName = "ColumnName";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnName.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnName.HeaderText = "表格列Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.Visible = false;
            // 
            // ColumnText
            // 
            this.ColumnText.DataPropertyName = "ColumnText";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnText.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnText.HeaderText = "表格列名";
            this.ColumnText.Name = "ColumnText";
            // 
            // ColumnVisible
            // 
            this.ColumnVisible.DataPropertyName = "ColumnVisible";
            this.ColumnVisible.FillWeight = 40F;
            this.ColumnVisible.HeaderText = "显示";
            this.ColumnVisible.Name = "ColumnVisible";
            this.ColumnVisible.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnWidth
            // 
            this.ColumnWidth.DataPropertyName = "ColumnWidth";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColumnWidth.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnWidth.FillWeight = 40F;
            this.ColumnWidth.HeaderText = "列宽";
            this.ColumnWidth.Name = "ColumnWidth";
            this.ColumnWidth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColumnDisplayIndex
            // 
            this.ColumnDisplayIndex.DataPropertyName = "ColumnDisplayIndex";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColumnDisplayIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnDisplayIndex.FillWeight = 40F;
            this.ColumnDisplayIndex.HeaderText = "列序";
            this.ColumnDisplayIndex.Name = "ColumnDisplayIndex";
            this.ColumnDisplayIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColumnAlignment
            // 
            this.ColumnAlignment.DataPropertyName = "ColumnAlignment";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnAlignment.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnAlignment.FillWeight = 60F;
            this.ColumnAlignment.HeaderText = "对齐";
            this.ColumnAlignment.Items.AddRange(new object[] {
            "默认",
            "居左",
            "居中",
            "居右"});
            this.ColumnAlignment.Name = "ColumnAlignment";
            this.ColumnAlignment.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnAlignment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnFormat
            // 
            this.ColumnFormat.DataPropertyName = "ColumnFormat";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.ColumnFormat.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnFormat.FillWeight = 140F;
            this.ColumnFormat.HeaderText = "格式";
            this.ColumnFormat.Name = "ColumnFormat";
            this.ColumnFormat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColumnNote
            // 
            this.ColumnNote.DataPropertyName = "ColumnNote";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnNote.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnNote.FillWeight = 140F;
            this.ColumnNote.HeaderText = "备注";
            this.ColumnNote.Name = "ColumnNote";
            this.ColumnNote.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // DataGridViewStyleSetter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 368);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataGridViewStyleSetter";
            this.Text = "表格列设置";
            this.Load += new System.EventHandler(this.DataGridViewStyleSaver_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvwColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdFrozenCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion 窗口设计器生成代码

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.SplitContainer splitContainer;
        /// <summary>
        /// Editing grid with one row per column of the target grid; when loaded from the database,
        /// its columns bind through DataPropertyName to the MD_Sys_Grid_Column field names, which
        /// must therefore stay equal.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvwColumn;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnReset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Minimum, Maximum and DecimalPlaces are not set, so the NumericUpDown defaults apply:
        /// whole numbers from 0 to 100, and assigning a value outside that range throws.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nupdFrozenCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkFill;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Hidden from the user, but it is loaded and saved with every row, so each stored row
        /// carries the target column's Name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnText;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDisplayIndex;
        /// <summary>
        /// Its items are the four alignment strings; a value written into this cell has to be one
        /// of them for the combo cell to show it.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnAlignment;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNote;
        #region 自定义参数

        /// <summary>
        /// UID, FORM and DGVW are set once in the constructor, and together they form the key used
        /// by the load, save and delete queries.
        /// </summary>
        private int UID { get; set; }
        private Form FORM { get; set; }
        private DataGridView DGVW { get; set; }

        #endregion 自定义参数

        #region 构造函数

        /// <summary>
        /// Only stores the key values; the database is not touched until the Load event, so the
        /// target grid is read in the state it has when the window is shown.
        /// </summary>
        public DataGridViewStyleSetter(int uid, Form form, DataGridView dgvw)
        {
            InitializeComponent();

            //初始化UID
            this.UID = uid;

            //初始化FORM
            this.FORM = form;

            //初始化DGVW
            this.DGVW = dgvw;
        }

        #endregion 构造函数

        #region 辅助方法

        #region 界面处理

        /// <summary>
        /// 设置按钮图标
        /// </summary>
        private void SetButtonImage()
        {
            // Runs from Load, after InitializeComponent has created the three buttons it
            // decorates.
            ToolStripItemStyleHelper.SetImage(btnSave, "SaveFormDesign.png");
            ToolStripItemStyleHelper.SetImage(btnReset, "EditCode.png");
            ToolStripItemStyleHelper.SetImage(btnClose, "Close.png");
        }

        #endregion 界面处理

        #region 数据处理

        /// <summary>
        /// 从数据库中加载设置
        /// </summary>
        private void LoadConfigFormDataBase()
        {
            //查询配置总行
            string sqlGrid = "select * from MD_Sys_Grid where UID=@UID and GridForm=@FORM and GridName=@DGVW";
            // Settings are keyed by user, the owning form's full type name and the grid's Name, so
            // renaming either the form class or the grid orphans any saved rows.
            SqlParameterBuilder spbGrid = new SqlParameterBuilder();
            spbGrid.AddParameter("@UID", SqlDbType.Int, this.UID);
            // FullName includes the namespace, for example "App.Forms.OrderForm"; a string longer
            // than the parameter size of 50 is cut to 50 characters, and the same cut applies in
            // the save and delete queries, so all three still match the same rows.
            spbGrid.AddParameter("@FORM", SqlDbType.VarChar, 50, this.FORM.GetType().FullName);
            spbGrid.AddParameter("@DGVW", SqlDbType.VarChar, 50, this.DGVW.Name);
            // This read runs outside any transaction, because loading changes nothing.
            DataTable dtGrid = SqlCommandExecuter.ExecuteQuery(sqlGrid, spbGrid.Parameters);

            //表格是否配置过
            if (dtGrid.Rows.Count == 1)
            {
                //查询配置细行
                string sqlGridColumn = "select * from MD_Sys_Grid_Column where GridID=@GridID";
                SqlParameterBuilder spbGridColumn = new SqlParameterBuilder();
                // Safe to index row 0, because this branch is taken only when exactly one header
                // row matched.
                spbGridColumn.AddParameter("@GridID", SqlDbType.Int, dtGrid.Rows[0]["GridID"]);
                DataTable dtGridColumn = SqlCommandExecuter.ExecuteQuery(sqlGridColumn, spbGridColumn.Parameters);
                // Saved rows are used only when their count matches the live grid's column count;
                // a column added to or removed from the grid since the last save makes the stored
                // set stale, so the window falls back to the grid's current state.
                if (this.DGVW.ColumnCount == dtGridColumn.Rows.Count)
                {
                    //加载表格冻结列数
                    nupdFrozenCount.Value = (int)dtGrid.Rows[0]["GridFrozenCount"];

                    //加载表格是否撑满界面
                    chkFill.Checked = (bool)dtGrid.Rows[0]["GridFill"];

                    //加载表格列信息
                    dgvwColumn.DataSource = dtGridColumn;
                }
                else
                {
                    //行数不一致,从界面加载
                    LoadConfigFromUI();
                }
            }
            else
            {
                //重置过或者未配置过,从界面加载
                LoadConfigFromUI();
            }
        }

        /// <summary>
        /// 从界面加载设置
        /// </summary>
        private void LoadConfigFromUI()
        {
            //加载表格冻结列数
            nupdFrozenCount.Value = DataGridViewStyleSaver.GetFrozenCount(this.DGVW);

            //加载表格是否撑满界面
            chkFill.Checked = this.DGVW.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill;

            //加载表格列信息
            for (int i = 0; i < this.DGVW.ColumnCount; i++)
            {
                // Each grid column becomes one row here, in column index order; DisplayIndex is
                // copied separately, so row order does not reflect on-screen order.
                int rowId = dgvwColumn.Rows.Add();
                // Rows are added directly, which a DataGridView allows only while it has no
                // DataSource; this method is reached only on paths where no DataSource was
                // assigned.
                dgvwColumn.Rows[rowId].Cells["ColumnName"].Value = this.DGVW.Columns[i].Name;
                dgvwColumn.Rows[rowId].Cells["ColumnText"].Value = this.DGVW.Columns[i].HeaderText;
                dgvwColumn.Rows[rowId].Cells["ColumnVisible"].Value = this.DGVW.Columns[i].Visible;
                // The pixel width is copied as is; the form's note that fill mode turns widths
                // into weights is not applied here.
                dgvwColumn.Rows[rowId].Cells["ColumnWidth"].Value = this.DGVW.Columns[i].Width;
                dgvwColumn.Rows[rowId].Cells["ColumnDisplayIndex"].Value = this.DGVW.Columns[i].DisplayIndex;
                // The enum alignment is turned into one of the combo column's Chinese item
                // strings, so the cell can display it.
                dgvwColumn.Rows[rowId].Cells["ColumnAlignment"].Value = DataGridViewStyleSaver.ConvertAlignmentToChinese(this.DGVW.Columns[i].DefaultCellStyle.Alignment);
                // ColumnNote is not filled from the grid, so a fresh load saves a null note for
                // every column.
                dgvwColumn.Rows[rowId].Cells["ColumnFormat"].Value = this.DGVW.Columns[i].DefaultCellStyle.Format;
            }
        }

        /// <summary>
        /// 将设置保存到数据库中
        /// </summary>
        private void SaveConfigToDataBase()
        {
            //获取数据库执行器
            SqlTransactionExecuter ste = new SqlTransactionExecuter();
            // The old rows are deleted and the new ones inserted inside one transaction, so a
            // failure at any step rolls back and leaves the previous settings in place.
            ste.BeginTran();
            try
            {
                //删除记录
                string sqlDel = "select GridID from MD_Sys_Grid where UID=@GUID and GridForm=@FORM and GridName=@DGVW";
                SqlParameterBuilder spbDel = new SqlParameterBuilder();
                // The parameter is named @GUID here, but it carries the same UID value that the
                // load query uses as @UID.
                spbDel.AddParameter("@GUID", SqlDbType.Int, this.UID);
                spbDel.AddParameter("@FORM", SqlDbType.VarChar, 50, this.FORM.GetType().FullName);
                spbDel.AddParameter("@DGVW", SqlDbType.VarChar, 50, this.DGVW.Name);
                DataTable dtDel = ste.ExecuteQuery(sqlDel, spbDel.Parameters);
                // Every matching header row is removed, not only the first, so duplicate headers
                // for the same user, form and grid are cleared on each save.
                for (int i = 0; i < dtDel.Rows.Count; i++)
                {
                    SqlBuilder sqlb1 = new SqlBuilder();
                    // Both deletes are sent as one command that shares the single @GridID
                    // parameter.
                    sqlb1.Append("delete MD_Sys_Grid where GridID=@GridID");
                    sqlb1.Append("delete MD_Sys_Grid_Column where GridID=@GridID");
                    SqlParameterBuilder spb1 = new SqlParameterBuilder();
                    spb1.AddParameter("@GridID", SqlDbType.Int, dtDel.Rows[i]["GridID"]);
                    ste.ExecuteCommand(sqlb1.Sql, spb1.Parameters);
                }

                //添加总行报表格式
                SqlBuilder sqlb = new SqlBuilder();
                // GridCreateDate is set by the server through getdate(), not by the client clock.
                sqlb.Append("insert into MD_Sys_Grid (UID, GridForm, GridName, GridFrozenCount, GridFill, GridNote, GridCreateUID, GridCreateDate)");
                sqlb.Append("                  values(@UID,@GridForm,@GridName,@GridFrozenCount,@GridFill,@GridNote,@GridCreateUID,getdate())");
                // @@identity returns the last identity value made in the session, which is taken
                // as the new GridID and used as the foreign key for every column row below.
                sqlb.Append("select @@identity");
                SqlParameterBuilder spb = new SqlParameterBuilder();
                spb.AddParameter("@UID", SqlDbType.Int, this.UID);
                spb.AddParameter("@GridForm", SqlDbType.VarChar, 50, this.FORM.GetType().FullName);
                spb.AddParameter("@GridName", SqlDbType.VarChar, 50, this.DGVW.Name);
                // NumericUpDown.Value is a decimal; it is passed as the value of an Int parameter.
                spb.AddParameter("@GridFrozenCount", SqlDbType.Int, this.nupdFrozenCount.Value);
                spb.AddParameter("@GridFill", SqlDbType.Bit, this.chkFill.Checked);
                // The header note is always stored as null; there is no field for it on this form.
                spb.AddParameter("@GridNote", SqlDbType.VarChar, 50, null);
                spb.AddParameter("@GridCreateUID", SqlDbType.Int, this.UID);
                // @@identity comes back as a SQL numeric, which arrives as a decimal, so
                // Convert.ToInt32 is used rather than a direct cast.
                int gridId = Convert.ToInt32(ste.ExecuteScalar(sqlb.Sql, spb.Parameters));

                //添加细行格式
                for (int i = 0; i < dgvwColumn.Rows.Count; i++)
                {
                    DataGridViewRow row = dgvwColumn.Rows[i];
                    SqlBuilder sqlb2 = new SqlBuilder();
                    sqlb2.Append("insert into MD_Sys_Grid_Column(GridID, ColumnName, ColumnText, ColumnVisible, ColumnWidth, ColumnDisplayIndex, ColumnAlignment, ColumnFormat, ColumnNote, ColumnCreateUID, ColumnCreateDate)");
                    sqlb2.Append("                        values(@GridID,@ColumnName,@ColumnText,@ColumnVisible,@ColumnWidth,@ColumnDisplayIndex,@ColumnAlignment,@ColumnFormat,@ColumnNote,@ColumnCreateUID,getdate())");
                    SqlParameterBuilder spb2 = new SqlParameterBuilder();
                    // Every column row refers to the header row inserted above in the same
                    // transaction, so a rollback removes both together.
                    spb2.AddParameter("@GridID", SqlDbType.Int, gridId);
                    spb2.AddParameter("@ColumnName", SqlDbType.VarChar, 50, row.Cells["ColumnName"].Value);
                    spb2.AddParameter("@ColumnText", SqlDbType.VarChar, 50, row.Cells["ColumnText"].Value);
                    spb2.AddParameter("@ColumnVisible", SqlDbType.Bit, row.Cells["ColumnVisible"].Value);
                    // Width and display order are the two cells that Load limits to unsigned-digit
                    // input.
                    spb2.AddParameter("@ColumnWidth", SqlDbType.Int, row.Cells["ColumnWidth"].Value);
                    spb2.AddParameter("@ColumnDisplayIndex", SqlDbType.Int, row.Cells["ColumnDisplayIndex"].Value);
                    spb2.AddParameter("@ColumnAlignment", SqlDbType.VarChar, 50, row.Cells["ColumnAlignment"].Value);
                    spb2.AddParameter("@ColumnFormat", SqlDbType.VarChar, 50, row.Cells["ColumnFormat"].Value);
                    // Null or empty cells are passed through to the parameter as they are; for a
                    // freshly loaded grid, the note cell is empty.
                    spb2.AddParameter("@ColumnNote", SqlDbType.VarChar, 50, row.Cells["ColumnNote"].Value);
                    spb2.AddParameter("@ColumnCreateUID", SqlDbType.Int, this.UID);
                    ste.ExecuteCommand(sqlb2.Sql, spb2.Parameters);
                }

                // DialogResult is set only after the commit succeeds, so a failed save leaves the
                // window open with the user's edits intact.
                ste.Commit();
                SystemMessageManager.ShowSuccessSystemMessage("设置保存成功!");
                //关闭窗口
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Undoes both the deletes and the inserts, so the stored settings stay exactly as
                // they were before Save was pressed.
                ste.Rollback();
                // ex.ToString() passes the full exception text, including the stack trace, as
                // detail to the error message.
                SystemMessageManager.ShowErrorSystemMessage("设置保存失败!", "保存表格列设置", ex.ToString());
            }
            finally
            {
                // Runs after either the commit or the rollback, so the executor is closed on both
                // the success and the failure path.
                ste.Close();
            }
        }

        /// <summary>
        /// 将设置从数据库中删除
        /// </summary>
        private void DeleteConfigFromDataBase()
        {
            //获取数据库执行器
            SqlTransactionExecuter ste = new SqlTransactionExecuter();
            ste.BeginTran();
            try
            {
                //删除记录
                string sqlDel = "select * from MD_Sys_Grid where UID=@UID and GridForm=@FORM and GridName=@DGVW";
                SqlParameterBuilder spbDel = new SqlParameterBuilder();
                spbDel.AddParameter("@UID", SqlDbType.Int, this.UID);
                spbDel.AddParameter("@FORM", SqlDbType.VarChar, 50, this.FORM.GetType().FullName);
                spbDel.AddParameter("@DGVW", SqlDbType.VarChar, 50, this.DGVW.Name);
                // select * is used here only to read GridID; unlike the save path, this select
                // lists every field.
                DataTable dtDel = ste.ExecuteQuery(sqlDel, spbDel.Parameters);
                // Reset only deletes; the open window keeps its current values, which is why the
                // message asks the user to reopen the window.
                for (int i = 0; i < dtDel.Rows.Count; i++)
                {
                    SqlBuilder sqlb1 = new SqlBuilder();
                    sqlb1.Append("delete MD_Sys_Grid where GridID=@GridID");
                    sqlb1.Append("delete MD_Sys_Grid_Column where GridID=@GridID");
                    SqlParameterBuilder spb1 = new SqlParameterBuilder();
                    spb1.AddParameter("@GridID", SqlDbType.Int, dtDel.Rows[i]["GridID"]);
                    ste.ExecuteCommand(sqlb1.Sql, spb1.Parameters);
                }

                // Nothing is inserted after the deletes, so the next time the window opens,
                // LoadConfigFormDataBase finds no header row and falls back to the live grid.
                ste.Commit();
                // The open window keeps showing the old values, so the message asks the user to
                // reopen it.
                SystemMessageManager.ShowSuccessSystemMessage("设置重置成功,请重新打开窗口!");
                //关闭窗口
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // On failure the window stays open and the stored settings are left as they were.
                ste.Rollback();
                SystemMessageManager.ShowErrorSystemMessage("设置重置失败!", "重置表格列设置", ex.ToString());
            }
            finally
            {
                // Closes the executor after either the commit or the rollback.
                ste.Close();
            }
        }

        #endregion 数据处理

        #endregion 辅助方法

        #region 事件方法

        #region 窗体控件事件

        /// <summary>
        /// Number-only input is set up on the width and order columns before any data is loaded, so
        /// loaded values and later edits go through the same cell handling.
        /// </summary>
        private void DataGridViewStyleSaver_Load(object sender, EventArgs e)
        {
            //表格设置
            DataGridViewStyleHelper.SetGridStyle(dgvwColumn, "ColumnText", "ColumnVisible", "ColumnWidth", "ColumnDisplayIndex", "ColumnAlignment", "ColumnFormat", "ColumnNote");
            //表格监视
            DataGridViewInputNumberHelper.SetInputUnsignedIntOnly(dgvwColumn, 4, new[] { "ColumnWidth", "ColumnDisplayIndex" });
            //设置界面
            SetButtonImage();
            //数据加载
            LoadConfigFormDataBase();
        }

        /// <summary>
        /// Handles the Save button; on success the window closes with OK, and on failure it stays
        /// open with the user's edits.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //保存设置
            dgvwColumn.EndEdit();
            // EndEdit commits the cell still being typed in; without it the last edit would not be
            // in the cell values read during saving.
            SaveConfigToDataBase();
        }

        /// <summary>
        /// Deletes the stored settings immediately, without asking for confirmation first.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            //重置设置
            DeleteConfigFromDataBase();
        }

        /// <summary>
        /// Setting DialogResult closes a form shown with ShowDialog; nothing is saved.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //关闭窗体
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Frozen columns and fill mode are kept mutually exclusive: a frozen count above zero
        /// turns fill off, and turning fill on resets the count to zero.
        /// </summary>
        private void nupdFrozenCount_ValueChanged(object sender, EventArgs e)
        {
            // The default DecimalPlaces is 0, so the value is a whole number and the cast from
            // decimal loses nothing.
            if ((int)nupdFrozenCount.Value > 0)
            {
                //撑满取消
                chkFill.Checked = false;
            }
        }

        /// <summary>
        /// Both loaders set the frozen count before the fill flag, so a stored fill of true resets
        /// a stored count to 0 through this handler; for example, count 2 with fill true loads as 0
        /// and true.
        /// </summary>
        private void chkFill_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Value to 0 raises ValueChanged, but that handler acts only on values above
            // 0, so the two handlers do not trigger each other in a loop.
            if (chkFill.Checked)
            {
                //冻结列数取消
                nupdFrozenCount.Value = 0;
            }
        }

        /// <summary>
        /// A single click puts the cell straight into edit mode and selects its contents, so a
        /// combo box or checkbox cell needs no second click.
        /// </summary>
        private void dgvwColumn_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //立即编辑
            dgvwColumn.BeginEdit(true);
        }

        #endregion 窗体控件事件

        #endregion 事件方法
    }
}
