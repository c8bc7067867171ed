namespace CALDERA
{
    partial class TongDaoXiangQing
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
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chartB = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPingHengShiJianDao = new System.Windows.Forms.TextBox();
            this.txtTlag = new System.Windows.Forms.TextBox();
            this.labTlag = new System.Windows.Forms.Label();
            this.btn_shuJuBaoCun = new System.Windows.Forms.Button();
            this.rabGBS = new System.Windows.Forms.RadioButton();
            this.txtKz = new System.Windows.Forms.TextBox();
            this.labKZ = new System.Windows.Forms.Label();
            this.btnGuiLing = new System.Windows.Forms.Button();
            this.btnXunFeng = new System.Windows.Forms.Button();
            this.txtA2 = new System.Windows.Forms.TextBox();
            this.lblA = new System.Windows.Forms.Label();
            this.btnQuXiao = new System.Windows.Forms.Button();
            this.rabGaoSi = new System.Windows.Forms.RadioButton();
            this.btnCanShuHuoQu = new System.Windows.Forms.Button();
            this.btnQiuDao = new System.Windows.Forms.Button();
            this.btnPHChuLi = new System.Windows.Forms.Button();
            this.rabDuoXiangShi = new System.Windows.Forms.RadioButton();
            this.txtTongDaoMingCheng = new System.Windows.Forms.TextBox();
            this.lblTongDaoMingCheng = new System.Windows.Forms.Label();
            this.txtPingHengShiJian = new System.Windows.Forms.TextBox();
            this.txtJieShu = new System.Windows.Forms.TextBox();
            this.txtXiangMuMingCheng = new System.Windows.Forms.TextBox();
            this.lblJieShu = new System.Windows.Forms.Label();
            this.lblJieShuShiJian = new System.Windows.Forms.Label();
            this.lblPingHengShiJian = new System.Windows.Forms.Label();
            this.lblXiangMuMingCheng = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.chartB)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartB
            // 
            chartArea1.Name = "ChartArea1";
            this.chartB.ChartAreas.Add(chartArea1);
            this.chartB.Location = new System.Drawing.Point(12, 134);
            this.chartB.Name = "chartB";
            series1.ChartArea = "ChartArea1";
            series1.IsVisibleInLegend = false;
            series1.Name = "Series1";
            series2.ChartArea = "ChartArea1";
            series2.Enabled = false;
            series2.IsVisibleInLegend = false;
            series2.Name = "Series2";
            this.chartB.Series.Add(series1);
            this.chartB.Series.Add(series2);
            this.chartB.Size = new System.Drawing.Size(1164, 464);
            this.chartB.TabIndex = 50;
            this.chartB.Text = "chart2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPingHengShiJianDao);
            this.groupBox1.Controls.Add(this.txtTlag);
            this.groupBox1.Controls.Add(this.labTlag);
            this.groupBox1.Controls.Add(this.btn_shuJuBaoCun);
            this.groupBox1.Controls.Add(this.rabGBS);
            this.groupBox1.Controls.Add(this.txtKz);
            this.groupBox1.Controls.Add(this.labKZ);
            this.groupBox1.Controls.Add(this.btnGuiLing);
            this.groupBox1.Controls.Add(this.btnXunFeng);
            this.groupBox1.Controls.Add(this.txtA2);
            this.groupBox1.Controls.Add(this.lblA);
            this.groupBox1.Controls.Add(this.btnQuXiao);
            this.groupBox1.Controls.Add(this.rabGaoSi);
            this.groupBox1.Controls.Add(this.btnCanShuHuoQu);
            this.groupBox1.Controls.Add(this.btnQiuDao);
            this.groupBox1.Controls.Add(this.btnPHChuLi);
            this.groupBox1.Controls.Add(this.rabDuoXiangShi);
            this.groupBox1.Controls.Add(this.txtTongDaoMingCheng);
            this.groupBox1.Controls.Add(this.lblTongDaoMingCheng);
            this.groupBox1.Controls.Add(this.txtPingHengShiJian);
            this.groupBox1.Controls.Add(this.txtJieShu);
            this.groupBox1.Controls.Add(this.txtXiangMuMingCheng);
            this.groupBox1.Controls.Add(this.lblJieShu);
            this.groupBox1.Controls.Add(this.lblJieShuShiJian);
            this.groupBox1.Controls.Add(this.lblPingHengShiJian);
            this.groupBox1.Controls.Add(this.lblXiangMuMingCheng);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtId);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1164, 116);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            // 
            // txtPingHengShiJianDao
            // 
            this.txtPingHengShiJianDao.Font = new System.Drawing.Font("宋体", 9F);
            this.txtPingHengShiJianDao.Location = new System.Drawing.Point(290, 64);
            this.txtPingHengShiJianDao.Name = "txtPingHengShiJianDao";
            this.txtPingHengShiJianDao.Size = new System.Drawing.Size(51, 21);
            this.txtPingHengShiJianDao.TabIndex = 55;
            this.txtPingHengShiJianDao.Text = "1";
            // 
            // txtTlag
            // 
            this.txtTlag.Font = new System.Drawing.Font("宋体", 9F);
            this.txtTlag.Location = new System.Drawing.Point(731, 80);
            this.txtTlag.Name = "txtTlag";
            this.txtTlag.Size = new System.Drawing.Size(37, 21);
            this.txtTlag.TabIndex = 53;
            this.txtTlag.Text = "1";
            // 
            // labTlag
            // 
            this.labTlag.AutoSize = true;
            this.labTlag.Font = new System.Drawing.Font("宋体", 9F);
            this.labTlag.Location = new System.Drawing.Point(697, 83);
            this.labTlag.Name = "labTlag";
            this.labTlag.Size = new System.Drawing.Size(29, 12);
            this.labTlag.TabIndex = 52;
            this.labTlag.Text = "Tlag";
            // 
            // btn_shuJuBaoCun
            // 
            this.btn_shuJuBaoCun.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_shuJuBaoCun.Location = new System.Drawing.Point(1022, 22);
            this.btn_shuJuBaoCun.Name = "btn_shuJuBaoCun";
            this.btn_shuJuBaoCun.Size = new System.Drawing.Size(99, 76);
            this.btn_shuJuBaoCun.TabIndex = 54;
            this.btn_shuJuBaoCun.Text = "保存平滑数据到数据处理";
            this.btn_shuJuBaoCun.UseVisualStyleBackColor = true;
            this.btn_shuJuBaoCun.Click += new System.EventHandler(this.btn_shuJuBaoCun_Click);
            // 
            // rabGBS
            // 
            this.rabGBS.Location = new System.Drawing.Point(473, 74);
            this.rabGBS.Name = "rabGBS";
            this.rabGBS.Size = new System.Drawing.Size(80, 30);
            this.rabGBS.TabIndex = 53;
            this.rabGBS.TabStop = true;
            this.rabGBS.Text = "岡珀茲";
            this.rabGBS.UseVisualStyleBackColor = true;
            // 
            // txtKz
            // 
            this.txtKz.Font = new System.Drawing.Font("宋体", 9F);
            this.txtKz.Location = new System.Drawing.Point(654, 80);
            this.txtKz.Name = "txtKz";
            this.txtKz.Size = new System.Drawing.Size(37, 21);
            this.txtKz.TabIndex = 53;
            this.txtKz.Text = "1";
            // 
            // labKZ
            // 
            this.labKZ.AutoSize = true;
            this.labKZ.Font = new System.Drawing.Font("宋体", 9F);
            this.labKZ.Location = new System.Drawing.Point(631, 83);
            this.labKZ.Name = "labKZ";
            this.labKZ.Size = new System.Drawing.Size(17, 12);
            this.labKZ.TabIndex = 52;
            this.labKZ.Text = "Kz";
            // 
            // btnGuiLing
            // 
            this.btnGuiLing.Font = new System.Drawing.Font("宋体", 9F);
            this.btnGuiLing.Location = new System.Drawing.Point(351, 34);
            this.btnGuiLing.Name = "btnGuiLing";
            this.btnGuiLing.Size = new System.Drawing.Size(116, 51);
            this.btnGuiLing.TabIndex = 52;
            this.btnGuiLing.Text = "归零平衡处理";
            this.btnGuiLing.UseVisualStyleBackColor = true;
            this.btnGuiLing.Click += new System.EventHandler(this.btnGuiLing_Click);
            // 
            // btnXunFeng
            // 
            this.btnXunFeng.Font = new System.Drawing.Font("宋体", 9F);
            this.btnXunFeng.Location = new System.Drawing.Point(906, 62);
            this.btnXunFeng.Name = "btnXunFeng";
            this.btnXunFeng.Size = new System.Drawing.Size(94, 38);
            this.btnXunFeng.TabIndex = 52;
            this.btnXunFeng.Text = "寻峰";
            this.btnXunFeng.UseVisualStyleBackColor = true;
            this.btnXunFeng.Click += new System.EventHandler(this.btnXunFeng_Click);
            // 
            // txtA2
            // 
            this.txtA2.Font = new System.Drawing.Font("宋体", 9F);
            this.txtA2.Location = new System.Drawing.Point(589, 80);
            this.txtA2.Name = "txtA2";
            this.txtA2.Size = new System.Drawing.Size(37, 21);
            this.txtA2.TabIndex = 53;
            this.txtA2.Text = "1";
            // 
            // lblA
            // 
            this.lblA.AutoSize = true;
            this.lblA.Font = new System.Drawing.Font("宋体", 9F);
            this.lblA.Location = new System.Drawing.Point(572, 83);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(11, 12);
            this.lblA.TabIndex = 52;
            this.lblA.Text = "A";
            // 
            // btnQuXiao
            // 
            this.btnQuXiao.Font = new System.Drawing.Font("宋体", 9F);
            this.btnQuXiao.Location = new System.Drawing.Point(906, 20);
            this.btnQuXiao.Name = "btnQuXiao";
            this.btnQuXiao.Size = new System.Drawing.Size(94, 38);
            this.btnQuXiao.TabIndex = 52;
            this.btnQuXiao.Text = "重置";
            this.btnQuXiao.UseVisualStyleBackColor = true;
            this.btnQuXiao.Click += new System.EventHandler(this.btnQuXiao_Click);
            // 
            // rabGaoSi
            // 
            this.rabGaoSi.Location = new System.Drawing.Point(473, 42);
            this.rabGaoSi.Name = "rabGaoSi";
            this.rabGaoSi.Size = new System.Drawing.Size(80, 30);
            this.rabGaoSi.TabIndex = 34;
            this.rabGaoSi.TabStop = true;
            this.rabGaoSi.Text = "高斯";
            this.rabGaoSi.UseVisualStyleBackColor = true;
            this.rabGaoSi.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // btnCanShuHuoQu
            // 
            this.btnCanShuHuoQu.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCanShuHuoQu.Location = new System.Drawing.Point(673, 20);
            this.btnCanShuHuoQu.Name = "btnCanShuHuoQu";
            this.btnCanShuHuoQu.Size = new System.Drawing.Size(94, 38);
            this.btnCanShuHuoQu.TabIndex = 52;
            this.btnCanShuHuoQu.Text = "参数获取";
            this.btnCanShuHuoQu.UseVisualStyleBackColor = true;
            this.btnCanShuHuoQu.Click += new System.EventHandler(this.btnCanShuHuoQu_Click);
            // 
            // btnQiuDao
            // 
            this.btnQiuDao.Font = new System.Drawing.Font("宋体", 9F);
            this.btnQiuDao.Location = new System.Drawing.Point(789, 64);
            this.btnQiuDao.Name = "btnQiuDao";
            this.btnQiuDao.Size = new System.Drawing.Size(94, 38);
            this.btnQiuDao.TabIndex = 52;
            this.btnQiuDao.Text = "求导处理";
            this.btnQiuDao.UseVisualStyleBackColor = true;
            this.btnQiuDao.Click += new System.EventHandler(this.btnQiuDao_Click);
            // 
            // btnPHChuLi
            // 
            this.btnPHChuLi.Font = new System.Drawing.Font("宋体", 9F);
            this.btnPHChuLi.Location = new System.Drawing.Point(789, 20);
            this.btnPHChuLi.Name = "btnPHChuLi";
            this.btnPHChuLi.Size = new System.Drawing.Size(94, 38);
            this.btnPHChuLi.TabIndex = 52;
            this.btnPHChuLi.Text = " 平滑处理";
            this.btnPHChuLi.UseVisualStyleBackColor = true;
            this.btnPHChuLi.Click += new System.EventHandler(this.btnPHChuLi_Click);
            // 
            // rabDuoXiangShi
            // 
            this.rabDuoXiangShi.Location = new System.Drawing.Point(473, 11);
            this.rabDuoXiangShi.Name = "rabDuoXiangShi";
            this.rabDuoXiangShi.Size = new System.Drawing.Size(110, 30);
            this.rabDuoXiangShi.TabIndex = 34;
            this.rabDuoXiangShi.TabStop = true;
            this.rabDuoXiangShi.Text = "多项式";
            this.rabDuoXiangShi.UseVisualStyleBackColor = true;
            this.rabDuoXiangShi.CheckedChanged += new System.EventHandler(this.rabDuoXiangShi_CheckedChanged);
            // 
            // txtTongDaoMingCheng
            // 
            this.txtTongDaoMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.txtTongDaoMingCheng.Location = new System.Drawing.Point(77, 64);
            this.txtTongDaoMingCheng.Name = "txtTongDaoMingCheng";
            this.txtTongDaoMingCheng.ReadOnly = true;
            this.txtTongDaoMingCheng.Size = new System.Drawing.Size(130, 21);
            this.txtTongDaoMingCheng.TabIndex = 1;
            // 
            // lblTongDaoMingCheng
            // 
            this.lblTongDaoMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.lblTongDaoMingCheng.Location = new System.Drawing.Point(11, 60);
            this.lblTongDaoMingCheng.Name = "lblTongDaoMingCheng";
            this.lblTongDaoMingCheng.Size = new System.Drawing.Size(60, 30);
            this.lblTongDaoMingCheng.TabIndex = 0;
            this.lblTongDaoMingCheng.Text = "通道名称";
            this.lblTongDaoMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPingHengShiJian
            // 
            this.txtPingHengShiJian.Font = new System.Drawing.Font("宋体", 9F);
            this.txtPingHengShiJian.Location = new System.Drawing.Point(290, 37);
            this.txtPingHengShiJian.Name = "txtPingHengShiJian";
            this.txtPingHengShiJian.Size = new System.Drawing.Size(51, 21);
            this.txtPingHengShiJian.TabIndex = 12;
            this.txtPingHengShiJian.Text = "1";
            // 
            // txtJieShu
            // 
            this.txtJieShu.Font = new System.Drawing.Font("宋体", 9F);
            this.txtJieShu.Location = new System.Drawing.Point(623, 15);
            this.txtJieShu.Name = "txtJieShu";
            this.txtJieShu.Size = new System.Drawing.Size(37, 21);
            this.txtJieShu.TabIndex = 12;
            this.txtJieShu.Text = "1";
            // 
            // txtXiangMuMingCheng
            // 
            this.txtXiangMuMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.txtXiangMuMingCheng.Location = new System.Drawing.Point(77, 37);
            this.txtXiangMuMingCheng.Name = "txtXiangMuMingCheng";
            this.txtXiangMuMingCheng.ReadOnly = true;
            this.txtXiangMuMingCheng.Size = new System.Drawing.Size(130, 21);
            this.txtXiangMuMingCheng.TabIndex = 12;
            // 
            // lblJieShu
            // 
            this.lblJieShu.Font = new System.Drawing.Font("宋体", 9F);
            this.lblJieShu.Location = new System.Drawing.Point(589, 15);
            this.lblJieShu.Name = "lblJieShu";
            this.lblJieShu.Size = new System.Drawing.Size(40, 20);
            this.lblJieShu.TabIndex = 2;
            this.lblJieShu.Text = "阶数";
            this.lblJieShu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJieShuShiJian
            // 
            this.lblJieShuShiJian.Font = new System.Drawing.Font("宋体", 9F);
            this.lblJieShuShiJian.Location = new System.Drawing.Point(228, 58);
            this.lblJieShuShiJian.Name = "lblJieShuShiJian";
            this.lblJieShuShiJian.Size = new System.Drawing.Size(56, 30);
            this.lblJieShuShiJian.TabIndex = 2;
            this.lblJieShuShiJian.Text = "结束时间";
            this.lblJieShuShiJian.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPingHengShiJian
            // 
            this.lblPingHengShiJian.Font = new System.Drawing.Font("宋体", 9F);
            this.lblPingHengShiJian.Location = new System.Drawing.Point(214, 32);
            this.lblPingHengShiJian.Name = "lblPingHengShiJian";
            this.lblPingHengShiJian.Size = new System.Drawing.Size(70, 30);
            this.lblPingHengShiJian.TabIndex = 2;
            this.lblPingHengShiJian.Text = "开始时间";
            this.lblPingHengShiJian.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblXiangMuMingCheng
            // 
            this.lblXiangMuMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.lblXiangMuMingCheng.Location = new System.Drawing.Point(11, 32);
            this.lblXiangMuMingCheng.Name = "lblXiangMuMingCheng";
            this.lblXiangMuMingCheng.Size = new System.Drawing.Size(60, 30);
            this.lblXiangMuMingCheng.TabIndex = 2;
            this.lblXiangMuMingCheng.Text = "项目名称";
            this.lblXiangMuMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // txtId
            // 
            this.txtId.Font = new System.Drawing.Font("宋体", 11F);
            this.txtId.Location = new System.Drawing.Point(6, 30);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(18, 24);
            this.txtId.TabIndex = 33;
            this.txtId.Visible = false;
            // 
            // TongDaoXiangQing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1188, 619);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chartB);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "TongDaoXiangQing";
            this.ShowIcon = false;
            this.Text = "通道详情";
            ((System.ComponentModel.ISupportInitialize)(this.chartB)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataVisualization.Charting.Chart chartB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtTongDaoMingCheng;
        private System.Windows.Forms.Label lblTongDaoMingCheng;
        private System.Windows.Forms.TextBox txtXiangMuMingCheng;
        private System.Windows.Forms.Label lblXiangMuMingCheng;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Button btnPHChuLi;
        private System.Windows.Forms.Button btnQuXiao;
        private System.Windows.Forms.RadioButton rabGaoSi;
        private System.Windows.Forms.RadioButton rabDuoXiangShi;
        private System.Windows.Forms.TextBox txtJieShu;
        private System.Windows.Forms.Button btnQiuDao;
        private System.Windows.Forms.Label lblJieShu;
        private System.Windows.Forms.Button btnGuiLing;
        private System.Windows.Forms.TextBox txtPingHengShiJian;
        private System.Windows.Forms.Label lblPingHengShiJian;
        private System.Windows.Forms.Button btnXunFeng;
        private System.Windows.Forms.RadioButton rabGBS;
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.TextBox txtA2;
        private System.Windows.Forms.Label labKZ;
        private System.Windows.Forms.TextBox txtKz;
        private System.Windows.Forms.Label labTlag;
        private System.Windows.Forms.TextBox txtTlag;
        private System.Windows.Forms.Button btn_shuJuBaoCun;
        private System.Windows.Forms.Button btnCanShuHuoQu;
        private System.Windows.Forms.TextBox txtPingHengShiJianDao;
        private System.Windows.Forms.Label lblJieShuShiJian;
    }
}
