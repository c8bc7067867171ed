namespace CALDERA
{
    partial class XuanZeMuBan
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MuBanMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CaiJiPinLv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CaiJiCiShu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JiLiDianYa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JiLiPinLv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnQueDing = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.MuBanMingCheng,
            this.CaiJiPinLv,
            this.CaiJiCiShu,
            this.JiLiDianYa,
            this.JiLiPinLv});
            this.dgv1.Location = new System.Drawing.Point(12, 12);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(660, 300);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // MuBanMingCheng
            // 
            this.MuBanMingCheng.DataPropertyName = "MuBanMingCheng";
            this.MuBanMingCheng.HeaderText = "模板名称";
            this.MuBanMingCheng.Name = "MuBanMingCheng";
            this.MuBanMingCheng.Width = 180;
            // 
            // CaiJiPinLv
            // 
            this.CaiJiPinLv.DataPropertyName = "CaiJiPinLv";
            this.CaiJiPinLv.HeaderText = "采集频率(S)";
            this.CaiJiPinLv.Name = "CaiJiPinLv";
            // 
            // CaiJiCiShu
            // 
            this.CaiJiCiShu.DataPropertyName = "CaiJiCiShu";
            this.CaiJiCiShu.HeaderText = "采集次数";
            this.CaiJiCiShu.Name = "CaiJiCiShu";
            // 
            // JiLiDianYa
            // 
            this.JiLiDianYa.DataPropertyName = "JiLiDianYa";
            this.JiLiDianYa.HeaderText = "激励电压（V）";
            this.JiLiDianYa.Name = "JiLiDianYa";
            // 
            // JiLiPinLv
            // 
            this.JiLiPinLv.DataPropertyName = "JiLiPinLv";
            this.JiLiPinLv.HeaderText = "激励频率（HZ）";
            this.JiLiPinLv.Name = "JiLiPinLv";
            // 
            // btnQueDing
            // 
            this.btnQueDing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQueDing.Location = new System.Drawing.Point(582, 320);
            this.btnQueDing.Name = "btnQueDing";
            this.btnQueDing.Size = new System.Drawing.Size(90, 30);
            this.btnQueDing.TabIndex = 1;
            this.btnQueDing.Text = "确 定";
            this.btnQueDing.UseVisualStyleBackColor = true;
            this.btnQueDing.Click += new System.EventHandler(this.btnQueDing_Click);
            // 
            // XuanZeMuBan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.btnQueDing);
            this.Controls.Add(this.dgv1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "XuanZeMuBan";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择模板";
            this.Load += new System.EventHandler(this.XuanZeMuBan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn MuBanMingCheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn CaiJiPinLv;
        private System.Windows.Forms.DataGridViewTextBoxColumn CaiJiCiShu;
        private System.Windows.Forms.DataGridViewTextBoxColumn JiLiDianYa;
        private System.Windows.Forms.DataGridViewTextBoxColumn JiLiPinLv;
        private System.Windows.Forms.Button btnQueDing;
    }
}
