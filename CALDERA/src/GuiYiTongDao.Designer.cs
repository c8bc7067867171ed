namespace CALDERA
{
    partial class GuiYiTongDao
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnDanJuBianHaoOK = new System.Windows.Forms.Button();
            this.btnDanJuBianHaoNO = new System.Windows.Forms.Button();
            this.txtXiangMuMingCheng = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gboxShuJuZhuanShi = new System.Windows.Forms.GroupBox();
            this.btn_DianYa2 = new System.Windows.Forms.Button();
            this.btn_DianYa1 = new System.Windows.Forms.Button();
            this.lblXiangMuMingCheng = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XuHao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TongDaoMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DianYaOne = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DDLOne = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DianYaTwo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DDLTwo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gboxShuJuZhuanShi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDanJuBianHaoOK
            // 
            this.btnDanJuBianHaoOK.BackColor = System.Drawing.Color.Green;
            this.btnDanJuBianHaoOK.Font = new System.Drawing.Font("宋体", 10F);
            this.btnDanJuBianHaoOK.ForeColor = System.Drawing.Color.White;
            this.btnDanJuBianHaoOK.Location = new System.Drawing.Point(550, 15);
            this.btnDanJuBianHaoOK.Name = "btnDanJuBianHaoOK";
            this.btnDanJuBianHaoOK.Size = new System.Drawing.Size(97, 43);
            this.btnDanJuBianHaoOK.TabIndex = 89;
            this.btnDanJuBianHaoOK.Text = "确 定";
            this.btnDanJuBianHaoOK.UseVisualStyleBackColor = false;
            this.btnDanJuBianHaoOK.Click += new System.EventHandler(this.btnDanJuBianHaoOK_Click);
            // 
            // btnDanJuBianHaoNO
            // 
            this.btnDanJuBianHaoNO.BackColor = System.Drawing.SystemColors.Control;
            this.btnDanJuBianHaoNO.Font = new System.Drawing.Font("宋体", 10F);
            this.btnDanJuBianHaoNO.Location = new System.Drawing.Point(666, 16);
            this.btnDanJuBianHaoNO.Name = "btnDanJuBianHaoNO";
            this.btnDanJuBianHaoNO.Size = new System.Drawing.Size(98, 40);
            this.btnDanJuBianHaoNO.TabIndex = 88;
            this.btnDanJuBianHaoNO.Text = "关 闭";
            this.btnDanJuBianHaoNO.UseVisualStyleBackColor = true;
            this.btnDanJuBianHaoNO.Click += new System.EventHandler(this.btnDanJuBianHaoNO_Click);
            // 
            // txtXiangMuMingCheng
            // 
            this.txtXiangMuMingCheng.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXiangMuMingCheng.Location = new System.Drawing.Point(105, 25);
            this.txtXiangMuMingCheng.Name = "txtXiangMuMingCheng";
            this.txtXiangMuMingCheng.Size = new System.Drawing.Size(170, 21);
            this.txtXiangMuMingCheng.TabIndex = 12;
            this.txtXiangMuMingCheng.Text = "1";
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
            // gboxShuJuZhuanShi
            // 
            this.gboxShuJuZhuanShi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxShuJuZhuanShi.Controls.Add(this.btnDanJuBianHaoOK);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_DianYa2);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_DianYa1);
            this.gboxShuJuZhuanShi.Controls.Add(this.btnDanJuBianHaoNO);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtXiangMuMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblXiangMuMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.label2);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtId);
            this.gboxShuJuZhuanShi.Font = new System.Drawing.Font("宋体", 9F);
            this.gboxShuJuZhuanShi.Location = new System.Drawing.Point(14, 21);
            this.gboxShuJuZhuanShi.Name = "gboxShuJuZhuanShi";
            this.gboxShuJuZhuanShi.Size = new System.Drawing.Size(782, 72);
            this.gboxShuJuZhuanShi.TabIndex = 49;
            this.gboxShuJuZhuanShi.TabStop = false;
            // 
            // btn_DianYa2
            // 
            this.btn_DianYa2.BackColor = System.Drawing.SystemColors.Control;
            this.btn_DianYa2.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_DianYa2.Location = new System.Drawing.Point(432, 17);
            this.btn_DianYa2.Name = "btn_DianYa2";
            this.btn_DianYa2.Size = new System.Drawing.Size(98, 40);
            this.btn_DianYa2.TabIndex = 88;
            this.btn_DianYa2.Text = "获取电压二";
            this.btn_DianYa2.UseVisualStyleBackColor = true;
            this.btn_DianYa2.Click += new System.EventHandler(this.btn_DianYa2_Click);
            // 
            // btn_DianYa1
            // 
            this.btn_DianYa1.BackColor = System.Drawing.SystemColors.Control;
            this.btn_DianYa1.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_DianYa1.Location = new System.Drawing.Point(309, 16);
            this.btn_DianYa1.Name = "btn_DianYa1";
            this.btn_DianYa1.Size = new System.Drawing.Size(98, 40);
            this.btn_DianYa1.TabIndex = 88;
            this.btn_DianYa1.Text = "获取电压一";
            this.btn_DianYa1.UseVisualStyleBackColor = true;
            this.btn_DianYa1.Click += new System.EventHandler(this.btn_DianYa1_Click);
            // 
            // lblXiangMuMingCheng
            // 
            this.lblXiangMuMingCheng.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXiangMuMingCheng.Location = new System.Drawing.Point(9, 30);
            this.lblXiangMuMingCheng.Name = "lblXiangMuMingCheng";
            this.lblXiangMuMingCheng.Size = new System.Drawing.Size(83, 12);
            this.lblXiangMuMingCheng.TabIndex = 2;
            this.lblXiangMuMingCheng.Text = "项目名称";
            this.lblXiangMuMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtId
            // 
            this.txtId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtId.Location = new System.Drawing.Point(6, 20);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(18, 21);
            this.txtId.TabIndex = 33;
            this.txtId.Visible = false;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckBox,
            this.id,
            this.XuHao,
            this.TongDaoMingCheng,
            this.DianYaOne,
            this.DDLOne,
            this.DianYaTwo,
            this.DDLTwo});
            this.dgv1.Location = new System.Drawing.Point(20, 126);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(791, 408);
            this.dgv1.TabIndex = 50;
            // 
            // CheckBox
            // 
            this.CheckBox.DataPropertyName = "ShiFouGY";
            this.CheckBox.HeaderText = "是否归一";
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
            // XuHao
            // 
            this.XuHao.DataPropertyName = "PaiXu";
            this.XuHao.HeaderText = "序号";
            this.XuHao.Name = "XuHao";
            // 
            // TongDaoMingCheng
            // 
            this.TongDaoMingCheng.DataPropertyName = "TongDaoMingCheng";
            this.TongDaoMingCheng.FillWeight = 80F;
            this.TongDaoMingCheng.HeaderText = "通道名称";
            this.TongDaoMingCheng.Name = "TongDaoMingCheng";
            this.TongDaoMingCheng.Width = 120;
            // 
            // DianYaOne
            // 
            this.DianYaOne.DataPropertyName = "DianYaOne";
            this.DianYaOne.FillWeight = 50F;
            this.DianYaOne.HeaderText = "电压一";
            this.DianYaOne.Name = "DianYaOne";
            this.DianYaOne.Width = 80;
            // 
            // DDLOne
            // 
            this.DDLOne.DataPropertyName = "DDLOne";
            this.DDLOne.FillWeight = 80F;
            this.DDLOne.HeaderText = "电导率一";
            this.DDLOne.Name = "DDLOne";
            this.DDLOne.Width = 80;
            // 
            // DianYaTwo
            // 
            this.DianYaTwo.DataPropertyName = "DianYaTwo";
            this.DianYaTwo.FillWeight = 80F;
            this.DianYaTwo.HeaderText = "电压二";
            this.DianYaTwo.Name = "DianYaTwo";
            this.DianYaTwo.Width = 80;
            // 
            // DDLTwo
            // 
            this.DDLTwo.DataPropertyName = "DDLTwo";
            this.DDLTwo.FillWeight = 110F;
            this.DDLTwo.HeaderText = "电导率二";
            this.DDLTwo.Name = "DDLTwo";
            this.DDLTwo.Width = 80;
            // 
            // GuiYiTongDao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 555);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.gboxShuJuZhuanShi);
            this.Name = "GuiYiTongDao";
            this.ShowIcon = false;
            this.Text = "归一通道设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GuiYiTongDao_FormClosing);
            this.gboxShuJuZhuanShi.ResumeLayout(false);
            this.gboxShuJuZhuanShi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnDanJuBianHaoOK;
        private System.Windows.Forms.Button btnDanJuBianHaoNO;
        private System.Windows.Forms.TextBox txtXiangMuMingCheng;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gboxShuJuZhuanShi;
        private System.Windows.Forms.Label lblXiangMuMingCheng;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Button btn_DianYa2;
        private System.Windows.Forms.Button btn_DianYa1;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn XuHao;
        private System.Windows.Forms.DataGridViewTextBoxColumn TongDaoMingCheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn DianYaOne;
        private System.Windows.Forms.DataGridViewTextBoxColumn DDLOne;
        private System.Windows.Forms.DataGridViewTextBoxColumn DianYaTwo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DDLTwo;
    }
}
