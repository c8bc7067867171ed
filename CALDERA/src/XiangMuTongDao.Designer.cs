namespace CALDERA
{
    partial class XiangMuTongDao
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gboxShuJuZhanShi = new System.Windows.Forms.GroupBox();
            this.btn_XuanZe = new System.Windows.Forms.Button();
            this.txtXZDao = new System.Windows.Forms.TextBox();
            this.lblXuanZeTongDaoDao = new System.Windows.Forms.Label();
            this.txtXZCong = new System.Windows.Forms.TextBox();
            this.lblXuanZeTongDaoCong = new System.Windows.Forms.Label();
            this.btn_XinZengTongDao = new System.Windows.Forms.Button();
            this.btnQuXiao = new System.Windows.Forms.Button();
            this.btnChaKan = new System.Windows.Forms.Button();
            this.txtMuBanMingCheng = new System.Windows.Forms.TextBox();
            this.txtJiLiPinLv = new System.Windows.Forms.TextBox();
            this.txtJiLiDianYa = new System.Windows.Forms.TextBox();
            this.txtKaiShiTime = new System.Windows.Forms.TextBox();
            this.lblMuBanMingCheng = new System.Windows.Forms.Label();
            this.lblKaiShiTime = new System.Windows.Forms.Label();
            this.txtXiangMuMingCheng = new System.Windows.Forms.TextBox();
            this.txtCaiJiCiShu = new System.Windows.Forms.TextBox();
            this.lblXiangMuMingCheng = new System.Windows.Forms.Label();
            this.txtCaiJiPinLv = new System.Windows.Forms.TextBox();
            this.lblCaiJiCiShu = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblJiLiPinLv = new System.Windows.Forms.Label();
            this.lblJiLiDianYa = new System.Windows.Forms.Label();
            this.lblCaiJiPinLv = new System.Windows.Forms.Label();
            this.txtSheDingWenDu = new System.Windows.Forms.TextBox();
            this.lblSheDingWenDu = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaiXu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TongDaoMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XDanWei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YDanWei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gboxShuJuZhanShi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // gboxShuJuZhanShi
            // 
            this.gboxShuJuZhanShi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxShuJuZhanShi.Controls.Add(this.btn_XuanZe);
            this.gboxShuJuZhanShi.Controls.Add(this.txtXZDao);
            this.gboxShuJuZhanShi.Controls.Add(this.lblXuanZeTongDaoDao);
            this.gboxShuJuZhanShi.Controls.Add(this.txtXZCong);
            this.gboxShuJuZhanShi.Controls.Add(this.lblXuanZeTongDaoCong);
            this.gboxShuJuZhanShi.Controls.Add(this.btn_XinZengTongDao);
            this.gboxShuJuZhanShi.Controls.Add(this.btnQuXiao);
            this.gboxShuJuZhanShi.Controls.Add(this.btnChaKan);
            this.gboxShuJuZhanShi.Controls.Add(this.txtMuBanMingCheng);
            this.gboxShuJuZhanShi.Controls.Add(this.txtJiLiPinLv);
            this.gboxShuJuZhanShi.Controls.Add(this.txtJiLiDianYa);
            this.gboxShuJuZhanShi.Controls.Add(this.txtKaiShiTime);
            this.gboxShuJuZhanShi.Controls.Add(this.lblMuBanMingCheng);
            this.gboxShuJuZhanShi.Controls.Add(this.lblKaiShiTime);
            this.gboxShuJuZhanShi.Controls.Add(this.txtXiangMuMingCheng);
            this.gboxShuJuZhanShi.Controls.Add(this.txtCaiJiCiShu);
            this.gboxShuJuZhanShi.Controls.Add(this.lblXiangMuMingCheng);
            this.gboxShuJuZhanShi.Controls.Add(this.txtCaiJiPinLv);
            this.gboxShuJuZhanShi.Controls.Add(this.lblCaiJiCiShu);
            this.gboxShuJuZhanShi.Controls.Add(this.label2);
            this.gboxShuJuZhanShi.Controls.Add(this.lblJiLiPinLv);
            this.gboxShuJuZhanShi.Controls.Add(this.lblJiLiDianYa);
            this.gboxShuJuZhanShi.Controls.Add(this.lblCaiJiPinLv);
            this.gboxShuJuZhanShi.Controls.Add(this.txtSheDingWenDu);
            this.gboxShuJuZhanShi.Controls.Add(this.lblSheDingWenDu);
            this.gboxShuJuZhanShi.Controls.Add(this.txtId);
            this.gboxShuJuZhanShi.Font = new System.Drawing.Font("宋体", 9F);
            this.gboxShuJuZhanShi.Location = new System.Drawing.Point(12, 12);
            this.gboxShuJuZhanShi.Name = "gboxShuJuZhanShi";
            this.gboxShuJuZhanShi.Size = new System.Drawing.Size(1103, 112);
            this.gboxShuJuZhanShi.TabIndex = 46;
            this.gboxShuJuZhanShi.TabStop = false;
            // 
            // btn_XuanZe
            // 
            this.btn_XuanZe.BackColor = System.Drawing.SystemColors.Control;
            this.btn_XuanZe.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_XuanZe.Location = new System.Drawing.Point(888, 36);
            this.btn_XuanZe.Name = "btn_XuanZe";
            this.btn_XuanZe.Size = new System.Drawing.Size(72, 39);
            this.btn_XuanZe.TabIndex = 105;
            this.btn_XuanZe.Text = "选 择";
            this.btn_XuanZe.UseVisualStyleBackColor = true;
            this.btn_XuanZe.Click += new System.EventHandler(this.btn_XuanZe_Click);
            // 
            // txtXZDao
            // 
            this.txtXZDao.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXZDao.Location = new System.Drawing.Point(822, 64);
            this.txtXZDao.Name = "txtXZDao";
            this.txtXZDao.Size = new System.Drawing.Size(60, 21);
            this.txtXZDao.TabIndex = 104;
            // 
            // lblXuanZeTongDaoDao
            // 
            this.lblXuanZeTongDaoDao.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXuanZeTongDaoDao.Location = new System.Drawing.Point(716, 58);
            this.lblXuanZeTongDaoDao.Name = "lblXuanZeTongDaoDao";
            this.lblXuanZeTongDaoDao.Size = new System.Drawing.Size(100, 30);
            this.lblXuanZeTongDaoDao.TabIndex = 103;
            this.lblXuanZeTongDaoDao.Text = "选择通道到";
            this.lblXuanZeTongDaoDao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtXZCong
            // 
            this.txtXZCong.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXZCong.Location = new System.Drawing.Point(822, 32);
            this.txtXZCong.Name = "txtXZCong";
            this.txtXZCong.Size = new System.Drawing.Size(60, 21);
            this.txtXZCong.TabIndex = 102;
            // 
            // lblXuanZeTongDaoCong
            // 
            this.lblXuanZeTongDaoCong.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXuanZeTongDaoCong.Location = new System.Drawing.Point(716, 26);
            this.lblXuanZeTongDaoCong.Name = "lblXuanZeTongDaoCong";
            this.lblXuanZeTongDaoCong.Size = new System.Drawing.Size(100, 30);
            this.lblXuanZeTongDaoCong.TabIndex = 101;
            this.lblXuanZeTongDaoCong.Text = "选择通道从";
            this.lblXuanZeTongDaoCong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_XinZengTongDao
            // 
            this.btn_XinZengTongDao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btn_XinZengTongDao.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_XinZengTongDao.ForeColor = System.Drawing.Color.White;
            this.btn_XinZengTongDao.Location = new System.Drawing.Point(966, 35);
            this.btn_XinZengTongDao.Name = "btn_XinZengTongDao";
            this.btn_XinZengTongDao.Size = new System.Drawing.Size(119, 40);
            this.btn_XinZengTongDao.TabIndex = 100;
            this.btn_XinZengTongDao.Text = "添加到数据处理";
            this.btn_XinZengTongDao.UseVisualStyleBackColor = false;
            this.btn_XinZengTongDao.Click += new System.EventHandler(this.btn_XinZengTongDao_Click);
            // 
            // btnQuXiao
            // 
            this.btnQuXiao.Font = new System.Drawing.Font("宋体", 9F);
            this.btnQuXiao.Location = new System.Drawing.Point(1059, 64);
            this.btnQuXiao.Name = "btnQuXiao";
            this.btnQuXiao.Size = new System.Drawing.Size(87, 35);
            this.btnQuXiao.TabIndex = 56;
            this.btnQuXiao.Text = "关闭";
            this.btnQuXiao.UseVisualStyleBackColor = true;
            this.btnQuXiao.Visible = false;
            this.btnQuXiao.Click += new System.EventHandler(this.btnQuXiao_Click);
            // 
            // btnChaKan
            // 
            this.btnChaKan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnChaKan.Font = new System.Drawing.Font("宋体", 10F);
            this.btnChaKan.ForeColor = System.Drawing.Color.White;
            this.btnChaKan.Location = new System.Drawing.Point(610, 28);
            this.btnChaKan.Name = "btnChaKan";
            this.btnChaKan.Size = new System.Drawing.Size(103, 49);
            this.btnChaKan.TabIndex = 55;
            this.btnChaKan.Text = "岡珀茲处理";
            this.btnChaKan.UseVisualStyleBackColor = false;
            this.btnChaKan.Click += new System.EventHandler(this.btnChaKan_Click);
            // 
            // txtMuBanMingCheng
            // 
            this.txtMuBanMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.txtMuBanMingCheng.Location = new System.Drawing.Point(311, 27);
            this.txtMuBanMingCheng.Name = "txtMuBanMingCheng";
            this.txtMuBanMingCheng.ReadOnly = true;
            this.txtMuBanMingCheng.Size = new System.Drawing.Size(105, 21);
            this.txtMuBanMingCheng.TabIndex = 1;
            // 
            // txtJiLiPinLv
            // 
            this.txtJiLiPinLv.Font = new System.Drawing.Font("宋体", 9F);
            this.txtJiLiPinLv.Location = new System.Drawing.Point(311, 54);
            this.txtJiLiPinLv.Name = "txtJiLiPinLv";
            this.txtJiLiPinLv.ReadOnly = true;
            this.txtJiLiPinLv.Size = new System.Drawing.Size(105, 21);
            this.txtJiLiPinLv.TabIndex = 31;
            // 
            // txtJiLiDianYa
            // 
            this.txtJiLiDianYa.Font = new System.Drawing.Font("宋体", 9F);
            this.txtJiLiDianYa.Location = new System.Drawing.Point(95, 54);
            this.txtJiLiDianYa.Name = "txtJiLiDianYa";
            this.txtJiLiDianYa.ReadOnly = true;
            this.txtJiLiDianYa.Size = new System.Drawing.Size(105, 21);
            this.txtJiLiDianYa.TabIndex = 31;
            // 
            // txtKaiShiTime
            // 
            this.txtKaiShiTime.Font = new System.Drawing.Font("宋体", 9F);
            this.txtKaiShiTime.Location = new System.Drawing.Point(499, 28);
            this.txtKaiShiTime.Name = "txtKaiShiTime";
            this.txtKaiShiTime.ReadOnly = true;
            this.txtKaiShiTime.Size = new System.Drawing.Size(105, 21);
            this.txtKaiShiTime.TabIndex = 31;
            // 
            // lblMuBanMingCheng
            // 
            this.lblMuBanMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.lblMuBanMingCheng.Location = new System.Drawing.Point(229, 30);
            this.lblMuBanMingCheng.Name = "lblMuBanMingCheng";
            this.lblMuBanMingCheng.Size = new System.Drawing.Size(76, 16);
            this.lblMuBanMingCheng.TabIndex = 0;
            this.lblMuBanMingCheng.Text = "模板名称";
            this.lblMuBanMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKaiShiTime
            // 
            this.lblKaiShiTime.Font = new System.Drawing.Font("宋体", 9F);
            this.lblKaiShiTime.Location = new System.Drawing.Point(396, 32);
            this.lblKaiShiTime.Name = "lblKaiShiTime";
            this.lblKaiShiTime.Size = new System.Drawing.Size(95, 12);
            this.lblKaiShiTime.TabIndex = 21;
            this.lblKaiShiTime.Text = "开始时间";
            this.lblKaiShiTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtXiangMuMingCheng
            // 
            this.txtXiangMuMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.txtXiangMuMingCheng.Location = new System.Drawing.Point(95, 24);
            this.txtXiangMuMingCheng.Name = "txtXiangMuMingCheng";
            this.txtXiangMuMingCheng.ReadOnly = true;
            this.txtXiangMuMingCheng.Size = new System.Drawing.Size(105, 21);
            this.txtXiangMuMingCheng.TabIndex = 12;
            // 
            // txtCaiJiCiShu
            // 
            this.txtCaiJiCiShu.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCaiJiCiShu.Location = new System.Drawing.Point(311, 81);
            this.txtCaiJiCiShu.Name = "txtCaiJiCiShu";
            this.txtCaiJiCiShu.ReadOnly = true;
            this.txtCaiJiCiShu.Size = new System.Drawing.Size(105, 21);
            this.txtCaiJiCiShu.TabIndex = 12;
            // 
            // lblXiangMuMingCheng
            // 
            this.lblXiangMuMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.lblXiangMuMingCheng.Location = new System.Drawing.Point(4, 19);
            this.lblXiangMuMingCheng.Name = "lblXiangMuMingCheng";
            this.lblXiangMuMingCheng.Size = new System.Drawing.Size(90, 30);
            this.lblXiangMuMingCheng.TabIndex = 2;
            this.lblXiangMuMingCheng.Text = "项目名称";
            this.lblXiangMuMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCaiJiPinLv
            // 
            this.txtCaiJiPinLv.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCaiJiPinLv.Location = new System.Drawing.Point(95, 81);
            this.txtCaiJiPinLv.Name = "txtCaiJiPinLv";
            this.txtCaiJiPinLv.ReadOnly = true;
            this.txtCaiJiPinLv.Size = new System.Drawing.Size(105, 21);
            this.txtCaiJiPinLv.TabIndex = 30;
            // 
            // lblCaiJiCiShu
            // 
            this.lblCaiJiCiShu.Font = new System.Drawing.Font("宋体", 9F);
            this.lblCaiJiCiShu.Location = new System.Drawing.Point(208, 86);
            this.lblCaiJiCiShu.Name = "lblCaiJiCiShu";
            this.lblCaiJiCiShu.Size = new System.Drawing.Size(94, 12);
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
            this.lblJiLiPinLv.Location = new System.Drawing.Point(210, 51);
            this.lblJiLiPinLv.Name = "lblJiLiPinLv";
            this.lblJiLiPinLv.Size = new System.Drawing.Size(96, 30);
            this.lblJiLiPinLv.TabIndex = 8;
            this.lblJiLiPinLv.Text = "激励频率（HZ）";
            this.lblJiLiPinLv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJiLiDianYa
            // 
            this.lblJiLiDianYa.Font = new System.Drawing.Font("宋体", 9F);
            this.lblJiLiDianYa.Location = new System.Drawing.Point(4, 50);
            this.lblJiLiDianYa.Name = "lblJiLiDianYa";
            this.lblJiLiDianYa.Size = new System.Drawing.Size(90, 30);
            this.lblJiLiDianYa.TabIndex = 8;
            this.lblJiLiDianYa.Text = "激励电压（V）";
            this.lblJiLiDianYa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCaiJiPinLv
            // 
            this.lblCaiJiPinLv.Font = new System.Drawing.Font("宋体", 9F);
            this.lblCaiJiPinLv.Location = new System.Drawing.Point(4, 77);
            this.lblCaiJiPinLv.Name = "lblCaiJiPinLv";
            this.lblCaiJiPinLv.Size = new System.Drawing.Size(90, 30);
            this.lblCaiJiPinLv.TabIndex = 7;
            this.lblCaiJiPinLv.Text = "采集频率";
            this.lblCaiJiPinLv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSheDingWenDu
            // 
            this.txtSheDingWenDu.Font = new System.Drawing.Font("宋体", 9F);
            this.txtSheDingWenDu.Location = new System.Drawing.Point(499, 56);
            this.txtSheDingWenDu.Name = "txtSheDingWenDu";
            this.txtSheDingWenDu.ReadOnly = true;
            this.txtSheDingWenDu.Size = new System.Drawing.Size(105, 21);
            this.txtSheDingWenDu.TabIndex = 16;
            this.txtSheDingWenDu.Visible = false;
            // 
            // lblSheDingWenDu
            // 
            this.lblSheDingWenDu.Font = new System.Drawing.Font("宋体", 9F);
            this.lblSheDingWenDu.Location = new System.Drawing.Point(414, 58);
            this.lblSheDingWenDu.Name = "lblSheDingWenDu";
            this.lblSheDingWenDu.Size = new System.Drawing.Size(76, 17);
            this.lblSheDingWenDu.TabIndex = 6;
            this.lblSheDingWenDu.Text = "设定温度";
            this.lblSheDingWenDu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSheDingWenDu.Visible = false;
            // 
            // txtId
            // 
            this.txtId.Font = new System.Drawing.Font("宋体", 11F);
            this.txtId.Location = new System.Drawing.Point(6, 20);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(18, 24);
            this.txtId.TabIndex = 33;
            this.txtId.Visible = false;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckBox,
            this.id,
            this.PaiXu,
            this.TongDaoMingCheng,
            this.XDanWei,
            this.YDanWei});
            this.dgv1.Location = new System.Drawing.Point(12, 130);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(1103, 390);
            this.dgv1.TabIndex = 57;
            this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentClick);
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
            // PaiXu
            // 
            this.PaiXu.DataPropertyName = "PaiXu";
            this.PaiXu.HeaderText = "序号";
            this.PaiXu.Name = "PaiXu";
            // 
            // TongDaoMingCheng
            // 
            this.TongDaoMingCheng.DataPropertyName = "TongDaoMingCheng";
            this.TongDaoMingCheng.FillWeight = 80F;
            this.TongDaoMingCheng.HeaderText = "通道名称";
            this.TongDaoMingCheng.Name = "TongDaoMingCheng";
            this.TongDaoMingCheng.Width = 120;
            // 
            // XDanWei
            // 
            this.XDanWei.DataPropertyName = "XDanWei";
            this.XDanWei.FillWeight = 110F;
            this.XDanWei.HeaderText = "X轴单位";
            this.XDanWei.Name = "XDanWei";
            // 
            // YDanWei
            // 
            this.YDanWei.DataPropertyName = "YDanWei";
            this.YDanWei.FillWeight = 80F;
            this.YDanWei.HeaderText = "Y轴单位";
            this.YDanWei.Name = "YDanWei";
            // 
            // XiangMuTongDao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1127, 525);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.gboxShuJuZhanShi);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "XiangMuTongDao";
            this.ShowIcon = false;
            this.Text = "通道详情";
            this.gboxShuJuZhanShi.ResumeLayout(false);
            this.gboxShuJuZhanShi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gboxShuJuZhanShi;
        private System.Windows.Forms.TextBox txtMuBanMingCheng;
        private System.Windows.Forms.TextBox txtJiLiPinLv;
        private System.Windows.Forms.TextBox txtJiLiDianYa;
        private System.Windows.Forms.TextBox txtKaiShiTime;
        private System.Windows.Forms.Label lblMuBanMingCheng;
        private System.Windows.Forms.Label lblKaiShiTime;
        private System.Windows.Forms.TextBox txtXiangMuMingCheng;
        private System.Windows.Forms.TextBox txtCaiJiCiShu;
        private System.Windows.Forms.Label lblXiangMuMingCheng;
        private System.Windows.Forms.TextBox txtCaiJiPinLv;
        private System.Windows.Forms.Label lblCaiJiCiShu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblJiLiPinLv;
        private System.Windows.Forms.Label lblJiLiDianYa;
        private System.Windows.Forms.Label lblCaiJiPinLv;
        private System.Windows.Forms.TextBox txtSheDingWenDu;
        private System.Windows.Forms.Label lblSheDingWenDu;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Button btnQuXiao;
        private System.Windows.Forms.Button btnChaKan;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Button btn_XuanZe;
        private System.Windows.Forms.TextBox txtXZDao;
        private System.Windows.Forms.Label lblXuanZeTongDaoDao;
        private System.Windows.Forms.TextBox txtXZCong;
        private System.Windows.Forms.Label lblXuanZeTongDaoCong;
        private System.Windows.Forms.Button btn_XinZengTongDao;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaiXu;
        private System.Windows.Forms.DataGridViewTextBoxColumn TongDaoMingCheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn XDanWei;
        private System.Windows.Forms.DataGridViewTextBoxColumn YDanWei;
    }
}
