namespace UserControls.AutoComplete
{
    partial class AutoCompleteTextBoxCiZuGrid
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
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YuZhiBianHao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YuZhiMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KuaiJieBianMa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // DataGridView
            // 
            this.DataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.YuZhiBianHao,
            this.YuZhiMingCheng,
            this.KuaiJieBianMa});
            this.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.DataGridView.Name = "DataGridView";
            this.DataGridView.RowHeadersVisible = false;
            this.DataGridView.RowTemplate.Height = 23;
            this.DataGridView.Size = new System.Drawing.Size(429, 248);
            this.DataGridView.TabIndex = 1;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "主键";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // YuZhiBianHao
            // 
            this.YuZhiBianHao.DataPropertyName = "YuZhiBianHao";
            this.YuZhiBianHao.HeaderText = "编号";
            this.YuZhiBianHao.Name = "YuZhiBianHao";
            this.YuZhiBianHao.Visible = false;
            // 
            // YuZhiMingCheng
            // 
            this.YuZhiMingCheng.DataPropertyName = "YuZhiMingCheng";
            this.YuZhiMingCheng.HeaderText = "名称";
            this.YuZhiMingCheng.Name = "YuZhiMingCheng";
            // 
            // KuaiJieBianMa
            // 
            this.KuaiJieBianMa.DataPropertyName = "KuaiJieBianMa";
            this.KuaiJieBianMa.FillWeight = 75F;
            this.KuaiJieBianMa.HeaderText = "快捷编码";
            this.KuaiJieBianMa.Name = "KuaiJieBianMa";
            // 
            // AutoCompleteTextBoxCiZuGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DataGridView);
            this.Name = "AutoCompleteTextBoxCiZuGrid";
            this.Size = new System.Drawing.Size(429, 248);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public UserControls.AutoComplete.Helpers.DataGridViewEx DataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn YuZhiBianHao;
        private System.Windows.Forms.DataGridViewTextBoxColumn YuZhiMingCheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn KuaiJieBianMa;

    }
}
