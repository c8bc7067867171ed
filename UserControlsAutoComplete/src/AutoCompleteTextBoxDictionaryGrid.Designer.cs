namespace UserControls.AutoComplete
{
    partial class AutoCompleteTextBoxDictionaryGrid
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
            this.DataGridView = new UserControls.AutoComplete.Helpers.DataGridViewEx();
            this.DicID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DicNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DicValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DicLongSign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DicShortSign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DicNumSign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // DataGridView
            // 
            this.DataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DicID,
            this.DicNo,
            this.DicValue,
            this.DicLongSign,
            this.DicShortSign,
            this.DicNumSign});
            this.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.DataGridView.Name = "DataGridView";
            this.DataGridView.RowHeadersVisible = false;
            this.DataGridView.RowTemplate.Height = 23;
            this.DataGridView.Size = new System.Drawing.Size(400, 257);
            this.DataGridView.TabIndex = 0;
            // 
            // DicID
            // 
            this.DicID.DataPropertyName = "DicID";
            this.DicID.HeaderText = "主键";
            this.DicID.Name = "DicID";
            this.DicID.Visible = false;
            // 
            // DicNo
            // 
            this.DicNo.DataPropertyName = "DicNo";
            this.DicNo.HeaderText = "编号";
            this.DicNo.Name = "DicNo";
            this.DicNo.Visible = false;
            // 
            // DicValue
            // 
            this.DicValue.DataPropertyName = "DicValue";
            this.DicValue.HeaderText = "结果";
            this.DicValue.Name = "DicValue";
            // 
            // DicLongSign
            // 
            this.DicLongSign.DataPropertyName = "DicLongSign";
            this.DicLongSign.FillWeight = 75F;
            this.DicLongSign.HeaderText = "全拼";
            this.DicLongSign.Name = "DicLongSign";
            // 
            // DicShortSign
            // 
            this.DicShortSign.DataPropertyName = "DicShortSign";
            this.DicShortSign.FillWeight = 50F;
            this.DicShortSign.HeaderText = "简拼";
            this.DicShortSign.Name = "DicShortSign";
            // 
            // DicNumSign
            // 
            this.DicNumSign.DataPropertyName = "DicNumSign";
            this.DicNumSign.FillWeight = 50F;
            this.DicNumSign.HeaderText = "数字";
            this.DicNumSign.Name = "DicNumSign";
            // 
            // AutoCompleteTextBoxDictionaryGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DataGridView);
            this.Name = "AutoCompleteTextBoxDictionaryGrid";
            this.Size = new System.Drawing.Size(400, 257);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public UserControls.AutoComplete.Helpers.DataGridViewEx DataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn DicID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DicNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DicValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn DicLongSign;
        private System.Windows.Forms.DataGridViewTextBoxColumn DicShortSign;
        private System.Windows.Forms.DataGridViewTextBoxColumn DicNumSign;
    }
}
