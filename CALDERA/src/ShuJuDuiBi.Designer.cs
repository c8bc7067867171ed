namespace CALDERA
{
    partial class ShuJuDuiBi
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.gboxTongDaoXuanZe = new System.Windows.Forms.GroupBox();
            this.btn_JiaCu = new System.Windows.Forms.Button();
            this.btn_YinCang = new System.Windows.Forms.Button();
            this.btn_ShauXin = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TongDaoMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XiangMuMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BoFengDianYa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BoFengTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BoGuDianYa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BoGuTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gboxXuanZe = new System.Windows.Forms.GroupBox();
            this.btn_FanXuan = new System.Windows.Forms.Button();
            this.btn_XuanZe = new System.Windows.Forms.Button();
            this.txtXZDao = new System.Windows.Forms.TextBox();
            this.lblXuanZeHangDao = new System.Windows.Forms.Label();
            this.txtXZCong = new System.Windows.Forms.TextBox();
            this.lblXuanZeHangCong = new System.Windows.Forms.Label();
            this.chartXiangQing = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.txtYDao = new System.Windows.Forms.TextBox();
            this.lblYDao = new System.Windows.Forms.Label();
            this.txtXDanWei = new System.Windows.Forms.TextBox();
            this.lblXDanWei = new System.Windows.Forms.Label();
            this.txtYCong = new System.Windows.Forms.TextBox();
            this.lblYCong = new System.Windows.Forms.Label();
            this.gboxTBShuXing = new System.Windows.Forms.GroupBox();
            this.txtXDao = new System.Windows.Forms.TextBox();
            this.lblXFWDao = new System.Windows.Forms.Label();
            this.txtXCong = new System.Windows.Forms.TextBox();
            this.lblXFWCong = new System.Windows.Forms.Label();
            this.txtYDanWei = new System.Windows.Forms.TextBox();
            this.lblYDanWei = new System.Windows.Forms.Label();
            this.btnXunFeng = new System.Windows.Forms.Button();
            this.rabBoGu = new System.Windows.Forms.RadioButton();
            this.rabBoFeng = new System.Windows.Forms.RadioButton();
            this.rabAll = new System.Windows.Forms.RadioButton();
            this.gboxTongDaoXuanZe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.gboxXuanZe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartXiangQing)).BeginInit();
            this.gboxTBShuXing.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxTongDaoXuanZe
            // 
            this.gboxTongDaoXuanZe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxTongDaoXuanZe.Controls.Add(this.btn_JiaCu);
            this.gboxTongDaoXuanZe.Controls.Add(this.btn_YinCang);
            this.gboxTongDaoXuanZe.Controls.Add(this.btn_ShauXin);
            this.gboxTongDaoXuanZe.Controls.Add(this.dgv1);
            this.gboxTongDaoXuanZe.Font = new System.Drawing.Font("宋体", 9F);
            this.gboxTongDaoXuanZe.Location = new System.Drawing.Point(1037, 12);
            this.gboxTongDaoXuanZe.Name = "gboxTongDaoXuanZe";
            this.gboxTongDaoXuanZe.Size = new System.Drawing.Size(307, 580);
            this.gboxTongDaoXuanZe.TabIndex = 64;
            this.gboxTongDaoXuanZe.TabStop = false;
            this.gboxTongDaoXuanZe.Text = "曲线选择";
            // 
            // btn_JiaCu
            // 
            this.btn_JiaCu.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_JiaCu.Location = new System.Drawing.Point(209, 511);
            this.btn_JiaCu.Name = "btn_JiaCu";
            this.btn_JiaCu.Size = new System.Drawing.Size(89, 51);
            this.btn_JiaCu.TabIndex = 68;
            this.btn_JiaCu.Text = "加粗";
            this.btn_JiaCu.UseVisualStyleBackColor = true;
            this.btn_JiaCu.Click += new System.EventHandler(this.btn_JiaCu_Click);
            // 
            // btn_YinCang
            // 
            this.btn_YinCang.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_YinCang.Location = new System.Drawing.Point(8, 511);
            this.btn_YinCang.Name = "btn_YinCang";
            this.btn_YinCang.Size = new System.Drawing.Size(89, 51);
            this.btn_YinCang.TabIndex = 67;
            this.btn_YinCang.Text = "隐藏";
            this.btn_YinCang.UseVisualStyleBackColor = true;
            this.btn_YinCang.Click += new System.EventHandler(this.btn_YinCang_Click);
            // 
            // btn_ShauXin
            // 
            this.btn_ShauXin.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_ShauXin.Location = new System.Drawing.Point(109, 511);
            this.btn_ShauXin.Name = "btn_ShauXin";
            this.btn_ShauXin.Size = new System.Drawing.Size(89, 51);
            this.btn_ShauXin.TabIndex = 66;
            this.btn_ShauXin.Text = "刷新";
            this.btn_ShauXin.UseVisualStyleBackColor = true;
            this.btn_ShauXin.Click += new System.EventHandler(this.btn_ShauXin_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckBox,
            this.id,
            this.TongDaoMingCheng,
            this.XiangMuMingCheng,
            this.BoFengDianYa,
            this.BoFengTime,
            this.BoGuDianYa,
            this.BoGuTime});
            this.dgv1.Location = new System.Drawing.Point(11, 20);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(287, 477);
            this.dgv1.TabIndex = 65;
            // 
            // CheckBox
            // 
            this.CheckBox.HeaderText = "选择";
            this.CheckBox.Name = "CheckBox";
            this.CheckBox.Width = 60;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            this.id.Width = 5;
            // 
            // TongDaoMingCheng
            // 
            this.TongDaoMingCheng.DataPropertyName = "TongDaoMingCheng";
            this.TongDaoMingCheng.HeaderText = "通道";
            this.TongDaoMingCheng.Name = "TongDaoMingCheng";
            this.TongDaoMingCheng.Width = 130;
            // 
            // XiangMuMingCheng
            // 
            this.XiangMuMingCheng.DataPropertyName = "XiangMuMingCheng";
            this.XiangMuMingCheng.HeaderText = "项目名称";
            this.XiangMuMingCheng.Name = "XiangMuMingCheng";
            this.XiangMuMingCheng.Visible = false;
            // 
            // BoFengDianYa
            // 
            this.BoFengDianYa.DataPropertyName = "BoFengDianYa";
            this.BoFengDianYa.HeaderText = "波峰电压";
            this.BoFengDianYa.Name = "BoFengDianYa";
            // 
            // BoFengTime
            // 
            this.BoFengTime.DataPropertyName = "BoFengTime";
            this.BoFengTime.HeaderText = "波峰时间";
            this.BoFengTime.Name = "BoFengTime";
            // 
            // BoGuDianYa
            // 
            this.BoGuDianYa.DataPropertyName = "BoGuDianYa";
            this.BoGuDianYa.HeaderText = "波谷电压";
            this.BoGuDianYa.Name = "BoGuDianYa";
            // 
            // BoGuTime
            // 
            this.BoGuTime.DataPropertyName = "BoGuTime";
            this.BoGuTime.HeaderText = "波谷时间";
            this.BoGuTime.Name = "BoGuTime";
            // 
            // gboxXuanZe
            // 
            this.gboxXuanZe.Controls.Add(this.btn_FanXuan);
            this.gboxXuanZe.Controls.Add(this.btn_XuanZe);
            this.gboxXuanZe.Controls.Add(this.txtXZDao);
            this.gboxXuanZe.Controls.Add(this.lblXuanZeHangDao);
            this.gboxXuanZe.Controls.Add(this.txtXZCong);
            this.gboxXuanZe.Controls.Add(this.lblXuanZeHangCong);
            this.gboxXuanZe.Location = new System.Drawing.Point(808, 12);
            this.gboxXuanZe.Name = "gboxXuanZe";
            this.gboxXuanZe.Size = new System.Drawing.Size(226, 100);
            this.gboxXuanZe.TabIndex = 67;
            this.gboxXuanZe.TabStop = false;
            this.gboxXuanZe.Text = "选择区";
            // 
            // btn_FanXuan
            // 
            this.btn_FanXuan.BackColor = System.Drawing.SystemColors.Control;
            this.btn_FanXuan.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_FanXuan.Location = new System.Drawing.Point(148, 61);
            this.btn_FanXuan.Name = "btn_FanXuan";
            this.btn_FanXuan.Size = new System.Drawing.Size(72, 31);
            this.btn_FanXuan.TabIndex = 104;
            this.btn_FanXuan.Text = "反 选";
            this.btn_FanXuan.UseVisualStyleBackColor = true;
            this.btn_FanXuan.Click += new System.EventHandler(this.btn_FanXuan_Click);
            // 
            // btn_XuanZe
            // 
            this.btn_XuanZe.BackColor = System.Drawing.SystemColors.Control;
            this.btn_XuanZe.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_XuanZe.Location = new System.Drawing.Point(148, 22);
            this.btn_XuanZe.Name = "btn_XuanZe";
            this.btn_XuanZe.Size = new System.Drawing.Size(72, 31);
            this.btn_XuanZe.TabIndex = 104;
            this.btn_XuanZe.Text = "选 择";
            this.btn_XuanZe.UseVisualStyleBackColor = true;
            this.btn_XuanZe.Click += new System.EventHandler(this.btn_XuanZe_Click);
            // 
            // txtXZDao
            // 
            this.txtXZDao.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXZDao.Location = new System.Drawing.Point(91, 57);
            this.txtXZDao.Name = "txtXZDao";
            this.txtXZDao.Size = new System.Drawing.Size(37, 21);
            this.txtXZDao.TabIndex = 103;
            // 
            // lblXuanZeHangDao
            // 
            this.lblXuanZeHangDao.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXuanZeHangDao.Location = new System.Drawing.Point(21, 61);
            this.lblXuanZeHangDao.Name = "lblXuanZeHangDao";
            this.lblXuanZeHangDao.Size = new System.Drawing.Size(64, 14);
            this.lblXuanZeHangDao.TabIndex = 102;
            this.lblXuanZeHangDao.Text = "选择行到";
            this.lblXuanZeHangDao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtXZCong
            // 
            this.txtXZCong.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXZCong.Location = new System.Drawing.Point(91, 25);
            this.txtXZCong.Name = "txtXZCong";
            this.txtXZCong.Size = new System.Drawing.Size(37, 21);
            this.txtXZCong.TabIndex = 101;
            this.txtXZCong.Text = "1";
            // 
            // lblXuanZeHangCong
            // 
            this.lblXuanZeHangCong.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXuanZeHangCong.Location = new System.Drawing.Point(19, 29);
            this.lblXuanZeHangCong.Name = "lblXuanZeHangCong";
            this.lblXuanZeHangCong.Size = new System.Drawing.Size(66, 17);
            this.lblXuanZeHangCong.TabIndex = 100;
            this.lblXuanZeHangCong.Text = "选择行从";
            this.lblXuanZeHangCong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chartXiangQing
            // 
            chartArea1.Name = "ChartArea1";
            this.chartXiangQing.ChartAreas.Add(chartArea1);
            this.chartXiangQing.Location = new System.Drawing.Point(12, 122);
            this.chartXiangQing.Name = "chartXiangQing";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Name = "Series1";
            this.chartXiangQing.Series.Add(series1);
            this.chartXiangQing.Size = new System.Drawing.Size(1010, 452);
            this.chartXiangQing.TabIndex = 68;
            this.chartXiangQing.Text = "chart1";
            this.chartXiangQing.Visible = false;
            // 
            // txtYDao
            // 
            this.txtYDao.Font = new System.Drawing.Font("宋体", 9F);
            this.txtYDao.Location = new System.Drawing.Point(91, 62);
            this.txtYDao.Name = "txtYDao";
            this.txtYDao.Size = new System.Drawing.Size(111, 21);
            this.txtYDao.TabIndex = 80;
            // 
            // lblYDao
            // 
            this.lblYDao.Font = new System.Drawing.Font("宋体", 9F);
            this.lblYDao.Location = new System.Drawing.Point(6, 57);
            this.lblYDao.Name = "lblYDao";
            this.lblYDao.Size = new System.Drawing.Size(85, 30);
            this.lblYDao.TabIndex = 79;
            this.lblYDao.Text = "Y轴范围到";
            this.lblYDao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtXDanWei
            // 
            this.txtXDanWei.Font = new System.Drawing.Font("宋体", 9F);
            this.txtXDanWei.Location = new System.Drawing.Point(276, 29);
            this.txtXDanWei.Name = "txtXDanWei";
            this.txtXDanWei.Size = new System.Drawing.Size(113, 21);
            this.txtXDanWei.TabIndex = 75;
            // 
            // lblXDanWei
            // 
            this.lblXDanWei.Font = new System.Drawing.Font("宋体", 9F);
            this.lblXDanWei.Location = new System.Drawing.Point(189, 27);
            this.lblXDanWei.Name = "lblXDanWei";
            this.lblXDanWei.Size = new System.Drawing.Size(85, 30);
            this.lblXDanWei.TabIndex = 70;
            this.lblXDanWei.Text = "X轴单位";
            this.lblXDanWei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtYCong
            // 
            this.txtYCong.Font = new System.Drawing.Font("宋体", 9F);
            this.txtYCong.Location = new System.Drawing.Point(91, 28);
            this.txtYCong.Name = "txtYCong";
            this.txtYCong.Size = new System.Drawing.Size(113, 21);
            this.txtYCong.TabIndex = 72;
            // 
            // lblYCong
            // 
            this.lblYCong.Font = new System.Drawing.Font("宋体", 9F);
            this.lblYCong.Location = new System.Drawing.Point(6, 23);
            this.lblYCong.Name = "lblYCong";
            this.lblYCong.Size = new System.Drawing.Size(85, 30);
            this.lblYCong.TabIndex = 69;
            this.lblYCong.Text = "Y轴数值范围从";
            this.lblYCong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gboxTBShuXing
            // 
            this.gboxTBShuXing.Controls.Add(this.txtXDao);
            this.gboxTBShuXing.Controls.Add(this.lblXFWDao);
            this.gboxTBShuXing.Controls.Add(this.txtXCong);
            this.gboxTBShuXing.Controls.Add(this.lblXFWCong);
            this.gboxTBShuXing.Controls.Add(this.txtYDanWei);
            this.gboxTBShuXing.Controls.Add(this.txtYDao);
            this.gboxTBShuXing.Controls.Add(this.lblYDao);
            this.gboxTBShuXing.Controls.Add(this.txtXDanWei);
            this.gboxTBShuXing.Controls.Add(this.txtYCong);
            this.gboxTBShuXing.Controls.Add(this.lblYCong);
            this.gboxTBShuXing.Controls.Add(this.lblYDanWei);
            this.gboxTBShuXing.Controls.Add(this.lblXDanWei);
            this.gboxTBShuXing.Location = new System.Drawing.Point(12, 12);
            this.gboxTBShuXing.Name = "gboxTBShuXing";
            this.gboxTBShuXing.Size = new System.Drawing.Size(605, 100);
            this.gboxTBShuXing.TabIndex = 83;
            this.gboxTBShuXing.TabStop = false;
            this.gboxTBShuXing.Text = "图表属性";
            // 
            // txtXDao
            // 
            this.txtXDao.Font = new System.Drawing.Font("宋体", 9F);
            this.txtXDao.Location = new System.Drawing.Point(486, 62);
            this.txtXDao.Name = "txtXDao";
            this.txtXDao.Size = new System.Drawing.Size(111, 21);
            this.txtXDao.TabIndex = 86;
            // 
            // lblXFWDao
            // 
            this.lblXFWDao.Font = new System.Drawing.Font("宋体", 9F);
            this.lblXFWDao.Location = new System.Drawing.Point(395, 56);
            this.lblXFWDao.Name = "lblXFWDao";
            this.lblXFWDao.Size = new System.Drawing.Size(85, 30);
            this.lblXFWDao.TabIndex = 85;
            this.lblXFWDao.Text = "X轴范围到";
            this.lblXFWDao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtXCong
            // 
            this.txtXCong.Font = new System.Drawing.Font("宋体", 9F);
            this.txtXCong.Location = new System.Drawing.Point(484, 28);
            this.txtXCong.Name = "txtXCong";
            this.txtXCong.Size = new System.Drawing.Size(113, 21);
            this.txtXCong.TabIndex = 84;
            // 
            // lblXFWCong
            // 
            this.lblXFWCong.Font = new System.Drawing.Font("宋体", 9F);
            this.lblXFWCong.Location = new System.Drawing.Point(395, 23);
            this.lblXFWCong.Name = "lblXFWCong";
            this.lblXFWCong.Size = new System.Drawing.Size(85, 30);
            this.lblXFWCong.TabIndex = 83;
            this.lblXFWCong.Text = "X轴范围从";
            this.lblXFWCong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtYDanWei
            // 
            this.txtYDanWei.Font = new System.Drawing.Font("宋体", 9F);
            this.txtYDanWei.Location = new System.Drawing.Point(277, 63);
            this.txtYDanWei.Name = "txtYDanWei";
            this.txtYDanWei.Size = new System.Drawing.Size(111, 21);
            this.txtYDanWei.TabIndex = 82;
            // 
            // lblYDanWei
            // 
            this.lblYDanWei.Font = new System.Drawing.Font("宋体", 9F);
            this.lblYDanWei.Location = new System.Drawing.Point(189, 57);
            this.lblYDanWei.Name = "lblYDanWei";
            this.lblYDanWei.Size = new System.Drawing.Size(85, 30);
            this.lblYDanWei.TabIndex = 81;
            this.lblYDanWei.Text = "Y轴单位";
            this.lblYDanWei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnXunFeng
            // 
            this.btnXunFeng.BackColor = System.Drawing.SystemColors.Control;
            this.btnXunFeng.Font = new System.Drawing.Font("宋体", 10F);
            this.btnXunFeng.Location = new System.Drawing.Point(708, 27);
            this.btnXunFeng.Name = "btnXunFeng";
            this.btnXunFeng.Size = new System.Drawing.Size(94, 78);
            this.btnXunFeng.TabIndex = 105;
            this.btnXunFeng.Text = "寻 峰";
            this.btnXunFeng.UseVisualStyleBackColor = true;
            this.btnXunFeng.Click += new System.EventHandler(this.btnXunFeng_Click);
            // 
            // rabBoGu
            // 
            this.rabBoGu.AutoSize = true;
            this.rabBoGu.Location = new System.Drawing.Point(623, 59);
            this.rabBoGu.Name = "rabBoGu";
            this.rabBoGu.Size = new System.Drawing.Size(47, 16);
            this.rabBoGu.TabIndex = 107;
            this.rabBoGu.TabStop = true;
            this.rabBoGu.Text = "波谷";
            this.rabBoGu.UseVisualStyleBackColor = true;
            // 
            // rabBoFeng
            // 
            this.rabBoFeng.AutoSize = true;
            this.rabBoFeng.Location = new System.Drawing.Point(623, 32);
            this.rabBoFeng.Name = "rabBoFeng";
            this.rabBoFeng.Size = new System.Drawing.Size(47, 16);
            this.rabBoFeng.TabIndex = 106;
            this.rabBoFeng.TabStop = true;
            this.rabBoFeng.Text = "波峰";
            this.rabBoFeng.UseVisualStyleBackColor = true;
            // 
            // rabAll
            // 
            this.rabAll.AutoSize = true;
            this.rabAll.Location = new System.Drawing.Point(623, 88);
            this.rabAll.Name = "rabAll";
            this.rabAll.Size = new System.Drawing.Size(47, 16);
            this.rabAll.TabIndex = 108;
            this.rabAll.TabStop = true;
            this.rabAll.Text = "全部";
            this.rabAll.UseVisualStyleBackColor = true;
            // 
            // ShuJuDuiBi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1356, 598);
            this.Controls.Add(this.rabAll);
            this.Controls.Add(this.rabBoGu);
            this.Controls.Add(this.rabBoFeng);
            this.Controls.Add(this.btnXunFeng);
            this.Controls.Add(this.gboxTBShuXing);
            this.Controls.Add(this.chartXiangQing);
            this.Controls.Add(this.gboxXuanZe);
            this.Controls.Add(this.gboxTongDaoXuanZe);
            this.Name = "ShuJuDuiBi";
            this.ShowIcon = false;
            this.Text = "曲线叠加";
            this.gboxTongDaoXuanZe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.gboxXuanZe.ResumeLayout(false);
            this.gboxXuanZe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartXiangQing)).EndInit();
            this.gboxTBShuXing.ResumeLayout(false);
            this.gboxTBShuXing.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox gboxTongDaoXuanZe;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Button btn_ShauXin;
        private System.Windows.Forms.GroupBox gboxXuanZe;
        private System.Windows.Forms.Button btn_XuanZe;
        private System.Windows.Forms.TextBox txtXZDao;
        private System.Windows.Forms.Label lblXuanZeHangDao;
        private System.Windows.Forms.TextBox txtXZCong;
        private System.Windows.Forms.Label lblXuanZeHangCong;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartXiangQing;
        private System.Windows.Forms.TextBox txtYDao;
        private System.Windows.Forms.Label lblYDao;
        private System.Windows.Forms.TextBox txtXDanWei;
        private System.Windows.Forms.Label lblXDanWei;
        private System.Windows.Forms.TextBox txtYCong;
        private System.Windows.Forms.Label lblYCong;
        private System.Windows.Forms.GroupBox gboxTBShuXing;
        private System.Windows.Forms.TextBox txtYDanWei;
        private System.Windows.Forms.Label lblYDanWei;
        private System.Windows.Forms.TextBox txtXDao;
        private System.Windows.Forms.Label lblXFWDao;
        private System.Windows.Forms.TextBox txtXCong;
        private System.Windows.Forms.Label lblXFWCong;
        private System.Windows.Forms.Button btn_YinCang;
        private System.Windows.Forms.Button btn_FanXuan;
        private System.Windows.Forms.Button btnXunFeng;
        private System.Windows.Forms.RadioButton rabBoGu;
        private System.Windows.Forms.RadioButton rabBoFeng;
        private System.Windows.Forms.RadioButton rabAll;
        private System.Windows.Forms.Button btn_JiaCu;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn TongDaoMingCheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn XiangMuMingCheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn BoFengDianYa;
        private System.Windows.Forms.DataGridViewTextBoxColumn BoFengTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn BoGuDianYa;
        private System.Windows.Forms.DataGridViewTextBoxColumn BoGuTime;
    }
}
