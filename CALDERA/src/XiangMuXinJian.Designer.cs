namespace CALDERA
{
    /// <summary>
    /// Designer part of the project run window: its controls, the state the other parts share,
    /// and the constructor. Dispose is in XiangMuXinJian.Export.cs.
    /// </summary>
    partial class XiangMuXinJian
    {
        public XiangMuXinJian()
        {
            InitializeComponent();
            // Only the tick column stays editable; the grid shows the designer columns alone.
            ClassLibrary.UserClass.DataGridViewStyleHelper.SetGridStyle(this.dgv1, "chkXuanZe");
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.com1 = new System.IO.Ports.SerialPort(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printPreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.daoChuToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TuiChuStripButton = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblXiangMuMingCheng = new System.Windows.Forms.Label();
            this.txtXiangMuMingCheng = new System.Windows.Forms.TextBox();
            this.lblMuBanMingCheng = new System.Windows.Forms.Label();
            this.txtMuBanMingCheng = new System.Windows.Forms.TextBox();
            this.lblKaiShiTime = new System.Windows.Forms.Label();
            this.txtKaiShiTime = new System.Windows.Forms.TextBox();
            this.lblSheDingWenDu = new System.Windows.Forms.Label();
            this.txtSheDingWenDu = new System.Windows.Forms.TextBox();
            this.lblShiShiWenDu = new System.Windows.Forms.Label();
            this.txtShiShiWenDu = new System.Windows.Forms.TextBox();
            this.lblJiLiDianYa = new System.Windows.Forms.Label();
            this.txtJiLiDianYa = new System.Windows.Forms.TextBox();
            this.lblJiLiPinLv = new System.Windows.Forms.Label();
            this.txtJiLiPinLv = new System.Windows.Forms.TextBox();
            this.lblCaiJiPinLv = new System.Windows.Forms.Label();
            this.txtCaiJiPinLv = new System.Windows.Forms.TextBox();
            this.lblCaiJiCiShu = new System.Windows.Forms.Label();
            this.txtCaiJiCiShu = new System.Windows.Forms.TextBox();
            this.txtYunXingTime = new System.Windows.Forms.TextBox();
            this.txtJieShuShiJian = new System.Windows.Forms.TextBox();
            this.txtId = new System.Windows.Forms.TextBox();
            this.txtERR = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.KZButton = new System.Windows.Forms.Button();
            this.btnGuiYi = new System.Windows.Forms.Button();
            this.rabPuTong = new System.Windows.Forms.RadioButton();
            this.rabGuiLing = new System.Windows.Forms.RadioButton();
            this.rabGuiLingDuiBi = new System.Windows.Forms.RadioButton();
            this.lblPingHengShiJian = new System.Windows.Forms.Label();
            this.txtPingHengShiJian = new System.Windows.Forms.TextBox();
            this.btnShuaXin = new System.Windows.Forms.Button();
            this.lblCanBiTongDao = new System.Windows.Forms.Label();
            this.cmbCanBiTongDao = new System.Windows.Forms.ComboBox();
            this.CeShiKZButton = new System.Windows.Forms.Button();
            this.gboxTongDaoXuanZe = new System.Windows.Forms.GroupBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.chkXuanZe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblXuanZeTongDaoCong = new System.Windows.Forms.Label();
            this.txtXZCong = new System.Windows.Forms.TextBox();
            this.lblXuanZeTongDaoDao = new System.Windows.Forms.Label();
            this.txtXZDao = new System.Windows.Forms.TextBox();
            this.btn_XuanZe = new System.Windows.Forms.Button();
            this.pShuJuZhanShi = new System.Windows.Forms.Panel();
            this.chartXiangQing = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblTongDaoMingCheng = new System.Windows.Forms.Label();
            this.txtTongDaoMingCheng = new System.Windows.Forms.TextBox();
            this.lblYanSe = new System.Windows.Forms.Label();
            this.txtYanSe = new System.Windows.Forms.TextBox();
            this.lblJianGe = new System.Windows.Forms.Label();
            this.txtJianGe = new System.Windows.Forms.TextBox();
            this.lblYCong = new System.Windows.Forms.Label();
            this.txtYCong = new System.Windows.Forms.TextBox();
            this.lblYDao = new System.Windows.Forms.Label();
            this.txtYDao = new System.Windows.Forms.TextBox();
            this.lblXDanWei = new System.Windows.Forms.Label();
            this.txtXDanWei = new System.Windows.Forms.TextBox();
            this.lblYDanWei = new System.Windows.Forms.Label();
            this.txtYDanWei = new System.Windows.Forms.TextBox();
            this.btnXiuGai = new System.Windows.Forms.Button();
            this.btnQuXiao = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart4 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart5 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart6 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart7 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart8 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btnYeMa1 = new System.Windows.Forms.Button();
            this.btnYeMa2 = new System.Windows.Forms.Button();
            this.btnYeMa3 = new System.Windows.Forms.Button();
            this.btnYeMa4 = new System.Windows.Forms.Button();
            this.chartHuiZong = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartWenDu = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gboxTongDaoXuanZe.SuspendLayout();
            this.pShuJuZhanShi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartXiangQing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartHuiZong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartWenDu)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.printToolStripButton,
            this.printPreviewToolStripButton,
            this.toolStripSeparator1,
            this.daoChuToolStripButton,
            this.toolStripSeparator2,
            this.TuiChuStripButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1200, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(60, 22);
            this.newToolStripButton.Text = "新建";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(60, 22);
            this.openToolStripButton.Text = "打开";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(60, 22);
            this.saveToolStripButton.Text = "保存";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(60, 22);
            this.printToolStripButton.Text = "打印";
            // 
            // printPreviewToolStripButton
            // 
            this.printPreviewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
            this.printPreviewToolStripButton.Size = new System.Drawing.Size(60, 22);
            this.printPreviewToolStripButton.Text = "打印预览";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // daoChuToolStripButton
            // 
            this.daoChuToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.daoChuToolStripButton.Name = "daoChuToolStripButton";
            this.daoChuToolStripButton.Size = new System.Drawing.Size(60, 22);
            this.daoChuToolStripButton.Text = "导出txt";
            this.daoChuToolStripButton.Click += new System.EventHandler(this.daoChuToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // TuiChuStripButton
            // 
            this.TuiChuStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TuiChuStripButton.Name = "TuiChuStripButton";
            this.TuiChuStripButton.Size = new System.Drawing.Size(60, 22);
            this.TuiChuStripButton.Text = "退出";
            this.TuiChuStripButton.Click += new System.EventHandler(this.TuiChuStripButton_Click);
            // 
            // lblXiangMuMingCheng
            // 
            this.lblXiangMuMingCheng.Location = new System.Drawing.Point(8, 18);
            this.lblXiangMuMingCheng.Name = "lblXiangMuMingCheng";
            this.lblXiangMuMingCheng.Size = new System.Drawing.Size(96, 22);
            this.lblXiangMuMingCheng.TabIndex = 2;
            this.lblXiangMuMingCheng.Text = "项目名称";
            this.lblXiangMuMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtXiangMuMingCheng
            // 
            this.txtXiangMuMingCheng.Location = new System.Drawing.Point(106, 18);
            this.txtXiangMuMingCheng.Name = "txtXiangMuMingCheng";
            this.txtXiangMuMingCheng.Size = new System.Drawing.Size(130, 21);
            this.txtXiangMuMingCheng.TabIndex = 3;
            // 
            // lblMuBanMingCheng
            // 
            this.lblMuBanMingCheng.Location = new System.Drawing.Point(244, 18);
            this.lblMuBanMingCheng.Name = "lblMuBanMingCheng";
            this.lblMuBanMingCheng.Size = new System.Drawing.Size(96, 22);
            this.lblMuBanMingCheng.TabIndex = 4;
            this.lblMuBanMingCheng.Text = "模板名称";
            this.lblMuBanMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMuBanMingCheng
            // 
            this.txtMuBanMingCheng.Location = new System.Drawing.Point(342, 18);
            this.txtMuBanMingCheng.Name = "txtMuBanMingCheng";
            this.txtMuBanMingCheng.Size = new System.Drawing.Size(130, 21);
            this.txtMuBanMingCheng.TabIndex = 5;
            // 
            // lblKaiShiTime
            // 
            this.lblKaiShiTime.Location = new System.Drawing.Point(480, 18);
            this.lblKaiShiTime.Name = "lblKaiShiTime";
            this.lblKaiShiTime.Size = new System.Drawing.Size(96, 22);
            this.lblKaiShiTime.TabIndex = 6;
            this.lblKaiShiTime.Text = "开始时间";
            this.lblKaiShiTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtKaiShiTime
            // 
            this.txtKaiShiTime.Location = new System.Drawing.Point(578, 18);
            this.txtKaiShiTime.Name = "txtKaiShiTime";
            this.txtKaiShiTime.Size = new System.Drawing.Size(130, 21);
            this.txtKaiShiTime.TabIndex = 7;
            // 
            // lblSheDingWenDu
            // 
            this.lblSheDingWenDu.Location = new System.Drawing.Point(716, 18);
            this.lblSheDingWenDu.Name = "lblSheDingWenDu";
            this.lblSheDingWenDu.Size = new System.Drawing.Size(96, 22);
            this.lblSheDingWenDu.TabIndex = 8;
            this.lblSheDingWenDu.Text = "设定温度";
            this.lblSheDingWenDu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSheDingWenDu
            // 
            this.txtSheDingWenDu.Location = new System.Drawing.Point(814, 18);
            this.txtSheDingWenDu.Name = "txtSheDingWenDu";
            this.txtSheDingWenDu.Size = new System.Drawing.Size(130, 21);
            this.txtSheDingWenDu.TabIndex = 9;
            // 
            // lblShiShiWenDu
            // 
            this.lblShiShiWenDu.Location = new System.Drawing.Point(952, 18);
            this.lblShiShiWenDu.Name = "lblShiShiWenDu";
            this.lblShiShiWenDu.Size = new System.Drawing.Size(96, 22);
            this.lblShiShiWenDu.TabIndex = 10;
            this.lblShiShiWenDu.Text = "实时温度";
            this.lblShiShiWenDu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtShiShiWenDu
            // 
            this.txtShiShiWenDu.Location = new System.Drawing.Point(1050, 18);
            this.txtShiShiWenDu.Name = "txtShiShiWenDu";
            this.txtShiShiWenDu.Size = new System.Drawing.Size(130, 21);
            this.txtShiShiWenDu.TabIndex = 11;
            // 
            // lblJiLiDianYa
            // 
            this.lblJiLiDianYa.Location = new System.Drawing.Point(8, 46);
            this.lblJiLiDianYa.Name = "lblJiLiDianYa";
            this.lblJiLiDianYa.Size = new System.Drawing.Size(96, 22);
            this.lblJiLiDianYa.TabIndex = 12;
            this.lblJiLiDianYa.Text = "激励电压（V）";
            this.lblJiLiDianYa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJiLiDianYa
            // 
            this.txtJiLiDianYa.Location = new System.Drawing.Point(106, 46);
            this.txtJiLiDianYa.Name = "txtJiLiDianYa";
            this.txtJiLiDianYa.Size = new System.Drawing.Size(130, 21);
            this.txtJiLiDianYa.TabIndex = 13;
            // 
            // lblJiLiPinLv
            // 
            this.lblJiLiPinLv.Location = new System.Drawing.Point(244, 46);
            this.lblJiLiPinLv.Name = "lblJiLiPinLv";
            this.lblJiLiPinLv.Size = new System.Drawing.Size(96, 22);
            this.lblJiLiPinLv.TabIndex = 14;
            this.lblJiLiPinLv.Text = "激励频率（HZ）";
            this.lblJiLiPinLv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJiLiPinLv
            // 
            this.txtJiLiPinLv.Location = new System.Drawing.Point(342, 46);
            this.txtJiLiPinLv.Name = "txtJiLiPinLv";
            this.txtJiLiPinLv.Size = new System.Drawing.Size(130, 21);
            this.txtJiLiPinLv.TabIndex = 15;
            // 
            // lblCaiJiPinLv
            // 
            this.lblCaiJiPinLv.Location = new System.Drawing.Point(480, 46);
            this.lblCaiJiPinLv.Name = "lblCaiJiPinLv";
            this.lblCaiJiPinLv.Size = new System.Drawing.Size(96, 22);
            this.lblCaiJiPinLv.TabIndex = 16;
            this.lblCaiJiPinLv.Text = "采集频率(S)";
            this.lblCaiJiPinLv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCaiJiPinLv
            // 
            this.txtCaiJiPinLv.Location = new System.Drawing.Point(578, 46);
            this.txtCaiJiPinLv.Name = "txtCaiJiPinLv";
            this.txtCaiJiPinLv.Size = new System.Drawing.Size(130, 21);
            this.txtCaiJiPinLv.TabIndex = 17;
            // 
            // lblCaiJiCiShu
            // 
            this.lblCaiJiCiShu.Location = new System.Drawing.Point(716, 46);
            this.lblCaiJiCiShu.Name = "lblCaiJiCiShu";
            this.lblCaiJiCiShu.Size = new System.Drawing.Size(96, 22);
            this.lblCaiJiCiShu.TabIndex = 18;
            this.lblCaiJiCiShu.Text = "采集次数";
            this.lblCaiJiCiShu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCaiJiCiShu
            // 
            this.txtCaiJiCiShu.Location = new System.Drawing.Point(814, 46);
            this.txtCaiJiCiShu.Name = "txtCaiJiCiShu";
            this.txtCaiJiCiShu.Size = new System.Drawing.Size(130, 21);
            this.txtCaiJiCiShu.TabIndex = 19;
            // 
            // txtYunXingTime
            // 
            this.txtYunXingTime.Location = new System.Drawing.Point(950, 46);
            this.txtYunXingTime.Name = "txtYunXingTime";
            this.txtYunXingTime.Size = new System.Drawing.Size(50, 21);
            this.txtYunXingTime.TabIndex = 20;
            this.txtYunXingTime.Visible = false;
            // 
            // txtJieShuShiJian
            // 
            this.txtJieShuShiJian.Location = new System.Drawing.Point(1010, 46);
            this.txtJieShuShiJian.Name = "txtJieShuShiJian";
            this.txtJieShuShiJian.Size = new System.Drawing.Size(50, 21);
            this.txtJieShuShiJian.TabIndex = 21;
            this.txtJieShuShiJian.Visible = false;
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(1070, 46);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(50, 21);
            this.txtId.TabIndex = 22;
            this.txtId.Visible = false;
            // 
            // txtERR
            // 
            this.txtERR.Location = new System.Drawing.Point(1130, 46);
            this.txtERR.Name = "txtERR";
            this.txtERR.Size = new System.Drawing.Size(50, 21);
            this.txtERR.TabIndex = 23;
            this.txtERR.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblXiangMuMingCheng);
            this.groupBox1.Controls.Add(this.txtXiangMuMingCheng);
            this.groupBox1.Controls.Add(this.lblMuBanMingCheng);
            this.groupBox1.Controls.Add(this.txtMuBanMingCheng);
            this.groupBox1.Controls.Add(this.lblKaiShiTime);
            this.groupBox1.Controls.Add(this.txtKaiShiTime);
            this.groupBox1.Controls.Add(this.lblSheDingWenDu);
            this.groupBox1.Controls.Add(this.txtSheDingWenDu);
            this.groupBox1.Controls.Add(this.lblShiShiWenDu);
            this.groupBox1.Controls.Add(this.txtShiShiWenDu);
            this.groupBox1.Controls.Add(this.lblJiLiDianYa);
            this.groupBox1.Controls.Add(this.txtJiLiDianYa);
            this.groupBox1.Controls.Add(this.lblJiLiPinLv);
            this.groupBox1.Controls.Add(this.txtJiLiPinLv);
            this.groupBox1.Controls.Add(this.lblCaiJiPinLv);
            this.groupBox1.Controls.Add(this.txtCaiJiPinLv);
            this.groupBox1.Controls.Add(this.lblCaiJiCiShu);
            this.groupBox1.Controls.Add(this.txtCaiJiCiShu);
            this.groupBox1.Controls.Add(this.txtYunXingTime);
            this.groupBox1.Controls.Add(this.txtJieShuShiJian);
            this.groupBox1.Controls.Add(this.txtId);
            this.groupBox1.Controls.Add(this.txtERR);
            this.groupBox1.Location = new System.Drawing.Point(3, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1194, 78);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            // 
            // KZButton
            // 
            this.KZButton.Location = new System.Drawing.Point(8, 13);
            this.KZButton.Name = "KZButton";
            this.KZButton.Size = new System.Drawing.Size(90, 28);
            this.KZButton.TabIndex = 25;
            this.KZButton.Text = "开始";
            this.KZButton.UseVisualStyleBackColor = true;
            this.KZButton.Click += new System.EventHandler(this.KZButton_Click);
            // 
            // btnGuiYi
            // 
            this.btnGuiYi.Location = new System.Drawing.Point(104, 13);
            this.btnGuiYi.Name = "btnGuiYi";
            this.btnGuiYi.Size = new System.Drawing.Size(90, 28);
            this.btnGuiYi.TabIndex = 26;
            this.btnGuiYi.Text = "归一模式";
            this.btnGuiYi.UseVisualStyleBackColor = true;
            this.btnGuiYi.Click += new System.EventHandler(this.btnGuiYi_Click);
            // 
            // rabPuTong
            // 
            this.rabPuTong.Checked = true;
            this.rabPuTong.Location = new System.Drawing.Point(210, 16);
            this.rabPuTong.Name = "rabPuTong";
            this.rabPuTong.Size = new System.Drawing.Size(100, 22);
            this.rabPuTong.TabIndex = 27;
            this.rabPuTong.TabStop = true;
            this.rabPuTong.Text = "普通模式";
            this.rabPuTong.UseVisualStyleBackColor = true;
            this.rabPuTong.CheckedChanged += new System.EventHandler(this.rabPuTong_CheckedChanged);
            // 
            // rabGuiLing
            // 
            this.rabGuiLing.Location = new System.Drawing.Point(315, 16);
            this.rabGuiLing.Name = "rabGuiLing";
            this.rabGuiLing.Size = new System.Drawing.Size(100, 22);
            this.rabGuiLing.TabIndex = 28;
            this.rabGuiLing.Text = "归零模式";
            this.rabGuiLing.UseVisualStyleBackColor = true;
            this.rabGuiLing.CheckedChanged += new System.EventHandler(this.rabGuiLing_CheckedChanged);
            // 
            // rabGuiLingDuiBi
            // 
            this.rabGuiLingDuiBi.Location = new System.Drawing.Point(420, 16);
            this.rabGuiLingDuiBi.Name = "rabGuiLingDuiBi";
            this.rabGuiLingDuiBi.Size = new System.Drawing.Size(120, 22);
            this.rabGuiLingDuiBi.TabIndex = 29;
            this.rabGuiLingDuiBi.Text = "归零对比模式";
            this.rabGuiLingDuiBi.UseVisualStyleBackColor = true;
            this.rabGuiLingDuiBi.CheckedChanged += new System.EventHandler(this.rabGuiLingDuiBi_CheckedChanged);
            // 
            // lblPingHengShiJian
            // 
            this.lblPingHengShiJian.Location = new System.Drawing.Point(550, 16);
            this.lblPingHengShiJian.Name = "lblPingHengShiJian";
            this.lblPingHengShiJian.Size = new System.Drawing.Size(90, 22);
            this.lblPingHengShiJian.TabIndex = 30;
            this.lblPingHengShiJian.Text = "平衡时间";
            this.lblPingHengShiJian.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPingHengShiJian
            // 
            this.txtPingHengShiJian.Location = new System.Drawing.Point(642, 16);
            this.txtPingHengShiJian.Name = "txtPingHengShiJian";
            this.txtPingHengShiJian.Size = new System.Drawing.Size(50, 21);
            this.txtPingHengShiJian.TabIndex = 31;
            this.txtPingHengShiJian.Text = "0";
            // 
            // btnShuaXin
            // 
            this.btnShuaXin.Location = new System.Drawing.Point(698, 13);
            this.btnShuaXin.Name = "btnShuaXin";
            this.btnShuaXin.Size = new System.Drawing.Size(70, 28);
            this.btnShuaXin.TabIndex = 32;
            this.btnShuaXin.Text = "刷新";
            this.btnShuaXin.UseVisualStyleBackColor = true;
            this.btnShuaXin.Click += new System.EventHandler(this.btnShuaXin_Click);
            // 
            // lblCanBiTongDao
            // 
            this.lblCanBiTongDao.Location = new System.Drawing.Point(780, 16);
            this.lblCanBiTongDao.Name = "lblCanBiTongDao";
            this.lblCanBiTongDao.Size = new System.Drawing.Size(90, 22);
            this.lblCanBiTongDao.TabIndex = 33;
            this.lblCanBiTongDao.Text = "参比通道";
            this.lblCanBiTongDao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCanBiTongDao
            // 
            this.cmbCanBiTongDao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCanBiTongDao.Location = new System.Drawing.Point(872, 16);
            this.cmbCanBiTongDao.Name = "cmbCanBiTongDao";
            this.cmbCanBiTongDao.Size = new System.Drawing.Size(150, 20);
            this.cmbCanBiTongDao.TabIndex = 34;
            this.cmbCanBiTongDao.SelectedIndexChanged += new System.EventHandler(this.cmbCanBiTongDao_SelectedIndexChanged);
            // 
            // CeShiKZButton
            // 
            this.CeShiKZButton.Location = new System.Drawing.Point(1040, 13);
            this.CeShiKZButton.Name = "CeShiKZButton";
            this.CeShiKZButton.Size = new System.Drawing.Size(90, 28);
            this.CeShiKZButton.TabIndex = 35;
            this.CeShiKZButton.Text = "测试开始";
            this.CeShiKZButton.UseVisualStyleBackColor = true;
            this.CeShiKZButton.Visible = false;
            this.CeShiKZButton.Click += new System.EventHandler(this.CeShiKZButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.KZButton);
            this.groupBox2.Controls.Add(this.btnGuiYi);
            this.groupBox2.Controls.Add(this.rabPuTong);
            this.groupBox2.Controls.Add(this.rabGuiLing);
            this.groupBox2.Controls.Add(this.rabGuiLingDuiBi);
            this.groupBox2.Controls.Add(this.lblPingHengShiJian);
            this.groupBox2.Controls.Add(this.txtPingHengShiJian);
            this.groupBox2.Controls.Add(this.btnShuaXin);
            this.groupBox2.Controls.Add(this.lblCanBiTongDao);
            this.groupBox2.Controls.Add(this.cmbCanBiTongDao);
            this.groupBox2.Controls.Add(this.CeShiKZButton);
            this.groupBox2.Location = new System.Drawing.Point(3, 108);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1194, 48);
            this.groupBox2.TabIndex = 36;
            this.groupBox2.TabStop = false;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkXuanZe,
            this.id});
            this.dgv1.Location = new System.Drawing.Point(6, 20);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(208, 470);
            this.dgv1.TabIndex = 37;
            // 
            // chkXuanZe
            // 
            this.chkXuanZe.HeaderText = "选择";
            this.chkXuanZe.Name = "chkXuanZe";
            this.chkXuanZe.Width = 40;
            // 
            // id
            // 
            this.id.DataPropertyName = "TongDaoMingCheng";
            this.id.HeaderText = "通道名称";
            this.id.Name = "id";
            this.id.Width = 100;
            // 
            // lblXuanZeTongDaoCong
            // 
            this.lblXuanZeTongDaoCong.Location = new System.Drawing.Point(6, 498);
            this.lblXuanZeTongDaoCong.Name = "lblXuanZeTongDaoCong";
            this.lblXuanZeTongDaoCong.Size = new System.Drawing.Size(80, 22);
            this.lblXuanZeTongDaoCong.TabIndex = 38;
            this.lblXuanZeTongDaoCong.Text = "选择通道从";
            this.lblXuanZeTongDaoCong.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtXZCong
            // 
            this.txtXZCong.Location = new System.Drawing.Point(88, 498);
            this.txtXZCong.Name = "txtXZCong";
            this.txtXZCong.Size = new System.Drawing.Size(50, 21);
            this.txtXZCong.TabIndex = 39;
            // 
            // lblXuanZeTongDaoDao
            // 
            this.lblXuanZeTongDaoDao.Location = new System.Drawing.Point(6, 526);
            this.lblXuanZeTongDaoDao.Name = "lblXuanZeTongDaoDao";
            this.lblXuanZeTongDaoDao.Size = new System.Drawing.Size(80, 22);
            this.lblXuanZeTongDaoDao.TabIndex = 40;
            this.lblXuanZeTongDaoDao.Text = "选择通道到";
            this.lblXuanZeTongDaoDao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtXZDao
            // 
            this.txtXZDao.Location = new System.Drawing.Point(88, 526);
            this.txtXZDao.Name = "txtXZDao";
            this.txtXZDao.Size = new System.Drawing.Size(50, 21);
            this.txtXZDao.TabIndex = 41;
            // 
            // btn_XuanZe
            // 
            this.btn_XuanZe.Location = new System.Drawing.Point(146, 508);
            this.btn_XuanZe.Name = "btn_XuanZe";
            this.btn_XuanZe.Size = new System.Drawing.Size(68, 30);
            this.btn_XuanZe.TabIndex = 42;
            this.btn_XuanZe.Text = "选 择";
            this.btn_XuanZe.UseVisualStyleBackColor = true;
            this.btn_XuanZe.Click += new System.EventHandler(this.btn_XuanZe_Click);
            // 
            // gboxTongDaoXuanZe
            // 
            this.gboxTongDaoXuanZe.Controls.Add(this.dgv1);
            this.gboxTongDaoXuanZe.Controls.Add(this.lblXuanZeTongDaoCong);
            this.gboxTongDaoXuanZe.Controls.Add(this.txtXZCong);
            this.gboxTongDaoXuanZe.Controls.Add(this.lblXuanZeTongDaoDao);
            this.gboxTongDaoXuanZe.Controls.Add(this.txtXZDao);
            this.gboxTongDaoXuanZe.Controls.Add(this.btn_XuanZe);
            this.gboxTongDaoXuanZe.Location = new System.Drawing.Point(3, 158);
            this.gboxTongDaoXuanZe.Name = "gboxTongDaoXuanZe";
            this.gboxTongDaoXuanZe.Size = new System.Drawing.Size(220, 578);
            this.gboxTongDaoXuanZe.TabIndex = 43;
            this.gboxTongDaoXuanZe.TabStop = false;
            this.gboxTongDaoXuanZe.Text = "选择通道";
            // 
            // chartXiangQing
            // 
            legend1.Name = "Legend1";
            this.chartXiangQing.Legends.Add(legend1);
            this.chartXiangQing.Location = new System.Drawing.Point(0, 0);
            this.chartXiangQing.Name = "chartXiangQing";
            this.chartXiangQing.Size = new System.Drawing.Size(968, 500);
            this.chartXiangQing.TabIndex = 44;
            this.chartXiangQing.Text = "chartXiangQing";
            // 
            // lblTongDaoMingCheng
            // 
            this.lblTongDaoMingCheng.Location = new System.Drawing.Point(6, 506);
            this.lblTongDaoMingCheng.Name = "lblTongDaoMingCheng";
            this.lblTongDaoMingCheng.Size = new System.Drawing.Size(80, 22);
            this.lblTongDaoMingCheng.TabIndex = 45;
            this.lblTongDaoMingCheng.Text = "通道名称";
            this.lblTongDaoMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTongDaoMingCheng
            // 
            this.txtTongDaoMingCheng.Location = new System.Drawing.Point(88, 506);
            this.txtTongDaoMingCheng.Name = "txtTongDaoMingCheng";
            this.txtTongDaoMingCheng.Size = new System.Drawing.Size(120, 21);
            this.txtTongDaoMingCheng.TabIndex = 46;
            // 
            // lblYanSe
            // 
            this.lblYanSe.Location = new System.Drawing.Point(215, 506);
            this.lblYanSe.Name = "lblYanSe";
            this.lblYanSe.Size = new System.Drawing.Size(60, 22);
            this.lblYanSe.TabIndex = 47;
            this.lblYanSe.Text = "颜色";
            this.lblYanSe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtYanSe
            // 
            this.txtYanSe.Location = new System.Drawing.Point(277, 506);
            this.txtYanSe.Name = "txtYanSe";
            this.txtYanSe.Size = new System.Drawing.Size(80, 21);
            this.txtYanSe.TabIndex = 48;
            // 
            // lblJianGe
            // 
            this.lblJianGe.Location = new System.Drawing.Point(365, 506);
            this.lblJianGe.Name = "lblJianGe";
            this.lblJianGe.Size = new System.Drawing.Size(60, 22);
            this.lblJianGe.TabIndex = 49;
            this.lblJianGe.Text = "间隔";
            this.lblJianGe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJianGe
            // 
            this.txtJianGe.Location = new System.Drawing.Point(427, 506);
            this.txtJianGe.Name = "txtJianGe";
            this.txtJianGe.Size = new System.Drawing.Size(60, 21);
            this.txtJianGe.TabIndex = 50;
            // 
            // lblYCong
            // 
            this.lblYCong.Location = new System.Drawing.Point(495, 506);
            this.lblYCong.Name = "lblYCong";
            this.lblYCong.Size = new System.Drawing.Size(60, 22);
            this.lblYCong.TabIndex = 51;
            this.lblYCong.Text = "Y轴范围从";
            this.lblYCong.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtYCong
            // 
            this.txtYCong.Location = new System.Drawing.Point(557, 506);
            this.txtYCong.Name = "txtYCong";
            this.txtYCong.Size = new System.Drawing.Size(60, 21);
            this.txtYCong.TabIndex = 52;
            // 
            // lblYDao
            // 
            this.lblYDao.Location = new System.Drawing.Point(625, 506);
            this.lblYDao.Name = "lblYDao";
            this.lblYDao.Size = new System.Drawing.Size(60, 22);
            this.lblYDao.TabIndex = 53;
            this.lblYDao.Text = "Y轴范围到";
            this.lblYDao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtYDao
            // 
            this.txtYDao.Location = new System.Drawing.Point(687, 506);
            this.txtYDao.Name = "txtYDao";
            this.txtYDao.Size = new System.Drawing.Size(60, 21);
            this.txtYDao.TabIndex = 54;
            // 
            // lblXDanWei
            // 
            this.lblXDanWei.Location = new System.Drawing.Point(6, 540);
            this.lblXDanWei.Name = "lblXDanWei";
            this.lblXDanWei.Size = new System.Drawing.Size(80, 22);
            this.lblXDanWei.TabIndex = 55;
            this.lblXDanWei.Text = "X轴单位";
            this.lblXDanWei.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtXDanWei
            // 
            this.txtXDanWei.Location = new System.Drawing.Point(88, 540);
            this.txtXDanWei.Name = "txtXDanWei";
            this.txtXDanWei.Size = new System.Drawing.Size(120, 21);
            this.txtXDanWei.TabIndex = 56;
            // 
            // lblYDanWei
            // 
            this.lblYDanWei.Location = new System.Drawing.Point(215, 540);
            this.lblYDanWei.Name = "lblYDanWei";
            this.lblYDanWei.Size = new System.Drawing.Size(60, 22);
            this.lblYDanWei.TabIndex = 57;
            this.lblYDanWei.Text = "Y轴单位";
            this.lblYDanWei.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtYDanWei
            // 
            this.txtYDanWei.Location = new System.Drawing.Point(277, 540);
            this.txtYDanWei.Name = "txtYDanWei";
            this.txtYDanWei.Size = new System.Drawing.Size(80, 21);
            this.txtYDanWei.TabIndex = 58;
            // 
            // btnXiuGai
            // 
            this.btnXiuGai.Location = new System.Drawing.Point(760, 506);
            this.btnXiuGai.Name = "btnXiuGai";
            this.btnXiuGai.Size = new System.Drawing.Size(90, 28);
            this.btnXiuGai.TabIndex = 59;
            this.btnXiuGai.Text = "修 改";
            this.btnXiuGai.UseVisualStyleBackColor = true;
            this.btnXiuGai.Click += new System.EventHandler(this.btnXiuGai_Click);
            // 
            // btnQuXiao
            // 
            this.btnQuXiao.Location = new System.Drawing.Point(860, 506);
            this.btnQuXiao.Name = "btnQuXiao";
            this.btnQuXiao.Size = new System.Drawing.Size(90, 28);
            this.btnQuXiao.TabIndex = 60;
            this.btnQuXiao.Text = "取 消";
            this.btnQuXiao.UseVisualStyleBackColor = true;
            this.btnQuXiao.Click += new System.EventHandler(this.btnQuXiao_Click);
            // 
            // pShuJuZhanShi
            // 
            this.pShuJuZhanShi.Controls.Add(this.chartXiangQing);
            this.pShuJuZhanShi.Controls.Add(this.lblTongDaoMingCheng);
            this.pShuJuZhanShi.Controls.Add(this.txtTongDaoMingCheng);
            this.pShuJuZhanShi.Controls.Add(this.lblYanSe);
            this.pShuJuZhanShi.Controls.Add(this.txtYanSe);
            this.pShuJuZhanShi.Controls.Add(this.lblJianGe);
            this.pShuJuZhanShi.Controls.Add(this.txtJianGe);
            this.pShuJuZhanShi.Controls.Add(this.lblYCong);
            this.pShuJuZhanShi.Controls.Add(this.txtYCong);
            this.pShuJuZhanShi.Controls.Add(this.lblYDao);
            this.pShuJuZhanShi.Controls.Add(this.txtYDao);
            this.pShuJuZhanShi.Controls.Add(this.lblXDanWei);
            this.pShuJuZhanShi.Controls.Add(this.txtXDanWei);
            this.pShuJuZhanShi.Controls.Add(this.lblYDanWei);
            this.pShuJuZhanShi.Controls.Add(this.txtYDanWei);
            this.pShuJuZhanShi.Controls.Add(this.btnXiuGai);
            this.pShuJuZhanShi.Controls.Add(this.btnQuXiao);
            this.pShuJuZhanShi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pShuJuZhanShi.Location = new System.Drawing.Point(227, 158);
            this.pShuJuZhanShi.Name = "pShuJuZhanShi";
            this.pShuJuZhanShi.Size = new System.Drawing.Size(970, 578);
            this.pShuJuZhanShi.TabIndex = 61;
            this.pShuJuZhanShi.Visible = false;
            // 
            // chart1
            // 
            this.chart1.Location = new System.Drawing.Point(227, 158);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(240, 140);
            this.chart1.TabIndex = 62;
            this.chart1.Text = "chart1";
            this.chart1.DoubleClick += new System.EventHandler(this.chart1_DoubleClick);
            // 
            // chart2
            // 
            this.chart2.Location = new System.Drawing.Point(470, 158);
            this.chart2.Name = "chart2";
            this.chart2.Size = new System.Drawing.Size(240, 140);
            this.chart2.TabIndex = 63;
            this.chart2.Text = "chart2";
            this.chart2.DoubleClick += new System.EventHandler(this.chart2_DoubleClick);
            // 
            // chart3
            // 
            this.chart3.Location = new System.Drawing.Point(713, 158);
            this.chart3.Name = "chart3";
            this.chart3.Size = new System.Drawing.Size(240, 140);
            this.chart3.TabIndex = 64;
            this.chart3.Text = "chart3";
            this.chart3.DoubleClick += new System.EventHandler(this.chart3_DoubleClick);
            // 
            // chart4
            // 
            this.chart4.Location = new System.Drawing.Point(956, 158);
            this.chart4.Name = "chart4";
            this.chart4.Size = new System.Drawing.Size(240, 140);
            this.chart4.TabIndex = 65;
            this.chart4.Text = "chart4";
            this.chart4.DoubleClick += new System.EventHandler(this.chart4_DoubleClick);
            // 
            // chart5
            // 
            this.chart5.Location = new System.Drawing.Point(227, 301);
            this.chart5.Name = "chart5";
            this.chart5.Size = new System.Drawing.Size(240, 140);
            this.chart5.TabIndex = 66;
            this.chart5.Text = "chart5";
            this.chart5.DoubleClick += new System.EventHandler(this.chart5_DoubleClick);
            // 
            // chart6
            // 
            this.chart6.Location = new System.Drawing.Point(470, 301);
            this.chart6.Name = "chart6";
            this.chart6.Size = new System.Drawing.Size(240, 140);
            this.chart6.TabIndex = 67;
            this.chart6.Text = "chart6";
            this.chart6.DoubleClick += new System.EventHandler(this.chart6_DoubleClick);
            // 
            // chart7
            // 
            this.chart7.Location = new System.Drawing.Point(713, 301);
            this.chart7.Name = "chart7";
            this.chart7.Size = new System.Drawing.Size(240, 140);
            this.chart7.TabIndex = 68;
            this.chart7.Text = "chart7";
            this.chart7.DoubleClick += new System.EventHandler(this.chart7_DoubleClick);
            // 
            // chart8
            // 
            this.chart8.Location = new System.Drawing.Point(956, 301);
            this.chart8.Name = "chart8";
            this.chart8.Size = new System.Drawing.Size(240, 140);
            this.chart8.TabIndex = 69;
            this.chart8.Text = "chart8";
            this.chart8.DoubleClick += new System.EventHandler(this.chart8_DoubleClick);
            // 
            // btnYeMa1
            // 
            this.btnYeMa1.Location = new System.Drawing.Point(227, 444);
            this.btnYeMa1.Name = "btnYeMa1";
            this.btnYeMa1.Size = new System.Drawing.Size(50, 24);
            this.btnYeMa1.TabIndex = 70;
            this.btnYeMa1.Text = "1";
            this.btnYeMa1.UseVisualStyleBackColor = true;
            this.btnYeMa1.Click += new System.EventHandler(this.btnYeMa1_Click);
            // 
            // btnYeMa2
            // 
            this.btnYeMa2.Location = new System.Drawing.Point(282, 444);
            this.btnYeMa2.Name = "btnYeMa2";
            this.btnYeMa2.Size = new System.Drawing.Size(50, 24);
            this.btnYeMa2.TabIndex = 71;
            this.btnYeMa2.Text = "2";
            this.btnYeMa2.UseVisualStyleBackColor = true;
            this.btnYeMa2.Click += new System.EventHandler(this.btnYeMa2_Click);
            // 
            // btnYeMa3
            // 
            this.btnYeMa3.Location = new System.Drawing.Point(337, 444);
            this.btnYeMa3.Name = "btnYeMa3";
            this.btnYeMa3.Size = new System.Drawing.Size(50, 24);
            this.btnYeMa3.TabIndex = 72;
            this.btnYeMa3.Text = "3";
            this.btnYeMa3.UseVisualStyleBackColor = true;
            this.btnYeMa3.Click += new System.EventHandler(this.btnYeMa3_Click);
            // 
            // btnYeMa4
            // 
            this.btnYeMa4.Location = new System.Drawing.Point(392, 444);
            this.btnYeMa4.Name = "btnYeMa4";
            this.btnYeMa4.Size = new System.Drawing.Size(50, 24);
            this.btnYeMa4.TabIndex = 73;
            this.btnYeMa4.Text = "4";
            this.btnYeMa4.UseVisualStyleBackColor = true;
            this.btnYeMa4.Click += new System.EventHandler(this.btnYeMa4_Click);
            // 
            // chartHuiZong
            // 
            legend2.Name = "Legend1";
            this.chartHuiZong.Legends.Add(legend2);
            this.chartHuiZong.Location = new System.Drawing.Point(227, 472);
            this.chartHuiZong.Name = "chartHuiZong";
            this.chartHuiZong.Size = new System.Drawing.Size(600, 264);
            this.chartHuiZong.TabIndex = 74;
            this.chartHuiZong.Text = "chartHuiZong";
            this.chartHuiZong.DoubleClick += new System.EventHandler(this.chartHuiZong_DoubleClick);
            // 
            // chartWenDu
            // 
            this.chartWenDu.Location = new System.Drawing.Point(830, 472);
            this.chartWenDu.Name = "chartWenDu";
            this.chartWenDu.Size = new System.Drawing.Size(367, 264);
            this.chartWenDu.TabIndex = 75;
            this.chartWenDu.Text = "chartWenDu";
            // 
            // XiangMuXinJian
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 740);
            this.Controls.Add(this.pShuJuZhanShi);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.chart2);
            this.Controls.Add(this.chart3);
            this.Controls.Add(this.chart4);
            this.Controls.Add(this.chart5);
            this.Controls.Add(this.chart6);
            this.Controls.Add(this.chart7);
            this.Controls.Add(this.chart8);
            this.Controls.Add(this.btnYeMa1);
            this.Controls.Add(this.btnYeMa2);
            this.Controls.Add(this.btnYeMa3);
            this.Controls.Add(this.btnYeMa4);
            this.Controls.Add(this.chartHuiZong);
            this.Controls.Add(this.chartWenDu);
            this.Controls.Add(this.gboxTongDaoXuanZe);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "XiangMuXinJian";
            this.ShowIcon = false;
            this.Text = "新建项目";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XiangMuXinJian_FormClosing);
            this.Load += new System.EventHandler(this.XiangMuXinJian_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gboxTongDaoXuanZe.ResumeLayout(false);
            this.gboxTongDaoXuanZe.PerformLayout();
            this.pShuJuZhanShi.ResumeLayout(false);
            this.pShuJuZhanShi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartXiangQing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartHuiZong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartWenDu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.IO.Ports.SerialPort com1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripButton printPreviewToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton daoChuToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton TuiChuStripButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblXiangMuMingCheng;
        private System.Windows.Forms.TextBox txtXiangMuMingCheng;
        private System.Windows.Forms.Label lblMuBanMingCheng;
        private System.Windows.Forms.TextBox txtMuBanMingCheng;
        private System.Windows.Forms.Label lblKaiShiTime;
        private System.Windows.Forms.TextBox txtKaiShiTime;
        private System.Windows.Forms.Label lblSheDingWenDu;
        private System.Windows.Forms.TextBox txtSheDingWenDu;
        private System.Windows.Forms.Label lblShiShiWenDu;
        private System.Windows.Forms.TextBox txtShiShiWenDu;
        private System.Windows.Forms.Label lblJiLiDianYa;
        private System.Windows.Forms.TextBox txtJiLiDianYa;
        private System.Windows.Forms.Label lblJiLiPinLv;
        private System.Windows.Forms.TextBox txtJiLiPinLv;
        private System.Windows.Forms.Label lblCaiJiPinLv;
        private System.Windows.Forms.TextBox txtCaiJiPinLv;
        private System.Windows.Forms.Label lblCaiJiCiShu;
        private System.Windows.Forms.TextBox txtCaiJiCiShu;
        private System.Windows.Forms.TextBox txtYunXingTime;
        private System.Windows.Forms.TextBox txtJieShuShiJian;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.TextBox txtERR;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button KZButton;
        private System.Windows.Forms.Button btnGuiYi;
        private System.Windows.Forms.RadioButton rabPuTong;
        private System.Windows.Forms.RadioButton rabGuiLing;
        private System.Windows.Forms.RadioButton rabGuiLingDuiBi;
        private System.Windows.Forms.Label lblPingHengShiJian;
        private System.Windows.Forms.TextBox txtPingHengShiJian;
        private System.Windows.Forms.Button btnShuaXin;
        private System.Windows.Forms.Label lblCanBiTongDao;
        private System.Windows.Forms.ComboBox cmbCanBiTongDao;
        private System.Windows.Forms.Button CeShiKZButton;
        private System.Windows.Forms.GroupBox gboxTongDaoXuanZe;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkXuanZe;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.Label lblXuanZeTongDaoCong;
        private System.Windows.Forms.TextBox txtXZCong;
        private System.Windows.Forms.Label lblXuanZeTongDaoDao;
        private System.Windows.Forms.TextBox txtXZDao;
        private System.Windows.Forms.Button btn_XuanZe;
        private System.Windows.Forms.Panel pShuJuZhanShi;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartXiangQing;
        private System.Windows.Forms.Label lblTongDaoMingCheng;
        private System.Windows.Forms.TextBox txtTongDaoMingCheng;
        private System.Windows.Forms.Label lblYanSe;
        private System.Windows.Forms.TextBox txtYanSe;
        private System.Windows.Forms.Label lblJianGe;
        private System.Windows.Forms.TextBox txtJianGe;
        private System.Windows.Forms.Label lblYCong;
        private System.Windows.Forms.TextBox txtYCong;
        private System.Windows.Forms.Label lblYDao;
        private System.Windows.Forms.TextBox txtYDao;
        private System.Windows.Forms.Label lblXDanWei;
        private System.Windows.Forms.TextBox txtXDanWei;
        private System.Windows.Forms.Label lblYDanWei;
        private System.Windows.Forms.TextBox txtYDanWei;
        private System.Windows.Forms.Button btnXiuGai;
        private System.Windows.Forms.Button btnQuXiao;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart4;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart5;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart6;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart7;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart8;
        private System.Windows.Forms.Button btnYeMa1;
        private System.Windows.Forms.Button btnYeMa2;
        private System.Windows.Forms.Button btnYeMa3;
        private System.Windows.Forms.Button btnYeMa4;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartHuiZong;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartWenDu;

        #region 字段
        /// <summary>
        /// The language pack; the export reuses it for the sample rows.
        /// </summary>
        public System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// The recorded data: one row a sample, columns "0".."n" the fields of a reading. Static,
        /// with the axis settings below, because XiangMuXinJian.Charts.cs reads them through the class
        /// name.
        /// </summary>
        public static System.Data.DataTable dtShuJu;
        /// <summary>
        /// The summary chart's settings, set from the summary detail view; null until then, when
        /// the summary scales with the data.
        /// </summary>
        public static string TongDaoMingCheng, JianGe, YCong, YDao, XDanWei, YDanWei;
        /// <summary>
        /// The project's channel settings (BD_YW_XMTongDao rows); null until a project is opened.
        /// </summary>
        public System.Data.DataTable dtTDSheZhi;
        System.Windows.Forms.DataVisualization.Charting.Chart[] charts;

        int TongDaoShu = 0;//通道数
        int CiShu = 0;//采集次数
        int YH = 1;//重绘步长
        int XiangQing = 1;//详情通道
        int PingHengShiJian = 0;//平衡时间
        int DMIndex = 0;//参比通道序号
        int page = 1;//当前页
        bool large_chart = false;//详情显示中
        bool large_chart_use_32 = false;//详情显示全部通道
        bool GLDBCanShu = false;//归零对比
        bool XMShiFouJieShu = false;//项目已完成
        string ShiFouJieShu = "否";
        string ShiFouKaiShi = "否";
        string ShiFouXGXiangQing = "否";//修改汇总详情
        string ERR = "";//最后一帧

        /// <summary>
        /// The zero-balance parameters and the parse buffers, one slot a channel (64 at most).
        /// </summary>
        double[] GLCanShu = new double[64];
        double[] d1 = new double[64], d2 = new double[64], d3 = new double[64], d4 = new double[64];
        double[] d5 = new double[64], d6 = new double[64], d7 = new double[64], d8 = new double[64];
        /// <summary>
        /// 参比通道 → 数据列
        /// </summary>
        int[] DMChMap = new int[65];

        double tCur, tMin_new, tMax_new, tMin_old, tMax_old;//温度图范围
        object tObj;

        /// <summary>
        /// Demo mode: the random source and each simulated channel's lag in samples (index 2..32).
        /// </summary>
        System.Random DemoMode_Rnd = new System.Random();
        double[] Tlag = { 0, 0, 40, 44, 48, 52, 56, 60, 64, 68, 72, 76, 80, 84, 88, 92, 96, 100,
                          104, 108, 112, 116, 120, 124, 128, 132, 136, 140, 144, 148, 152, 156, 160 };

        protected string strPortName = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[1];
        protected string strBaudRate = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[2];
        protected string strDataBits = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[3];
        protected string strParity = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[4];
        protected string strStopBits = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[5];
        protected string strRtsFlow = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[6];
        protected string strMaxChan = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[8];
        protected string strMaxHb = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',').Length >= 10 ? System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[9] : "0";

        /// <summary>
        /// Notice texts, filled from the language pack.
        /// </summary>
        string PXinJianXM = "", XiuGaiChengGong = "", ChuangKouDaKai = "", ChuangKouYiChang = "", HuiZongMC = "", WenDuMC = "";
        string TingZhiTS = "", MesDQXMYiWanCheng = "", MesPHSJZhengShu = "", BaoCunChengGong = "", MesQXZXJGuiYi = "";
        string MesGuiYiHuaTS = "", MessageXuanZeJiLu = "", SheZhiGuiYi = "", QXZWenJianJia = "", QXZZhengQueFW = "";
        string KaiShi = "开始", ZangTing = "暂停";
        #endregion
    }
}
