namespace CALDERA
{
    partial class WenJianMingCheng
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
            this.txtWenJianMC = new System.Windows.Forms.TextBox();
            this.lblWenJianMingCheng = new System.Windows.Forms.Label();
            this.btnQuXiao = new System.Windows.Forms.Button();
            this.btnXiuGai = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtWenJianMC
            // 
            this.txtWenJianMC.Font = new System.Drawing.Font("宋体", 9F);
            this.txtWenJianMC.Location = new System.Drawing.Point(106, 32);
            this.txtWenJianMC.Name = "txtWenJianMC";
            this.txtWenJianMC.Size = new System.Drawing.Size(144, 21);
            this.txtWenJianMC.TabIndex = 33;
            // 
            // lblWenJianMingCheng
            // 
            this.lblWenJianMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.lblWenJianMingCheng.Location = new System.Drawing.Point(12, 33);
            this.lblWenJianMingCheng.Name = "lblWenJianMingCheng";
            this.lblWenJianMingCheng.Size = new System.Drawing.Size(70, 16);
            this.lblWenJianMingCheng.TabIndex = 32;
            this.lblWenJianMingCheng.Text = "文件名称";
            this.lblWenJianMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnQuXiao
            // 
            this.btnQuXiao.Font = new System.Drawing.Font("宋体", 9F);
            this.btnQuXiao.Location = new System.Drawing.Point(156, 73);
            this.btnQuXiao.Name = "btnQuXiao";
            this.btnQuXiao.Size = new System.Drawing.Size(116, 38);
            this.btnQuXiao.TabIndex = 56;
            this.btnQuXiao.Text = "取消";
            this.btnQuXiao.UseVisualStyleBackColor = true;
            this.btnQuXiao.Click += new System.EventHandler(this.btnQuXiao_Click);
            // 
            // btnXiuGai
            // 
            this.btnXiuGai.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnXiuGai.Font = new System.Drawing.Font("宋体", 11F);
            this.btnXiuGai.ForeColor = System.Drawing.Color.White;
            this.btnXiuGai.Location = new System.Drawing.Point(15, 74);
            this.btnXiuGai.Name = "btnXiuGai";
            this.btnXiuGai.Size = new System.Drawing.Size(116, 36);
            this.btnXiuGai.TabIndex = 55;
            this.btnXiuGai.Text = "确定";
            this.btnXiuGai.UseVisualStyleBackColor = false;
            this.btnXiuGai.Click += new System.EventHandler(this.btnXiuGai_Click);
            // 
            // WenJianMingCheng
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 128);
            this.Controls.Add(this.btnQuXiao);
            this.Controls.Add(this.btnXiuGai);
            this.Controls.Add(this.txtWenJianMC);
            this.Controls.Add(this.lblWenJianMingCheng);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "WenJianMingCheng";
            this.ShowIcon = false;
            this.Text = "文件名称";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtWenJianMC;
        private System.Windows.Forms.Label lblWenJianMingCheng;
        private System.Windows.Forms.Button btnQuXiao;
        private System.Windows.Forms.Button btnXiuGai;
    }
}
