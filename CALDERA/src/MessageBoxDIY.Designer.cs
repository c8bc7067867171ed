namespace CALDERA
{
    partial class MessageBoxDIY
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnGuanBi = new System.Windows.Forms.Button();
            this.laberr = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnGuanBi
            // 
            this.btnGuanBi.Font = new System.Drawing.Font("宋体", 11F);
            this.btnGuanBi.Location = new System.Drawing.Point(196, 155);
            this.btnGuanBi.Name = "btnGuanBi";
            this.btnGuanBi.Size = new System.Drawing.Size(86, 39);
            this.btnGuanBi.TabIndex = 0;
            this.btnGuanBi.Text = "确定";
            this.btnGuanBi.UseVisualStyleBackColor = true;
            this.btnGuanBi.Click += new System.EventHandler(this.btnGuanBi_Click);
            // 
            // laberr
            // 
            this.laberr.Font = new System.Drawing.Font("宋体", 11F);
            this.laberr.Location = new System.Drawing.Point(2, 22);
            this.laberr.Name = "laberr";
            this.laberr.Size = new System.Drawing.Size(300, 124);
            this.laberr.TabIndex = 1;
            this.laberr.Text = "label1";
            this.laberr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MessageBoxDIY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 221);
            this.Controls.Add(this.laberr);
            this.Controls.Add(this.btnGuanBi);
            this.Name = "MessageBoxDIY";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MessageBoxDIY_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnGuanBi;
        private System.Windows.Forms.Label laberr;
    }
}
