/*
 * Form that overlays one spline curve per grid row on a single chart, lets the user tick rows to
 * show, hide or thicken their curves, reloads them over a chosen X range, and marks the highest
 * peak and/or lowest valley of each ticked curve inside that range. The data constructor binds the
 * row table to dgv1, builds one series per row, and loads points from the DataSet tables named
 * dt0, dt1, … through JiaZai; a copy kept in the static dsHT feeds later reloads and the peak
 * search. Grid row i, series i and table "dt"+i are matched purely by index, so their order must
 * stay aligned. Ticks are stored as strings in the CheckBox column, and each handler that reads
 * them compares ToString() with "True". Captions, fonts and message texts come from the
 * Globalspace.YuYanBao table, looked up by the BianHao key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClassLibrary;
using ClassLibrary.UserClass;

namespace CALDERA
{
    public partial class ShuJuDuiBi : Form
    {
        /// <summary>
        /// 数据汇总
        /// </summary>
        string ShuJuHuiZong = "";
        /// <summary>
        /// 请选择正确范围
        /// </summary>
        string QXZZhengQueFW = "";
        /// <summary>
        /// 请选择寻峰类型
        /// </summary>
        string QXZXunFengLX = "";
        /// <summary>
        /// 不能为零
        /// </summary>
        string BuNengWeiL = "";
        /// <summary>
        /// 时间
        /// </summary>
        string Time = "";
        /// <summary>
        /// 电压
        /// </summary>
        string Voltage = "";

        /// <summary>
        /// Copy of the constructor's DataSet, taken after the first load; the refresh and the peak
        /// search read tables dt0, dt1, … from it. Being static, it is shared by all instances of
        /// the form, so building another instance with data replaces what an earlier one reloads
        /// from.
        /// </summary>
        public static DataSet dsHT = new DataSet();//获取数据生成的ds
        /// <summary>
        /// JiaZaiYuYanBao points this field at the shared language table; inside the data
        /// constructor a parameter of the same name hides it, so the grid binds to the parameter,
        /// not to this field.
        /// </summary>
        public DataTable dt = new DataTable();
        /// <summary>
        /// Twelve HTML colours cycled by series index: series i gets strColor[i % 12], so index 12
        /// reuses the first colour and index 13 the second. Series 0 is recoloured afterwards in
        /// the constructor.
        /// </summary>
        private string[] strColor = { "#FF00FF", "#0000CD", "#4B0082", "#D8BFD8", "#FFB6C1", "#DC143C", "#C71585", "#E9967A", "#808000", "#00FA9A", "#9F5F9F", "#B87333" };
        /// <summary>
        /// Rebuilt in btnXunFeng_Click for each ticked row; index k holds table row k + (XFWCong -
        /// PingHengShiJian), which is point k of that row's series once the refresh has reloaded it
        /// from the same start.
        /// </summary>
        private double[] SelectedPoints;

        /// <summary>
        /// Builds the form without data: designer layout plus language texts only, so dgv1 has no
        /// rows and the loops over rows in the handlers do nothing.
        /// </summary>
        public ShuJuDuiBi()
        {
            InitializeComponent();
            JiaZaiYuYanBao();
        }

        /// <summary>
        /// dt gives one grid row per curve, ds gives the points of curve i in table "dt"+i (column
        /// ShuZhi), and PingHengTime is added to every X value. Each row of dt needs its table in
        /// ds, since JiaZai looks tables up by name and a missing name yields null, which throws
        /// when its rows are read.
        /// </summary>
        public ShuJuDuiBi(DataSet ds, DataTable dt, int PingHengTime)
        {
            InitializeComponent();
            //表格样式
            string[] DGName = { "CheckBox" };
            DataGridViewStyleHelper.SetGridStyle(dgv1, DGName);
            //按顺序摆放
            // The grid's handle is made first: Mono binds the rows again when it makes it, which
            // would drop the ticks set below.
            IntPtr handle = dgv1.Handle;
            // Binding fills dgv1 with one row per dt row in dt's order; the designer columns take
            // their values by DataPropertyName, while the unbound CheckBox column starts empty.
            dgv1.DataSource = dt;
            txtXZCong.Text = "1";
            txtXZDao.Text = dt.Rows.Count.ToString();
            // Ticks rows 1 to the row count through the same handler the button uses. The
            // localized message strings are still empty here because JiaZaiYuYanBao runs at the
            // end, so an empty dt (range 1 to 0) would show a blank message.
            btn_XuanZe_Click(null, null);

            // The designer's hidden area and sample series are replaced by a single area named C1
            // and one spline series per row.
            chartXiangQing.Visible = true;
            chartXiangQing.ChartAreas.Clear();
            ChartArea ca = new ChartArea("C1");
            chartXiangQing.ChartAreas.Add(ca);

            chartXiangQing.Series.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Series are named by the row's id, so ids must be distinct: the chart's series
                // collection throws when a second series gets an existing name.
                Series newSeries = new Series(dt.Rows[i]["id"].ToString());
                newSeries.ChartArea = "C1";
                this.chartXiangQing.Series.Add(newSeries);
                this.chartXiangQing.Series[i].Color = ColorTranslator.FromHtml(strColor[i % strColor.Length]);
                this.chartXiangQing.Series[i].ChartType = SeriesChartType.Spline;
                this.chartXiangQing.Series[i].Points.Clear();
            }
            // Y labels show six decimals, matching the f6 values the peak search writes into
            // labels and grid cells.
            chartXiangQing.ChartAreas[0].AxisY.IsStartedFromZero = true; //Y轴刻度值是否从零开始
            chartXiangQing.ChartAreas[0].AxisY.LabelStyle.Format = "N6";//数值显示 ：保留小数点后N 位有效数字：

            chartXiangQing.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;//自动调节  
            chartXiangQing.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;

            this.chartXiangQing.Titles.Clear();
            // Placeholder title; it is overwritten with ShuJuHuiZong at the end of the
            // constructor, once the language table has been read.
            this.chartXiangQing.Titles.Add("S01");
            this.chartXiangQing.Titles[0].ForeColor = Color.RoyalBlue;
            this.chartXiangQing.Titles[0].Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);

            // Series 0 gets a fixed colour after the loop, so the first curve does not follow
            // strColor; this also needs dt to have at least one row, or Series[0] throws.
            this.chartXiangQing.Series[0].Color = ColorTranslator.FromHtml("#D9001B");
            this.chartXiangQing.Series[0].ChartType = SeriesChartType.Spline;
            this.chartXiangQing.Series[0].Points.Clear();

            // Must be set before JiaZai, which adds it to every X value: with PingHengTime 10,
            // table row 0 is plotted at X 11.
            this.PingHengShiJian = PingHengTime;
            // KaiShi 0 and JieShu 0 load every row of every table.
            JiaZai(ds, 0, 0);

            // Taken after the first load; later reloads read this copy, so changes the caller
            // makes to ds afterwards are not seen.
            dsHT = ds.Copy();

            //全部选中
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // Ticks every row again with the string "True", the value the reading handlers
                // compare against.
                dgv1.Rows[i].Cells["CheckBox"].Value = "True";
            }
            // Runs last so texts and fonts from the language table override the designer's; the
            // title line below depends on it having filled ShuJuHuiZong.
            JiaZaiYuYanBao();
            this.chartXiangQing.Titles[0].Text = ShuJuHuiZong;
        }
        /// <summary>
        /// 加载语言包
        /// </summary>
        /// <remarks></remarks>
        private void JiaZaiYuYanBao()
        {
            // Reassigns the form's dt field to the shared language table; each row pairs a key in
            // BianHao with its text in NeiRong.
            dt = Globalspace.YuYanBao;
            // Defaults used when the table has no ZiTi or ZiHao row; if a key appears more than
            // once, the last row wins.
            string _ziTi = "宋体";
            int _ZiHao = 10;

            // First pass reads only the font settings; it must finish before the second pass,
            // which builds every Font from them.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")
                {
                    _ziTi = dt.Rows[i]["NeiRong"].ToString();
                }

                if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
                {
                    // int.Parse throws on a non-numeric size, and no catch surrounds this call or
                    // its callers, so a bad ZiHao stops the form from being built.
                    _ZiHao = int.Parse(dt.Rows[i]["NeiRong"].ToString());
                }

            }

            txtYCong.Font = new Font(_ziTi, _ZiHao);
            txtYDao.Font = new Font(_ziTi, _ZiHao);
            txtXDanWei.Font = new Font(_ziTi, _ZiHao);
            txtYDanWei.Font = new Font(_ziTi, _ZiHao);
            txtXCong.Font = new Font(_ziTi, _ZiHao);
            txtXDao.Font = new Font(_ziTi, _ZiHao);

            txtXZCong.Font = new Font(_ziTi, _ZiHao);
            txtXZDao.Font = new Font(_ziTi, _ZiHao);

            // Second pass tests each row against every key, so the order of rows in the table does
            // not matter; a key with no row leaves the designer text in place.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemQXDieJia")
                {
                    this.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.Font = new Font(_ziTi, _ZiHao);
                }
                //界面
                if (dt.Rows[i]["BianHao"].ToString() == "TuBiaoShuXing")
                {
                    gboxTBShuXing.Text = dt.Rows[i]["NeiRong"].ToString();
                    gboxTBShuXing.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeQu")
                {
                    gboxXuanZe.Text = dt.Rows[i]["NeiRong"].ToString();
                    gboxXuanZe.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QuXianXuanZe")
                {
                    gboxTongDaoXuanZe.Text = dt.Rows[i]["NeiRong"].ToString();
                    gboxTongDaoXuanZe.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YCong")
                {
                    lblYCong.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblYCong.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YDao")
                {
                    lblYDao.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblYDao.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YDanWei")
                {
                    lblYDanWei.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblYDanWei.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XDanWei")
                {
                    lblXDanWei.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXDanWei.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XCong")
                {
                    lblXFWCong.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXFWCong.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XDao")
                {
                    lblXFWDao.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXFWDao.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "BoFeng")
                {
                    rabBoFeng.Text = dt.Rows[i]["NeiRong"].ToString();
                    rabBoFeng.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "BoGu")
                {
                    rabBoGu.Text = dt.Rows[i]["NeiRong"].ToString();
                    rabBoGu.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "All")
                {
                    rabAll.Text = dt.Rows[i]["NeiRong"].ToString();
                    rabAll.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XunFeng")
                {
                    btnXunFeng.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnXunFeng.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeHangCong")
                {
                    lblXuanZeHangCong.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXuanZeHangCong.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeHangDao")
                {
                    lblXuanZeHangDao.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXuanZeHangDao.Font = new Font(_ziTi, _ZiHao);
                }
                // The XuanZe key is read twice: here for the select button and again below for the
                // CheckBox column header.
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                {
                    btn_XuanZe.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_XuanZe.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "FanXuan")
                {
                    btn_FanXuan.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_FanXuan.Font = new Font(_ziTi, _ZiHao);
                }
                //表格
                dgv1.Font = new Font(_ziTi, _ZiHao);
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                {
                    CheckBox.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng")
                {
                    TongDaoMingCheng.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "BoFengDianYa")
                {
                    BoFengDianYa.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "BoFengTime")
                {
                    BoFengTime.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "BoGuDianYa")
                {
                    BoGuDianYa.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "BoGuTime")
                {
                    BoGuTime.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YinCang")
                {
                    btn_YinCang.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_YinCang.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ShuaXin")
                {
                    btn_ShauXin.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_ShauXin.Font = new Font(_ziTi, _ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JiaCu")
                {
                    btn_JiaCu.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_JiaCu.Font = new Font(_ziTi, _ZiHao);
                }
                //数据汇总
                if (dt.Rows[i]["BianHao"].ToString() == "ShuJuHuiZong")
                {
                    // Used as the chart title at the end of the data constructor.
                    ShuJuHuiZong = dt.Rows[i]["NeiRong"].ToString();
                }
                //请选择正确范围
                if (dt.Rows[i]["BianHao"].ToString() == "QXZZhengQueFW")
                {
                    // Shown whenever a row range or X range check fails.
                    QXZZhengQueFW = dt.Rows[i]["NeiRong"].ToString();
                }
                //请选择寻峰类型
                if (dt.Rows[i]["BianHao"].ToString() == "QXZXunFengLX")
                {
                    QXZXunFengLX = dt.Rows[i]["NeiRong"].ToString();
                }
                //不能为零
                if (dt.Rows[i]["BianHao"].ToString() == "BuNengWeiL")
                {
                    // Appended after the quoted X-start label when the peak search start is zero.
                    BuNengWeiL = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "Time")
                {
                    // Time and Voltage prefix the two parts of the label placed on a marked peak
                    // or valley.
                    Time = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "Voltage")
                {
                    Voltage = dt.Rows[i]["NeiRong"].ToString();
                }
            }
        }

        //选择
        private void btn_XuanZe_Click(object sender, EventArgs e)
        {
            // The two boxes hold a 1-based, inclusive row range over dgv1.
            int CongShu = ConvertHelper.ToInt32(txtXZCong.Text);
            int DaoShu = ConvertHelper.ToInt32(txtXZDao.Text);

            // Reversed or out-of-bounds ranges show the message and leave the current ticks
            // untouched; the accepted range is 1 ≤ CongShu ≤ DaoShu ≤ row count.
            if (CongShu > DaoShu)
            {
                SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                return;
            }

            if (CongShu < 1 || DaoShu > dgv1.Rows.Count)
            {
                SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                return;
            }

            //把全部设为false
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // Clearing first makes the ticks exactly the range, not the range added to earlier
                // ticks.
                dgv1.Rows[i].Cells["CheckBox"].Value = "False";
            }

            // Converts to 0-based indices: CongShu 2 and DaoShu 4 tick rows 1, 2 and 3.
            for (int i = CongShu - 1; i < DaoShu; i++)
            {
                dgv1.Rows[i].Cells["CheckBox"].Value = "True";
            }
        }
        //隐藏
        private void btn_YinCang_Click(object sender, EventArgs e)
        {
            //全部隐藏
            for (int j = 0; j < dgv1.Rows.Count; j++)
            {
                // Series are indexed by grid row, relying on series i belonging to row i as built
                // in the constructor; disabling a series hides its curve and, with
                // IsVisibleInLegend off, its legend entry.
                this.chartXiangQing.Series[j].IsVisibleInLegend = false;
                this.chartXiangQing.Series[j].Enabled = false;
            }

            //显示被选中的
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // Null cells count as unticked, and only the exact text True re-enables a curve,
                // so the lowercase false written by btn_FanXuan_Click also stays hidden.
                if (!ConvertHelper.IsNull(dgv1.Rows[i].Cells["CheckBox"].Value))
                {
                    if (dgv1.Rows[i].Cells["CheckBox"].Value.ToString() == "True")
                    {
                        this.chartXiangQing.Series[i].IsVisibleInLegend = true;
                        this.chartXiangQing.Series[i].Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Added to every plotted X value, and subtracted from the X range boxes to turn an X value
        /// back into a table row index.
        /// </summary>
        private int PingHengShiJian;
        /// <summary>
        /// Applies the axis settings from the text boxes and reloads every curve over the X range;
        /// an empty title or Y box leaves the previous value on the chart, while empty X boxes fall
        /// back to the full length.
        /// </summary>
        private void btn_ShauXin_Click(object sender, EventArgs e)
        {
            try
            {
                int XCong = 0;
                int XDao = 0;

                if (txtXDanWei.Text != "")
                {
                    this.chartXiangQing.ChartAreas[0].AxisX.Title = txtXDanWei.Text;
                    this.chartXiangQing.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
                }
                if (txtYDanWei.Text != "")
                {
                    this.chartXiangQing.ChartAreas[0].AxisY.Title = txtYDanWei.Text;
                    this.chartXiangQing.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
                }
                if (txtYCong.Text != "")
                {
                    this.chartXiangQing.ChartAreas[0].AxisY.Minimum = Convert.ToDouble(txtYCong.Text);
                }
                if (txtYDao.Text != "")
                {
                    this.chartXiangQing.ChartAreas[0].AxisY.Maximum = Convert.ToDouble(txtYDao.Text);
                }
                if (txtXCong.Text != "")
                {
                    XCong = ConvertHelper.ToInt32(txtXCong.Text);
                    // A start below the offset would give a negative row index, so it is rejected.
                    // With PingHengShiJian 10 and XCong 25, reloading starts at table row 15,
                    // which is plotted at X 26.
                    if ((XCong - PingHengShiJian) < 0)
                    {
                        SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                        return;
                    }
                    else
                    {
                        XCong = XCong - PingHengShiJian;
                    }
                }
                if (txtXDao.Text != "")
                {
                    XDao = ConvertHelper.ToInt32(txtXDao.Text);
                    // The end is converted the same way but without a lower check: XDao 40 gives
                    // row limit 30, so the last plotted X is 40. An end equal to the offset
                    // becomes 0, which JiaZai reads as "to the end".
                    XDao = XDao - PingHengShiJian;
                }

                //X轴范围全部粗度设为1
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    // Resetting widths here means a reload also undoes the thickening from
                    // btn_JiaCu_Click.
                    this.chartXiangQing.Series[i].BorderWidth = 1;
                }

                // Reloads from the stored copy, not from the constructor's argument.
                JiaZai(dsHT, XCong, XDao);
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the points of each series from table row KaiShi up to, but not including, the
        /// chosen end. X is the 1-based row number plus PingHengShiJian; Y is ShuZhi parsed with
        /// double.Parse under the current culture.
        /// </summary>
        public void JiaZai(DataSet ds, int KaiShi, int JieShu)
        {
            //当前曲线点数最高值
            int DangQianQuXianDianShuZuiDaZhi = 1;

            //先清空
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // Clearing the points also drops markers and labels from an earlier peak search,
                // since they belong to the points.
                this.chartXiangQing.Series[i].Points.Clear();
                // The integer division happens before the conversion: 1234 rows give 1234 / 500 =
                // 2, so count is 3.
                int count = (int)Math.Floor(Convert.ToDouble(ds.Tables["dt" + i.ToString()].Rows.Count / 500)) + 1; //获取显示点的间隔
                int Shu = 0;

                //判断
                if (DangQianQuXianDianShuZuiDaZhi != count)
                {
                    DangQianQuXianDianShuZuiDaZhi = count;
                }
                // End index: JieShu 0 means all rows, 1 to the row count is used as given, and
                // anything larger is cut to all rows. A negative JieShu (X end below the offset)
                // passes the middle test, so no points are added.
                if (JieShu == 0)
                {
                    Shu = ds.Tables["dt" + i.ToString()].Rows.Count;
                }
                else if (JieShu <= ds.Tables["dt" + i.ToString()].Rows.Count)
                {
                    Shu = JieShu;
                }
                else
                {
                    Shu = ds.Tables["dt" + i.ToString()].Rows.Count;
                }

                for (int j = KaiShi; j < Shu; j++)
                {
                    // A KaiShi at or past the end adds nothing and leaves the series empty; a
                    // non-numeric ShuZhi makes double.Parse throw, stopping the load at that
                    // curve.
                    this.chartXiangQing.Series[i].Points.AddXY(j + 1 + PingHengShiJian, double.Parse(ds.Tables["dt" + i.ToString()].Rows[j]["ShuZhi"].ToString()));

                    if (j > ds.Tables["dt" + i.ToString()].Rows.Count)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Seeds two Random instances from the clock, sleeping a random 0–49 ms between them. Blue
        /// takes the budget 400 - r - g, kept within 0–255: r 100 and g 50 give 250, r 50 and g 50
        /// give 300 clamped to 255, and r 200 with g 250 exceed 400 and give 0.
        /// </summary>
        private Color GetColor()
        {
            Random rd1 = new Random(unchecked((int)DateTime.Now.Ticks));
            Thread.Sleep(rd1.Next(50));
            Random rd2 = new Random(unchecked((int)DateTime.Now.Ticks));
            int r = rd1.Next(256);
            int g = rd2.Next(256);
            int b = r + g > 400 ? 0 : 400 - r - g;
            b = b > 255 ? 255 : b;
            return Color.FromArgb(r, g, b);
        }

        private void btn_FanXuan_Click(object sender, EventArgs e)
        {
            //反选
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // Exact True becomes lowercase false; any other value, null included, becomes
                // True. The lowercase form still reads as unticked everywhere, since the checks
                // compare with True only.
                if (!ConvertHelper.IsNull(dgv1.Rows[i].Cells["CheckBox"].Value))
                {
                    if (dgv1.Rows[i].Cells["CheckBox"].Value.ToString() == "True")
                    {
                        dgv1.Rows[i].Cells["CheckBox"].Value = "false";
                    }
                    else
                    {
                        dgv1.Rows[i].Cells["CheckBox"].Value = "True";
                    }
                }
                else
                {
                    dgv1.Rows[i].Cells["CheckBox"].Value = "True";
                }
            }
        }

        /// <summary>
        /// For every ticked curve, marks the highest peak and/or the lowest valley inside the X
        /// window and writes its time and value into that grid row, depending on the radio button
        /// chosen.
        /// </summary>
        private void btnXunFeng_Click(object sender, EventArgs e)
        {


            try
            {
                if (rabBoGu.Checked == false && rabBoFeng.Checked == false && rabAll.Checked == false)
                {
                    SystemMessageManager.ShowSystemMessage(QXZXunFengLX);
                    return;
                }

                // Refreshing first makes the series hold points from row XCong - PingHengShiJian
                // onward, with old markers gone, so point k of series i lines up with
                // SelectedPoints[k]. If the refresh rejects the range it only returns, and the
                // search still goes on.
                btn_ShauXin_Click(null, null);

                int XFWCong = 0;
                int XFWDao = 0;

                // Unlike the refresh, these keep the raw X values; the offset is removed only when
                // indexing the table.
                if (txtXCong.Text != "")
                {
                    XFWCong = ConvertHelper.ToInt32(txtXCong.Text);
                }
                if (txtXDao.Text != "")
                {
                    XFWDao = ConvertHelper.ToInt32(txtXDao.Text);
                }

                //全部都要有范围
                //获取选中的所有行的Y值
                for (int i = 0; i < dsHT.Tables.Count; i++)
                {
                    // The loop counts dsHT's tables but reads grid row i, so it needs at least as
                    // many grid rows as tables.
                    if (!ConvertHelper.IsNull(dgv1.Rows[i].Cells["CheckBox"].Value))
                    {
                        if (dgv1.Rows[i].Cells["CheckBox"].Value.ToString() == "True")
                        {
                            int DangQianLieDeCount = dsHT.Tables["dt" + i.ToString()].Rows.Count;

                            // A start of zero (empty box or typed 0) is rejected only when a
                            // ticked row is reached; with no ticks, nothing is checked.
                            if (XFWCong == 0)
                            {
                                SystemMessageManager.ShowSystemMessage("'" + lblXFWCong.Text + "'" + BuNengWeiL);
                                return;
                            }
                            else
                            {
                                // The window length XFWDao - XFWCong may not exceed the table's
                                // rows; a negative length passes here, makes the array allocation
                                // below throw, and the catch reports it.
                                if (XFWDao - XFWCong > DangQianLieDeCount)
                                {
                                    SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                                    return;
                                }

                                //选择的时间范围
                                SelectedPoints = new double[XFWDao - XFWCong];
                                //获取选中范围内各点的值
                                for (int j = 0; j < XFWDao - XFWCong; j++)
                                {
                                    // With offset 10 and window 25 to 40, the 15 values come from
                                    // table rows 15 to 29, the same rows the refresh plotted as
                                    // points 0 to 14.
                                    SelectedPoints[j] = double.Parse(dsHT.Tables["dt" + i.ToString()].Rows[j + (XFWCong - PingHengShiJian)]["ShuZhi"].ToString());
                                }
                                if (rabBoGu.Checked)
                                {
                                    // Style 1 returns valley indices into SelectedPoints.
                                    int[] PeakIndex = FindPeaks(SelectedPoints, 1);
                                    double MinYZhi = 1;
                                    int MinYZhiIndex = 0;
                                    //获取最小的寻峰值
                                    for (int k = 0; k < PeakIndex.Length; k++)
                                    {
                                        // The first candidate is taken as is, even when zero;
                                        // later ones replace it only if non-zero and lower, so a
                                        // zero-valued valley after the first is never chosen.
                                        if (k == 0)
                                        {
                                            MinYZhi = SelectedPoints[PeakIndex[k]];
                                            MinYZhiIndex = k;
                                        }
                                        else
                                        {
                                            if (SelectedPoints[PeakIndex[k]] != 0 && MinYZhi > SelectedPoints[PeakIndex[k]])
                                            {
                                                MinYZhi = SelectedPoints[PeakIndex[k]];
                                                MinYZhiIndex = k;
                                            }
                                        }
                                    }
                                    //脉冲
                                    if (PeakIndex.Length != 0)
                                    {
                                        // The index into SelectedPoints is used directly as a
                                        // point index in the series, which holds because the
                                        // refresh started the series at the same table row.
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].MarkerBorderColor = System.Drawing.Color.Red;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].MarkerBorderWidth = 3;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].MarkerColor = System.Drawing.Color.Red;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].MarkerSize = 5;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
                                        // Time is the window start plus the 1-based position: with
                                        // XFWCong 25 and a valley at index 3 it is 29, the X value
                                        // of that point (3 + 15 + 1 + offset 10).
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].Label = Time + "：" + (PeakIndex[MinYZhiIndex] + XFWCong + 1).ToString() + "；" + Voltage + "：" + SelectedPoints[PeakIndex[MinYZhiIndex]].ToString("f6");
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].IsValueShownAsLabel = true;

                                        // When no valley is found in the window, the grid cells
                                        // keep their earlier values.
                                        dgv1.Rows[i].Cells["BoGuDianYa"].Value = SelectedPoints[PeakIndex[MinYZhiIndex]].ToString("f6");
                                        dgv1.Rows[i].Cells["BoGuTime"].Value = (PeakIndex[MinYZhiIndex] + XFWCong + 1).ToString();
                                    }
                                }

                                if (rabBoFeng.Checked)
                                {
                                    //获得所有峰值点
                                    int[] PeakIndex = FindPeaks(SelectedPoints, 0);
                                    // Style 0 gives peaks; the highest is kept, and with the
                                    // strict comparison the first one found wins ties.
                                    double MaxYZhi = 0;
                                    int MaxYZhiIndex = 0;
                                    //获取最大的寻峰值
                                    for (int k = 0; k < PeakIndex.Length; k++)
                                    {
                                        if (k == 0)
                                        {
                                            MaxYZhi = SelectedPoints[PeakIndex[k]];
                                            MaxYZhiIndex = k;
                                        }
                                        else
                                        {
                                            if (MaxYZhi < SelectedPoints[PeakIndex[k]])
                                            {
                                                MaxYZhi = SelectedPoints[PeakIndex[k]];
                                                MaxYZhiIndex = k;
                                            }
                                        }
                                    }
                                    //脉冲
                                    if (PeakIndex.Length != 0)
                                    {
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].MarkerBorderColor = System.Drawing.Color.Red;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].MarkerBorderWidth = 3;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].MarkerColor = System.Drawing.Color.Red;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].MarkerSize = 5;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].Label = Time + "：" + (PeakIndex[MaxYZhiIndex] + XFWCong + 1).ToString() + "；" + Voltage + "：" + SelectedPoints[PeakIndex[MaxYZhiIndex]].ToString("f6");
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].IsValueShownAsLabel = true;

                                        dgv1.Rows[i].Cells["BoFengDianYa"].Value = SelectedPoints[PeakIndex[MaxYZhiIndex]].ToString("f6");
                                        dgv1.Rows[i].Cells["BoFengTime"].Value = (PeakIndex[MaxYZhiIndex] + XFWCong + 1).ToString();
                                    }
                                }

                                // Runs the valley search and then the peak search on the same
                                // window, each marking its own point and filling its own pair of
                                // grid cells.
                                if (rabAll.Checked)
                                {
                                    int[] PeakIndex = FindPeaks(SelectedPoints, 1);
                                    // Starts at 0 instead of 1 as in the valley-only branch; the
                                    // value is replaced at k = 0 whenever there is a candidate, so
                                    // the result is the same.
                                    double MinYZhi = 0;
                                    int MinYZhiIndex = 0;
                                    //获取最小的寻峰值
                                    for (int k = 0; k < PeakIndex.Length; k++)
                                    {
                                        if (k == 0)
                                        {
                                            MinYZhi = SelectedPoints[PeakIndex[k]];
                                            MinYZhiIndex = k;
                                        }
                                        else
                                        {
                                            if (SelectedPoints[PeakIndex[k]] != 0 && MinYZhi > SelectedPoints[PeakIndex[k]])
                                            {
                                                MinYZhi = SelectedPoints[PeakIndex[k]];
                                                MinYZhiIndex = k;
                                            }
                                        }
                                    }

                                    //脉冲
                                    if (PeakIndex.Length != 0)
                                    {
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].MarkerBorderColor = System.Drawing.Color.Red;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].MarkerBorderWidth = 3;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].MarkerColor = System.Drawing.Color.Red;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].MarkerSize = 5;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].Label = Time + "：" + (PeakIndex[MinYZhiIndex] + XFWCong + 1).ToString() + "；" + Voltage + "：" + SelectedPoints[PeakIndex[MinYZhiIndex]].ToString("f6");
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MinYZhiIndex]].IsValueShownAsLabel = true;

                                        dgv1.Rows[i].Cells["BoGuDianYa"].Value = SelectedPoints[PeakIndex[MinYZhiIndex]].ToString("f6");
                                        dgv1.Rows[i].Cells["BoGuTime"].Value = (PeakIndex[MinYZhiIndex] + XFWCong + 1).ToString();
                                    }

                                    //获得所有峰值点
                                    PeakIndex = FindPeaks(SelectedPoints, 0);
                                    double MaxYZhi = 0;
                                    int MaxYZhiIndex = 0;
                                    //获取最大的寻峰值
                                    for (int k = 0; k < PeakIndex.Length; k++)
                                    {
                                        if (k == 0)
                                        {
                                            MaxYZhi = SelectedPoints[PeakIndex[k]];
                                            MaxYZhiIndex = k;
                                        }
                                        else
                                        {
                                            if (MaxYZhi < SelectedPoints[PeakIndex[k]])
                                            {
                                                MaxYZhi = SelectedPoints[PeakIndex[k]];
                                                MaxYZhiIndex = k;
                                            }
                                        }
                                    }
                                    //脉冲
                                    if (PeakIndex.Length != 0)
                                    {
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].MarkerBorderColor = System.Drawing.Color.Red;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].MarkerBorderWidth = 3;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].MarkerColor = System.Drawing.Color.Red;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].MarkerSize = 5;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].Label = Time + "：" + (PeakIndex[MaxYZhiIndex] + XFWCong + 1).ToString() + "；" + Voltage + "：" + SelectedPoints[PeakIndex[MaxYZhiIndex]].ToString("f6");
                                        this.chartXiangQing.Series[i].Points[PeakIndex[MaxYZhiIndex]].IsValueShownAsLabel = true;

                                        dgv1.Rows[i].Cells["BoFengDianYa"].Value = SelectedPoints[PeakIndex[MaxYZhiIndex]].ToString("f6");
                                        dgv1.Rows[i].Cells["BoFengTime"].Value = (PeakIndex[MaxYZhiIndex] + XFWCong + 1).ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type and stack trace in the message shown.
                SystemMessageManager.ShowSystemMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Finds turning points from the signs of successive differences: PeakStyle 0 returns peaks
        /// (+1 to −1), 1 returns valleys (−1 to +1), 2 returns both, and any other value returns
        /// none. Indices refer to data and never include its first or last element.
        /// </summary>
        public static int[] FindPeaks(double[] data, int PeakStyle)
        {
            // Chazhi[i] is the step from data[i] to data[i+1], so it is one element shorter than
            // data.
            double[] Chazhi = new double[data.Length - 1];
            for (int i = 0; i < Chazhi.Length; i++)
            {
                Chazhi[i] = data[i + 1] - data[i];
            }
            int[] QiFuType = new int[Chazhi.Length];
            //把差值转换为符号
            for (int i = 0; i < QiFuType.Length; i++)
            {
                if (Chazhi[i] > 0)
                {
                    QiFuType[i] = 1;
                }
                else if (Chazhi[i] == 0)
                {
                    QiFuType[i] = 0;
                }
                else
                {
                    QiFuType[i] = -1;
                }
            }
            //反向替换0
            for (int i = QiFuType.Length - 1; i >= 0; i--)
            {
                // Flat steps take the sign of the next non-flat step; sweeping backwards carries
                // one sign through a whole run of zeros, and a flat run at the end counts as
                // rising. Example: data 1,3,3,2,4 gives steps 2,0,-1,2, signs 1,0,-1,1, then
                // 1,-1,-1,1.
                if (QiFuType[i] == 0 && i == QiFuType.Length - 1)
                {
                    QiFuType[i] = 1;
                }
                else if (QiFuType[i] == 0)
                {
                    if (QiFuType[i + 1] >= 0)
                        QiFuType[i] = 1;
                    else
                        QiFuType[i] = -1;
                }
            }
            List<int> peakList = new List<int>();
            // A sign change between steps i and i+1 marks data[i+1]: in the example, 1 to −1 at
            // step 0 makes index 1 (the first 3 of the plateau) a peak, and −1 to 1 at step 2
            // makes index 3 a valley. A plateau's turning point is its first element.
            for (int i = 0; i != QiFuType.Length - 1; i++)
            {
                if (PeakStyle == 0)
                {
                    if (QiFuType[i + 1] - QiFuType[i] == -2)
                        peakList.Add(i + 1);
                }
                else if (PeakStyle == 1)
                {
                    if (QiFuType[i + 1] - QiFuType[i] == 2)
                        peakList.Add(i + 1);
                }
                else if (PeakStyle == 2)
                {
                    if (Math.Abs(QiFuType[i + 1] - QiFuType[i]) == 2)
                        peakList.Add(i + 1);
                }
            }
            return peakList.ToArray();
        }

        //加粗
        private void btn_JiaCu_Click(object sender, EventArgs e)
        {
            //X轴范围全部粗度设为1
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // Every curve goes back to width 1 first, so only the currently ticked rows end up
                // thick.
                this.chartXiangQing.Series[i].BorderWidth = 1;
            }

            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                if (!ConvertHelper.IsNull(dgv1.Rows[i].Cells["CheckBox"].Value))
                {
                    if (dgv1.Rows[i].Cells["CheckBox"].Value.ToString() == "True")
                    {
                        // Width 5 lasts until the next refresh or peak search, both of which reset
                        // widths to 1.
                        this.chartXiangQing.Series[i].BorderWidth = 5;
                    }
                }
            }
        }
    }

}
