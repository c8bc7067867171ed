namespace CALDERA
{
    partial class GuanYuWoMen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblXiTongMingCheng;
       
        private System.Windows.Forms.Label lblBanBen;
        private System.Windows.Forms.Label lblDianHua;
        private System.Windows.Forms.Label lblYouXiang;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblXiTongMingCheng = new System.Windows.Forms.Label();
            this.lblBanBen = new System.Windows.Forms.Label();
            this.lblDianHua = new System.Windows.Forms.Label();
            this.lblYouXiang = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblXiTongMingCheng
            // 
            this.lblXiTongMingCheng.Location = new System.Drawing.Point(41, 58);
            this.lblXiTongMingCheng.Name = "lblXiTongMingCheng";
            this.lblXiTongMingCheng.Size = new System.Drawing.Size(343, 16);
            this.lblXiTongMingCheng.TabIndex = 0;
            this.lblXiTongMingCheng.Text = "微生物生长分析系统";
            this.lblXiTongMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBanBen
            // 
            this.lblBanBen.AutoSize = true;
            this.lblBanBen.Location = new System.Drawing.Point(54, 119);
            this.lblBanBen.Name = "lblBanBen";
            this.lblBanBen.Size = new System.Drawing.Size(89, 12);
            this.lblBanBen.TabIndex = 0;
            this.lblBanBen.Text = "当前版本：V1.0";
            // 
            // lblDianHua
            // 
            this.lblDianHua.AutoSize = true;
            this.lblDianHua.Location = new System.Drawing.Point(54, 168);
            this.lblDianHua.Name = "lblDianHua";
            this.lblDianHua.Size = new System.Drawing.Size(65, 12);
            this.lblDianHua.TabIndex = 0;
            this.lblDianHua.Text = "联系电话：";
            // 
            // lblYouXiang
            // 
            this.lblYouXiang.AutoSize = true;
            this.lblYouXiang.Location = new System.Drawing.Point(54, 219);
            this.lblYouXiang.Name = "lblYouXiang";
            this.lblYouXiang.Size = new System.Drawing.Size(65, 12);
            this.lblYouXiang.TabIndex = 0;
            this.lblYouXiang.Text = "联系邮箱：";
            // 
            // GuanYuWoMen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 360);
            this.Controls.Add(this.lblYouXiang);
            this.Controls.Add(this.lblDianHua);
            this.Controls.Add(this.lblBanBen);
            this.Controls.Add(this.lblXiTongMingCheng);
            this.Name = "GuanYuWoMen";
            this.ShowIcon = false;
            this.Text = "关于";
            this.Load += new System.EventHandler(this.GuanYuWoMen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
