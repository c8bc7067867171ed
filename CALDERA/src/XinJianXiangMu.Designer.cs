namespace CALDERA
{
    partial class XinJianXiangMu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gboxShuJuZhuanShi = new System.Windows.Forms.GroupBox();
            this.lblXuanZeTongDaoDao = new System.Windows.Forms.Label();
            this.lblXuanZeTongDaoCong = new System.Windows.Forms.Label();
            this.btnHXuanZe = new System.Windows.Forms.Button();
            this.txtXZDao = new System.Windows.Forms.TextBox();
            this.txtXZCong = new System.Windows.Forms.TextBox();
            this.btnDanJuBianHaoOK = new System.Windows.Forms.Button();
            this.btnDanJuBianHaoNO = new System.Windows.Forms.Button();
            this.btnXuanZe = new System.Windows.Forms.Button();
            this.txtMuBanMingCheng = new System.Windows.Forms.TextBox();
            this.txtJiLiPinLv = new System.Windows.Forms.TextBox();
            this.txtJiLiDianYa = new System.Windows.Forms.TextBox();
            this.lblMuBanMingCheng = new System.Windows.Forms.Label();
            this.txtXiangMuMingCheng = new System.Windows.Forms.TextBox();
            this.txtCaiJiCiShu = new System.Windows.Forms.TextBox();
            this.lblXiangMuMingCheng = new System.Windows.Forms.Label();
            this.txtCaiJiPinLv = new System.Windows.Forms.TextBox();
            this.lblCaiJiCiShu = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblJiLiPinLv = new System.Windows.Forms.Label();
            this.lblJiLiDianYa = new System.Windows.Forms.Label();
            this.lblCaiJiPinLv = new System.Windows.Forms.Label();
            this.lblSheDingWenDu = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XuHao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TongDaoMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YanSe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XianDuan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KuanDu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JianGe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XDanWei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XCong = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XDao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YDanWei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YCong = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YDao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gboxShuJuZhuanShi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // gboxShuJuZhuanShi
            // 
            this.gboxShuJuZhuanShi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxShuJuZhuanShi.Controls.Add(this.lblXuanZeTongDaoDao);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblXuanZeTongDaoCong);
            this.gboxShuJuZhuanShi.Controls.Add(this.btnHXuanZe);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtXZDao);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtXZCong);
            this.gboxShuJuZhuanShi.Controls.Add(this.btnDanJuBianHaoOK);
            this.gboxShuJuZhuanShi.Controls.Add(this.btnDanJuBianHaoNO);
            this.gboxShuJuZhuanShi.Controls.Add(this.btnXuanZe);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtMuBanMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtJiLiPinLv);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtJiLiDianYa);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblMuBanMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtXiangMuMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtCaiJiCiShu);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblXiangMuMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtCaiJiPinLv);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblCaiJiCiShu);
            this.gboxShuJuZhuanShi.Controls.Add(this.label2);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblJiLiPinLv);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblJiLiDianYa);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblCaiJiPinLv);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblSheDingWenDu);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtId);
            this.gboxShuJuZhuanShi.Font = new System.Drawing.Font("宋体", 9F);
            this.gboxShuJuZhuanShi.Location = new System.Drawing.Point(3, 12);
            this.gboxShuJuZhuanShi.Name = "gboxShuJuZhuanShi";
            this.gboxShuJuZhuanShi.Size = new System.Drawing.Size(1184, 128);
            this.gboxShuJuZhuanShi.TabIndex = 46;
            this.gboxShuJuZhuanShi.TabStop = false;
            this.gboxShuJuZhuanShi.Text = "数据展示";
            this.gboxShuJuZhuanShi.Enter += new System.EventHandler(this.gboxShuJuZhuanShi_Enter);
            // 
            // lblXuanZeTongDaoDao
            // 
            this.lblXuanZeTongDaoDao.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXuanZeTongDaoDao.Location = new System.Drawing.Point(964, 69);
            this.lblXuanZeTongDaoDao.Name = "lblXuanZeTongDaoDao";
            this.lblXuanZeTongDaoDao.Size = new System.Drawing.Size(66, 30);
            this.lblXuanZeTongDaoDao.TabIndex = 110;
            this.lblXuanZeTongDaoDao.Text = "选择通道到";
            this.lblXuanZeTongDaoDao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblXuanZeTongDaoCong
            // 
            this.lblXuanZeTongDaoCong.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXuanZeTongDaoCong.Location = new System.Drawing.Point(964, 38);
            this.lblXuanZeTongDaoCong.Name = "lblXuanZeTongDaoCong";
            this.lblXuanZeTongDaoCong.Size = new System.Drawing.Size(66, 30);
            this.lblXuanZeTongDaoCong.TabIndex = 109;
            this.lblXuanZeTongDaoCong.Text = "选择通道从";
            this.lblXuanZeTongDaoCong.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnHXuanZe
            // 
            this.btnHXuanZe.BackColor = System.Drawing.SystemColors.Control;
            this.btnHXuanZe.Font = new System.Drawing.Font("宋体", 10F);
            this.btnHXuanZe.Location = new System.Drawing.Point(1102, 51);
            this.btnHXuanZe.Name = "btnHXuanZe";
            this.btnHXuanZe.Size = new System.Drawing.Size(72, 31);
            this.btnHXuanZe.TabIndex = 94;
            this.btnHXuanZe.Text = "选 择";
            this.btnHXuanZe.UseVisualStyleBackColor = true;
            this.btnHXuanZe.Click += new System.EventHandler(this.btnHXuanZe_Click);
            // 
            // txtXZDao
            // 
            this.txtXZDao.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXZDao.Location = new System.Drawing.Point(1036, 74);
            this.txtXZDao.Name = "txtXZDao";
            this.txtXZDao.Size = new System.Drawing.Size(37, 21);
            this.txtXZDao.TabIndex = 93;
            // 
            // txtXZCong
            // 
            this.txtXZCong.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXZCong.Location = new System.Drawing.Point(1036, 42);
            this.txtXZCong.Name = "txtXZCong";
            this.txtXZCong.Size = new System.Drawing.Size(37, 21);
            this.txtXZCong.TabIndex = 91;
            // 
            // btnDanJuBianHaoOK
            // 
            this.btnDanJuBianHaoOK.BackColor = System.Drawing.Color.Green;
            this.btnDanJuBianHaoOK.Font = new System.Drawing.Font("宋体", 10F);
            this.btnDanJuBianHaoOK.ForeColor = System.Drawing.Color.White;
            this.btnDanJuBianHaoOK.Location = new System.Drawing.Point(854, 20);
            this.btnDanJuBianHaoOK.Name = "btnDanJuBianHaoOK";
            this.btnDanJuBianHaoOK.Size = new System.Drawing.Size(97, 42);
            this.btnDanJuBianHaoOK.TabIndex = 89;
            this.btnDanJuBianHaoOK.Text = "确 定";
            this.btnDanJuBianHaoOK.UseVisualStyleBackColor = false;
            this.btnDanJuBianHaoOK.Click += new System.EventHandler(this.btnDanJuBianHaoOK_Click);
            // 
            // btnDanJuBianHaoNO
            // 
            this.btnDanJuBianHaoNO.Font = new System.Drawing.Font("宋体", 10F);
            this.btnDanJuBianHaoNO.Location = new System.Drawing.Point(854, 65);
            this.btnDanJuBianHaoNO.Name = "btnDanJuBianHaoNO";
            this.btnDanJuBianHaoNO.Size = new System.Drawing.Size(97, 42);
            this.btnDanJuBianHaoNO.TabIndex = 90;
            this.btnDanJuBianHaoNO.Text = "取 消";
            this.btnDanJuBianHaoNO.UseVisualStyleBackColor = true;
            this.btnDanJuBianHaoNO.Click += new System.EventHandler(this.btnDanJuBianHaoNO_Click);
            // 
            // btnXuanZe
            // 
            this.btnXuanZe.BackColor = System.Drawing.SystemColors.Control;
            this.btnXuanZe.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnXuanZe.Location = new System.Drawing.Point(479, 37);
            this.btnXuanZe.Name = "btnXuanZe";
            this.btnXuanZe.Size = new System.Drawing.Size(54, 25);
            this.btnXuanZe.TabIndex = 88;
            this.btnXuanZe.Text = "选 择";
            this.btnXuanZe.UseVisualStyleBackColor = true;
            this.btnXuanZe.Click += new System.EventHandler(this.btnXuanZe_Click);
            // 
            // txtMuBanMingCheng
            // 
            this.txtMuBanMingCheng.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMuBanMingCheng.Location = new System.Drawing.Point(383, 38);
            this.txtMuBanMingCheng.Name = "txtMuBanMingCheng";
            this.txtMuBanMingCheng.Size = new System.Drawing.Size(90, 21);
            this.txtMuBanMingCheng.TabIndex = 1;
            // 
            // txtJiLiPinLv
            // 
            this.txtJiLiPinLv.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtJiLiPinLv.Location = new System.Drawing.Point(674, 72);
            this.txtJiLiPinLv.Name = "txtJiLiPinLv";
            this.txtJiLiPinLv.Size = new System.Drawing.Size(150, 21);
            this.txtJiLiPinLv.TabIndex = 31;
            // 
            // txtJiLiDianYa
            // 
            this.txtJiLiDianYa.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtJiLiDianYa.Location = new System.Drawing.Point(674, 39);
            this.txtJiLiDianYa.Name = "txtJiLiDianYa";
            this.txtJiLiDianYa.Size = new System.Drawing.Size(150, 21);
            this.txtJiLiDianYa.TabIndex = 31;
            // 
            // lblMuBanMingCheng
            // 
            this.lblMuBanMingCheng.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMuBanMingCheng.Location = new System.Drawing.Point(312, 34);
            this.lblMuBanMingCheng.Name = "lblMuBanMingCheng";
            this.lblMuBanMingCheng.Size = new System.Drawing.Size(56, 30);
            this.lblMuBanMingCheng.TabIndex = 0;
            this.lblMuBanMingCheng.Text = "模板名称";
            this.lblMuBanMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMuBanMingCheng.Click += new System.EventHandler(this.lblMuBanMingCheng_Click);
            // 
            // txtXiangMuMingCheng
            // 
            this.txtXiangMuMingCheng.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXiangMuMingCheng.Location = new System.Drawing.Point(125, 37);
            this.txtXiangMuMingCheng.Name = "txtXiangMuMingCheng";
            this.txtXiangMuMingCheng.Size = new System.Drawing.Size(170, 21);
            this.txtXiangMuMingCheng.TabIndex = 12;
            // 
            // txtCaiJiCiShu
            // 
            this.txtCaiJiCiShu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCaiJiCiShu.Location = new System.Drawing.Point(383, 70);
            this.txtCaiJiCiShu.Name = "txtCaiJiCiShu";
            this.txtCaiJiCiShu.Size = new System.Drawing.Size(171, 21);
            this.txtCaiJiCiShu.TabIndex = 12;
            // 
            // lblXiangMuMingCheng
            // 
            this.lblXiangMuMingCheng.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXiangMuMingCheng.Location = new System.Drawing.Point(30, 33);
            this.lblXiangMuMingCheng.Name = "lblXiangMuMingCheng";
            this.lblXiangMuMingCheng.Size = new System.Drawing.Size(71, 30);
            this.lblXiangMuMingCheng.TabIndex = 2;
            this.lblXiangMuMingCheng.Text = "项目名称";
            this.lblXiangMuMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCaiJiPinLv
            // 
            this.txtCaiJiPinLv.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCaiJiPinLv.Location = new System.Drawing.Point(125, 69);
            this.txtCaiJiPinLv.Name = "txtCaiJiPinLv";
            this.txtCaiJiPinLv.Size = new System.Drawing.Size(170, 21);
            this.txtCaiJiPinLv.TabIndex = 30;
            // 
            // lblCaiJiCiShu
            // 
            this.lblCaiJiCiShu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaiJiCiShu.Location = new System.Drawing.Point(312, 64);
            this.lblCaiJiCiShu.Name = "lblCaiJiCiShu";
            this.lblCaiJiCiShu.Size = new System.Drawing.Size(73, 30);
            this.lblCaiJiCiShu.TabIndex = 2;
            this.lblCaiJiCiShu.Text = "采集次数";
            this.lblCaiJiCiShu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.lblJiLiPinLv.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblJiLiPinLv.Location = new System.Drawing.Point(580, 68);
            this.lblJiLiPinLv.Name = "lblJiLiPinLv";
            this.lblJiLiPinLv.Size = new System.Drawing.Size(97, 31);
            this.lblJiLiPinLv.TabIndex = 8;
            this.lblJiLiPinLv.Text = "激励频率（HZ）";
            this.lblJiLiPinLv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJiLiDianYa
            // 
            this.lblJiLiDianYa.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblJiLiDianYa.Location = new System.Drawing.Point(580, 36);
            this.lblJiLiDianYa.Name = "lblJiLiDianYa";
            this.lblJiLiDianYa.Size = new System.Drawing.Size(97, 30);
            this.lblJiLiDianYa.TabIndex = 8;
            this.lblJiLiDianYa.Text = "激励电压（V）";
            this.lblJiLiDianYa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCaiJiPinLv
            // 
            this.lblCaiJiPinLv.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaiJiPinLv.Location = new System.Drawing.Point(30, 59);
            this.lblCaiJiPinLv.Name = "lblCaiJiPinLv";
            this.lblCaiJiPinLv.Size = new System.Drawing.Size(92, 40);
            this.lblCaiJiPinLv.TabIndex = 7;
            this.lblCaiJiPinLv.Text = "采集频率(S)";
            this.lblCaiJiPinLv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSheDingWenDu
            // 
            this.lblSheDingWenDu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSheDingWenDu.Location = new System.Drawing.Point(1067, 98);
            this.lblSheDingWenDu.Name = "lblSheDingWenDu";
            this.lblSheDingWenDu.Size = new System.Drawing.Size(83, 12);
            this.lblSheDingWenDu.TabIndex = 6;
            this.lblSheDingWenDu.Text = "设定温度";
            this.lblSheDingWenDu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSheDingWenDu.Visible = false;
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
            this.XuHao,
            this.TongDaoMingCheng,
            this.YanSe,
            this.XianDuan,
            this.KuanDu,
            this.JianGe,
            this.XDanWei,
            this.XCong,
            this.XDao,
            this.YDanWei,
            this.YCong,
            this.YDao});
            this.dgv1.Location = new System.Drawing.Point(-8, 126);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(1184, 396);
            this.dgv1.TabIndex = 48;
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
            // XuHao
            // 
            this.XuHao.DataPropertyName = "XuHao";
            this.XuHao.HeaderText = "序号";
            this.XuHao.Name = "XuHao";
            this.XuHao.Width = 120;
            // 
            // TongDaoMingCheng
            // 
            this.TongDaoMingCheng.DataPropertyName = "TongDaoMingCheng";
            this.TongDaoMingCheng.FillWeight = 80F;
            this.TongDaoMingCheng.HeaderText = "通道名称";
            this.TongDaoMingCheng.Name = "TongDaoMingCheng";
            this.TongDaoMingCheng.Width = 120;
            // 
            // YanSe
            // 
            this.YanSe.DataPropertyName = "YanSe";
            this.YanSe.FillWeight = 50F;
            this.YanSe.HeaderText = "颜色";
            this.YanSe.Name = "YanSe";
            this.YanSe.Width = 60;
            // 
            // XianDuan
            // 
            this.XianDuan.DataPropertyName = "XianDuan";
            this.XianDuan.FillWeight = 80F;
            this.XianDuan.HeaderText = "线段";
            this.XianDuan.Name = "XianDuan";
            this.XianDuan.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.XianDuan.Visible = false;
            this.XianDuan.Width = 80;
            // 
            // KuanDu
            // 
            this.KuanDu.DataPropertyName = "KuanDu";
            this.KuanDu.FillWeight = 80F;
            this.KuanDu.HeaderText = "宽度";
            this.KuanDu.Name = "KuanDu";
            this.KuanDu.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.KuanDu.Visible = false;
            this.KuanDu.Width = 80;
            // 
            // JianGe
            // 
            this.JianGe.DataPropertyName = "JianGe";
            this.JianGe.FillWeight = 110F;
            this.JianGe.HeaderText = "间隔";
            this.JianGe.Name = "JianGe";
            this.JianGe.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.JianGe.Visible = false;
            this.JianGe.Width = 80;
            // 
            // XDanWei
            // 
            this.XDanWei.DataPropertyName = "XDanWei";
            this.XDanWei.FillWeight = 110F;
            this.XDanWei.HeaderText = "X轴单位";
            this.XDanWei.Name = "XDanWei";
            // 
            // XCong
            // 
            this.XCong.DataPropertyName = "XCong";
            this.XCong.FillWeight = 80F;
            this.XCong.HeaderText = "X轴数值范围从";
            this.XCong.Name = "XCong";
            this.XCong.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.XCong.Visible = false;
            // 
            // XDao
            // 
            this.XDao.DataPropertyName = "XDao";
            this.XDao.FillWeight = 80F;
            this.XDao.HeaderText = "X轴范围到";
            this.XDao.Name = "XDao";
            this.XDao.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.XDao.Visible = false;
            // 
            // YDanWei
            // 
            this.YDanWei.DataPropertyName = "YDanWei";
            this.YDanWei.FillWeight = 80F;
            this.YDanWei.HeaderText = "Y轴单位";
            this.YDanWei.Name = "YDanWei";
            // 
            // YCong
            // 
            this.YCong.DataPropertyName = "YCong";
            this.YCong.HeaderText = "Y轴范围从";
            this.YCong.Name = "YCong";
            this.YCong.Visible = false;
            // 
            // YDao
            // 
            this.YDao.DataPropertyName = "YDao";
            this.YDao.HeaderText = "Y轴范围到";
            this.YDao.Name = "YDao";
            this.YDao.Visible = false;
            // 
            // XinJianXiangMu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1189, 550);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.gboxShuJuZhuanShi);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "XinJianXiangMu";
            this.ShowIcon = false;
            this.Text = "项目新建";
            this.Load += new System.EventHandler(this.XinJianXiangMu_Load);
            this.gboxShuJuZhuanShi.ResumeLayout(false);
            this.gboxShuJuZhuanShi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gboxShuJuZhuanShi;
        private System.Windows.Forms.TextBox txtMuBanMingCheng;
        private System.Windows.Forms.TextBox txtJiLiPinLv;
        private System.Windows.Forms.TextBox txtJiLiDianYa;
        private System.Windows.Forms.Label lblMuBanMingCheng;
        private System.Windows.Forms.TextBox txtXiangMuMingCheng;
        private System.Windows.Forms.TextBox txtCaiJiCiShu;
        private System.Windows.Forms.Label lblXiangMuMingCheng;
        private System.Windows.Forms.TextBox txtCaiJiPinLv;
        private System.Windows.Forms.Label lblCaiJiCiShu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblJiLiPinLv;
        private System.Windows.Forms.Label lblJiLiDianYa;
        private System.Windows.Forms.Label lblCaiJiPinLv;
        private System.Windows.Forms.Label lblSheDingWenDu;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn XuHao;
        private System.Windows.Forms.DataGridViewTextBoxColumn TongDaoMingCheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn YanSe;
        private System.Windows.Forms.DataGridViewTextBoxColumn XianDuan;
        private System.Windows.Forms.DataGridViewTextBoxColumn KuanDu;
        private System.Windows.Forms.DataGridViewTextBoxColumn JianGe;
        private System.Windows.Forms.DataGridViewTextBoxColumn XDanWei;
        private System.Windows.Forms.DataGridViewTextBoxColumn XCong;
        private System.Windows.Forms.DataGridViewTextBoxColumn XDao;
        private System.Windows.Forms.DataGridViewTextBoxColumn YDanWei;
        private System.Windows.Forms.DataGridViewTextBoxColumn YCong;
        private System.Windows.Forms.DataGridViewTextBoxColumn YDao;
        private System.Windows.Forms.Button btnDanJuBianHaoOK;
        private System.Windows.Forms.Button btnDanJuBianHaoNO;
        private System.Windows.Forms.Button btnXuanZe;
        private System.Windows.Forms.Button btnHXuanZe;
        private System.Windows.Forms.TextBox txtXZDao;
        private System.Windows.Forms.TextBox txtXZCong;
        private System.Windows.Forms.Label lblXuanZeTongDaoDao;
        private System.Windows.Forms.Label lblXuanZeTongDaoCong;
    }
}
