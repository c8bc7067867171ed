/*
 * Shows one channel of a project's measured values and lets the user zero, smooth, differentiate
 * and save that curve. The constructor loads the channel from BD_YW_XMCanShu into ChuShiPoints,
 * which keeps the raw curve, and SelectedPoints, which is the working curve. The buttons then
 * replace SelectedPoints with a zeroed slice, fill ConstructedFunc with a polynomial, Gaussian or
 * Gompertz curve, and fill QiuDaoFunc with its derivative. HuiTu redraws all three arrays into the
 * chart's three series. Smoothing must come before differentiation, and peak marking needs the
 * derivative. Saving writes ConstructedFunc to BD_YW_YSTongDao and BD_YW_YSTongDaoMX, and every
 * handler swallows its exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClassLibrary;
using ClassLibrary.UserClass;

namespace CALDERA
{
    public partial class TongDaoXiangQing : ClassLibrary.UserClass.Window
    {
        /// <summary>
        /// Refers to the shared language-pack table from Globalspace.YuYanBao; rows are looked up
        /// by their BianHao column and their text is read from NeiRong.
        /// </summary>
        public DataTable dt = new DataTable();
        /// <summary>
        /// Smoothed curve from the last smoothing run, with one value per SelectedPoints entry; it
        /// stays null until a smoothing branch finishes.
        /// </summary>
        double[] ConstructedFunc;
        /// <summary>
        /// Derivative of ConstructedFunc, drawn as series 2 and searched by btnXunFeng_Click.
        /// </summary>
        double[] QiuDaoFunc;
        /// <summary>
        /// Parameter buffer filled by the GM fitting calls.
        /// </summary>
        double[] FittedParams;
        double[] Points;
        double[] Pointss;
        /// <summary>
        /// Working curve that is drawn as series 0 and that smoothing and parameter estimation
        /// read; btnGuiLing_Click and btnQuXiao_Click replace it.
        /// </summary>
        double[] SelectedPoints;
        /// <summary>
        /// Raw channel values as loaded by the constructor; btnGuiLing_Click always slices from
        /// this array, so repeated zeroing does not compound.
        /// </summary>
        double[] ChuShiPoints;
        /// <summary>
        /// 没有选择项目
        /// </summary>
        string MesQXZChuLi = "";
        /// <summary>
        /// 没有选择项目
        /// </summary>
        string MesQXZPingHua = "";
        /// <summary>
        /// 数据汇总
        /// </summary>
        string ShuJuHuiZong = "";
        /// <summary>
        /// 不能为零
        /// </summary>
        string BuNengWeiL = "";
        /// <summary>
        /// 请选择合适范围
        /// </summary>
        string QXZHeShiFW = "";
        /// <summary>
        /// 时间
        /// </summary>
        string Time = "";
        /// <summary>
        /// 电压值
        /// </summary>
        string Voltage = "";
        /// <summary>
        /// 请选择归零平滑曲线
        /// </summary>
        string QXZGuiLingPH = "";
        /// <summary>
        /// 保存成功
        /// </summary>
        string BaoCunDaoYSTD = "";
        /// <summary>
        /// 项目编号
        /// </summary>
        string XmCode = "";
        /// <summary>
        /// 通道
        /// </summary>
        string XuHao = "";
        /// <summary>
        /// Builds the form and applies the language pack but loads no data and does not call init,
        /// so every array stays null and the chart keeps the designer's two series.
        /// </summary>
        public TongDaoXiangQing()
        {
            InitializeComponent();
            JiaZaiYuYanBao();
        }
        /// <param name="strXiangMuBianHao">项目编号</param>
        /// <param name="strXuHao">通道</param>
        public TongDaoXiangQing(string strXiangMuBianHao, string strXuHao,string strXiangMuMingCheng,string strTongDaoMingCheng)
        {
            // Any failure here, such as a non-numeric channel number or a row with too few '*'
            // fields, ends the setup silently and leaves the form with whatever was already
            // loaded.
            try
            {
                InitializeComponent();
                XmCode = strXiangMuBianHao;
                XuHao = strXuHao;
                // Converting CiShu to int sorts the rows numerically, so "10" follows "9" rather
                // than "1".
                DataTable list_YW_XMDH = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XMCanShu where XiangMuCode=@XiangMuCode  order by Convert(int,CiShu)", new SqlParameter("@XiangMuCode", strXiangMuBianHao ?? ""));
                txtXiangMuMingCheng.Text = strXiangMuMingCheng;
                txtTongDaoMingCheng.Text = strTongDaoMingCheng;
                // The language pack comes first: init titles the chart with ShuJuHuiZong.
                JiaZaiYuYanBao();
                init();
                // Both arrays get one slot per row, so the curve's index i is the i-th row in
                // CiShu order.
                SelectedPoints = new double[list_YW_XMDH.Rows.Count];
                ChuShiPoints = new double[list_YW_XMDH.Rows.Count];
                for (int i = 0; i < list_YW_XMDH.Rows.Count; i++)
                {
                    // CanShuZhi holds one value per channel, separated by '*', and strXuHao is
                    // 1-based; for example "1.2*3.4*5.6" with channel "2" gives 3.4, parsed with
                    // invariant culture.
                    double a = double.Parse(list_YW_XMDH.Rows[i]["CanShuZhi"].ToString().Split('*')[int.Parse(strXuHao) - 1], System.Globalization.CultureInfo.InvariantCulture);
                    SelectedPoints[i] = a;
                    ChuShiPoints[i] = a;
                }
                // Only the raw series is drawn at this point, because ConstructedFunc and
                // QiuDaoFunc are still null.
                HuiTu();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 加载语言包
        /// </summary>
        private void JiaZaiYuYanBao()
        {
            dt = Globalspace.YuYanBao;
            string ziti = "宋体";
            int zihai = 10;
            // The font defaults to 宋体 at size 10 when the pack has no ZiTi or ZiHao row; if a key
            // appears more than once, the last row wins, and a non-integer ZiHao throws out of
            // this method.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")
                {
                    ziti = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
                {
                    zihai = int.Parse(dt.Rows[i]["NeiRong"].ToString());
                }
            }
            // The input boxes and short labels always get the pack font, while the controls below
            // are restyled only when their key row exists.
            labKZ.Font = new Font(ziti, zihai);
            labTlag.Font = new Font(ziti, zihai);
            lblA.Font = new Font(ziti, zihai);
            txtXiangMuMingCheng.Font = new Font(ziti, zihai);
            txtTongDaoMingCheng.Font = new Font(ziti, zihai);
            txtJieShu.Font = new Font(ziti, zihai);
            txtPingHengShiJian.Font = new Font(ziti, zihai);
            txtPingHengShiJianDao.Font = new Font(ziti, zihai);
            txtA2.Font = new Font(ziti, zihai);
            txtKz.Font = new Font(ziti, zihai);
            txtTlag.Font = new Font(ziti, zihai);
            //菜单
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each key is tested on its own for every row, so a missing key keeps the
                // designer's text, and the message fields below keep their empty default.
                if (dt.Rows[i]["BianHao"].ToString() == "MenuTongDaoXiangQing")
                {
                    this.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "GuiLingPH")
                {
                    btnGuiLing.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnGuiLing.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "PHChuLi")
                {
                    btnPHChuLi.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnPHChuLi.Font = new Font(ziti, zihai);
                }

                if (dt.Rows[i]["BianHao"].ToString() == "QDChuLi")
                {
                    btnQiuDao.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnQiuDao.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XunFeng")
                {
                    btnXunFeng.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnXunFeng.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ChongZhi")
                {
                    btnQuXiao.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnQuXiao.Font = new Font(ziti, zihai);
                }
                //其余
                if (dt.Rows[i]["BianHao"].ToString() == "XiangMuMingCheng")
                {
                    lblXiangMuMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXiangMuMingCheng.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng")
                {
                    lblTongDaoMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblTongDaoMingCheng.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "KaiShiShiJian")
                {
                    lblPingHengShiJian.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblPingHengShiJian.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JieShuShiJian")
                {
                    lblJieShuShiJian.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblJieShuShiJian.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DuoXiangShi")
                {
                    rabDuoXiangShi.Text = dt.Rows[i]["NeiRong"].ToString();
                    rabDuoXiangShi.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "GaoSi")
                {
                    rabGaoSi.Text = dt.Rows[i]["NeiRong"].ToString();
                    rabGaoSi.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JieShu")
                {
                    lblJieShu.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblJieShu.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "GangBoZi")
                {
                    rabGBS.Text = dt.Rows[i]["NeiRong"].ToString();
                    rabGBS.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "CanShuHuoQu")
                {
                    btnCanShuHuoQu.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnCanShuHuoQu.Font = new Font(ziti, zihai);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "PHBaoCun")
                {
                    btn_shuJuBaoCun.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_shuJuBaoCun.Font = new Font(ziti, zihai);
                }

                // These strings are not shown on controls; they are kept for later message boxes,
                // labels and the chart title.
                if (dt.Rows[i]["BianHao"].ToString() == "MesQXZChuLi")
                {
                    MesQXZChuLi = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MesQXZPingHua")
                {
                    MesQXZPingHua = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ShuJuHuiZong")
                {
                    ShuJuHuiZong = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "BuNengWeiL")
                {
                    BuNengWeiL = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZHeShiFW")
                {
                    QXZHeShiFW = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "Time")
                {
                    Time = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "Voltage")
                {
                    Voltage = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZGuiLingPH")
                {
                    QXZGuiLingPH = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "BaoCunDaoYSTD")
                {
                    BaoCunDaoYSTD = dt.Rows[i]["NeiRong"].ToString();
                }
            }
        }
        /// <summary>
        /// Rebuilds the chart from scratch, which also resets any Enabled flags or markers set on
        /// the earlier series.
        /// </summary>
        private void init()
        {
            chartB.Visible = true;

            #region    渲染图
            // Removes the designer's area "ChartArea1" along with its series, and adds a single
            // area named "C1".
            chartB.ChartAreas.Clear();
            ChartArea ca1 = new ChartArea("C1");
            chartB.ChartAreas.Add(ca1);

            chartB.Series.Clear();
            // Series order is fixed here, with 0 as the raw curve, 1 as the smoothed curve and 2
            // as the derivative; HuiTu, btnQiuDao_Click and btnXunFeng_Click address the series by
            // position.
            Series series1 = new Series("原曲线");
            series1.ChartArea = "C1";
            chartB.Series.Add(series1);
            chartB.Series[0].Color = ColorTranslator.FromHtml("#FF0000");
            chartB.Series[0].ChartType = SeriesChartType.Spline;
            chartB.Series[0].Points.Clear();

            series1 = new Series("平滑曲线");
            series1.ChartArea = "C1";
            chartB.Series.Add(series1);
            chartB.Series[1].Color = ColorTranslator.FromHtml("#008080");
            chartB.Series[1].ChartType = SeriesChartType.Spline;
            chartB.Series[1].Points.Clear();

            series1 = new Series("求导曲线");
            series1.ChartArea = "C1";
            chartB.Series.Add(series1);
            chartB.Series[2].Color = ColorTranslator.FromHtml("#008080");
            chartB.Series[2].ChartType = SeriesChartType.Spline;
            chartB.Series[2].Points.Clear();

            chartB.ChartAreas[0].AxisY.IsStartedFromZero = true;
            chartB.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            // The axis titles are the literal words "Time" and "Voltage", not the language-pack
            // fields of the same names.
            chartB.ChartAreas[0].AxisX.Title = "Time";
            chartB.ChartAreas[0].AxisX.TitleFont = new Font("Microsoft Sans Serif", 8);
            chartB.ChartAreas[0].AxisY.Title = "Voltage";
            chartB.ChartAreas[0].AxisY.TitleFont = new Font("Microsoft Sans Serif", 8);
            chartB.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
            chartB.Titles.Clear();
            chartB.Titles.Add("S01");
            chartB.Titles[0].Text =ShuJuHuiZong;
            chartB.Titles[0].ForeColor = Color.RoyalBlue;
            chartB.Titles[0].Font = new Font("Microsoft Sans Serif", 8);
            #endregion
        }
        /// <summary>
        /// 绘图
        /// </summary>
        private void HuiTu()
        {
            // Clears all three series before refilling them, so each call draws only the arrays as
            // they are now.
            chartB.Series[0].Points.Clear();
            chartB.Series[1].Points.Clear();
            chartB.Series[2].Points.Clear();
            // The start-time box shifts every X value; with a start of 5 the first point of each
            // array is drawn at X = 6. A non-integer entry throws, and the calling handler's catch
            // absorbs it.
            int PingHengShiJian = int.Parse(txtPingHengShiJian.Text);
            if (SelectedPoints != null)
                for (int i = 0; i < SelectedPoints.Length; i++)
                {
                    chartB.Series[0].Points.AddXY(i + 1 + PingHengShiJian, SelectedPoints[i]);
                }
            if (ConstructedFunc != null)
                for (int i = 0; i < ConstructedFunc.Length; i++)
                {
                    chartB.Series[1].Points.AddXY(i + 1 + PingHengShiJian, ConstructedFunc[i]);
                }
            if (QiuDaoFunc != null)
                for (int i = 0; i < QiuDaoFunc.Length; i++)
                {
                    chartB.Series[2].Points.AddXY(i + 1 + PingHengShiJian, QiuDaoFunc[i]);
                }
        }

        /// <summary>
        /// Runs whenever this button's Checked state changes in either direction; txtJieShu is made
        /// editable here because only the polynomial branch of btnPHChuLi_Click reads it.
        /// </summary>
        private void rabDuoXiangShi_CheckedChanged(object sender, EventArgs e)
        {
            txtJieShu.ReadOnly = false;
        }

        /// <summary>
        /// Runs when the Gaussian button's Checked state changes and locks the order box.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            txtJieShu.ReadOnly = true;
        }

        private void btnPHChuLi_Click(object sender, EventArgs e)
        {
            try
            {
                // One of the three fitting methods must be chosen; otherwise the MesQXZChuLi text
                // is shown and nothing is changed.
                if (rabDuoXiangShi.Checked == false && rabGaoSi.Checked == false && rabGBS.Checked == false)
                {
                    SystemMessageManager.ShowSystemMessage(MesQXZChuLi);
                    return;
                }
                
                // Clearing first means that if a fitting call throws, ConstructedFunc stays null,
                // and both differentiation and saving treat it as not yet smoothed.
                ConstructedFunc = null;
                if (rabDuoXiangShi.Checked)
                {
                    // The order entered by the user is passed as m to the forward call and as m +
                    // 1 to the inverse call.
                    int m = int.Parse(txtJieShu.Text);
                    ConstructedFunc = null;
                    FittedParams = null;
                    Points = new double[TestData.Data.Length];
                    Array.Copy(TestData.Data, Points, TestData.Data.Length);
                    // The parameter buffer is sized from GM.PolyMax() rather than from the order.
                    int n = GM.PolyMax();
                    FittedParams = new double[n];
                    var watch = System.Diagnostics.Stopwatch.StartNew();
                    GM.ForwardCTransform(SelectedPoints, FittedParams, SelectedPoints.Length, m);
                    /* execution time */
                    watch.Stop();
                    ConstructedFunc = new double[SelectedPoints.Length];
                    GM.InverseCTransform(ConstructedFunc, FittedParams, ConstructedFunc.Length, m + 1);
                }
                if (rabGaoSi.Checked)
                {
                    ConstructedFunc = null;
                    FittedParams = null;
                    Points = new double[TestData.Data.Length];

                    Array.Copy(TestData.Data, Points, TestData.Data.Length);

                    // The Gaussian branch uses a fixed six-slot parameter buffer and passes 1 as
                    // the first argument to both GM calls.
                    int n = 6;
                    FittedParams = new double[n];
                    var watch = System.Diagnostics.Stopwatch.StartNew();
                    GM.FitOneGaussian(1,SelectedPoints.Length,SelectedPoints,FittedParams);
                    /* execution time */
                    watch.Stop();
                    ConstructedFunc = new double[SelectedPoints.Length];
                    GM.ConstructGaussian(1, ConstructedFunc.Length, ConstructedFunc, FittedParams);
                }
                if (rabGBS.Checked)
                {
                    ConstructedFunc = null;
                    ConstructedFunc = new double[SelectedPoints.Length];
                    // The Gompertz curve is built from the A, Kz and Tlag boxes; SelectedPoints
                    // supplies only the length and not its values.
                    ConstructedFunc=GompertzFitting(double.Parse(txtA2.Text), double.Parse(txtKz.Text), double.Parse(txtTlag.Text), SelectedPoints.Length,SelectedPoints);
                }
                // QiuDaoFunc is not cleared here, so a derivative from an earlier fit stays drawn
                // until btnQiuDao_Click or a reset runs.
                HuiTu();
            }
            catch
            {
            }
           
        }

        private void btnQiuDao_Click(object sender, EventArgs e)
        {
            try
            {
                // A smoothed curve is required, because the derivative is always taken of
                // ConstructedFunc and never of the raw points.
                if (ConstructedFunc == null)
                {
                    SystemMessageManager.ShowSystemMessage(MesQXZPingHua);
                    return;
                }
                QiuDaoFunc = null;
                QiuDaoFunc = Differential(ConstructedFunc, ConstructedFunc.Length);
                // Hides the raw and smoothed curves so only the derivative shows; they stay hidden
                // until init rebuilds the series during a reset.
                chartB.Series[0].Enabled = false;
                chartB.Series[1].Enabled = false;

                HuiTu();
            }
            catch
            {
            }
           
        }
        /// <summary>
        /// Returns an array as long as input_list, with spacing h = 1; input_list itself is read
        /// through x and is not copied or changed.
        /// </summary>
        public static double[] Differential(double[] input_list, int nPoints)
        {
            //使用五点中心差分算法

            double[] x = input_list;
            double[] dy_dx = new double[input_list.Length];

            int iBegin, iEnd;

            double h = (1.0);

            // The five-point stencil needs two neighbours on each side, so it fills only indices 2
            // to nPoints - 3.
            for (iBegin = 2; iBegin <= nPoints - 3; iBegin++)
            {
                dy_dx[iBegin] = (-x[iBegin + 2] + 8.0 * x[iBegin + 1] - 8.0 * x[iBegin - 1] + x[iBegin - 2]) / (12.0 * (h));
            }

            iBegin = 2;
            iEnd = 0;

            // The first two values come from the line through (2, dy[2]) and (3, dy[3]); for
            // example dy[2] = 4 and dy[3] = 5 give slope 1 and intercept 2, so dy[0] = 2 and dy[1]
            // = 3.
            double myk = dy_dx[iBegin + 1] - dy_dx[iBegin];
            double myb = dy_dx[iBegin] * (iBegin + 1) - dy_dx[iBegin + 1] * iBegin;

            dy_dx[iEnd] = (myk) * iEnd + myb;

            iEnd = 1;
            myk = dy_dx[iBegin + 1] - dy_dx[iBegin];
            myb = dy_dx[iBegin] * (iBegin + 1.0) - dy_dx[iBegin + 1] * iBegin;
            dy_dx[iEnd] = (myk) * iEnd + myb;

            // The last two values come from the line through nPoints - 4 and nPoints - 3; with six
            // or more points, all four anchor values come from the stencil loop.
            iBegin = nPoints - 4;
            iEnd = nPoints - 2;
            myk = dy_dx[iBegin + 1] - dy_dx[iBegin];
            myb = dy_dx[iBegin] * (iBegin + 1) - dy_dx[iBegin + 1] * iBegin;
            dy_dx[iEnd] = (myk) * iEnd + myb;

            iEnd = nPoints - 1;
            myk = dy_dx[iBegin + 1] - dy_dx[iBegin];
            myb = dy_dx[iBegin] * (iBegin + 1.0) - dy_dx[iBegin + 1] * iBegin;
            dy_dx[iEnd] = (myk) * iEnd + myb;

            return dy_dx; // dy_dx对应导数值           
        }

        /// <summary>
        /// Re-zeroes the raw curve at the start index and keeps the values from the start up to,
        /// but not including, the end index.
        /// </summary>
        private void btnGuiLing_Click(object sender, EventArgs e)
        {
             try
            {
                // The baseline is read before the range checks, so a start index past the data
                // throws here and the catch ends the handler without any message.
                double x0 = ChuShiPoints[int.Parse(txtPingHengShiJian.Text)];
                int qid = int.Parse(txtPingHengShiJian.Text);
                int zhid = 0;
                int cd = ChuShiPoints.Length;
                // A blank end box means the slice runs to the end of the data.
                if (txtPingHengShiJianDao.Text != "")
                {
                    zhid = int.Parse(txtPingHengShiJianDao.Text);
                }
                if (txtPingHengShiJianDao.Text == "")
                {
                    zhid = cd;
                }
                // A start of 0 is rejected, using the start label's text followed by the
                // BuNengWeiL message.
                if (qid == 0)
                {
                    SystemMessageManager.ShowSystemMessage(lblPingHengShiJian.Text + BuNengWeiL);
                    return;
                }
                if (zhid > cd)
                {
                    SystemMessageManager.ShowSystemMessage(QXZHeShiFW);
                    return;
                }
               
                // For example, raw values [5, 6, 8, 11, 15] with start 1 and end 4 give x0 = 6 and
                // a slice of [0, 2, 5]. An end equal to the start gives an empty slice, and an end
                // below the start throws.
                Pointss = new double[zhid - qid];
                for (int i = 0; i < zhid-qid; i++)
                {
                    Pointss[i] = ChuShiPoints[i + qid] - x0;
                }
                // Only the working curve is replaced; ChuShiPoints stays intact, so the next
                // zeroing starts again from the raw data.
                SelectedPoints = null;
                SelectedPoints = Pointss;
                HuiTu();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads the channel from the database and discards the smoothed and derivative curves.
        /// </summary>
        private void btnQuXiao_Click(object sender, EventArgs e)
        {
            try
            {
                chartB.Series[0].Points.Clear();
                chartB.Series[1].Points.Clear();
                chartB.Series[2].Points.Clear();
                DataTable BD_YW_XMCanShu = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XMCanShu where XiangMuCode=@XiangMuCode  order by Convert(int,CiShu)", new SqlParameter("@XiangMuCode", XmCode ?? ""));
                ConstructedFunc = null;
                QiuDaoFunc=null;
                // Calling init recreates the series, which brings back the raw and smoothed curves
                // that btnQiuDao_Click hid.
                init();
                // Only SelectedPoints is reloaded; ChuShiPoints and the start box keep their
                // values, so the start-time X offset still applies.
                SelectedPoints = new double[BD_YW_XMCanShu.Rows.Count];
                for (int i = 0; i < BD_YW_XMCanShu.Rows.Count; i++)
                {
                    double a = double.Parse(BD_YW_XMCanShu.Rows[i]["CanShuZhi"].ToString().Split('*')[int.Parse(XuHao) - 1], System.Globalization.CultureInfo.InvariantCulture);
                    SelectedPoints[i] = a;
                }
                HuiTu();
            }
            catch
            {
            }
            
        }
        /// <summary>
        /// Returns indices into data where the direction of change flips; data needs at least two
        /// values, or an index goes out of range.
        /// </summary>
        public static int[] FindPeaks(double[] data, int PeakStyle)
        {
            //PeakStyle: 0: 找山峰 1: 找山谷  2: 找峰谷

            double[] flag1 = new double[data.Length - 1];
            // flag1[i] is the step from data[i] to data[i + 1], and flag2 reduces each step to its
            // sign, +1, 0 or -1.
            for (int i = 0; i < flag1.Length; i++)
            {
                flag1[i] = data[i + 1] - data[i];
            }

            int[] flag2 = new int[flag1.Length];
            for (int i = 0; i < flag2.Length; i++)
            {
                if (flag1[i] > 0)
                {
                    flag2[i] = 1;
                }
                else if (flag1[i] == 0)
                {
                    flag2[i] = 0;
                }
                else
                {
                    flag2[i] = -1;
                }
            }

            // Flat steps are resolved from right to left by copying the sign of the next step, and
            // a flat last step counts as rising; for [1, 2, 2, 1] the signs [1, 0, -1] become [1,
            // -1, -1].
            for (int i = flag2.Length - 1; i >= 0; i--)
            {
                if (flag2[i] == 0 && i == flag2.Length - 1)
                {
                    flag2[i] = 1;
                }
                else if (flag2[i] == 0)
                {
                    if (flag2[i + 1] >= 0)
                    {
                        flag2[i] = 1;
                    }
                    else
                    {
                        flag2[i] = -1;
                    }
                }
            }

            // A change from +1 to -1 (difference -2) marks a peak and a change from -1 to +1 marks
            // a valley, reported at index i + 1; so [1, 3, 2] gives a peak at 1, and a plateau's
            // peak falls on its first point.
            List<int> result = new List<int>();
            for (int i = 0; i != flag2.Length - 1; i++)
            {
                if (PeakStyle == 0)
                {
                    if (flag2[i + 1] - flag2[i] == -2)
                        result.Add(i + 1);
                }
                else if (PeakStyle == 1)
                {
                    if (flag2[i + 1] - flag2[i] == 2)
                        result.Add(i + 1);
                }
                else if (PeakStyle == 2)
                {
                    if (Math.Abs(flag2[i + 1] - flag2[i]) == 2)
                        result.Add(i + 1);
                }

            }

            return result.ToArray();//得到的值是用来求极值点的下标
        }

        private void btnXunFeng_Click(object sender, EventArgs e)
        {
             try
            {
                // Searches the derivative for both peaks and valleys; before btnQiuDao_Click has
                // run, QiuDaoFunc is null, and the resulting exception is swallowed.
                int[] indexArr =  FindPeaks(QiuDaoFunc,2);
                for (int i = 0; i < indexArr.Length; i++)
                {
                    // HuiTu adds the derivative points in array order, so index k in QiuDaoFunc is
                    // point k of series 2.
                    chartB.Series[2].Points[indexArr[i]].MarkerBorderColor = Color.Red;
                    chartB.Series[2].Points[indexArr[i]].MarkerBorderWidth = 3;
                    chartB.Series[2].Points[indexArr[i]].MarkerColor = Color.Red;
                    chartB.Series[2].Points[indexArr[i]].MarkerSize = 5;
                    chartB.Series[2].Points[indexArr[i]].MarkerStyle = MarkerStyle.Circle;
                    // The label gives the point's time as the axis shows it (HuiTu shifts the
                    // index by 1 + the start time).
                    chartB.Series[2].Points[indexArr[i]].Label = this.Time + "：" + chartB.Series[2].Points[indexArr[i]].XValue.ToString() + "；" + Voltage + "：" + QiuDaoFunc[indexArr[i]].ToString();
                    chartB.Series[2].Points[indexArr[i]].IsValueShownAsLabel = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns count values computed from the index j and the three parameters; ShuJu supplies
        /// only the loop length, and its values are never read.
        /// </summary>
        private double[] GompertzFitting(double A2, double Kz, double Tlag, int count, double[] ShuJu)
        {
            double[] jieguo = new double[count];
            for (int j = 0; j < ShuJu.Length; j++)
            {
                // At j = Tlag + 1 the inner exponent is 1, so the value is A2 times exp(-e), about
                // 0.066 × A2; larger j makes the value approach A2, and an A2 of 0 divides by
                // zero.
                double zhi = A2 * Math.Exp(-Math.Exp(Math.Exp(1) * Kz / A2 * (Tlag - j + 1) + 1));
                jieguo[j] = zhi;
            }

            return jieguo;
        }

        /// <summary>
        /// Estimates A, Tlag and Kz from the working curve and writes them into the Gompertz boxes.
        /// </summary>
        private void btnCanShuHuoQu_Click(object sender, EventArgs e)
        {
             try
            {

                float sum = 0;
                if (SelectedPoints.Length!=0)
	            {
                    // Averages the last 100 values, so at least 100 points are needed; with fewer,
                    // the negative index throws and the handler ends silently.
                    for (int i = SelectedPoints.Length-100; i < SelectedPoints.Length; i++)
                    {
                        sum += float.Parse(SelectedPoints[i].ToString());
                    }
	            }
                else
	            {
                    SystemMessageManager.ShowSystemMessage(QXZGuiLingPH);
                    return;
	            }
                // For example, if the last 100 values sum to 250, then A = 2.5 and the target
                // value is 2.5 × 0.066 = 0.165.
                sum = sum/100;
                txtA2.Text = sum.ToString();
                //求快速增长期
                float kuaisu = sum*float.Parse("0.066");
                //计算出最靠近该值的点
                int xiabiao = 0;
                float num2 = 0;
                // Finds the index whose value is closest to the target; with ties, the earlier
                // index is kept because only a strictly smaller distance replaces it.
                for (int i = 0; i < SelectedPoints.Length; i++)
                {
                    if (i==0)
                    {
                        num2 = Math.Abs(float.Parse(SelectedPoints[i].ToString()) - kuaisu);
                        xiabiao = i;
                        continue;
                    }
                    if (num2 > Math.Abs(float.Parse(SelectedPoints[i].ToString()) - kuaisu))
                    {
                        num2 = Math.Abs(float.Parse(SelectedPoints[i].ToString()) - kuaisu);
                        xiabiao = i;
                    }
                }
                // Tlag is written as that array index, not as the shifted X value shown on the
                // chart.
                txtTlag.Text = xiabiao.ToString();
                float kzz = 0;
                
                // Kz is the slope, at the Tlag index, of a fixed-order polynomial fit to the
                // working curve.
                double[] a =  DuoXiangShiChuLi(SelectedPoints);
                kzz = float.Parse(Differential(a,a.Length)[xiabiao].ToString());
                txtKz.Text =kzz.ToString();
            } 
            catch
            {
            }
        }
         /// <summary>
        /// 多项式拟合
        /// </summary>
        /// <returns>拟合曲线</returns>
        private double[] DuoXiangShiChuLi(double[] ShuJu)
        {
            // Makes the same forward and inverse GM calls as the polynomial branch of
            // btnPHChuLi_Click, but with m fixed at 17 regardless of txtJieShu.
            double[] yy = null;
            double[] fittedParams = null;
            int m = 17;

            yy = null;
            fittedParams = null;
            Points = new double[TestData.Data.Length];
            Array.Copy(TestData.Data, Points, TestData.Data.Length);
            fittedParams = new double[GM.PolyMax()]; //计算Chebytshev函数拟合的参数的数目，
            var watch = System.Diagnostics.Stopwatch.StartNew();
            GM.ForwardCTransform(ShuJu, fittedParams, ShuJu.Length, m);
            /* execution time */
            watch.Stop();
            yy = new double[ShuJu.Length];
            GM.InverseCTransform(yy, fittedParams, yy.Length, m + 1);
            return yy;
        }
        /// <summary>
        /// 高斯处理
        /// </summary>
        private double[] GaoSiChuLi(double[] ShuJu)
        {
            // Makes the same GM calls as the Gaussian branch of btnPHChuLi_Click, on ShuJu instead
            // of SelectedPoints.
            double[] yy = null;
            double[] fittedParams = null;
            Points = new double[TestData.Data.Length];
            Array.Copy(TestData.Data, Points, TestData.Data.Length);
            int n = 6;
            fittedParams = new double[n];
            var watch = System.Diagnostics.Stopwatch.StartNew();
            GM.FitOneGaussian(1, ShuJu.Length, ShuJu, fittedParams);
            /* execution time */
            watch.Stop();
            yy = new double[ShuJu.Length];
            GM.ConstructGaussian(1, yy.Length, yy, fittedParams);
            return yy;
        }

        /// <summary>
        /// Needs a smoothed curve; if ConstructedFunc is null, the loop throws, nothing is sent,
        /// and no message appears.
        /// </summary>
        private void btn_shuJuBaoCun_Click(object sender, EventArgs e)
        {
             try
            {
            DataTable BD_YW_XMCanShu = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XMCanShu where XiangMuCode=@XiangMuCode", new SqlParameter("@XiangMuCode", txtId.Text));
            string XiangMuCode = XmCode;
            string XiangMuMingCheng = txtXiangMuMingCheng.Text;
            string TongDaoMingCheng = txtTongDaoMingCheng.Text;
            int pinghengid = int.Parse(txtPingHengShiJian.Text);
            // The channel ID is the number of whole seconds from the epoch in the code to now,
            // followed by the channel number; for example 1000 seconds and channel "3" give
            // "10003".
            TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            string TongDaoID =( Convert.ToInt64(ts.TotalSeconds).ToString())+XuHao;
            // With XACT_ABORT on, a runtime error rolls back the whole transaction, so neither
            // table is left partly written.
            string sqla = "set xact_abort on begin tran    ";
            sqla += " insert into BD_YW_YSTongDao (TongDaoID,XiangMuMingCheng,TongDaoMingCheng,AddDateTime) values (@TongDaoID,@XiangMuMingCheng,@TongDaoMingCheng,getdate()) ";
            // Every detail row is added as one "select ... union all" branch, all inside a single
            // INSERT.
            sqla += " insert into BD_YW_YSTongDaoMX (TongDaoID,XuHao,ShuZhi)( ";

            // Indices below the start value are written as zero. This pads the curve back to
            // its original time position, so the saved series has ConstructedFunc.Length + start
            // rows, ConstructedFunc[0] at the start index.
            for (int i = 0; i < ConstructedFunc.Length+pinghengid; i++)
            {
                if (i < pinghengid)
                {
                    double x = 0;
                    sqla += " select @TongDaoID,'"+i.ToString()+"',\t'" + x.ToString() + "' union all ";
                }
                else
                {
                    double x = ConstructedFunc[i-pinghengid];
                    sqla += " select @TongDaoID,'" + i.ToString() + "',\t'" + x.ToString() + "' union all ";
                }
            }
            // Cuts the text that follows the last select so that the final trailing "union all" is
            // removed before the closing parenthesis.
            sqla = sqla.Substring(0, sqla.Length-10);
            sqla += " )  commit ";
            SqlCommandExecuter.ExecuteQuery(sqla,
                new SqlParameter("@TongDaoID", TongDaoID),
                new SqlParameter("@XiangMuMingCheng", XiangMuMingCheng),
                new SqlParameter("@TongDaoMingCheng", TongDaoMingCheng));
            // The success message is reached only when the batch returns without an exception.
            SystemMessageManager.ShowSystemMessage(BaoCunDaoYSTD);
            }
             catch (Exception)
             {
             }
        }
    }
}
