using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary;
using System.Data.SqlClient;
using System.Windows.Forms.DataVisualization.Charting;
using ClassLibrary.UserClass;
using WeifenLuo.WinFormsUI.Docking;
using System.Diagnostics;

namespace CALDERA
{
    /// <summary>
    /// Processing state lives partly in instance arrays and partly in static DataSets, so results
    /// survive between button clicks, are shared by every open instance of this window, and are
    /// only reset in TDChuLi_FormClosing.
    /// </summary>
    public class TDChuLi : ClassLibrary.UserClass.Window
    {
        /// <summary>
        /// 拟合后的数组
        /// </summary>
        double[] ConstructedFunc;
        /// <summary>
        /// 求导后的数组
        /// </summary>
        double[] QiuDaoFunc;
        /// <summary>
        /// 拟合参数
        /// </summary>
        double[] FittedParams;
        /// <summary>
        /// 生成数据
        /// </summary>
        double[] Points;
        /// <summary>
        /// dataGridView中选中数组数据
        /// </summary>
        double[] SelectedPoints;
        /// <summary>
        /// 保存平衡信息
        /// </summary>
        double[] PingHengs;
        /// <summary>
        /// 数据库module
        /// </summary>
        public System.Data.DataTable dtYYB = new System.Data.DataTable();
        /// <summary>
        /// 处理数据库原始数据
        /// </summary>
        public static DataSet ds = new DataSet();
        /// <summary>
        /// 归零平衡数据
        /// </summary>
        public static DataSet dsYH = new DataSet();
        /// <summary>
        /// 处理数据库平滑数据
        /// </summary>
        public static DataSet dsPH = new DataSet();
        /// <summary>
        /// 处理数据库求导数据
        /// </summary>
        public static DataSet dsQD = new DataSet();
        /// <summary>
        /// Second-derivative result. When it holds tables, the overlay comparison and the
        /// derivative save use it in place of dsQD; zeroing, smoothing and the first derivative
        /// each clear it so it cannot outlive the step it was computed from.
        /// </summary>
        public static DataSet dsQD2 = new DataSet();
        /// <summary>
        /// 处理类型
        /// </summary>
        private static string ChuLiLeiXing;
        /// <summary>
        /// 当前处理数据类型
        /// </summary>
        private static string DangQianLeiXing;
        /// <summary>
        /// 通道列表
        /// </summary>
        public DataTable dtTongDao
        {
            get { return dttongdao; }
            set { dttongdao = value; }
        }

        private System.Data.DataTable dttongdao;

        /// <summary>
        /// Label and message texts filled by JiaZaiYuYanBao from the language pack; they stay empty
        /// when the pack has no matching key, and intit builds the chart titles from XiangMu and
        /// TongDao, so the pack has to be loaded before intit runs.
        /// </summary>
        string XiangMu = "";
        string TongDao = "";
        string BuNengWeiL = "";
        string QXZZhengQueFW = "";
        string QXZGuiLingPH = "";
        string QXZShuJuLX = "";
        string MesQXZPingHua = "";
        string QXZBaoCunTD = "";
        string BaoCunChengGong = "";
        string QXZQiuDaoCL = "";
        string MessageXuanZeJiLu = "";

        string[] strColor ={ "#FF00FF", "#0000CD", "#4B0082", "#D8BFD8", "#FFB6C1", "#DC143C", "#C71585", "#E9967A", "#808000", "#00FA9A", "#9F5F9F",
        "#B87333"};

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart4;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart5;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart6;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart7;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart8;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart9;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart10;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart11;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart12;
        private System.Windows.Forms.GroupBox grobZhiXingQu;
        private System.Windows.Forms.Button btn_GuiLing;
        private System.Windows.Forms.Button btn_PingHuaBaoCun;
        private System.Windows.Forms.RadioButton rabGaoSi;
        private System.Windows.Forms.Button btn_PHChuLi;
        private System.Windows.Forms.RadioButton rabDuoXiangShi;
        private System.Windows.Forms.TextBox txtPingHengShiJian;
        private System.Windows.Forms.TextBox txtJieShu;
        private System.Windows.Forms.Label lblJieShu;
        private System.Windows.Forms.Label lblPingHengShiJian;
        private System.Windows.Forms.GroupBox gboxTongDaoXuanZe;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Button btn_ShuJuDuiBi;
        private System.Windows.Forms.GroupBox grobXuanZeQu;
        private System.Windows.Forms.Button btn_XuanZe;
        private System.Windows.Forms.TextBox txtXZDao;
        private System.Windows.Forms.Label lblXuanZeTongDaoDao;
        private System.Windows.Forms.TextBox txtXZCong;
        private System.Windows.Forms.Label lblXuanZeTongDaoCong;
        private System.Windows.Forms.Button btn_QiuDaoBaoCun;
        private System.Windows.Forms.Button btn_QiuDao;
        private System.Windows.Forms.TextBox txtPingHengShiJianDao;
        private System.Windows.Forms.Label lblJieShuShiJian;
        private System.Windows.Forms.Button btn_ErCiQiuDao;
        private System.Windows.Forms.Label lblCanBiTD;
        private System.Windows.Forms.ComboBox cmbCanBiTongDao;
        private System.Windows.Forms.Label lblSFDuiBi;
        private System.Windows.Forms.ComboBox cmbSFDuiBi;
        /// <summary>
        /// The tick column has no DataPropertyName, so ticks live only in the grid cells and are
        /// lost when the grid rebinds; the other three columns bind by name to the id,
        /// TongDaoMingCheng and XiangMuMingCheng columns of the table passed to the constructor.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn TongDaoMingCheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn XiangMuMingCheng;

        /// <summary>
        /// 数据处理默认加载-创建对象时加载
        /// </summary>
        public TDChuLi()
        {
            // This constructor sets no mode, binds no data and draws nothing; only the designer
            // layout and the language texts are applied.
            InitializeComponent();

            //加载公用控件语言包
            JiaZaiYuYanBao();
        }

        /// <summary>
        /// 数据处理
        /// </summary>
        /// <param name="chulileixing">平滑，曲线、求导</param>
        /// <param name="dttongdao">通道列表</param>
        public TDChuLi(string chulileixing, DataTable dttongdao)
        {
            InitializeComponent();

            DataGridViewStyleHelper.SetGridStyle(dgv1, new string[] { "CheckBox" });

            //绑定控件
            // The grid's handle is made first: Mono binds the rows again when it makes it, which
            // would drop the ticks set below.
            IntPtr handle = dgv1.Handle;
            // The passed table must carry id, TongDaoMingCheng and XiangMuMingCheng columns; its
            // row order fixes which chart and which dtN table belong to each channel for the rest
            // of the window's life.
            dgv1.DataSource = dttongdao;

            //加载公用控件语言包
            JiaZaiYuYanBao();

            //进来默认选中所有
            txtXZCong.Text = "1"; txtXZDao.Text = dttongdao.Rows.Count.ToString();
            // Ticks rows 1 to N through the selection button's own range check; its error text is
            // already loaded because the language pack ran first. With an empty table the range 1
            // to 0 fails that check and a message is shown instead.
            btn_XuanZe_Click(null, null);

            //通道个数
            PingHengs = new double[dttongdao.Rows.Count];

            // ChuLiLeiXing is static, so the mode of the most recently constructed window is the
            // one jzShuJu reads.
            ChuLiLeiXing = chulileixing;

            //参比通道
            if (chulileixing == "平滑")
            {
                // The reference combo gets its own two-column table so btn_GuiLing_Click can read
                // XuHao back as SelectedValue; that value becomes the table name dt + XuHao, so
                // XuHao has to equal the channel's zero-based position in the grid for the right
                // reference to be used.
                DataTable t = new DataTable();
                t.Columns.Add("XuHao", typeof(string));
                t.Columns.Add("TongDaoMingCheng", typeof(string));
                for (int i = 0; i < dttongdao.Rows.Count; i++)
                {
                    DataRow n = t.NewRow();
                    n["XuHao"] = dttongdao.Rows[i]["XuHao"].ToString();
                    n["TongDaoMingCheng"] = dttongdao.Rows[i]["TongDaoMingCheng"].ToString();
                    t.Rows.Add(n);
                }
                cmbCanBiTongDao.DataSource = t;
                cmbCanBiTongDao.DisplayMember = "TongDaoMingCheng";
                cmbCanBiTongDao.ValueMember = "XuHao";
            }

            // Derivative mode works on the series that jzShuJu loads into dsPH from
            // BD_YW_PHTongDaoMX, which the smoothing save writes, so the zeroing and smoothing
            // controls are hidden and only the derivative buttons and the derivative save remain.
            if (chulileixing == "求导")
            {
                //隐藏平衡处理及方式选择区
                this.lblPingHengShiJian.Visible = false;
                this.lblJieShuShiJian.Visible = false;
                this.txtPingHengShiJian.Visible = false;
                this.txtPingHengShiJianDao.Visible = false;
                this.rabDuoXiangShi.Visible = false;
                this.rabGaoSi.Visible = false;
                this.txtJieShu.Visible = false;
                this.lblJieShu.Visible = false;
                this.btn_GuiLing.Visible = false;
                this.btn_PHChuLi.Visible = false;
                this.btn_PingHuaBaoCun.Visible = false;
                this.lblCanBiTD.Visible = false;
                this.lblSFDuiBi.Visible = false;
                this.cmbCanBiTongDao.Visible = false;
                this.cmbSFDuiBi.Visible = false;
            }
            // Curve mode also hides the derivative buttons: it only shows the series loaded from
            // BD_YW_QDTongDaoMX, which the derivative save writes, and offers the overlay
            // comparison.
            if (chulileixing == "曲线")
            {
                //隐藏平衡处理及方式选择区
                this.lblPingHengShiJian.Visible = false;
                this.lblJieShuShiJian.Visible = false;
                this.txtPingHengShiJian.Visible = false;
                this.txtPingHengShiJianDao.Visible = false;
                this.rabDuoXiangShi.Visible = false;
                this.rabGaoSi.Visible = false;
                this.txtJieShu.Visible = false;
                this.lblJieShu.Visible = false;
                this.btn_GuiLing.Visible = false;
                this.btn_PHChuLi.Visible = false;
                this.btn_PingHuaBaoCun.Visible = false;
                this.btn_QiuDao.Visible = false;
                this.btn_QiuDaoBaoCun.Visible = false;
                this.btn_ErCiQiuDao.Visible = false;
                this.lblCanBiTD.Visible = false;
                this.lblSFDuiBi.Visible = false;
                this.cmbCanBiTongDao.Visible = false;
                this.cmbSFDuiBi.Visible = false;
            }

            // intit needs the bound grid and the language labels, and jzShuJu must run before
            // Huatu because Huatu looks up the tables dt0, dt1 … in the set chosen below.
            intit();

            jzShuJu();

            // DangQianLeiXing names the set now on screen so btn_ShuJuDuiBi_Click hands the same
            // data to the comparison.
            if (ChuLiLeiXing == "平滑")
            {
                DangQianLeiXing = "原始";
                Huatu(ds);
            }
            if (ChuLiLeiXing == "求导")
            {
                DangQianLeiXing = "平滑";
                Huatu(dsPH);
            }
            if (ChuLiLeiXing == "曲线")
            {
                DangQianLeiXing = "求导";
                Huatu(dsQD);
            }
        }

        /// <summary>
        /// 加载界面控件
        /// </summary>
        public void intit()
        {
            // All twelve charts are hidden first, so with fewer grid rows the spare charts stay
            // invisible; a channel past the twelfth row gets no chart at all.
            chart1.Visible = false; chart2.Visible = false; chart3.Visible = false; chart4.Visible = false;
            chart5.Visible = false; chart6.Visible = false; chart7.Visible = false; chart8.Visible = false;
            chart9.Visible = false; chart10.Visible = false; chart11.Visible = false; chart12.Visible = false;

            if (dgv1.Rows.Count > 0)
            {
                // The chart's Text keeps the channel id of its row. The designer's ChartArea1 and
                // Series1 are replaced by a single area C1 and series S1; Huatu only addresses
                // Series[0], so the names can change as long as exactly one series stays first.
                chart1.Visible = true; chart1.Text = dgv1.Rows[0].Cells["id"].Value.ToString();
                chart1.ChartAreas.Clear();
                //定义图表区域
                ChartArea ca1 = new ChartArea("C1");
                chart1.ChartAreas.Add(ca1);
                //定义存储和显示点的容器
                chart1.Series.Clear();
                Series s1 = new Series("S1");
                s1.ChartArea = "C1";
                chart1.Series.Add(s1);
                //设置图表显示样式
                chart1.ChartAreas[0].AxisY.IsStartedFromZero = true;
                chart1.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;// X轴间隔根据图表大小自动设定
                chart1.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//Y轴数值保留6位小数
                chart1.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                chart1.Titles.Clear();
                chart1.Titles.Add("S01");
                // Title reads label, full-width colon, project name, label, colon, channel name,
                // using the language-pack labels; with an empty pack only the colons and the names
                // remain.
                chart1.Titles[0].Text = XiangMu + "：" + dgv1.Rows[0].Cells["XiangMuMingCheng"].Value.ToString() + TongDao + "：" + dgv1.Rows[0].Cells["TongDaoMingCheng"].Value.ToString();
                chart1.Titles[0].ForeColor = Color.RoyalBlue;
                chart1.Titles[0].Font = new Font("Microsoft Sans Serif", 8);
                chart1.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#EC6800");

                chart1.Series[0].ChartType = SeriesChartType.Spline;// 设置线条类型
                // Points are emptied so the chart shows nothing until Huatu fills it.
                chart1.Series[0].Points.Clear();
            }

            // Same setup for the second grid row on chart2; each block below repeats it for the
            // next row index and chart.
            if (dgv1.Rows.Count > 1)
            {
                chart2.Visible = true; chart2.Text = dgv1.Rows[1].Cells["id"].Value.ToString();
                chart2.ChartAreas.Clear();
                //定义图表区域
                ChartArea ca2 = new ChartArea("C1");
                chart2.ChartAreas.Add(ca2);
                //定义存储和显示点的容器
                chart2.Series.Clear();
                Series s2 = new Series("S1");
                s2.ChartArea = "C1";
                chart2.Series.Add(s2);
                //设置图表显示样式
                chart2.ChartAreas[0].AxisY.IsStartedFromZero = true;
                chart2.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;// X轴间隔根据图表大小自动设定
                chart2.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//Y轴数值保留6位小数
                chart2.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                chart2.Titles.Clear();
                chart2.Titles.Add("S01");
                chart2.Titles[0].Text = XiangMu + "：" + dgv1.Rows[1].Cells["XiangMuMingCheng"].Value.ToString() + TongDao + "：" + dgv1.Rows[1].Cells["TongDaoMingCheng"].Value.ToString();
                chart2.Titles[0].ForeColor = Color.RoyalBlue;
                chart2.Titles[0].Font = new Font("Microsoft Sans Serif", 8);
                chart2.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#EC6800");


                chart2.Series[0].ChartType = SeriesChartType.Spline;// 设置线条类型
                chart2.Series[0].Points.Clear();
            }

            if (dgv1.Rows.Count > 2)
            {
                chart3.Visible = true; chart3.Text = dgv1.Rows[2].Cells["id"].Value.ToString();
                chart3.ChartAreas.Clear();
                //定义图表区域
                ChartArea ca3 = new ChartArea("C1");
                chart3.ChartAreas.Add(ca3);
                //定义存储和显示点的容器
                chart3.Series.Clear();
                Series s3 = new Series("S1");
                s3.ChartArea = "C1";
                chart3.Series.Add(s3);
                //设置图表显示样式
                chart3.ChartAreas[0].AxisY.IsStartedFromZero = true;
                chart3.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;// X轴间隔根据图表大小自动设定
                chart3.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//Y轴数值保留6位小数
                chart3.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                chart3.Titles.Clear();
                chart3.Titles.Add("S01");
                chart3.Titles[0].Text = XiangMu + "：" + dgv1.Rows[2].Cells["XiangMuMingCheng"].Value.ToString() + TongDao + "：" + dgv1.Rows[2].Cells["TongDaoMingCheng"].Value.ToString();
                chart3.Titles[0].ForeColor = Color.RoyalBlue;
                chart3.Titles[0].Font = new Font("Microsoft Sans Serif", 8);
                chart3.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#EC6800");


                chart3.Series[0].ChartType = SeriesChartType.Spline;// 设置线条类型
                chart3.Series[0].Points.Clear();
            }

            if (dgv1.Rows.Count > 3)
            {
                chart4.Visible = true; chart4.Text = dgv1.Rows[3].Cells["id"].Value.ToString();
                chart4.ChartAreas.Clear();
                //定义图表区域
                ChartArea ca4 = new ChartArea("C1");
                chart4.ChartAreas.Add(ca4);
                //定义存储和显示点的容器
                chart4.Series.Clear();
                Series s4 = new Series("S1");
                s4.ChartArea = "C1";
                chart4.Series.Add(s4);
                //设置图表显示样式
                chart4.ChartAreas[0].AxisY.IsStartedFromZero = true;
                chart4.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;// X轴间隔根据图表大小自动设定
                chart4.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//Y轴数值保留6位小数
                chart4.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                chart4.Titles.Clear();
                chart4.Titles.Add("S01");
                chart4.Titles[0].Text = XiangMu + "：" + dgv1.Rows[3].Cells["XiangMuMingCheng"].Value.ToString() + TongDao + "：" + dgv1.Rows[3].Cells["TongDaoMingCheng"].Value.ToString();
                chart4.Titles[0].ForeColor = Color.RoyalBlue;
                chart4.Titles[0].Font = new Font("Microsoft Sans Serif", 8);
                chart4.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#EC6800");

                chart4.Series[0].ChartType = SeriesChartType.Spline;// 设置线条类型
                chart4.Series[0].Points.Clear();
            }

            if (dgv1.Rows.Count > 4)
            {
                chart5.Visible = true; chart5.Text = dgv1.Rows[4].Cells["id"].Value.ToString();
                chart5.ChartAreas.Clear();
                //定义图表区域
                ChartArea ca5 = new ChartArea("C1");
                chart5.ChartAreas.Add(ca5);
                //定义存储和显示点的容器
                chart5.Series.Clear();
                Series s5 = new Series("S1");
                s5.ChartArea = "C1";
                chart5.Series.Add(s5);
                //设置图表显示样式
                chart5.ChartAreas[0].AxisY.IsStartedFromZero = true;
                chart5.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;// X轴间隔根据图表大小自动设定
                chart5.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//Y轴数值保留6位小数
                chart5.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                chart5.Titles.Clear();
                chart5.Titles.Add("S01");
                chart5.Titles[0].Text = XiangMu + "：" + dgv1.Rows[4].Cells["XiangMuMingCheng"].Value.ToString() + TongDao + "：" + dgv1.Rows[4].Cells["TongDaoMingCheng"].Value.ToString();
                chart5.Titles[0].ForeColor = Color.RoyalBlue;
                chart5.Titles[0].Font = new Font("Microsoft Sans Serif", 8);
                chart5.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#EC6800");

                chart5.Series[0].ChartType = SeriesChartType.Spline;// 设置线条类型
                chart5.Series[0].Points.Clear();
            }

            if (dgv1.Rows.Count > 5)
            {
                chart6.Visible = true; chart6.Text = dgv1.Rows[5].Cells["id"].Value.ToString();
                chart6.ChartAreas.Clear();
                //定义图表区域
                ChartArea ca6 = new ChartArea("C1");
                chart6.ChartAreas.Add(ca6);
                //定义存储和显示点的容器
                chart6.Series.Clear();
                Series s6 = new Series("S1");
                s6.ChartArea = "C1";
                chart6.Series.Add(s6);
                //设置图表显示样式
                chart6.ChartAreas[0].AxisY.IsStartedFromZero = true;
                chart6.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;// X轴间隔根据图表大小自动设定
                chart6.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//Y轴数值保留6位小数
                chart6.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                chart6.Titles.Clear();
                chart6.Titles.Add("S01");
                chart6.Titles[0].Text = XiangMu + "：" + dgv1.Rows[5].Cells["XiangMuMingCheng"].Value.ToString() + TongDao + "：" + dgv1.Rows[5].Cells["TongDaoMingCheng"].Value.ToString();
                chart6.Titles[0].ForeColor = Color.RoyalBlue;
                chart6.Titles[0].Font = new Font("Microsoft Sans Serif", 8);

                chart6.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#EC6800");


                chart6.Series[0].ChartType = SeriesChartType.Spline;// 设置线条类型
                chart6.Series[0].Points.Clear();
            }

            if (dgv1.Rows.Count > 6)
            {
                chart7.Visible = true; chart7.Text = dgv1.Rows[6].Cells["id"].Value.ToString();
                chart7.ChartAreas.Clear();
                //定义图表区域
                ChartArea ca7 = new ChartArea("C1");
                chart7.ChartAreas.Add(ca7);
                //定义存储和显示点的容器
                chart7.Series.Clear();
                Series s7 = new Series("S1");
                s7.ChartArea = "C1";
                chart7.Series.Add(s7);
                //设置图表显示样式
                chart7.ChartAreas[0].AxisY.IsStartedFromZero = true;
                chart7.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;// X轴间隔根据图表大小自动设定
                chart7.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//Y轴数值保留6位小数
                chart7.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                chart7.Titles.Clear();
                chart7.Titles.Add("S01");
                chart7.Titles[0].Text = XiangMu + "：" + dgv1.Rows[6].Cells["XiangMuMingCheng"].Value.ToString() + TongDao + "：" + dgv1.Rows[6].Cells["TongDaoMingCheng"].Value.ToString();
                chart7.Titles[0].ForeColor = Color.RoyalBlue;
                chart7.Titles[0].Font = new Font("Microsoft Sans Serif", 8);

                chart7.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#EC6800");


                chart7.Series[0].ChartType = SeriesChartType.Spline;// 设置线条类型
                chart7.Series[0].Points.Clear();
            }

            if (dgv1.Rows.Count > 7)
            {
                chart8.Visible = true; chart8.Text = dgv1.Rows[7].Cells["id"].Value.ToString();
                chart8.ChartAreas.Clear();
                //定义图表区域
                ChartArea ca8 = new ChartArea("C1");
                chart8.ChartAreas.Add(ca8);
                //定义存储和显示点的容器
                chart8.Series.Clear();
                Series s8 = new Series("S1");
                s8.ChartArea = "C1";
                chart8.Series.Add(s8);
                //设置图表显示样式
                chart8.ChartAreas[0].AxisY.IsStartedFromZero = true;
                chart8.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;// X轴间隔根据图表大小自动设定
                chart8.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//Y轴数值保留6位小数
                chart8.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                chart8.Titles.Clear();
                chart8.Titles.Add("S01");
                chart8.Titles[0].Text = XiangMu + "：" + dgv1.Rows[7].Cells["XiangMuMingCheng"].Value.ToString() + TongDao + "：" + dgv1.Rows[7].Cells["TongDaoMingCheng"].Value.ToString();
                chart8.Titles[0].ForeColor = Color.RoyalBlue;
                chart8.Titles[0].Font = new Font("Microsoft Sans Serif", 8);

                chart8.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#EC6800");


                chart8.Series[0].ChartType = SeriesChartType.Spline;// 设置线条类型
                chart8.Series[0].Points.Clear();
            }

            if (dgv1.Rows.Count > 8)
            {
                chart9.Visible = true; chart9.Text = dgv1.Rows[8].Cells["id"].Value.ToString();
                chart9.ChartAreas.Clear();
                //定义图表区域
                ChartArea ca9 = new ChartArea("C1");
                chart9.ChartAreas.Add(ca9);
                //定义存储和显示点的容器
                chart9.Series.Clear();
                Series s9 = new Series("S1");
                s9.ChartArea = "C1";
                chart9.Series.Add(s9);
                //设置图表显示样式
                chart9.ChartAreas[0].AxisY.IsStartedFromZero = true;
                chart9.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;// X轴间隔根据图表大小自动设定
                chart9.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//Y轴数值保留6位小数
                chart9.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                chart9.Titles.Clear();
                chart9.Titles.Add("S01");
                chart9.Titles[0].Text = XiangMu + "：" + dgv1.Rows[8].Cells["XiangMuMingCheng"].Value.ToString() + TongDao + "：" + dgv1.Rows[8].Cells["TongDaoMingCheng"].Value.ToString();
                chart9.Titles[0].ForeColor = Color.RoyalBlue;
                chart9.Titles[0].Font = new Font("Microsoft Sans Serif", 8);

                chart9.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#EC6800");


                chart9.Series[0].ChartType = SeriesChartType.Spline;// 设置线条类型
                chart9.Series[0].Points.Clear();
            }

            if (dgv1.Rows.Count > 9)
            {
                chart10.Visible = true; chart10.Text = dgv1.Rows[9].Cells["id"].Value.ToString();
                chart10.ChartAreas.Clear();
                //定义图表区域
                ChartArea ca10 = new ChartArea("C1");
                chart10.ChartAreas.Add(ca10);
                //定义存储和显示点的容器
                chart10.Series.Clear();
                Series s10 = new Series("S1");
                s10.ChartArea = "C1";
                chart10.Series.Add(s10);
                //设置图表显示样式
                chart10.ChartAreas[0].AxisY.IsStartedFromZero = true;
                chart10.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;// X轴间隔根据图表大小自动设定
                chart10.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//Y轴数值保留6位小数
                chart10.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                chart10.Titles.Clear();
                chart10.Titles.Add("S01");
                chart10.Titles[0].Text = XiangMu + "：" + dgv1.Rows[9].Cells["XiangMuMingCheng"].Value.ToString() + TongDao + "：" + dgv1.Rows[9].Cells["TongDaoMingCheng"].Value.ToString();
                chart10.Titles[0].ForeColor = Color.RoyalBlue;
                chart10.Titles[0].Font = new Font("Microsoft Sans Serif", 8);

                chart10.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#EC6800");

                //设置线条类型
                chart10.Series[0].ChartType = SeriesChartType.Spline;// 设置线条类型
                chart10.Series[0].Points.Clear();
            }

            if (dgv1.Rows.Count > 10)
            {
                chart11.Visible = true; chart11.Text = dgv1.Rows[10].Cells["id"].Value.ToString();
                chart11.ChartAreas.Clear();
                //定义图表区域
                ChartArea ca11 = new ChartArea("C1");
                chart11.ChartAreas.Add(ca11);
                //定义存储和显示点的容器
                chart11.Series.Clear();
                Series s11 = new Series("S1");
                s11.ChartArea = "C1";
                chart11.Series.Add(s11);
                //设置图表显示样式
                chart11.ChartAreas[0].AxisY.IsStartedFromZero = true;
                chart11.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;// X轴间隔根据图表大小自动设定
                chart11.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//Y轴数值保留6位小数
                chart11.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                chart11.Titles.Clear();
                chart11.Titles.Add("S01");
                chart11.Titles[0].Text = XiangMu + "：" + dgv1.Rows[10].Cells["XiangMuMingCheng"].Value.ToString() + TongDao + "：" + dgv1.Rows[10].Cells["TongDaoMingCheng"].Value.ToString();
                chart11.Titles[0].ForeColor = Color.RoyalBlue;
                chart11.Titles[0].Font = new Font("Microsoft Sans Serif", 8);

                chart11.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#EC6800");

                //设置线条类型
                chart11.Series[0].ChartType = SeriesChartType.Spline;// 设置线条类型
                chart11.Series[0].Points.Clear();
            }

            // Last block, row index 11 on chart12; a thirteenth row is still loaded by jzShuJu and
            // processed by the handlers but never drawn.
            if (dgv1.Rows.Count > 11)
            {
                chart12.Visible = true; chart12.Text = dgv1.Rows[11].Cells["id"].Value.ToString();
                chart12.ChartAreas.Clear();
                //定义图表区域
                ChartArea ca12 = new ChartArea("C1");
                chart12.ChartAreas.Add(ca12);
                //定义存储和显示点的容器
                chart12.Series.Clear();
                Series s12 = new Series("S1");
                s12.ChartArea = "C1";
                chart12.Series.Add(s12);
                //设置图表显示样式
                chart12.ChartAreas[0].AxisY.IsStartedFromZero = true;
                chart12.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;// X轴间隔根据图表大小自动设定
                chart12.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//Y轴数值保留6位小数
                chart12.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                chart12.Titles.Clear();
                chart12.Titles.Add("S01");
                chart12.Titles[0].Text = XiangMu + "：" + dgv1.Rows[11].Cells["XiangMuMingCheng"].Value.ToString() + TongDao + "：" + dgv1.Rows[11].Cells["TongDaoMingCheng"].Value.ToString();
                chart12.Titles[0].ForeColor = Color.RoyalBlue;
                chart12.Titles[0].Font = new Font("Microsoft Sans Serif", 8);

                chart12.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#EC6800");

                //设置线条类型
                chart12.Series[0].ChartType = SeriesChartType.Spline;// 设置线条类型
                chart12.Series[0].Points.Clear();
            }
        }

        /// <summary>
        /// 加载测试数据
        /// </summary>
        public void jzShuJu()
        {
            // Only ds is recreated here; dsPH and dsQD are filled as they stand, so they have to
            // be empty on entry, which TDChuLi_FormClosing provides, because adding a second table
            // named dt0 to one DataSet throws.
            ds = new DataSet();

            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // The mode picks the detail table that is read and the static set that receives
                // it: raw series into ds, stored smoothed series into dsPH, stored derivative
                // series into dsQD.
                if (ChuLiLeiXing == "平滑")
                {
                    // PingHeng is selected as the constant text '0000', which Huatu parses to 0,
                    // so loaded series are drawn without offset; zeroing later writes the start
                    // index into it. The channel id goes in as a parameter.
                    DataTable dt = SqlCommandExecuter.ExecuteQuery(@"select XuHao,ShuZhi,'0000' as PingHeng from  dbo.BD_YW_YSTongDaoMX where TongDaoID=@TongDaoID ",
                        new SqlParameter[] { new SqlParameter("@TongDaoID", dgv1.Rows[i].Cells["id"].Value.ToString()) }
                    );
                    // Names dt0, dt1 … follow grid row order; every later step reaches a channel's
                    // data by this name using the grid row index.
                    dt.TableName = "dt" + i.ToString();
                    ds.Tables.Add(dt);
                }

                if (ChuLiLeiXing == "求导")
                {
                    DataTable dt = SqlCommandExecuter.ExecuteQuery(@"select XuHao,ShuZhi,'0000' as PingHeng from  dbo.BD_YW_PHTongDaoMX where TongDaoID=@TongDaoID ",
                        new SqlParameter[] { new SqlParameter("@TongDaoID", dgv1.Rows[i].Cells["id"].Value.ToString()) }
                    );
                    dt.TableName = "dt" + i.ToString();
                    dsPH.Tables.Add(dt);
                }

                if (ChuLiLeiXing == "曲线")
                {
                    DataTable dt = SqlCommandExecuter.ExecuteQuery(@"select XuHao,ShuZhi,'0000' as PingHeng from  dbo.BD_YW_QDTongDaoMX where TongDaoID=@TongDaoID ",
                        new SqlParameter[] { new SqlParameter("@TongDaoID", dgv1.Rows[i].Cells["id"].Value.ToString()) }
                    );
                    dt.TableName = "dt" + i.ToString();
                    dsQD.Tables.Add(dt);
                }

            }
        }

        /// <summary>
        /// 加载界面语言-数据库读取
        /// </summary>
        private void JiaZaiYuYanBao()
        {
            // Globalspace.YuYanBao is read as rows of BianHao key and NeiRong text; a key that is
            // absent leaves the designer text of its control in place.
            dtYYB = Globalspace.YuYanBao;

            string zitibt = "宋体";//surface1控件字体
            int ziHaott = 10;//surface1控件字号

            // The first pass only picks up font name and size, so the second pass can apply them
            // wherever ZiTi and ZiHao sit in the table; defaults are 宋体 at 10. A ZiHao text that
            // is not an integer makes int.Parse throw out of the constructor.
            for (int a = 0; a < dtYYB.Rows.Count; a++)
            {
                if (dtYYB.Rows[a]["BianHao"].ToString() == "ZiTi")
                {
                    zitibt = dtYYB.Rows[a]["NeiRong"].ToString();

                }
                if (dtYYB.Rows[a]["BianHao"].ToString() == "ZiHao")
                {
                    ziHaott = int.Parse(dtYYB.Rows[a]["NeiRong"].ToString());

                }
            }

            cmbCanBiTongDao.Font = new System.Drawing.Font(zitibt, ziHaott);
            txtPingHengShiJian.Font = new System.Drawing.Font(zitibt, ziHaott);
            txtPingHengShiJianDao.Font = new System.Drawing.Font(zitibt, ziHaott);
            txtJieShu.Font = new System.Drawing.Font(zitibt, ziHaott);
            txtXZCong.Font = new System.Drawing.Font(zitibt, ziHaott);
            txtXZDao.Font = new System.Drawing.Font(zitibt, ziHaott);

            // Every row is tested against every key, so if a key appears twice its last row wins.
            for (int t = 0; t < dtYYB.Rows.Count; t++)
            {
                if (dtYYB.Rows[t]["BianHao"].ToString() == "MenuShuJuChuLi")//窗体标题
                {
                    this.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    this.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "ZhiXingQu")//执行区
                {
                    grobZhiXingQu.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    grobZhiXingQu.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "CanBiTongDao")//参比通道
                {
                    lblCanBiTD.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    lblCanBiTD.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "SFDuiBi")//是否对比
                {
                    lblSFDuiBi.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    lblSFDuiBi.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "KaiShiShiJian")//开始时间
                {
                    lblPingHengShiJian.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    lblPingHengShiJian.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "JieShuShiJian")//结束时间
                {
                    lblJieShuShiJian.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    lblJieShuShiJian.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "GuiLingPH")//归零平衡
                {
                    btn_GuiLing.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    btn_GuiLing.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "DuoXiangShi")//多项式
                {
                    rabDuoXiangShi.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    rabDuoXiangShi.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "GaoSi")//高斯
                {
                    rabGaoSi.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    rabGaoSi.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "JieShu")//阶数
                {
                    lblJieShu.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    lblJieShu.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "PHChuLi")//平滑处理
                {
                    btn_PHChuLi.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    btn_PHChuLi.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "QDChuLi")//求导处理
                {
                    btn_QiuDao.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    btn_QiuDao.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "ECQiuDao")//二次求导
                {
                    btn_ErCiQiuDao.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    btn_ErCiQiuDao.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "PHBaoCun")//平滑保存
                {
                    btn_PingHuaBaoCun.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    btn_PingHuaBaoCun.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "QDBaoCun")//求导保存
                {
                    btn_QiuDaoBaoCun.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    btn_QiuDaoBaoCun.Font = new System.Drawing.Font(zitibt, ziHaott);
                }

                if (dtYYB.Rows[t]["BianHao"].ToString() == "XuanZeQu")//选择区
                {
                    grobXuanZeQu.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    grobXuanZeQu.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "XuanZeTongDaoCong")//选择通道
                {
                    lblXuanZeTongDaoCong.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    lblXuanZeTongDaoCong.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "XuanZeTongDaoDao")//选择通道
                {
                    lblXuanZeTongDaoDao.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    lblXuanZeTongDaoDao.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                // The XuanZe key labels both the select button and, further down, the tick column
                // header.
                if (dtYYB.Rows[t]["BianHao"].ToString() == "XuanZe")//选择
                {
                    btn_XuanZe.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    btn_XuanZe.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "MoShiXuanZe")//模式选择
                {
                    gboxTongDaoXuanZe.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    gboxTongDaoXuanZe.Font = new System.Drawing.Font(zitibt, ziHaott);
                }

                dgv1.Font = new System.Drawing.Font(zitibt, ziHaott);

                if (dtYYB.Rows[t]["BianHao"].ToString() == "XuanZe")//选择
                {
                    CheckBox.HeaderText = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "TongDaoMingCheng")//通道
                {
                    TongDaoMingCheng.HeaderText = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "XiangMuMingCheng")//项目
                {
                    XiangMuMingCheng.HeaderText = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "MenuItemQXDieJia")//曲线叠加
                {
                    btn_ShuJuDuiBi.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    btn_ShuJuDuiBi.Font = new System.Drawing.Font(zitibt, ziHaott);
                }

                // These keys only fill strings used in chart titles and messages; they have no
                // control of their own.
                if (dtYYB.Rows[t]["BianHao"].ToString() == "XiangMu")//项目
                {
                    XiangMu = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "TongDao")//通道
                {
                    TongDao = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "BuNengWeiL")//不能为零
                {
                    BuNengWeiL = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "QXZZhengQueFW")//选择正确范围
                {
                    QXZZhengQueFW = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "QXZGuiLingPH")//选择归零平衡处理
                {
                    QXZGuiLingPH = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "QXZShuJuLX")//选择数据类型
                {
                    QXZShuJuLX = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "MesQXZPingHua")//请选择平滑处理
                {
                    MesQXZPingHua = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "QXZBaoCunTD")//选择要保存的通道
                {
                    QXZBaoCunTD = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "BaoCunChengGong")//保存成功
                {
                    BaoCunChengGong = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "QXZQiuDaoCL")//选择求导处理
                {
                    QXZQiuDaoCL = dtYYB.Rows[t]["NeiRong"].ToString();
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "MessageXuanZeJiLu")//没有选择记录需要对比
                {
                    MessageXuanZeJiLu = dtYYB.Rows[t]["NeiRong"].ToString();
                }

                // The Shi text becomes both the combo's current text and its first item, Fou only
                // a second item; btn_GuiLing_Click takes the reference branch only when the text
                // reads 是 or Yes.
                if (dtYYB.Rows[t]["BianHao"].ToString() == "Shi")//是
                {
                    cmbSFDuiBi.Text = dtYYB.Rows[t]["NeiRong"].ToString();
                    cmbSFDuiBi.Items.Add(dtYYB.Rows[t]["NeiRong"].ToString());
                    cmbSFDuiBi.Font = new System.Drawing.Font(zitibt, ziHaott);
                }
                if (dtYYB.Rows[t]["BianHao"].ToString() == "Fou")//否
                {
                    cmbSFDuiBi.Items.Add(dtYYB.Rows[t]["NeiRong"].ToString());
                }

            }

        }

        /// <summary>
        /// 曲线图展示
        /// </summary>
        /// <param name="dsHt">数据集</param>
        public void Huatu(DataSet dsHt)
        {
            // Any failure, such as a dtN table missing from the set (a null lookup) or a ShuZhi
            // text that does not parse, ends the whole redraw with the exception text; charts
            // already filled in this call keep their new points and later charts keep their old
            // ones.
            try
            {
                int intSet = 1;
                //原始通道数
                for (int a = 0; a < dgv1.Rows.Count; a++)
                {
                    //1
                    if (a == 0)
                    {
                        chart1.Series[0].Points.Clear();
                        //根据数据量将数据按刻度展示
                        int intSetC;
                        // The step keeps each chart near 500 points or fewer. Rows.Count / 500 is
                        // integer division before the conversion, so 499 rows give step 1 and 1200
                        // rows give 1200 / 500 = 2, step 3.
                        intSetC = (int)Math.Floor(Convert.ToDouble(dsHt.Tables["dt" + a.ToString()].Rows.Count / 500)) + 1;
                        if (intSet != intSetC)
                        {
                            intSet = intSetC;
                        }
                        // Sampling begins at index intSetC and advances by intSetC; with 1200 rows
                        // and step 3 it plots rows 3, 6, … 1197, which is 399 points. For an empty
                        // table the body never runs, so Rows[0] below is not read.
                        for (int i = intSetC; i < dsHt.Tables["dt" + a.ToString()].Rows.Count; i = i + intSetC)
                        {
                            // X is the row index plus 1 plus the PingHeng of the first row. After
                            // zeroing with start 10, row 3 is drawn at 3 + 1 + 10 = 14, back at
                            // its raw position; loaded data carries PingHeng 0 and is drawn from 1
                            // upward.
                            chart1.Series[0].Points.AddXY(i + 1 + int.Parse(dsHt.Tables["dt" + a.ToString()].Rows[0]["PingHeng"].ToString()), double.Parse(dsHt.Tables["dt" + a.ToString()].Rows[i]["ShuZhi".ToString()].ToString()));
                            if ((a + intSetC) > dsHt.Tables["dt" + a.ToString()].Rows.Count)
                            {
                                break;
                            }

                        }
                    }
                    //2
                    if (a == 1)
                    {
                        // Charts 2 to 12 repeat the same steps for grid rows 1 to 11.
                        chart2.Series[0].Points.Clear();
                        //根据数据量将数据按刻度展示
                        int intSetC;
                        intSetC = (int)Math.Floor(Convert.ToDouble(dsHt.Tables["dt" + a.ToString()].Rows.Count / 500)) + 1;
                        if (intSet != intSetC)
                        {
                            intSet = intSetC;
                        }
                        for (int i = intSetC; i < dsHt.Tables["dt" + a.ToString()].Rows.Count; i = i + intSetC)
                        {
                            chart2.Series[0].Points.AddXY(i + 1 + int.Parse(dsHt.Tables["dt" + a.ToString()].Rows[0]["PingHeng"].ToString()), double.Parse(dsHt.Tables["dt" + a.ToString()].Rows[i]["ShuZhi".ToString()].ToString()));

                            if ((a + intSetC) > dsHt.Tables["dt" + a.ToString()].Rows.Count)
                            {
                                break;
                            }
                        }
                    }
                    //3
                    if (a == 2)
                    {
                        chart3.Series[0].Points.Clear();
                        //根据数据量将数据按刻度展示
                        int intSetC;
                        intSetC = (int)Math.Floor(Convert.ToDouble(dsHt.Tables["dt" + a.ToString()].Rows.Count / 500)) + 1;
                        if (intSet != intSetC)
                        {
                            intSet = intSetC;
                        }
                        for (int i = intSetC; i < dsHt.Tables["dt" + a.ToString()].Rows.Count; i = i + intSetC)
                        {
                            chart3.Series[0].Points.AddXY(i + 1 + int.Parse(dsHt.Tables["dt" + a.ToString()].Rows[0]["PingHeng"].ToString()), double.Parse(dsHt.Tables["dt" + a.ToString()].Rows[i]["ShuZhi".ToString()].ToString()));

                            if ((a + intSetC) > dsHt.Tables["dt" + a.ToString()].Rows.Count)
                            {
                                break;
                            }
                        }
                    }
                    //4
                    if (a == 3)
                    {
                        chart4.Series[0].Points.Clear();
                        //根据数据量将数据按刻度展示
                        int intSetC;
                        intSetC = (int)Math.Floor(Convert.ToDouble(dsHt.Tables["dt" + a.ToString()].Rows.Count / 500)) + 1;
                        if (intSet != intSetC)
                        {
                            intSet = intSetC;
                        }
                        for (int i = intSetC; i < dsHt.Tables["dt" + a.ToString()].Rows.Count; i = i + intSetC)
                        {
                            chart4.Series[0].Points.AddXY(i + 1 + int.Parse(dsHt.Tables["dt" + a.ToString()].Rows[0]["PingHeng"].ToString()), double.Parse(dsHt.Tables["dt" + a.ToString()].Rows[i]["ShuZhi".ToString()].ToString()));

                            if ((a + intSetC) > dsHt.Tables["dt" + a.ToString()].Rows.Count)
                            {
                                break;
                            }
                        }
                    }
                    //5
                    if (a == 4)
                    {
                        chart5.Series[0].Points.Clear();
                        //根据数据量将数据按刻度展示
                        int intSetC;
                        intSetC = (int)Math.Floor(Convert.ToDouble(dsHt.Tables["dt" + a.ToString()].Rows.Count / 500)) + 1;
                        if (intSet != intSetC)
                        {
                            intSet = intSetC;
                        }
                        for (int i = intSetC; i < dsHt.Tables["dt" + a.ToString()].Rows.Count; i = i + intSetC)
                        {
                            chart5.Series[0].Points.AddXY(i + 1 + int.Parse(dsHt.Tables["dt" + a.ToString()].Rows[0]["PingHeng"].ToString()), double.Parse(dsHt.Tables["dt" + a.ToString()].Rows[i]["ShuZhi".ToString()].ToString()));

                            if ((a + intSetC) > dsHt.Tables["dt" + a.ToString()].Rows.Count)
                            {
                                break;
                            }
                        }
                    }
                    //6
                    if (a == 5)
                    {
                        chart6.Series[0].Points.Clear();
                        //根据数据量将数据按刻度展示
                        int intSetC;
                        intSetC = (int)Math.Floor(Convert.ToDouble(dsHt.Tables["dt" + a.ToString()].Rows.Count / 500)) + 1;
                        if (intSet != intSetC)
                        {
                            intSet = intSetC;
                        }
                        for (int i = intSetC; i < dsHt.Tables["dt" + a.ToString()].Rows.Count; i = i + intSetC)
                        {
                            chart6.Series[0].Points.AddXY(i + 1 + int.Parse(dsHt.Tables["dt" + a.ToString()].Rows[0]["PingHeng"].ToString()), double.Parse(dsHt.Tables["dt" + a.ToString()].Rows[i]["ShuZhi".ToString()].ToString()));

                            if ((a + intSetC) > dsHt.Tables["dt" + a.ToString()].Rows.Count)
                            {
                                break;
                            }
                        }
                    }
                    //7
                    if (a == 6)
                    {
                        chart7.Series[0].Points.Clear();
                        //根据数据量将数据按刻度展示
                        int intSetC;
                        intSetC = (int)Math.Floor(Convert.ToDouble(dsHt.Tables["dt" + a.ToString()].Rows.Count / 500)) + 1;
                        if (intSet != intSetC)
                        {
                            intSet = intSetC;
                        }
                        for (int i = intSetC; i < dsHt.Tables["dt" + a.ToString()].Rows.Count; i = i + intSetC)
                        {
                            chart7.Series[0].Points.AddXY(i + 1 + int.Parse(dsHt.Tables["dt" + a.ToString()].Rows[0]["PingHeng"].ToString()), double.Parse(dsHt.Tables["dt" + a.ToString()].Rows[i]["ShuZhi".ToString()].ToString()));

                            if ((a + intSetC) > dsHt.Tables["dt" + a.ToString()].Rows.Count)
                            {
                                break;
                            }
                        }
                    }
                    //8
                    if (a == 7)
                    {
                        chart8.Series[0].Points.Clear();
                        //根据数据量将数据按刻度展示
                        int intSetC;
                        intSetC = (int)Math.Floor(Convert.ToDouble(dsHt.Tables["dt" + a.ToString()].Rows.Count / 500)) + 1;
                        if (intSet != intSetC)
                        {
                            intSet = intSetC;
                        }
                        for (int i = intSetC; i < dsHt.Tables["dt" + a.ToString()].Rows.Count; i = i + intSetC)
                        {
                            chart8.Series[0].Points.AddXY(i + 1 + int.Parse(dsHt.Tables["dt" + a.ToString()].Rows[0]["PingHeng"].ToString()), double.Parse(dsHt.Tables["dt" + a.ToString()].Rows[i]["ShuZhi".ToString()].ToString()));

                            if ((a + intSetC) > dsHt.Tables["dt" + a.ToString()].Rows.Count)
                            {
                                break;
                            }
                        }
                    }
                    //9
                    if (a == 8)
                    {
                        chart9.Series[0].Points.Clear();
                        //根据数据量将数据按刻度展示
                        int intSetC;
                        intSetC = (int)Math.Floor(Convert.ToDouble(dsHt.Tables["dt" + a.ToString()].Rows.Count / 500)) + 1;
                        if (intSet != intSetC)
                        {
                            intSet = intSetC;
                        }
                        for (int i = intSetC; i < dsHt.Tables["dt" + a.ToString()].Rows.Count; i = i + intSetC)
                        {
                            chart9.Series[0].Points.AddXY(i + 1 + int.Parse(dsHt.Tables["dt" + a.ToString()].Rows[0]["PingHeng"].ToString()), double.Parse(dsHt.Tables["dt" + a.ToString()].Rows[i]["ShuZhi".ToString()].ToString()));
                            if ((a + intSetC) > dsHt.Tables["dt" + a.ToString()].Rows.Count)
                            {
                                break;
                            }
                        }
                    }
                    //10
                    if (a == 9)
                    {
                        chart10.Series[0].Points.Clear();
                        //根据数据量将数据按刻度展示
                        int intSetC;
                        intSetC = (int)Math.Floor(Convert.ToDouble(dsHt.Tables["dt" + a.ToString()].Rows.Count / 500)) + 1;
                        if (intSet != intSetC)
                        {
                            intSet = intSetC;
                        }
                        for (int i = intSetC; i < dsHt.Tables["dt" + a.ToString()].Rows.Count; i = i + intSetC)
                        {
                            chart10.Series[0].Points.AddXY(i + 1 + int.Parse(dsHt.Tables["dt" + a.ToString()].Rows[0]["PingHeng"].ToString()), double.Parse(dsHt.Tables["dt" + a.ToString()].Rows[i]["ShuZhi".ToString()].ToString()));

                            if ((a + intSetC) > dsHt.Tables["dt" + a.ToString()].Rows.Count)
                            {
                                break;
                            }
                        }
                    }
                    //11
                    if (a == 10)
                    {
                        chart11.Series[0].Points.Clear();
                        //根据数据量将数据按刻度展示
                        int intSetC;
                        intSetC = (int)Math.Floor(Convert.ToDouble(dsHt.Tables["dt" + a.ToString()].Rows.Count / 500)) + 1;
                        if (intSet != intSetC)
                        {
                            intSet = intSetC;
                        }
                        for (int i = intSetC; i < dsHt.Tables["dt" + a.ToString()].Rows.Count; i = i + intSetC)
                        {
                            chart11.Series[0].Points.AddXY(i + 1 + int.Parse(dsHt.Tables["dt" + a.ToString()].Rows[0]["PingHeng"].ToString()), double.Parse(dsHt.Tables["dt" + a.ToString()].Rows[i]["ShuZhi".ToString()].ToString()));

                            if ((a + intSetC) > dsHt.Tables["dt" + a.ToString()].Rows.Count)
                            {
                                break;
                            }
                        }
                    }
                    //12
                    if (a == 11)
                    {
                        chart12.Series[0].Points.Clear();
                        //根据数据量将数据按刻度展示
                        int intSetC;
                        intSetC = (int)Math.Floor(Convert.ToDouble(dsHt.Tables["dt" + a.ToString()].Rows.Count / 500)) + 1;
                        if (intSet != intSetC)
                        {
                            intSet = intSetC;
                        }
                        for (int i = intSetC; i < dsHt.Tables["dt" + a.ToString()].Rows.Count; i = i + intSetC)
                        {
                            chart12.Series[0].Points.AddXY(i + 1 + int.Parse(dsHt.Tables["dt" + a.ToString()].Rows[0]["PingHeng"].ToString()), double.Parse(dsHt.Tables["dt" + a.ToString()].Rows[i]["ShuZhi".ToString()].ToString()));

                            if ((a + intSetC) > dsHt.Tables["dt" + a.ToString()].Rows.Count)
                            {
                                break;
                            }
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 做归零平衡处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_GuiLing_Click(object sender, EventArgs e)
        {


            try
            {
                // SelectedValue is the reference channel's XuHao. The combo only has a data source
                // in smoothing mode; elsewhere the value is null and the exception lands in the
                // catch below, though the button is hidden there.
                int intCanBi = int.Parse(cmbCanBiTongDao.SelectedValue.ToString());
                // The combo text is normalised so both the designer default Yes and a
                // language-pack 是 choose the reference branch; any other text means plain zeroing.
                string strSFDuiBi = cmbSFDuiBi.Text;

                if (strSFDuiBi == "Yes")
                {
                    strSFDuiBi = "是";
                }
                if (strSFDuiBi == "No")
                {
                    strSFDuiBi = "否";
                }
                // Set before any check, so the comparison looks at dsYH from here on even if this
                // handler returns early.
                DangQianLeiXing = "归零";
                // Clearing dsQD2 makes the comparison and the derivative save fall back to dsQD
                // until a new second derivative is computed.
                dsQD2 = new DataSet();

                dsYH = new DataSet();
                // dsYH starts as a full copy of the raw set, so unticked channels keep their raw
                // values and still have a dtN table for Huatu to draw.
                dsYH = ds.Copy();
                // The start box goes through int.Parse, so empty or non-numeric text throws into
                // the catch; an empty end box is allowed and means up to each channel's last row.
                int intStart = int.Parse(txtPingHengShiJian.Text);//平衡开始时间
                int intEnd = 0;//平衡结束时间
                if (txtPingHengShiJianDao.Text != "")
                {
                    intEnd = int.Parse(txtPingHengShiJianDao.Text);
                }
                //每条通道做单独归零平衡处理
                for (int a = 0; a < ds.Tables.Count; a++)
                {
                    // Tick state is read as the cell value's text True. Tables are walked by index
                    // and matched to grid rows of the same index, which relies on jzShuJu having
                    // made one table per row.
                    if (!ConvertHelper.IsNull(dgv1.Rows[a].Cells["CheckBox"].Value) && dgv1.Rows[a].Cells["CheckBox"].Value.ToString() == "True")
                    {
                        //生成填充数据
                        int intShuJuLiang = ds.Tables["dt" + a.ToString()].Rows.Count;
                        // The ticked channel's copy is emptied from the end backwards, which keeps
                        // the remaining indices valid, and is rebuilt below from ds.
                        for (int s = (intShuJuLiang - 1); s >= 0; s--)
                        {
                            dsYH.Tables["dt" + a.ToString()].Rows.RemoveAt(s);
                        }

                        // An empty end box resolves to this channel's own row count, so channels
                        // of different lengths each run to their own end.
                        if (txtPingHengShiJianDao.Text == "")
                        {
                            intEnd = intShuJuLiang;
                        }
                        //判断平衡开始时间
                        if (intStart == 0)
                        {
                            //不能为零
                            SystemMessageManager.ShowSystemMessage(lblPingHengShiJian.Text + BuNengWeiL);
                            // The start value is the same for every channel, so this fires on the
                            // first ticked one; a start of 0 would read row -1 as the baseline.
                            return;
                        }
                        //判断平衡结束时间
                        if (intEnd > intShuJuLiang)
                        {
                            //选择正确范围
                            SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                            // An end past this channel's length stops the whole run; channels
                            // rebuilt earlier in the loop keep their new tables in dsYH, but
                            // nothing is redrawn.
                            return;
                        }

                        // Kept per grid row; both save handlers prepend this many zero rows so a
                        // saved series keeps its original positions.
                        PingHengs[a] = double.Parse(intStart.ToString());
                        //获取有真实数据的集合
                        for (int i = 0; i < (intEnd - intStart); i++)
                        {
                            // Output row i is raw row intStart + i minus raw row intStart - 1, so
                            // the point just before the start becomes the zero baseline. Example:
                            // start 1, end 5, raw 2, 3, 5, 4, 6 gives rows 1 to 4 minus 2 = 1, 3,
                            // 2, 4; end minus start rows are produced, none when end is not above
                            // start.
                            DataRow dr = dsYH.Tables["dt" + a.ToString()].NewRow();
                            dr["XuHao"] = i;
                            // XuHao restarts at 0 while PingHeng holds the start, which Huatu adds
                            // back to x.
                            dr["PingHeng"] = intStart;

                            if (strSFDuiBi == "是")
                            {
                                // With comparison on, the reference channel's own change since its
                                // baseline is subtracted too: a channel change of 3 and a
                                // reference change of 1 store 2. The reference table needs at
                                // least intStart + i + 1 rows, otherwise the index error ends the
                                // run in the catch.
                                double duizhao = double.Parse(ds.Tables["dt" + intCanBi.ToString()].Rows[intStart + i]["ShuZhi".ToString()].ToString()) - double.Parse(ds.Tables["dt" + intCanBi.ToString()].Rows[intStart - 1]["ShuZhi".ToString()].ToString());
                                dr["ShuZhi"] = double.Parse(ds.Tables["dt" + a.ToString()].Rows[intStart + i]["ShuZhi".ToString()].ToString()) - double.Parse(ds.Tables["dt" + a.ToString()].Rows[intStart - 1]["ShuZhi".ToString()].ToString()) - duizhao;

                            }
                            else
                            {
                                dr["ShuZhi"] = double.Parse(ds.Tables["dt" + a.ToString()].Rows[intStart + i]["ShuZhi".ToString()].ToString()) - double.Parse(ds.Tables["dt" + a.ToString()].Rows[intStart - 1]["ShuZhi".ToString()].ToString());

                            }

                            dsYH.Tables["dt" + a.ToString()].Rows.Add(dr);
                        }
                    }
                }
                // Reached only when every ticked channel passed both range checks.
                Huatu(dsYH);
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 平滑处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PHChuLi_Click(object sender, EventArgs e)
        {
            DangQianLeiXing = "平滑";

            // dsYH only holds tables once zeroing has run since the window opened or the last
            // close, so smoothing always starts from the zeroing output.
            if (dsYH.Tables.Count == 0)
            {
                //请选择归零平衡处理
                SystemMessageManager.ShowSystemMessage(QXZGuiLingPH);
                return;
            }

            // One of the two fits has to be chosen; with neither, nothing is changed.
            if (rabDuoXiangShi.Checked == false && rabGaoSi.Checked == false)
            {
                //请选择数据类型
                SystemMessageManager.ShowSystemMessage(QXZShuJuLX);
                return;
            }
            dsQD2 = new DataSet();

            dsPH = new DataSet();
            // dsPH starts as a copy of dsYH, so unticked channels carry their zeroed values and
            // PingHeng offset forward; a channel ticked now but not at zeroing time is smoothed
            // from the raw copy dsYH holds for it.
            dsPH = dsYH.Copy();
            //每条通道做平滑处理
            for (int a = 0; a < dsYH.Tables.Count; a++)
            {
                if (!ConvertHelper.IsNull(dgv1.Rows[a].Cells["CheckBox"].Value) && dgv1.Rows[a].Cells["CheckBox"].Value.ToString() == "True")
                {
                    //根据平衡处理后的数据进行平滑处理
                    SelectedPoints = new double[dsYH.Tables["dt" + a.ToString()].Rows.Count];
                    // The channel's ShuZhi values are taken in row order; the array length also
                    // sets the length of the rebuilt curve.
                    for (int s = 0; s < dsYH.Tables["dt" + a.ToString()].Rows.Count; s++)
                    {
                        SelectedPoints[s] = double.Parse(dsYH.Tables["dt" + a.ToString()].Rows[s]["ShuZhi"].ToString());
                    }

                    ConstructedFunc = null;

                    if (rabDuoXiangShi.Checked == true)
                    {
                        // The order is read with int.Parse and this handler has no catch, so
                        // non-numeric text in the order box raises an unhandled exception.
                        int maxOrder = int.Parse(txtJieShu.Text);//输入阶数
                        ConstructedFunc = null;
                        FittedParams = null;
                        Points = new double[TestData.Data.Length];
                        Array.Copy(TestData.Data, Points, TestData.Data.Length);
                        // FittedParams is sized by GM.PolyMax() and ConstructedFunc to the
                        // channel's length before the GM calls write into them; the second call
                        // receives maxOrder + 1 where the first received maxOrder.
                        int fittedParamsLength = GM.PolyMax();
                        FittedParams = new double[fittedParamsLength];
                        Stopwatch fittingTimer = Stopwatch.StartNew();
                        GM.ForwardCTransform(SelectedPoints, FittedParams, SelectedPoints.Length, maxOrder);
                        fittingTimer.Stop();
                        ConstructedFunc = new double[SelectedPoints.Length];
                        GM.InverseCTransform(ConstructedFunc, FittedParams, ConstructedFunc.Length, (maxOrder + 1));
                    }
                    if (rabGaoSi.Checked == true)
                    {
                        ConstructedFunc = null;
                        FittedParams = null;
                        Points = new double[TestData.Data.Length];
                        Array.Copy(TestData.Data, Points, TestData.Data.Length);
                        // The Gaussian path uses a fixed parameter array of 3 * 2 = 6 entries and
                        // a rebuilt curve of the same length as the input.
                        int fittedParamsLength = 3 * 2;
                        FittedParams = new double[fittedParamsLength];
                        Stopwatch fittingTimer = Stopwatch.StartNew();
                        GM.FitOneGaussian(1, SelectedPoints.Length, SelectedPoints, FittedParams);
                        fittingTimer.Stop();
                        ConstructedFunc = new double[SelectedPoints.Length];
                        GM.ConstructGaussian(1, ConstructedFunc.Length, ConstructedFunc, FittedParams);
                    }
                    //平滑数据筛入
                    for (int i = 0; i < dsPH.Tables["dt" + a.ToString()].Rows.Count; i++)
                    {
                        // The dsPH copy has as many rows as SelectedPoints had values, so each
                        // row's ShuZhi is replaced one to one while XuHao and PingHeng stay as
                        // zeroing left them.
                        dsPH.Tables["dt" + a.ToString()].Rows[i]["ShuZhi"] = ConstructedFunc[i];
                    }

                }
            }
            Huatu(dsPH);
        }

        /// <summary>
        /// 做求导处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_QiuDao_Click(object sender, EventArgs e)
        {
            DangQianLeiXing = "求导";

            // In derivative mode jzShuJu has already filled dsPH from the stored smoothed series,
            // so this check passes without zeroing or smoothing in this window.
            if (dsPH.Tables.Count == 0)
            {
                //请先做平滑处理
                SystemMessageManager.ShowSystemMessage(MesQXZPingHua);
                return;
            }

            // Cleared so a second derivative from an earlier run cannot stand in for this first
            // derivative in the comparison or the save.
            dsQD2 = new DataSet();

            dsQD = new DataSet();
            // Unticked channels keep their smoothed values in dsQD.
            dsQD = dsPH.Copy();
            //每条通道做求导处理
            for (int a = 0; a < dsPH.Tables.Count; a++)
            {
                if (!ConvertHelper.IsNull(dgv1.Rows[a].Cells["CheckBox"].Value) && dgv1.Rows[a].Cells["CheckBox"].Value.ToString() == "True")
                {
                    //根据平衡处理后的数据进行求导处理
                    SelectedPoints = new double[dsPH.Tables["dt" + a.ToString()].Rows.Count];
                    for (int s = 0; s < dsPH.Tables["dt" + a.ToString()].Rows.Count; s++)
                    {
                        SelectedPoints[s] = double.Parse(dsPH.Tables["dt" + a.ToString()].Rows[s]["ShuZhi"].ToString());
                    }
                    // The five-point formula needs five points: a shorter balance range is refused.
                    if (SelectedPoints.Length < 5)
                    {
                        //选择正确范围
                        SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                        // Channels handled earlier in the loop keep their derivative in dsQD, but
                        // the charts are not redrawn.
                        return;
                    }

                    QiuDaoFunc = null;
                    // The derivative is taken per sample index, with unit step inside
                    // Differential, not per unit of time.
                    QiuDaoFunc = Differential((double[])SelectedPoints, (int)SelectedPoints.Length);

                    //求导平数据筛入
                    for (int i = 0; i < dsQD.Tables["dt" + a.ToString()].Rows.Count; i++)
                    {
                        // Differential returns one value per input value, so each row's ShuZhi is
                        // replaced in place.
                        dsQD.Tables["dt" + a.ToString()].Rows[i]["ShuZhi"] = QiuDaoFunc[i];
                    }

                }
            }
            Huatu(dsQD);
        }

        /// <summary>
        /// 平滑保存-保存为平滑表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PingHuaBaoCun_Click(object sender, EventArgs e)
        {

            // Saving needs dsPH to hold tables, which smoothing or the derivative-mode load
            // provides.
            if (dsPH.Tables.Count == 0)
            {
                //请先做平滑处理
                SystemMessageManager.ShowSystemMessage(MesQXZPingHua);
                return;
            }
            bool blShiFou = false;
            string strTongDaoMingCheng = "";
            string strXiangMuMingCheng = "";

            if (dgv1.Rows.Count > 0)
            {
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    // Unlike the processing handlers this reads EditedFormattedValue, so a tick
                    // the user is still editing in the grid counts.
                    if (dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                    {
                        blShiFou = true;

                        strTongDaoMingCheng = dgv1.Rows[i].Cells["TongDaoMingCheng"].Value.ToString();
                        strXiangMuMingCheng = dgv1.Rows[i].Cells["XiangMuMingCheng"].Value.ToString();

                        TimeSpan sp = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                        // The new channel id is the whole seconds since the Unix epoch followed by
                        // the grid row index, e.g. 1000 seconds and row 3 give 10003; the index
                        // keeps the ids of one click apart.
                        string strNewTongDaoId = Convert.ToInt64(sp.TotalSeconds).ToString() + i.ToString();

                        // xact_abort with an explicit transaction makes the header insert and the
                        // detail insert commit or roll back together; each ticked channel is its
                        // own batch and transaction.
                        string strSql = "set xact_abort on begin tran    ";
                        // Project and channel names go in as parameters; the generated id and the
                        // values are written into the text.
                        strSql += " insert into BD_YW_PHTongDao (TongDaoID,XiangMuMingCheng,TongDaoMingCheng,AddDateTime) values ('" + strNewTongDaoId + "',@XiangMuMingCheng,@TongDaoMingCheng,getdate()) ";
                        // Detail rows are supplied as one bracketed list of selects joined by
                        // union all, built in the loop below.
                        strSql += " insert into BD_YW_PHTongDaoMX (TongDaoID,XuHao,ShuZhi)( ";

                        // The zeroing start stored for this grid row, or 0 if zeroing never ran
                        // for it.
                        int PingH = ConvertHelper.ToInt32(PingHengs[i]);
                        //原来的行数小于平衡的时间就当0处理
                        for (int a = 0; a < dsPH.Tables["dt" + i.ToString()].Rows.Count + PingH; a++)
                        {
                            // The first PingH positions are written as 0 and the smoothed values
                            // follow, so XuHao counts from the raw start again. Example: PingH 10
                            // and 4 values give XuHao 0 to 9 as 0 and 10 to 13 as the values.
                            if (a < PingH)
                            {
                                double dPingChu = 0;
                                strSql += " select '" + strNewTongDaoId + "','" + a + "',	'" + dPingChu + "' union all ";
                            }
                            else
                            {
                                double PingChu = double.Parse(dsPH.Tables["dt" + i.ToString()].Rows[a - PingH]["ShuZhi"].ToString());

                                strSql += " select '" + strNewTongDaoId + "','" + a + "',	'" + PingChu + "' union all ";
                            }
                        }
                        // Drops the last 10 characters, the trailing union all and its space after
                        // the final select, before the closing bracket and commit are appended.
                        strSql = strSql.Substring(0, strSql.Length - 10);
                        strSql += " )  commit ";
                        //保存到数据库
                        SqlCommandExecuter.ExecuteQuery(strSql, new SqlParameter[]
                        {
                            new SqlParameter("@XiangMuMingCheng", strXiangMuMingCheng),
                            new SqlParameter("@TongDaoMingCheng", strTongDaoMingCheng)
                        });

                    }
                }
            }
            // No try here: an exception from the database call leaves the handler at that channel,
            // and channels saved before it stay committed.
            if (!blShiFou)
            {
                //请选择要保存的通道
                SystemMessageManager.ShowSystemMessage(QXZBaoCunTD);
                return;
            }
            //保存成功
            SystemMessageManager.ShowSystemMessage(BaoCunChengGong);
            return;
        }

        /// <summary>
        /// 求导保存-保存为求导表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_QiuDaoBaoCun_Click(object sender, EventArgs e)
        {

            // Needs a first-derivative result in dsQD.
            if (dsQD.Tables.Count == 0)
            {
                //请选择求导处理
                SystemMessageManager.ShowSystemMessage(QXZQiuDaoCL);
                return;
            }
            bool blShiFou = false;
            string strTongDaoMingCheng = "";
            string strXiangMuMingCheng = "";

            if (dgv1.Rows.Count > 0)
            {
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    if (dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                    {
                        blShiFou = true;

                        strTongDaoMingCheng = dgv1.Rows[i].Cells["TongDaoMingCheng"].Value.ToString();
                        strXiangMuMingCheng = dgv1.Rows[i].Cells["XiangMuMingCheng"].Value.ToString();

                        TimeSpan sp = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                        string strNewTongDaoId = Convert.ToInt64(sp.TotalSeconds).ToString() + i.ToString();

                        string strSql = "set xact_abort on begin tran    ";
                        strSql += " insert into BD_YW_QDTongDao (TongDaoID,XiangMuMingCheng,TongDaoMingCheng,AddDateTime) values ('" + strNewTongDaoId + "',@XiangMuMingCheng,@TongDaoMingCheng,getdate()) ";
                        strSql += " insert into BD_YW_QDTongDaoMX (TongDaoID,XuHao,ShuZhi)( ";

                        // In derivative mode zeroing never runs, so PingH is 0 and nothing is
                        // prepended.
                        int PingH = ConvertHelper.ToInt32(PingHengs[i]);

                        // When a second derivative exists it is saved in place of the first; since
                        // zeroing, smoothing and the first derivative each clear dsQD2, the save
                        // always follows the latest derivative step.
                        if (dsQD2.Tables.Count == 0)
                        {
                            //原来的行数小于平衡的时间就当0处理
                            for (int a = 0; a < dsQD.Tables["dt" + i.ToString()].Rows.Count + PingH; a++)
                            {
                                if (a < PingH)
                                {
                                    double dPingChu = 0;
                                    strSql += " select '" + strNewTongDaoId + "','" + a + "',	'" + dPingChu + "' union all ";
                                }
                                else
                                {
                                    double PingChu = double.Parse(dsQD.Tables["dt" + i.ToString()].Rows[a - PingH]["ShuZhi"].ToString());

                                    strSql += " select '" + strNewTongDaoId + "','" + a + "',	'" + PingChu + "' union all ";
                                }
                            }
                        }
                        else
                        {
                            // Same zero padding, applied to the second-derivative values.
                            for (int b = 0; b < dsQD2.Tables["dt" + i.ToString()].Rows.Count + PingH; b++)
                            {
                                if (b < PingH)
                                {
                                    double dPingChu = 0;
                                    strSql += " select '" + strNewTongDaoId + "','" + b + "',	'" + dPingChu + "' union all ";
                                }
                                else
                                {
                                    double PingChu = double.Parse(dsQD2.Tables["dt" + i.ToString()].Rows[b - PingH]["ShuZhi"].ToString());

                                    strSql += " select '" + strNewTongDaoId + "','" + b + "',	'" + PingChu + "' union all ";
                                }
                            }
                        }


                        // Removes the trailing union all of the last select, as in the smoothing
                        // save.
                        strSql = strSql.Substring(0, strSql.Length - 10);
                        strSql += " )  commit ";
                        //保存到数据库
                        SqlCommandExecuter.ExecuteQuery(strSql, new SqlParameter[]
                        {
                            new SqlParameter("@XiangMuMingCheng", strXiangMuMingCheng),
                            new SqlParameter("@TongDaoMingCheng", strTongDaoMingCheng)
                        });
                    }
                }
            }
            if (!blShiFou)
            {
                //请选择要保存的通道
                SystemMessageManager.ShowSystemMessage(QXZBaoCunTD);
                return;
            }
            //保存成功
            SystemMessageManager.ShowSystemMessage(BaoCunChengGong);
            return;
        }

        /// <summary>
        /// 求导处理算法
        /// </summary>
        public static double[] Differential(double[] input_list, int nPoints)
        {

            // The input array is only read; results go to a new array.
            double[] input = input_list;
            int i, j;

            // val is sized from input_list while the loops are bounded by nPoints; both callers
            // pass the array length and refuse fewer than five points.
            double[] val = new double[input_list.Length];
            double h = 1;

            // Interior points use the five-point central difference with unit spacing. Example:
            // for 0, 1, 4, 9, 16, 25 (x squared), index 2 gives (-16 + 72 - 8 + 0) / 12 = 4 and
            // index 3 gives 6, the exact slopes 2x.
            for (i = 2; i <= nPoints - 3; i++)
            {
                val[i] = (
                    -input[i + 2] + 8 * input[i + 1] - 8 * input[i - 1] + input[i - 2]
                )
                 / (12.0 * h);
            }


            // The first two points lack two left neighbours, so they are extrapolated along the
            // straight line through (2, val[2]) and (3, val[3]): slope b, intercept a, value b
            // times i plus a. In the x-squared example b = 6 - 4 = 2 and a = 4 * 3 - 6 * 2 = 0, so
            // val[0] = 0 and val[1] = 2.
            j = 2;
            i = 0;
            double b = val[j + 1] - val[j];
            double a = val[j] * (j + 1) - val[j + 1] * j;

            val[i] = b * i + a;


            i = 1;
            b = val[j + 1] - val[j];
            a = val[j] * (j + 1.0) - val[j + 1] * j;

            val[i] = b * i + a;


            // The last two points use the line through positions nPoints - 4 and nPoints - 3; for
            // the six-point example j is 2 again, giving val[4] = 8 and val[5] = 10. The
            // five-point minimum in the callers keeps j from going negative.
            j = nPoints - 4;
            i = nPoints - 2;
            b = val[j + 1] - val[j];
            a = val[j] * (j + 1) - val[j + 1] * j;

            val[i] = b * i + a;


            i = nPoints - 1;
            b = val[j + 1] - val[j];
            a = val[j] * (j + 1.0) - val[j + 1] * j;

            val[i] = b * i + a;


            return val;

        }

        /// <summary>
        /// 查询按钮-选择哪几条通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_XuanZe_Click(object sender, EventArgs e)
        {
            // The two boxes hold a 1-based, inclusive range of grid rows.
            int cong = ConvertHelper.ToInt32(txtXZCong.Text);
            int dao = ConvertHelper.ToInt32(txtXZDao.Text);
            if (cong > dao)
            {
                //选择正确范围
                SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                return;
            }
            // The start has to be at least 1 and neither end may pass the row count; an empty grid
            // already fails the check above, since 1 is greater than 0.
            if (cong < 1 || cong > dgv1.Rows.Count || dao > dgv1.Rows.Count)
            {
                //选择正确范围
                SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                return;
            }
            // All ticks are cleared first, so the range replaces the selection instead of adding
            // to it. Values are written as the strings False and True to match the text compare
            // the other handlers use.
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                dgv1.Rows[i].Cells["CheckBox"].Value = "False";
            }
            // Example: 2 to 4 ticks the rows with index 1, 2 and 3.
            for (int a = (cong-1); a < dao; a++)
            {
                dgv1.Rows[a].Cells["CheckBox"].Value = "True";
            }
        }

        /// <summary>
        /// surface1窗体关闭时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TDChuLi_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The static sets outlive the window. Emptying them lets the next window's jzShuJu add
            // dt0 to dsPH and dsQD again, and makes the run-this-step-first checks see an empty
            // chain.
            ds = new DataSet();
            dsYH = new DataSet();
            dsPH = new DataSet();
            dsQD = new DataSet();
            dsQD2 = new DataSet();
        }

        /// <summary>
        /// 数据对比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ShuJuDuiBi_Click(object sender, EventArgs e)
        {
            // Any exception, including one raised inside the comparison window, returns silently
            // without a message.
            try
            {
                //先判断没有选择时弹出记录错误
                DataTable dtID = new DataTable();
                // dtID lists the ticked channels in grid order with id and names, handed to
                // ShuJuDuiBi beside the data.
                dtID.Columns.Add("id", typeof(string));
                dtID.Columns.Add("TongDaoMingCheng", typeof(string));
                dtID.Columns.Add("XiangMuMingCheng", typeof(string));
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    if (!ConvertHelper.IsNull(dgv1.Rows[i].Cells["CheckBox"].Value) && dgv1.Rows[i].Cells["CheckBox"].Value.ToString() == "True")
                    {
                        DataRow dr = dtID.NewRow();
                        dr["id"] = dgv1.Rows[i].Cells["id"].Value.ToString();
                        dr["TongDaoMingCheng"] = dgv1.Rows[i].Cells["TongDaoMingCheng"].Value.ToString();
                        dr["XiangMuMingCheng"] = dgv1.Rows[i].Cells["XiangMuMingCheng"].Value.ToString();
                        dtID.Rows.Add(dr);
                    }
                }

                if (dtID.Rows.Count == 0)
                {
                    //没有选择记录需要对比
                    SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                    return;
                }

                //根据当前选中进行对比
                DataSet dtQX = new DataSet();
                // Copies the set that is on screen as recorded in DangQianLeiXing; an unknown
                // value leaves dtQX empty and the comparison gets no tables.
                if (DangQianLeiXing == "原始")
                {
                    dtQX = new DataSet();
                    dtQX = ds.Copy();
                }
                if (DangQianLeiXing == "归零")
                {
                    dtQX = new DataSet();
                    dtQX = dsYH.Copy();
                }
                if (DangQianLeiXing == "平滑")
                {
                    dtQX = new DataSet();
                    dtQX = dsPH.Copy();
                }
                if (DangQianLeiXing == "求导")
                {
                    // After a second derivative dsQD2 holds tables and is compared in place of
                    // dsQD.
                    if (dsQD2.Tables.Count == 0)
                    {
                        dtQX = new DataSet();
                        dtQX = dsQD.Copy();
                    }
                    else
                    {
                        dtQX = new DataSet();
                        dtQX = dsQD2.Copy();
                    }

                }

                DataSet dtDuiBi = new DataSet();
                int yy = 0;
                //根据选中的行数获取选中数据
                for (int i = 0; i < dtQX.Tables.Count; i++)
                {
                    // Tables are walked by index and matched to the grid row of the same index.
                    if (!ConvertHelper.IsNull(dgv1.Rows[i].Cells["CheckBox"].Value) && dgv1.Rows[i].Cells["CheckBox"].Value.ToString() == "True")
                    {
                        DataTable dtnewshuju = dtQX.Tables["dt" + i.ToString()].Copy();
                        // Selected tables are renumbered dt0, dt1 … in order, e.g. ticked rows 1
                        // and 3 become dt0 and dt1, so they line up with the rows of dtID.
                        dtnewshuju.TableName = "dt" + yy.ToString();
                        dtDuiBi.Tables.Add(dtnewshuju);
                        yy++;
                    }
                }

                //曲线对比
                ShuJuDuiBi bc = new ShuJuDuiBi(dtDuiBi, dtID, ConvertHelper.ToInt32(txtPingHengShiJian.Text));
                bc.ShowDialog();
            }
            catch (Exception)
            {

                return;
            }
            
        }

        /// <summary>
        /// 二次求导处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ErCiQiuDao_Click(object sender, EventArgs e)
        {
            // The second derivative shares the 求导 label; the comparison tells the two apart only
            // by whether dsQD2 holds tables.
            DangQianLeiXing = "求导";

            // Differentiates dsQD, so the first derivative has to have run first.
            if (dsQD.Tables.Count == 0)
            {
                //请选择求导处理
                SystemMessageManager.ShowSystemMessage(QXZQiuDaoCL);
                return;
            }
            dsQD2 = new DataSet();
            // dsQD2 starts as a copy of dsQD, so unticked channels keep their first-derivative
            // values.
            dsQD2 = dsQD.Copy();
            //每条通道做求导处理
            for (int a = 0; a < dsQD.Tables.Count; a++)
            {
                if (!ConvertHelper.IsNull(dgv1.Rows[a].Cells["CheckBox"].Value) && dgv1.Rows[a].Cells["CheckBox"].Value.ToString() == "True")
                {
                    //根据平衡处理后的数据进行求导处理
                    SelectedPoints = new double[dsQD.Tables["dt" + a.ToString()].Rows.Count];
                    for (int s = 0; s < dsQD.Tables["dt" + a.ToString()].Rows.Count; s++)
                    {
                        SelectedPoints[s] = double.Parse(dsQD.Tables["dt" + a.ToString()].Rows[s]["ShuZhi"].ToString());
                    }
                    // The five-point formula needs five points: a shorter balance range is refused.
                    if (SelectedPoints.Length < 5)
                    {
                        //选择正确范围
                        SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                        return;
                    }

                    QiuDaoFunc = null;
                    // The same five-point routine, applied this time to the first derivative.
                    QiuDaoFunc = Differential((double[])SelectedPoints, (int)SelectedPoints.Length);

                    //求导平数据筛入
                    for (int i = 0; i < dsQD2.Tables["dt" + a.ToString()].Rows.Count; i++)
                    {
                        dsQD2.Tables["dt" + a.ToString()].Rows[i]["ShuZhi"] = QiuDaoFunc[i];
                    }

                }
            }
            Huatu(dsQD2);
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true and it was created; the base
            // window is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea9 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea10 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea11 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea12 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart4 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart5 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart6 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart7 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart8 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart9 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart10 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart11 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart12 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.grobZhiXingQu = new System.Windows.Forms.GroupBox();
            this.cmbSFDuiBi = new System.Windows.Forms.ComboBox();
            this.lblSFDuiBi = new System.Windows.Forms.Label();
            this.cmbCanBiTongDao = new System.Windows.Forms.ComboBox();
            this.lblCanBiTD = new System.Windows.Forms.Label();
            this.txtPingHengShiJianDao = new System.Windows.Forms.TextBox();
            this.lblJieShuShiJian = new System.Windows.Forms.Label();
            this.btn_ErCiQiuDao = new System.Windows.Forms.Button();
            this.btn_QiuDao = new System.Windows.Forms.Button();
            this.btn_QiuDaoBaoCun = new System.Windows.Forms.Button();
            this.btn_GuiLing = new System.Windows.Forms.Button();
            this.btn_PingHuaBaoCun = new System.Windows.Forms.Button();
            this.rabGaoSi = new System.Windows.Forms.RadioButton();
            this.btn_PHChuLi = new System.Windows.Forms.Button();
            this.rabDuoXiangShi = new System.Windows.Forms.RadioButton();
            this.txtPingHengShiJian = new System.Windows.Forms.TextBox();
            this.txtJieShu = new System.Windows.Forms.TextBox();
            this.lblJieShu = new System.Windows.Forms.Label();
            this.lblPingHengShiJian = new System.Windows.Forms.Label();
            this.gboxTongDaoXuanZe = new System.Windows.Forms.GroupBox();
            this.btn_ShuJuDuiBi = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TongDaoMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XiangMuMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grobXuanZeQu = new System.Windows.Forms.GroupBox();
            this.btn_XuanZe = new System.Windows.Forms.Button();
            this.txtXZDao = new System.Windows.Forms.TextBox();
            this.lblXuanZeTongDaoDao = new System.Windows.Forms.Label();
            this.txtXZCong = new System.Windows.Forms.TextBox();
            this.lblXuanZeTongDaoCong = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart12)).BeginInit();
            this.grobZhiXingQu.SuspendLayout();
            this.gboxTongDaoXuanZe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.grobXuanZeQu.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new System.Drawing.Point(12, 116);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(247, 140);
            this.chart1.TabIndex = 49;
            this.chart1.Text = "chart1";
            this.chart1.Visible = false;
            // 
            // chart2
            // 
            chartArea2.Name = "ChartArea1";
            this.chart2.ChartAreas.Add(chartArea2);
            this.chart2.Location = new System.Drawing.Point(307, 116);
            this.chart2.Name = "chart2";
            series2.ChartArea = "ChartArea1";
            series2.Name = "Series1";
            this.chart2.Series.Add(series2);
            this.chart2.Size = new System.Drawing.Size(247, 140);
            this.chart2.TabIndex = 50;
            this.chart2.Text = "chart2";
            this.chart2.Visible = false;
            // 
            // chart3
            // 
            chartArea3.Name = "ChartArea1";
            this.chart3.ChartAreas.Add(chartArea3);
            this.chart3.Location = new System.Drawing.Point(602, 116);
            this.chart3.Name = "chart3";
            series3.ChartArea = "ChartArea1";
            series3.Name = "Series1";
            this.chart3.Series.Add(series3);
            this.chart3.Size = new System.Drawing.Size(247, 140);
            this.chart3.TabIndex = 51;
            this.chart3.Text = "chart3";
            this.chart3.Visible = false;
            // 
            // chart4
            // 
            chartArea4.Name = "ChartArea1";
            this.chart4.ChartAreas.Add(chartArea4);
            this.chart4.Location = new System.Drawing.Point(897, 116);
            this.chart4.Name = "chart4";
            series4.ChartArea = "ChartArea1";
            series4.Name = "Series1";
            this.chart4.Series.Add(series4);
            this.chart4.Size = new System.Drawing.Size(247, 140);
            this.chart4.TabIndex = 52;
            this.chart4.Text = "chart4";
            this.chart4.Visible = false;
            // 
            // chart5
            // 
            chartArea5.Name = "ChartArea1";
            this.chart5.ChartAreas.Add(chartArea5);
            this.chart5.Location = new System.Drawing.Point(12, 284);
            this.chart5.Name = "chart5";
            series5.ChartArea = "ChartArea1";
            series5.Name = "Series1";
            this.chart5.Series.Add(series5);
            this.chart5.Size = new System.Drawing.Size(247, 140);
            this.chart5.TabIndex = 53;
            this.chart5.Text = "chart5";
            this.chart5.Visible = false;
            // 
            // chart6
            // 
            chartArea6.Name = "ChartArea1";
            this.chart6.ChartAreas.Add(chartArea6);
            this.chart6.Location = new System.Drawing.Point(307, 284);
            this.chart6.Name = "chart6";
            series6.ChartArea = "ChartArea1";
            series6.Name = "Series1";
            this.chart6.Series.Add(series6);
            this.chart6.Size = new System.Drawing.Size(247, 140);
            this.chart6.TabIndex = 54;
            this.chart6.Text = "chart6";
            this.chart6.Visible = false;
            // 
            // chart7
            // 
            chartArea7.Name = "ChartArea1";
            this.chart7.ChartAreas.Add(chartArea7);
            this.chart7.Location = new System.Drawing.Point(602, 284);
            this.chart7.Name = "chart7";
            series7.ChartArea = "ChartArea1";
            series7.Name = "Series1";
            this.chart7.Series.Add(series7);
            this.chart7.Size = new System.Drawing.Size(247, 140);
            this.chart7.TabIndex = 55;
            this.chart7.Text = "chart7";
            this.chart7.Visible = false;
            // 
            // chart8
            // 
            chartArea8.Name = "ChartArea1";
            this.chart8.ChartAreas.Add(chartArea8);
            this.chart8.Location = new System.Drawing.Point(897, 284);
            this.chart8.Name = "chart8";
            series8.ChartArea = "ChartArea1";
            series8.Name = "Series1";
            this.chart8.Series.Add(series8);
            this.chart8.Size = new System.Drawing.Size(247, 140);
            this.chart8.TabIndex = 56;
            this.chart8.Text = "chart8";
            this.chart8.Visible = false;
            // 
            // chart9
            // 
            chartArea9.Name = "ChartArea1";
            this.chart9.ChartAreas.Add(chartArea9);
            this.chart9.Location = new System.Drawing.Point(12, 452);
            this.chart9.Name = "chart9";
            series9.ChartArea = "ChartArea1";
            series9.Name = "Series1";
            this.chart9.Series.Add(series9);
            this.chart9.Size = new System.Drawing.Size(247, 140);
            this.chart9.TabIndex = 57;
            this.chart9.Text = "chart9";
            this.chart9.Visible = false;
            // 
            // chart10
            // 
            chartArea10.Name = "ChartArea1";
            this.chart10.ChartAreas.Add(chartArea10);
            this.chart10.Location = new System.Drawing.Point(307, 452);
            this.chart10.Name = "chart10";
            series10.ChartArea = "ChartArea1";
            series10.Name = "Series1";
            this.chart10.Series.Add(series10);
            this.chart10.Size = new System.Drawing.Size(247, 140);
            this.chart10.TabIndex = 58;
            this.chart10.Text = "chart10";
            this.chart10.Visible = false;
            // 
            // chart11
            // 
            chartArea11.Name = "ChartArea1";
            this.chart11.ChartAreas.Add(chartArea11);
            this.chart11.Location = new System.Drawing.Point(602, 452);
            this.chart11.Name = "chart11";
            series11.ChartArea = "ChartArea1";
            series11.Name = "Series1";
            this.chart11.Series.Add(series11);
            this.chart11.Size = new System.Drawing.Size(247, 140);
            this.chart11.TabIndex = 59;
            this.chart11.Text = "chart11";
            this.chart11.Visible = false;
            // 
            // chart12
            // 
            chartArea12.Name = "ChartArea1";
            this.chart12.ChartAreas.Add(chartArea12);
            this.chart12.Location = new System.Drawing.Point(897, 452);
            this.chart12.Name = "chart12";
            series12.ChartArea = "ChartArea1";
            series12.Name = "Series1";
            this.chart12.Series.Add(series12);
            this.chart12.Size = new System.Drawing.Size(247, 140);
            this.chart12.TabIndex = 60;
            this.chart12.Text = "chart12";
            this.chart12.Visible = false;
            // 
            // grobZhiXingQu
            // 
            this.grobZhiXingQu.Controls.Add(this.cmbSFDuiBi);
            this.grobZhiXingQu.Controls.Add(this.lblSFDuiBi);
            this.grobZhiXingQu.Controls.Add(this.cmbCanBiTongDao);
            this.grobZhiXingQu.Controls.Add(this.lblCanBiTD);
            this.grobZhiXingQu.Controls.Add(this.txtPingHengShiJianDao);
            this.grobZhiXingQu.Controls.Add(this.lblJieShuShiJian);
            this.grobZhiXingQu.Controls.Add(this.btn_ErCiQiuDao);
            this.grobZhiXingQu.Controls.Add(this.btn_QiuDao);
            this.grobZhiXingQu.Controls.Add(this.btn_QiuDaoBaoCun);
            this.grobZhiXingQu.Controls.Add(this.btn_GuiLing);
            this.grobZhiXingQu.Controls.Add(this.btn_PingHuaBaoCun);
            this.grobZhiXingQu.Controls.Add(this.rabGaoSi);
            this.grobZhiXingQu.Controls.Add(this.btn_PHChuLi);
            this.grobZhiXingQu.Controls.Add(this.rabDuoXiangShi);
            this.grobZhiXingQu.Controls.Add(this.txtPingHengShiJian);
            this.grobZhiXingQu.Controls.Add(this.txtJieShu);
            this.grobZhiXingQu.Controls.Add(this.lblJieShu);
            this.grobZhiXingQu.Controls.Add(this.lblPingHengShiJian);
            this.grobZhiXingQu.Location = new System.Drawing.Point(12, 18);
            this.grobZhiXingQu.Name = "grobZhiXingQu";
            this.grobZhiXingQu.Size = new System.Drawing.Size(1059, 92);
            this.grobZhiXingQu.TabIndex = 62;
            this.grobZhiXingQu.TabStop = false;
            this.grobZhiXingQu.Text = "执行区";
            // 
            // cmbSFDuiBi
            // 
            this.cmbSFDuiBi.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbSFDuiBi.FormattingEnabled = true;
            this.cmbSFDuiBi.Location = new System.Drawing.Point(77, 52);
            this.cmbSFDuiBi.Name = "cmbSFDuiBi";
            this.cmbSFDuiBi.Size = new System.Drawing.Size(120, 20);
            this.cmbSFDuiBi.TabIndex = 69;
            this.cmbSFDuiBi.Text = "Yes";
            // 
            // lblSFDuiBi
            // 
            this.lblSFDuiBi.Font = new System.Drawing.Font("宋体", 9F);
            this.lblSFDuiBi.Location = new System.Drawing.Point(0, 49);
            this.lblSFDuiBi.Name = "lblSFDuiBi";
            this.lblSFDuiBi.Size = new System.Drawing.Size(71, 30);
            this.lblSFDuiBi.TabIndex = 68;
            this.lblSFDuiBi.Text = "是否对比";
            this.lblSFDuiBi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCanBiTongDao
            // 
            this.cmbCanBiTongDao.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbCanBiTongDao.FormattingEnabled = true;
            this.cmbCanBiTongDao.Location = new System.Drawing.Point(77, 25);
            this.cmbCanBiTongDao.Name = "cmbCanBiTongDao";
            this.cmbCanBiTongDao.Size = new System.Drawing.Size(120, 20);
            this.cmbCanBiTongDao.TabIndex = 67;
            // 
            // lblCanBiTD
            // 
            this.lblCanBiTD.Font = new System.Drawing.Font("宋体", 9F);
            this.lblCanBiTD.Location = new System.Drawing.Point(0, 20);
            this.lblCanBiTD.Name = "lblCanBiTD";
            this.lblCanBiTD.Size = new System.Drawing.Size(71, 30);
            this.lblCanBiTD.TabIndex = 66;
            this.lblCanBiTD.Text = "参比通道";
            this.lblCanBiTD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPingHengShiJianDao
            // 
            this.txtPingHengShiJianDao.Font = new System.Drawing.Font("宋体", 9F);
            this.txtPingHengShiJianDao.Location = new System.Drawing.Point(278, 53);
            this.txtPingHengShiJianDao.Name = "txtPingHengShiJianDao";
            this.txtPingHengShiJianDao.Size = new System.Drawing.Size(51, 21);
            this.txtPingHengShiJianDao.TabIndex = 65;
            this.txtPingHengShiJianDao.Text = "1";
            // 
            // lblJieShuShiJian
            // 
            this.lblJieShuShiJian.Font = new System.Drawing.Font("宋体", 9F);
            this.lblJieShuShiJian.Location = new System.Drawing.Point(189, 49);
            this.lblJieShuShiJian.Name = "lblJieShuShiJian";
            this.lblJieShuShiJian.Size = new System.Drawing.Size(83, 30);
            this.lblJieShuShiJian.TabIndex = 64;
            this.lblJieShuShiJian.Text = "结束时间";
            this.lblJieShuShiJian.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_ErCiQiuDao
            // 
            this.btn_ErCiQiuDao.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_ErCiQiuDao.Location = new System.Drawing.Point(710, 52);
            this.btn_ErCiQiuDao.Name = "btn_ErCiQiuDao";
            this.btn_ErCiQiuDao.Size = new System.Drawing.Size(97, 33);
            this.btn_ErCiQiuDao.TabIndex = 63;
            this.btn_ErCiQiuDao.Text = "二次导数";
            this.btn_ErCiQiuDao.UseVisualStyleBackColor = true;
            this.btn_ErCiQiuDao.Click += new System.EventHandler(this.btn_ErCiQiuDao_Click);
            // 
            // btn_QiuDao
            // 
            this.btn_QiuDao.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_QiuDao.Location = new System.Drawing.Point(710, 13);
            this.btn_QiuDao.Name = "btn_QiuDao";
            this.btn_QiuDao.Size = new System.Drawing.Size(97, 34);
            this.btn_QiuDao.TabIndex = 63;
            this.btn_QiuDao.Text = "求导处理";
            this.btn_QiuDao.UseVisualStyleBackColor = true;
            this.btn_QiuDao.Click += new System.EventHandler(this.btn_QiuDao_Click);
            // 
            // btn_QiuDaoBaoCun
            // 
            this.btn_QiuDaoBaoCun.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_QiuDaoBaoCun.Location = new System.Drawing.Point(942, 23);
            this.btn_QiuDaoBaoCun.Name = "btn_QiuDaoBaoCun";
            this.btn_QiuDaoBaoCun.Size = new System.Drawing.Size(97, 51);
            this.btn_QiuDaoBaoCun.TabIndex = 62;
            this.btn_QiuDaoBaoCun.Text = "求导保存";
            this.btn_QiuDaoBaoCun.UseVisualStyleBackColor = true;
            this.btn_QiuDaoBaoCun.Click += new System.EventHandler(this.btn_QiuDaoBaoCun_Click);
            // 
            // btn_GuiLing
            // 
            this.btn_GuiLing.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_GuiLing.Location = new System.Drawing.Point(335, 23);
            this.btn_GuiLing.Name = "btn_GuiLing";
            this.btn_GuiLing.Size = new System.Drawing.Size(97, 51);
            this.btn_GuiLing.TabIndex = 59;
            this.btn_GuiLing.Text = "归零平衡处理";
            this.btn_GuiLing.UseVisualStyleBackColor = true;
            this.btn_GuiLing.Click += new System.EventHandler(this.btn_GuiLing_Click);
            // 
            // btn_PingHuaBaoCun
            // 
            this.btn_PingHuaBaoCun.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_PingHuaBaoCun.Location = new System.Drawing.Point(826, 23);
            this.btn_PingHuaBaoCun.Name = "btn_PingHuaBaoCun";
            this.btn_PingHuaBaoCun.Size = new System.Drawing.Size(97, 51);
            this.btn_PingHuaBaoCun.TabIndex = 60;
            this.btn_PingHuaBaoCun.Text = "平滑保存";
            this.btn_PingHuaBaoCun.UseVisualStyleBackColor = true;
            this.btn_PingHuaBaoCun.Click += new System.EventHandler(this.btn_PingHuaBaoCun_Click);
            // 
            // rabGaoSi
            // 
            this.rabGaoSi.Location = new System.Drawing.Point(438, 57);
            this.rabGaoSi.Name = "rabGaoSi";
            this.rabGaoSi.Size = new System.Drawing.Size(71, 30);
            this.rabGaoSi.TabIndex = 58;
            this.rabGaoSi.TabStop = true;
            this.rabGaoSi.Text = "高斯";
            this.rabGaoSi.UseVisualStyleBackColor = true;
            // 
            // btn_PHChuLi
            // 
            this.btn_PHChuLi.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_PHChuLi.Location = new System.Drawing.Point(608, 23);
            this.btn_PHChuLi.Name = "btn_PHChuLi";
            this.btn_PHChuLi.Size = new System.Drawing.Size(97, 51);
            this.btn_PHChuLi.TabIndex = 61;
            this.btn_PHChuLi.Text = " 平滑处理";
            this.btn_PHChuLi.UseVisualStyleBackColor = true;
            this.btn_PHChuLi.Click += new System.EventHandler(this.btn_PHChuLi_Click);
            // 
            // rabDuoXiangShi
            // 
            this.rabDuoXiangShi.Location = new System.Drawing.Point(438, 24);
            this.rabDuoXiangShi.Name = "rabDuoXiangShi";
            this.rabDuoXiangShi.Size = new System.Drawing.Size(87, 30);
            this.rabDuoXiangShi.TabIndex = 57;
            this.rabDuoXiangShi.TabStop = true;
            this.rabDuoXiangShi.Text = "多项式";
            this.rabDuoXiangShi.UseVisualStyleBackColor = true;
            // 
            // txtPingHengShiJian
            // 
            this.txtPingHengShiJian.Font = new System.Drawing.Font("宋体", 9F);
            this.txtPingHengShiJian.Location = new System.Drawing.Point(278, 23);
            this.txtPingHengShiJian.Name = "txtPingHengShiJian";
            this.txtPingHengShiJian.Size = new System.Drawing.Size(51, 21);
            this.txtPingHengShiJian.TabIndex = 55;
            this.txtPingHengShiJian.Text = "1";
            // 
            // txtJieShu
            // 
            this.txtJieShu.Font = new System.Drawing.Font("宋体", 9F);
            this.txtJieShu.Location = new System.Drawing.Point(565, 30);
            this.txtJieShu.Name = "txtJieShu";
            this.txtJieShu.Size = new System.Drawing.Size(37, 21);
            this.txtJieShu.TabIndex = 56;
            this.txtJieShu.Text = "1";
            // 
            // lblJieShu
            // 
            this.lblJieShu.Font = new System.Drawing.Font("宋体", 9F);
            this.lblJieShu.Location = new System.Drawing.Point(523, 25);
            this.lblJieShu.Name = "lblJieShu";
            this.lblJieShu.Size = new System.Drawing.Size(36, 30);
            this.lblJieShu.TabIndex = 53;
            this.lblJieShu.Text = "阶数";
            this.lblJieShu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPingHengShiJian
            // 
            this.lblPingHengShiJian.Font = new System.Drawing.Font("宋体", 9F);
            this.lblPingHengShiJian.Location = new System.Drawing.Point(188, 19);
            this.lblPingHengShiJian.Name = "lblPingHengShiJian";
            this.lblPingHengShiJian.Size = new System.Drawing.Size(83, 30);
            this.lblPingHengShiJian.TabIndex = 54;
            this.lblPingHengShiJian.Text = "开始时间";
            this.lblPingHengShiJian.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gboxTongDaoXuanZe
            // 
            this.gboxTongDaoXuanZe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxTongDaoXuanZe.Controls.Add(this.btn_ShuJuDuiBi);
            this.gboxTongDaoXuanZe.Controls.Add(this.dgv1);
            this.gboxTongDaoXuanZe.Font = new System.Drawing.Font("宋体", 9F);
            this.gboxTongDaoXuanZe.Location = new System.Drawing.Point(1159, 116);
            this.gboxTongDaoXuanZe.Name = "gboxTongDaoXuanZe";
            this.gboxTongDaoXuanZe.Size = new System.Drawing.Size(179, 488);
            this.gboxTongDaoXuanZe.TabIndex = 63;
            this.gboxTongDaoXuanZe.TabStop = false;
            this.gboxTongDaoXuanZe.Text = "模式选择";
            // 
            // btn_ShuJuDuiBi
            // 
            this.btn_ShuJuDuiBi.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_ShuJuDuiBi.Location = new System.Drawing.Point(26, 425);
            this.btn_ShuJuDuiBi.Name = "btn_ShuJuDuiBi";
            this.btn_ShuJuDuiBi.Size = new System.Drawing.Size(116, 51);
            this.btn_ShuJuDuiBi.TabIndex = 64;
            this.btn_ShuJuDuiBi.Text = "曲线叠加";
            this.btn_ShuJuDuiBi.UseVisualStyleBackColor = true;
            this.btn_ShuJuDuiBi.Click += new System.EventHandler(this.btn_ShuJuDuiBi_Click);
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
            this.XiangMuMingCheng});
            this.dgv1.Location = new System.Drawing.Point(11, 20);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(157, 399);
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
            this.TongDaoMingCheng.Width = 120;
            // 
            // XiangMuMingCheng
            // 
            this.XiangMuMingCheng.DataPropertyName = "XiangMuMingCheng";
            this.XiangMuMingCheng.HeaderText = "项目名称";
            this.XiangMuMingCheng.Name = "XiangMuMingCheng";
            // 
            // grobXuanZeQu
            // 
            this.grobXuanZeQu.Controls.Add(this.btn_XuanZe);
            this.grobXuanZeQu.Controls.Add(this.txtXZDao);
            this.grobXuanZeQu.Controls.Add(this.lblXuanZeTongDaoDao);
            this.grobXuanZeQu.Controls.Add(this.txtXZCong);
            this.grobXuanZeQu.Controls.Add(this.lblXuanZeTongDaoCong);
            this.grobXuanZeQu.Location = new System.Drawing.Point(1077, 18);
            this.grobXuanZeQu.Name = "grobXuanZeQu";
            this.grobXuanZeQu.Size = new System.Drawing.Size(261, 92);
            this.grobXuanZeQu.TabIndex = 64;
            this.grobXuanZeQu.TabStop = false;
            this.grobXuanZeQu.Text = "选择区";
            // 
            // btn_XuanZe
            // 
            this.btn_XuanZe.BackColor = System.Drawing.SystemColors.Control;
            this.btn_XuanZe.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_XuanZe.Location = new System.Drawing.Point(178, 32);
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
            this.txtXZDao.Location = new System.Drawing.Point(120, 52);
            this.txtXZDao.Name = "txtXZDao";
            this.txtXZDao.Size = new System.Drawing.Size(37, 21);
            this.txtXZDao.TabIndex = 103;
            // 
            // lblXuanZeTongDaoDao
            // 
            this.lblXuanZeTongDaoDao.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXuanZeTongDaoDao.Location = new System.Drawing.Point(37, 55);
            this.lblXuanZeTongDaoDao.Name = "lblXuanZeTongDaoDao";
            this.lblXuanZeTongDaoDao.Size = new System.Drawing.Size(77, 17);
            this.lblXuanZeTongDaoDao.TabIndex = 102;
            this.lblXuanZeTongDaoDao.Text = "选择通道到";
            this.lblXuanZeTongDaoDao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtXZCong
            // 
            this.txtXZCong.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXZCong.Location = new System.Drawing.Point(120, 20);
            this.txtXZCong.Name = "txtXZCong";
            this.txtXZCong.Size = new System.Drawing.Size(37, 21);
            this.txtXZCong.TabIndex = 101;
            // 
            // lblXuanZeTongDaoCong
            // 
            this.lblXuanZeTongDaoCong.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXuanZeTongDaoCong.Location = new System.Drawing.Point(6, 25);
            this.lblXuanZeTongDaoCong.Name = "lblXuanZeTongDaoCong";
            this.lblXuanZeTongDaoCong.Size = new System.Drawing.Size(108, 17);
            this.lblXuanZeTongDaoCong.TabIndex = 100;
            this.lblXuanZeTongDaoCong.Text = "选择通道从";
            this.lblXuanZeTongDaoCong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TDChuLi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1341, 616);
            this.Controls.Add(this.grobXuanZeQu);
            this.Controls.Add(this.gboxTongDaoXuanZe);
            this.Controls.Add(this.grobZhiXingQu);
            this.Controls.Add(this.chart12);
            this.Controls.Add(this.chart11);
            this.Controls.Add(this.chart10);
            this.Controls.Add(this.chart9);
            this.Controls.Add(this.chart8);
            this.Controls.Add(this.chart7);
            this.Controls.Add(this.chart6);
            this.Controls.Add(this.chart5);
            this.Controls.Add(this.chart4);
            this.Controls.Add(this.chart3);
            this.Controls.Add(this.chart2);
            this.Controls.Add(this.chart1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "TDChuLi";
            this.ShowIcon = false;
            this.Text = "数据处理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TDChuLi_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart12)).EndInit();
            this.grobZhiXingQu.ResumeLayout(false);
            this.grobZhiXingQu.PerformLayout();
            this.gboxTongDaoXuanZe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.grobXuanZeQu.ResumeLayout(false);
            this.grobXuanZeQu.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
