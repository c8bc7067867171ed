using System;

namespace CALDERA
{
    partial class MuBanGuanLi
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MuBanGuanLi));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnXiuGai = new System.Windows.Forms.Button();
            this.txtId = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtMuBanMingCheng = new System.Windows.Forms.TextBox();
            this.lblMuBanMingCheng = new System.Windows.Forms.Label();
            this.txtJiLiDianYa = new System.Windows.Forms.TextBox();
            this.txtCaiJiCiShu = new System.Windows.Forms.TextBox();
            this.txtJiLiPinLv = new System.Windows.Forms.TextBox();
            this.txtCaiJiPinLv = new System.Windows.Forms.TextBox();
            this.lblCaiJiCiShu = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblJiLiPinLv = new System.Windows.Forms.Label();
            this.lblJiLiDianYa = new System.Windows.Forms.Label();
            this.lblCaiJiPinLv = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MuBanMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CaiJiPinLv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CaiJiCiShu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JiLiDianYa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JiLiPinLv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SysDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.delToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.xiuGaiToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.qingKongToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TuiChuStripButton = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.btnXiuGai);
            this.groupBox1.Controls.Add(this.txtId);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.txtMuBanMingCheng);
            this.groupBox1.Controls.Add(this.lblMuBanMingCheng);
            this.groupBox1.Controls.Add(this.txtJiLiDianYa);
            this.groupBox1.Controls.Add(this.txtCaiJiCiShu);
            this.groupBox1.Controls.Add(this.txtJiLiPinLv);
            this.groupBox1.Controls.Add(this.txtCaiJiPinLv);
            this.groupBox1.Controls.Add(this.lblCaiJiCiShu);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblJiLiPinLv);
            this.groupBox1.Controls.Add(this.lblJiLiDianYa);
            this.groupBox1.Controls.Add(this.lblCaiJiPinLv);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox1.Location = new System.Drawing.Point(12, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1095, 140);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("宋体", 11F);
            this.btnClear.Location = new System.Drawing.Point(868, 78);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 50);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnXiuGai
            // 
            this.btnXiuGai.Font = new System.Drawing.Font("宋体", 11F);
            this.btnXiuGai.Location = new System.Drawing.Point(869, 20);
            this.btnXiuGai.Name = "btnXiuGai";
            this.btnXiuGai.Size = new System.Drawing.Size(80, 50);
            this.btnXiuGai.TabIndex = 2;
            this.btnXiuGai.Text = "修改";
            this.btnXiuGai.UseVisualStyleBackColor = true;
            this.btnXiuGai.Click += new System.EventHandler(this.btnXiuGai_Click);
            // 
            // txtId
            // 
            this.txtId.Font = new System.Drawing.Font("宋体", 9F);
            this.txtId.Location = new System.Drawing.Point(6, 20);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(18, 21);
            this.txtId.TabIndex = 33;
            this.txtId.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDelete.Font = new System.Drawing.Font("宋体", 11F);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(722, 79);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 50);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.ForestGreen;
            this.btnSave.Font = new System.Drawing.Font("宋体", 11F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(723, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 50);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtMuBanMingCheng
            // 
            this.txtMuBanMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.txtMuBanMingCheng.Location = new System.Drawing.Point(142, 38);
            this.txtMuBanMingCheng.Name = "txtMuBanMingCheng";
            this.txtMuBanMingCheng.Size = new System.Drawing.Size(180, 21);
            this.txtMuBanMingCheng.TabIndex = 1;
            // 
            // lblMuBanMingCheng
            // 
            this.lblMuBanMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.lblMuBanMingCheng.Location = new System.Drawing.Point(10, 41);
            this.lblMuBanMingCheng.Name = "lblMuBanMingCheng";
            this.lblMuBanMingCheng.Size = new System.Drawing.Size(126, 12);
            this.lblMuBanMingCheng.TabIndex = 0;
            this.lblMuBanMingCheng.Text = "模板名称";
            this.lblMuBanMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtJiLiDianYa
            // 
            this.txtJiLiDianYa.Font = new System.Drawing.Font("宋体", 9F);
            this.txtJiLiDianYa.Location = new System.Drawing.Point(142, 96);
            this.txtJiLiDianYa.Name = "txtJiLiDianYa";
            this.txtJiLiDianYa.Size = new System.Drawing.Size(180, 21);
            this.txtJiLiDianYa.TabIndex = 12;
            // 
            // txtCaiJiCiShu
            // 
            this.txtCaiJiCiShu.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCaiJiCiShu.Location = new System.Drawing.Point(142, 67);
            this.txtCaiJiCiShu.Name = "txtCaiJiCiShu";
            this.txtCaiJiCiShu.Size = new System.Drawing.Size(180, 21);
            this.txtCaiJiCiShu.TabIndex = 12;
            // 
            // txtJiLiPinLv
            // 
            this.txtJiLiPinLv.Font = new System.Drawing.Font("宋体", 9F);
            this.txtJiLiPinLv.Location = new System.Drawing.Point(516, 75);
            this.txtJiLiPinLv.Name = "txtJiLiPinLv";
            this.txtJiLiPinLv.Size = new System.Drawing.Size(170, 21);
            this.txtJiLiPinLv.TabIndex = 30;
            // 
            // txtCaiJiPinLv
            // 
            this.txtCaiJiPinLv.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCaiJiPinLv.Location = new System.Drawing.Point(516, 44);
            this.txtCaiJiPinLv.Name = "txtCaiJiPinLv";
            this.txtCaiJiPinLv.Size = new System.Drawing.Size(170, 21);
            this.txtCaiJiPinLv.TabIndex = 30;
            // 
            // lblCaiJiCiShu
            // 
            this.lblCaiJiCiShu.Font = new System.Drawing.Font("宋体", 9F);
            this.lblCaiJiCiShu.Location = new System.Drawing.Point(10, 70);
            this.lblCaiJiCiShu.Name = "lblCaiJiCiShu";
            this.lblCaiJiCiShu.Size = new System.Drawing.Size(126, 12);
            this.lblCaiJiCiShu.TabIndex = 2;
            this.lblCaiJiCiShu.Text = "采集次数";
            this.lblCaiJiCiShu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F);
            this.label2.Location = new System.Drawing.Point(687, 202);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "分钟";
            // 
            // lblJiLiPinLv
            // 
            this.lblJiLiPinLv.Font = new System.Drawing.Font("宋体", 9F);
            this.lblJiLiPinLv.Location = new System.Drawing.Point(326, 78);
            this.lblJiLiPinLv.Name = "lblJiLiPinLv";
            this.lblJiLiPinLv.Size = new System.Drawing.Size(184, 18);
            this.lblJiLiPinLv.TabIndex = 8;
            this.lblJiLiPinLv.Text = "Excitation Frequency (KHz)";
            this.lblJiLiPinLv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJiLiDianYa
            // 
            this.lblJiLiDianYa.Font = new System.Drawing.Font("宋体", 9F);
            this.lblJiLiDianYa.Location = new System.Drawing.Point(10, 100);
            this.lblJiLiDianYa.Name = "lblJiLiDianYa";
            this.lblJiLiDianYa.Size = new System.Drawing.Size(126, 12);
            this.lblJiLiDianYa.TabIndex = 8;
            this.lblJiLiDianYa.Text = "激励电压（V）";
            this.lblJiLiDianYa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCaiJiPinLv
            // 
            this.lblCaiJiPinLv.Font = new System.Drawing.Font("宋体", 9F);
            this.lblCaiJiPinLv.Location = new System.Drawing.Point(377, 47);
            this.lblCaiJiPinLv.Name = "lblCaiJiPinLv";
            this.lblCaiJiPinLv.Size = new System.Drawing.Size(133, 12);
            this.lblCaiJiPinLv.TabIndex = 7;
            this.lblCaiJiPinLv.Text = "采集频率";
            this.lblCaiJiPinLv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckBox,
            this.id,
            this.MuBanMingCheng,
            this.CaiJiPinLv,
            this.CaiJiCiShu,
            this.JiLiDianYa,
            this.JiLiPinLv,
            this.SysDateTime});
            this.dgv1.Location = new System.Drawing.Point(12, 181);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(1095, 425);
            this.dgv1.TabIndex = 46;
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            // 
            // CheckBox
            // 
            this.CheckBox.HeaderText = "选择";
            this.CheckBox.Name = "CheckBox";
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id编号";
            this.id.Name = "id";
            this.id.Visible = false;
            this.id.Width = 80;
            // 
            // MuBanMingCheng
            // 
            this.MuBanMingCheng.DataPropertyName = "MuBanMingCheng";
            this.MuBanMingCheng.FillWeight = 80F;
            this.MuBanMingCheng.HeaderText = "模板名称";
            this.MuBanMingCheng.Name = "MuBanMingCheng";
            // 
            // CaiJiPinLv
            // 
            this.CaiJiPinLv.DataPropertyName = "CaiJiPinLv";
            this.CaiJiPinLv.FillWeight = 80F;
            this.CaiJiPinLv.HeaderText = "采集频率";
            this.CaiJiPinLv.Name = "CaiJiPinLv";
            this.CaiJiPinLv.Width = 150;
            // 
            // CaiJiCiShu
            // 
            this.CaiJiCiShu.DataPropertyName = "CaiJiCiShu";
            this.CaiJiCiShu.FillWeight = 80F;
            this.CaiJiCiShu.HeaderText = "采集次数";
            this.CaiJiCiShu.Name = "CaiJiCiShu";
            // 
            // JiLiDianYa
            // 
            this.JiLiDianYa.DataPropertyName = "JiLiDianYa";
            this.JiLiDianYa.FillWeight = 110F;
            this.JiLiDianYa.HeaderText = "激励电压";
            this.JiLiDianYa.Name = "JiLiDianYa";
            this.JiLiDianYa.Width = 140;
            // 
            // JiLiPinLv
            // 
            this.JiLiPinLv.DataPropertyName = "JiLiPinLv";
            this.JiLiPinLv.FillWeight = 110F;
            this.JiLiPinLv.HeaderText = "激励频率";
            this.JiLiPinLv.Name = "JiLiPinLv";
            this.JiLiPinLv.Width = 170;
            // 
            // SysDateTime
            // 
            this.SysDateTime.DataPropertyName = "SysDateTime";
            this.SysDateTime.FillWeight = 80F;
            this.SysDateTime.HeaderText = "系统时间";
            this.SysDateTime.Name = "SysDateTime";
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripButton,
            this.delToolStripButton,
            this.xiuGaiToolStripButton,
            this.toolStripSeparator1,
            this.qingKongToolStripButton,
            this.toolStripSeparator2,
            this.TuiChuStripButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1119, 25);
            this.toolStrip.TabIndex = 47;
            this.toolStrip.Text = "ToolStrip";
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(52, 22);
            this.saveToolStripButton.Text = "保存";
            this.saveToolStripButton.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // delToolStripButton
            // 
            this.delToolStripButton.Image = global::CALDERA.Properties.Resources.Delete;
            this.delToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.delToolStripButton.Name = "delToolStripButton";
            this.delToolStripButton.Size = new System.Drawing.Size(52, 22);
            this.delToolStripButton.Text = "删除";
            this.delToolStripButton.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // xiuGaiToolStripButton
            // 
            this.xiuGaiToolStripButton.Image = global::CALDERA.Properties.Resources.ChartSave;
            this.xiuGaiToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.xiuGaiToolStripButton.Name = "xiuGaiToolStripButton";
            this.xiuGaiToolStripButton.Size = new System.Drawing.Size(52, 22);
            this.xiuGaiToolStripButton.Text = "修改";
            this.xiuGaiToolStripButton.Click += new System.EventHandler(this.btnXiuGai_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // qingKongToolStripButton
            // 
            this.qingKongToolStripButton.Image = global::CALDERA.Properties.Resources.FullScreen;
            this.qingKongToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.qingKongToolStripButton.Name = "qingKongToolStripButton";
            this.qingKongToolStripButton.Size = new System.Drawing.Size(52, 22);
            this.qingKongToolStripButton.Text = "清空";
            this.qingKongToolStripButton.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // TuiChuStripButton
            // 
            this.TuiChuStripButton.Image = global::CALDERA.Properties.Resources.Close;
            this.TuiChuStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TuiChuStripButton.Name = "TuiChuStripButton";
            this.TuiChuStripButton.Size = new System.Drawing.Size(52, 22);
            this.TuiChuStripButton.Text = "退出";
            this.TuiChuStripButton.Click += new System.EventHandler(this.TuiChuStripButton_Click);
            // 
            // MuBanGuanLi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1119, 618);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MuBanGuanLi";
            this.ShowIcon = false;
            this.Text = "模板管理";
            this.Load += new System.EventHandler(this.MuBanGuanLi_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtMuBanMingCheng;
        private System.Windows.Forms.Label lblMuBanMingCheng;
        private System.Windows.Forms.TextBox txtCaiJiCiShu;
        private System.Windows.Forms.TextBox txtCaiJiPinLv;
        private System.Windows.Forms.Label lblCaiJiCiShu;
        private System.Windows.Forms.Label lblJiLiDianYa;
        private System.Windows.Forms.Label lblCaiJiPinLv;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblJiLiPinLv;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnXiuGai;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton delToolStripButton;
        private System.Windows.Forms.ToolStripButton xiuGaiToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton qingKongToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton TuiChuStripButton;
        private System.Windows.Forms.TextBox txtJiLiDianYa;
        private System.Windows.Forms.TextBox txtJiLiPinLv;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn MuBanMingCheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn CaiJiPinLv;
        private System.Windows.Forms.DataGridViewTextBoxColumn CaiJiCiShu;
        private System.Windows.Forms.DataGridViewTextBoxColumn JiLiDianYa;
        private System.Windows.Forms.DataGridViewTextBoxColumn JiLiPinLv;
        private System.Windows.Forms.DataGridViewTextBoxColumn SysDateTime;
    }
}
