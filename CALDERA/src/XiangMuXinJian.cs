/*
 * Runs a project measurement window. It fills read-only header fields from a project row, builds
 * the per-channel, summary, temperature and detail charts, and on each timer tick either sends a
 * read command to the device on com1 or builds a synthetic reading in demo mode. intitFZ must run
 * before the timer starts, because it resets the counters and sets the tick interval. It also
 * either opens the ports and sends the excitation commands, or restarts the demo clock and random
 * source. Channels are shown eight per page, and the four page buttons rebuild the charts through
 * intit for the chosen page. When CiShu reaches the configured count, the tick stops the timer,
 * marks the project finished in BD_YW_XiangMu and closes the port.
 */
using ClassLibrary;
using ClassLibrary.UserClass;
using System;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data;
using System.Data.SqlClient;

namespace CALDERA
{
    public partial class XiangMuXinJian : ClassLibrary.UserClass.Window
    {
        /// <summary>
        /// 初始化图表对象
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="YeShu"></param>
        public void intit(DataTable dt,int YeShu)
        {
            // All eight slots are hidden first, so slots past the last channel of a partial page
            // stay hidden; only the slots used on this page are shown again below.
            for (int i = 0; i < 8; i++)
            {
                charts[i].Visible = false;
            }
            int s = 0; //记录当前循环通道在dt中的起始序号
            // t starts as the total channel count and becomes the number of channels left from row
            // s onward.
            int t = this.TongDaoShu;
            if (YeShu == 2) //YeShu是页面编号
            {
                s = 8;
                t = t - 8;
            }
            if (YeShu == 3)
            {
                s = 16;
                t = t - 16;
            }
            if (YeShu == 4)
            {
                s = 24;
                t = t - 24;
            }
            // With TongDaoShu 20, page 1 gives s 0 and t 20, capped to 8; page 3 gives s 16 and t
            // 4, so slots 0 to 3 show rows 16 to 19. Any YeShu other than 2 to 4 keeps s at 0. A
            // page at or past the channel count leaves t at zero or below, and no slot is shown.
            if (t > 8) //限制在8以内
            {
                t = 8;
            }
            // Each shown slot gets a fresh area C1 and series S1 bound to it by name, so repeated
            // calls replace chart elements instead of adding to them; axis titles, chart title and
            // colour come from row s+i.
            for (int i = 0; i < t; i++)
            {
                charts[i].Visible = true;
                charts[i].Text = dt.Rows[s + i]["id"].ToString();
                charts[i].ChartAreas.Clear();
                var chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea("C1");
                charts[i].ChartAreas.Add(chartArea1);

                charts[i].Series.Clear();
                var series1 = new System.Windows.Forms.DataVisualization.Charting.Series("S1");
                series1.ChartArea = "C1";
                
                charts[i].Series.Add(series1);

                charts[i].ChartAreas[0].AxisY.IsStartedFromZero = true;//从0开始
                charts[i].ChartAreas[0].AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
                charts[i].ChartAreas[0].AxisX.Title = dt.Rows[s + i]["XDanWei"].ToString();
                charts[i].ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
                charts[i].ChartAreas[0].AxisY.Title = dt.Rows[s + i]["YDanWei"].ToString();
                charts[i].ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
                charts[i].ChartAreas[0].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                charts[i].Titles.Clear();
                charts[i].Titles.Add("S01");
                charts[i].Titles[0].Text = dt.Rows[s + i]["TongDaoMingCheng"].ToString();
                charts[i].Titles[0].ForeColor = System.Drawing.Color.RoyalBlue;
                charts[i].Titles[0].Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);

                // YanSe holds an HTML colour string such as #FF0000; text that ColorTranslator
                // cannot parse throws, and the exception propagates to the caller.
                charts[i].Series[0].Color = System.Drawing.ColorTranslator.FromHtml(dt.Rows[s + i]["YanSe"].ToString());
                charts[i].Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                charts[i].Series[0].Points.Clear();
            }
            {
                chartHuiZong.Visible = true;
                var chartArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea("C1");
                chartHuiZong.ChartAreas.Clear();
                chartHuiZong.ChartAreas.Add(chartArea);
                chartHuiZong.Series.Clear();
                // The summary chart gets one series for every row of dtTDSheZhi, not just the
                // current page, each named after its channel. Series names in a chart must be
                // unique, so two channels with the same TongDaoMingCheng make Add throw. Series[i]
                // is the series just added because the collection was cleared first.
                for (int i=0;i<dtTDSheZhi.Rows.Count;i++)
                {
                    var series0 = new System.Windows.Forms.DataVisualization.Charting.Series(dtTDSheZhi.Rows[i]["TongDaoMingCheng"].ToString());
                    series0.ChartArea = "C1";
                    chartHuiZong.Series.Add(series0);
                    chartHuiZong.Series[i].Color = System.Drawing.ColorTranslator.FromHtml(dtTDSheZhi.Rows[i]["YanSe"].ToString());
                    chartHuiZong.Series[i].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                    chartHuiZong.Series[i].Points.Clear();
                    // Rows at index TongDaoShu or beyond still get a series, but no legend entry.
                    chartHuiZong.Series[i].IsVisibleInLegend = (i < TongDaoShu);
                }
                // A finished project uses the fixed YCong..YDao range once the summary detail view
                // has set it; otherwise the Y axis scales from zero with the data.
                if (XMShiFouJieShu && YCong != null)
                {
                    chartHuiZong.ChartAreas[0].AxisY.Minimum = System.Convert.ToDouble(YCong); //设定Y轴最小值
                    chartHuiZong.ChartAreas[0].AxisY.Maximum = System.Convert.ToDouble(YDao); //设定Y轴最大值
                }
                else
                {
                    chartHuiZong.ChartAreas[0].AxisY.IsStartedFromZero = true; //从0开始
                }

                chartHuiZong.ChartAreas[0].AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
                chartHuiZong.ChartAreas[0].AxisX.Title = XDanWei;
                chartHuiZong.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
                chartHuiZong.ChartAreas[0].AxisY.Title = YDanWei;
                chartHuiZong.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
                chartHuiZong.ChartAreas[0].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                chartHuiZong.Titles.Clear();
                chartHuiZong.Titles.Add("S01");
                chartHuiZong.Titles[0].Text = HuiZongMC;
                chartHuiZong.Titles[0].ForeColor = System.Drawing.Color.RoyalBlue;
                chartHuiZong.Titles[0].Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);


                chartWenDu.Visible = true;
                var chartAreaw = new System.Windows.Forms.DataVisualization.Charting.ChartArea("C1");
                chartWenDu.ChartAreas.Clear();
                chartWenDu.ChartAreas.Add(chartAreaw);
                chartWenDu.Series.Clear();
                // Two unnamed series are added: index 0 is blue and index 1 is red, both on a
                // fixed Y range of 15 to 40.
                for (int i = 0; i < 2; i++)
                {
                    var series0 = new System.Windows.Forms.DataVisualization.Charting.Series();
                    series0.ChartArea = "C1";
                    series0.Color = System.Drawing.ColorTranslator.FromHtml( i == 0 ? "#0000FF" : "#FF0000");
                    series0.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                    series0.Points.Clear();
                    chartWenDu.Series.Add(series0);
                }
                chartWenDu.ChartAreas[0].AxisY.Minimum = 15; //设定Y轴最小值
                chartWenDu.ChartAreas[0].AxisY.Maximum = 40; //设定Y轴最大值
                chartWenDu.ChartAreas[0].AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
                chartWenDu.ChartAreas[0].AxisY.Title = "Temperature";
                chartWenDu.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
                chartWenDu.ChartAreas[0].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                chartWenDu.Titles.Clear();
                chartWenDu.Titles.Add("S01");
                chartWenDu.Titles[0].Text = WenDuMC;
                chartWenDu.Titles[0].ForeColor = System.Drawing.Color.RoyalBlue;
                chartWenDu.Titles[0].Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            }
            {
                // The detail chart's first area always uses the fixed YCong to YDao range, whether
                // or not the project is finished, and its X axis steps by JianGe.
                chartXiangQing.Visible = true;

                var chartArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea("C1");
                chartXiangQing.ChartAreas.Clear();
                chartXiangQing.ChartAreas.Add(chartArea);

                chartXiangQing.Series.Clear();
                var series1 = new System.Windows.Forms.DataVisualization.Charting.Series("S1");
                series1.ChartArea = "C1";
                chartXiangQing.Series.Add(series1);

                chartXiangQing.ChartAreas[0].AxisY.Minimum = System.Convert.ToDouble(YCong); //设定Y轴最小值
                chartXiangQing.ChartAreas[0].AxisY.Maximum = System.Convert.ToDouble(YDao); //设定Y轴最大值
                chartXiangQing.ChartAreas[0].AxisX.Interval = System.Convert.ToDouble(JianGe);
                chartXiangQing.ChartAreas[0].AxisX.Title = XDanWei;
                chartXiangQing.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
                chartXiangQing.ChartAreas[0].AxisY.Title = YDanWei;
                chartXiangQing.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
                chartXiangQing.ChartAreas[0].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                chartXiangQing.Titles.Clear();
                chartXiangQing.Titles.Add("S01");
                chartXiangQing.Titles[0].Text = HuiZongMC;
                chartXiangQing.Titles[0].ForeColor = System.Drawing.Color.RoyalBlue;
                chartXiangQing.Titles[0].Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);

                chartXiangQing.Series[0].Color = System.Drawing.ColorTranslator.FromHtml("#D9001B");
                chartXiangQing.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                chartXiangQing.Series[0].Points.Clear();

                // With large_chart_use_32, one extra area and series pair is added for each
                // channel after the first, named C2/S2 up to C{TongDaoShu}/S{TongDaoShu}. Index i
                // in both collections then belongs to channel i+1; for TongDaoShu 4 the areas are
                // C1 to C4. These extra areas get no fixed minimum or maximum.
                if (large_chart_use_32)
                {
                    for (int i = 1; i < TongDaoShu; i++)
                    {
                        chartArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea(string.Format("C{0}", i + 1));
                        chartXiangQing.ChartAreas.Add(chartArea);

                        chartXiangQing.ChartAreas[i].AxisY.IsStartedFromZero = false; //不从0开始
                        chartXiangQing.ChartAreas[i].AxisX.Interval = System.Convert.ToDouble(JianGe);
                        chartXiangQing.ChartAreas[i].AxisX.Title = XDanWei;
                        chartXiangQing.ChartAreas[i].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
                        chartXiangQing.ChartAreas[i].AxisY.Title = YDanWei;
                        chartXiangQing.ChartAreas[i].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 14F);
                        chartXiangQing.ChartAreas[i].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;

                        series1 = new System.Windows.Forms.DataVisualization.Charting.Series(string.Format("S{0}", i + 1));
                        series1.ChartArea = string.Format("C{0}", i + 1);
                        chartXiangQing.Series.Add(series1);

                        chartXiangQing.Series[i].Color = System.Drawing.ColorTranslator.FromHtml("#D9001B");
                        chartXiangQing.Series[i].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                        chartXiangQing.Series[i].Points.Clear();
                    }
                }

            }
            // After the slots are built, those whose channel is disabled are hidden again. Row
            // 8*(YeShu-1)+i is the same row as s+i for pages 1 to 4. ShiFouQiYong is compared as
            // text, so a boolean column matches when it reads "False".
            for (int i = 0; i < t; i++)
            {
                if (dt.Rows[8 * (YeShu - 1) + i]["ShiFouQiYong"].ToString() == "False")
                {
                    charts[i].Visible = false;
                }

            }
        }
        /// <summary>
        /// 初始化主窗
        /// </summary>
        /// <param name="dt"></param>
        public void intitFZ(DataTable dt)
        {
            // Only the first row of dt is read; it must exist and hold all these columns.
            this.txtXiangMuMingCheng.Text = dt.Rows[0]["XiangMuName"].ToString();
            this.txtMuBanMingCheng.Text = dt.Rows[0]["MuBanName"].ToString();
            this.txtKaiShiTime.Text = dt.Rows[0]["KaiShiTime"].ToString();
            this.txtSheDingWenDu.Text = dt.Rows[0]["WenDu"].ToString();
            this.txtJiLiDianYa.Text = dt.Rows[0]["JiLiDianYa"].ToString();
            txtYunXingTime.Text = dt.Rows[0]["AddDateTime"].ToString();
            txtCaiJiPinLv.Text = dt.Rows[0]["CaiJiPinLv"].ToString();
            txtCaiJiCiShu.Text = dt.Rows[0]["CaiJiCiShu"].ToString(); ;
            // In demo mode the shown sampling frequency becomes 1 and the count becomes
            // DemoMode_Count, so the completion check in timer1_Tick compares against the demo
            // count.
            if (Globalspace.DemoMode != 0)
            {
                this.txtCaiJiPinLv.Text = "1";
                this.txtCaiJiCiShu.Text = Globalspace.DemoMode_Count.ToString();
            }
            this.txtJiLiPinLv.Text = dt.Rows[0]["JiLiPinLv"].ToString();
            // ShiFouJieShu keeps the raw text. Only "是" counts as finished; any other text clears
            // XMShiFouJieShu.
            ShiFouJieShu = dt.Rows[0]["ShiFouWanCheng"].ToString();
            if (ShiFouJieShu == "是")
            {
                SystemMessageManager.ShowSystemMessage(MesDQXMYiWanCheng);
            }
            else
            {
                XMShiFouJieShu = false;
            }
            // All header fields become read-only once loaded.
            this.txtXiangMuMingCheng.Enabled = false;
            this.txtMuBanMingCheng.Enabled = false;
            this.txtKaiShiTime.Enabled = false;
            this.txtJieShuShiJian.Enabled = false;
            this.txtSheDingWenDu.Enabled = false;
            this.txtJiLiDianYa.Enabled = false;
            this.txtYunXingTime.Enabled = false;
            this.txtCaiJiPinLv.Enabled = false;
            this.txtCaiJiCiShu.Enabled = false;
            this.txtJiLiPinLv.Enabled = false;
            // The counters restart for each loaded project; CiShu is the value timer1_Tick
            // compares with the sample count.
            CiShu = 0;
            YH = 1;
            XiangQing = 1;
            PingHengShiJian = 0;
            // As with the device, the timer is set here and the Start button starts it (KZButton
            // refuses a finished project).
            if (Globalspace.DemoMode != 0)
            {
                // Demo mode restarts the synthetic clock at zero and ticks once a second.
                // DemoMode_Rnd must exist before the first tick, because DemoModeReadings draws
                // from it.
                Globalspace.SetDemoMode_t(0.0);
                this.timer1.Interval = 1000;
                DemoMode_Rnd = new Random();
            }
            else
            {
                OpenCOMAll();
                // A read timeout of 3,600,000 ms is one hour.
                com1.ReadTimeout = 3600000;
                // Commands end in a carriage return. The voltage text is sent as typed, but the
                // frequency is parsed first, so JiLiPinLv text that is not an integer throws
                // FormatException before the frequency command is sent.
                com1.Write("set ex " + txtJiLiDianYa.Text + "\r"); //设置激励电压
                int f = Int32.Parse(txtJiLiPinLv.Text);
                com1.Write("set f " + f.ToString() + "\r"); //设置激励频率
                // CaiJiPinLv is in seconds, so 5 gives 5000 ms; a value of 0 gives an interval the
                // Timer rejects.
                timer1.Interval = Convert.ToInt32(txtCaiJiPinLv.Text) * 1000;
            }
        }
		
        /// <summary>
        /// 构造监测数据
        /// </summary>
        /// <returns></returns>
        private string DemoModeReadings()
        {
            // Builds one synthetic reading line joined by '*': DemoMode_B as the first field, then
            // channels 2 to nc, then the temperature, then heat-block temperatures when
            // DemoMode_Hb is set. Each call advances DemoMode_t by one, so successive ticks move
            // along the curve.
            int i;

            int nc = 8;
            System.Text.StringBuilder s = new System.Text.StringBuilder(string.Format("{0}", Globalspace.DemoMode_B));
            double YouXiaoValue;
            double exp1 = Math.Exp(1.0);
            // nc rounds DemoMode up to a multiple of 8, capped at 32: DemoMode 12 gives 16, 30
            // gives 32, and anything above 32 still gives 32.
            if (Globalspace.DemoMode > 8)
            {
                nc = 16;
                if (Globalspace.DemoMode > 16)
                {
                    nc = 24;
                    if (Globalspace.DemoMode > 24)
                    {
                        nc = 32;
                    }
                }

            }
            // Channel values follow a Gompertz-shaped curve in DemoMode_t, with baseline
            // DemoMode_B, amplitude DemoMode_A, rate from DemoMode_Kz and lag Tlag[i], so Tlag
            // needs at least nc+1 entries. (i & 3) - 2 offsets each channel by -0.025, -0.0125, 0
            // or 0.0125, and i >> 3 adds 0.02 per group of eight to the divisor of the rate term.
            for (i = 2; i <= nc; i++)
            {
                double rval = 0.0;
                // Channels above 8 get noise of 0 to 0.0062, since the upper bound 63 of Next is
                // exclusive.
                if (i > 8)
                {
                    rval = DemoMode_Rnd.Next(0, 63) * 0.0001;
                }
                YouXiaoValue = Globalspace.DemoMode_B + rval + ((i & 3) - 2) * 0.0125 + Globalspace.DemoMode_A * (Math.Exp(-System.Math.Exp(exp1 * Globalspace.DemoMode_Kz / (Globalspace.DemoMode_A + ((i >> 3) - 0) * 0.02) * (Tlag[i] - Globalspace.DemoMode_t) + 1)));
                // The #.#### format keeps at most four decimals and drops a leading zero, so
                // 0.51234 becomes .5123.
                s.Append(string.Format("*{0:#.####}", YouXiaoValue));
            }
            s.Append(string.Format("*{0}", Globalspace.DemoMode_Temp));
            if (Globalspace.DemoMode_Hb != 0.0)
            {
                // The heat-block count is DemoMode rounded up to whole groups of eight: DemoMode
                // 12 gives 2 fields, DemoMode_TempHb and DemoMode_TempHb+2. The count is kept as
                // text in strMaxHb.
                int nhc = (Globalspace.DemoMode + 8 - 1) >> 3;
                strMaxHb = nhc.ToString();
                for (i = 0; i < nhc; i++)
                {
                    if (Globalspace.DemoMode_Hb == 2
                        && (i == 1 || i == 4)
                      )
                    {
                        s.Append("*0.0"); //avoid duplicate column
                    }
                    else
                    {
                        s.Append(string.Format("*{0}", Globalspace.DemoMode_TempHb + i * 2));
                    }
                }
            }
            Globalspace.SetDemoMode_t(Globalspace.DemoMode_t + 1);

            return s.ToString();
        }
        /// <summary>
        /// 定时刷新
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Any exception in a tick is caught and shown as a message.
            try
            {
                // The run ends when CiShu, compared as text, equals the sample count box; CiShu is
                // not advanced in this method. Text such as "05" never equals CiShu's text.
                if (CiShu.ToString() == txtCaiJiCiShu.Text.ToString())
                {
                    // The timer is disabled first, so no further tick runs while the project is
                    // being closed out.
                    timer1.Enabled = false;
                    //采集次数到并结束
                    ShiFouKaiShi = "否";
                    KZButton.Enabled = true;
                    KZButton.Text = KaiShi;
                    // The project row is marked finished with a parameterized update keyed by
                    // txtId. XMShiFouJieShu is set, so later intit calls can use the fixed summary
                    // Y range.
                    string sql = "update BD_YW_XiangMu set ShiFouWanCheng='是' where XiangMuCode=@XiangMuCode";
                    XMShiFouJieShu = true;
                    SqlCommandExecuter.ExecuteQuery(sql, new SqlParameter("@XiangMuCode", this.txtId.Text));
                    // intitFZ opens the ports only outside demo mode, so the port is closed and
                    // the handler detached only if the port is open.
                    if (com1.IsOpen)
                    {
                        com1.Close();
                        com1.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(JieShouComShuJu1);
                    }
                    // Return so that no reading is requested on the final tick.
                    return;
                }
                if (Globalspace.DemoMode != 0)
                {
                    int tNc, nc;
                    // nc rounds DemoMode up to a multiple of 8, and tNc counts groups of eight:
                    // DemoMode 12 gives (12+7)&~7 = 16 and (12+7)>>3 = 2. tNc stays 0 when heat
                    // blocks are off, matching DemoModeReadings, which then appends no heat-block
                    // fields.
                    nc = (Globalspace.DemoMode + 8 - 1) & (~(8 - 1)); //round_up
                    tNc = 0;
                    if (Globalspace.DemoMode != 0 && Globalspace.DemoMode_Hb != 0)
                    {
                        tNc = (Globalspace.DemoMode + 8 - 1) >> 3;
                    }
                    // The synthetic line goes straight to ShuaXin together with the channel and
                    // heat-block counts.
                    ShuaXin(DemoModeReadings(), nc, tNc);
                }
                else
                {
                    // Device mode only sends the read command here; the reply is not read in this
                    // method.
                    com1.Write("r\r");
                }
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.ToString());
            }
        }

        /// <summary>
        /// 通道分页1
        /// </summary>
        private void btnYeMa1_Click(object sender, EventArgs e)
        {
            // When large_chart is set, the page buttons do nothing. Otherwise a page whose first
            // channel lies beyond TongDaoShu turns its button red and does nothing else. Page 1
            // needs at least 1 channel, page 2 at least 9, page 3 at least 17 and page 4 at least
            // 25.
            if (large_chart || TongDaoShu < 1)
            {
                if (large_chart) return;
                btnYeMa1.BackColor = System.Drawing.ColorTranslator.FromHtml("#CC3300");
                return;
            }
            try
            {
                // dtTDSheZhi is null until the project's channel settings are loaded, so a message
                // is shown instead.
                if (this.dtTDSheZhi == null)
                {
                    SystemMessageManager.ShowSystemMessage(PXinJianXM);
                    return;
                }
                // The chosen button turns blue and the others grey. The charts are then rebuilt
                // for the page, and ShuaXinShuJu is called with the current CiShu.
                btnYeMa1.BackColor = System.Drawing.ColorTranslator.FromHtml("#187DE6");
                btnYeMa2.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
                btnYeMa3.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
                btnYeMa4.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
                page = 1;
                intit(this.dtTDSheZhi, page);
                ShuaXinShuJu(page, (CiShu), "1");
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.ToString());
            }
        }
        /// <summary>
        /// 通道分页2
        /// </summary>
        private void btnYeMa2_Click(object sender, EventArgs e)
        {
            // Same flow as page 1, bounded at 9 channels; this page starts at row 8.
            if (large_chart || TongDaoShu < 9)
            {
                if (large_chart) return;
                btnYeMa2.BackColor = System.Drawing.ColorTranslator.FromHtml("#CC3300");
                return;
            }
            try
            {
                if (this.dtTDSheZhi == null)
                {
                    SystemMessageManager.ShowSystemMessage(PXinJianXM);
                    return;
                }
                btnYeMa1.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
                btnYeMa2.BackColor = System.Drawing.ColorTranslator.FromHtml("#187DE6");
                btnYeMa3.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
                btnYeMa4.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
                page = 2;
                intit(this.dtTDSheZhi, page);
                ShuaXinShuJu(page, (CiShu), "1");
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.ToString());
            }
        }
        /// <summary>
        /// 通道分页3
        /// </summary>
        private void btnYeMa3_Click(object sender, EventArgs e)
        {
            // Same flow, bounded at 17 channels; this page starts at row 16.
            if (large_chart || TongDaoShu < 17)
            {
                if (large_chart) return;
                btnYeMa3.BackColor = System.Drawing.ColorTranslator.FromHtml("#CC3300");
                return;
            }
            try
            {
                if (this.dtTDSheZhi == null)
                {
                    SystemMessageManager.ShowSystemMessage(PXinJianXM);
                    return;
                }
                btnYeMa1.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
                btnYeMa2.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
                btnYeMa3.BackColor = System.Drawing.ColorTranslator.FromHtml("#187DE6");
                btnYeMa4.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
                page = 3;
                intit(this.dtTDSheZhi, page);
                ShuaXinShuJu(page, (CiShu), "1");
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.ToString());
            }
        }
        /// <summary>
        /// 通道分页4
        /// </summary>
        private void btnYeMa4_Click(object sender, EventArgs e)
        {
            // Same flow, bounded at 25 channels; this page starts at row 24.
            if (large_chart || TongDaoShu < 25)
            {
                if (large_chart) return;
                btnYeMa4.BackColor = System.Drawing.ColorTranslator.FromHtml("#CC3300");
                return;
            }
            try
            {
                if (this.dtTDSheZhi == null)
                {
                    SystemMessageManager.ShowSystemMessage(PXinJianXM);
                    return;
                }
                btnYeMa1.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
                btnYeMa2.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
                btnYeMa3.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
                btnYeMa4.BackColor = System.Drawing.ColorTranslator.FromHtml("#187DE6");
                page = 4;
                intit(this.dtTDSheZhi, page);
                ShuaXinShuJu(page, (CiShu), "1");
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.ToString());
            }
        }
        /// <summary>
        /// 开始
        /// </summary>
        private void startToolStripButton_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 停止
        /// </summary>
        private void stopToolStripButton_Click(object sender, EventArgs e)
        {
            // Only stops the timer. CiShu, the port and the finished flag are left as they are, so
            // the run is not marked finished.
            timer1.Enabled = false;
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void XiangMuXinJian_Load(object sender, EventArgs e)
        {
            // Any failure during setup is shown as a message.
            try
            {
                // The array order decides which chart is slot i in intit, with chart1 as slot 0;
                // the array must exist before intit runs.
                charts = new System.Windows.Forms.DataVisualization.Charting.Chart[] { chart1, chart2, chart3, chart4, chart5, chart6, chart7, chart8 };
                dtShuJu = new DataTable();
                // Columns are named "0" to "72", one a field of the longest reading the port
                // handler accepts (64 channels, the temperature, 8 heat blocks), and parsed
                // readings are looked up by these numeric names.
                dtShuJu.Columns.Add("0", typeof(String));
                dtShuJu.Columns.Add("1", typeof(String));
                dtShuJu.Columns.Add("2", typeof(String));
                dtShuJu.Columns.Add("3", typeof(String));
                dtShuJu.Columns.Add("4", typeof(String));
                dtShuJu.Columns.Add("5", typeof(String));
                dtShuJu.Columns.Add("6", typeof(String));
                dtShuJu.Columns.Add("7", typeof(String));
                dtShuJu.Columns.Add("8", typeof(String));
                dtShuJu.Columns.Add("9", typeof(String));
                dtShuJu.Columns.Add("10", typeof(String));
                dtShuJu.Columns.Add("11", typeof(String));
                dtShuJu.Columns.Add("12", typeof(String));
                dtShuJu.Columns.Add("13", typeof(String));
                dtShuJu.Columns.Add("14", typeof(String));
                dtShuJu.Columns.Add("15", typeof(String));
                dtShuJu.Columns.Add("16", typeof(String));
                dtShuJu.Columns.Add("17", typeof(String));
                dtShuJu.Columns.Add("18", typeof(String));
                dtShuJu.Columns.Add("19", typeof(String));
                dtShuJu.Columns.Add("20", typeof(String));
                dtShuJu.Columns.Add("21", typeof(String));
                dtShuJu.Columns.Add("22", typeof(String));
                dtShuJu.Columns.Add("23", typeof(String));
                dtShuJu.Columns.Add("24", typeof(String));
                dtShuJu.Columns.Add("25", typeof(String));
                dtShuJu.Columns.Add("26", typeof(String));
                dtShuJu.Columns.Add("27", typeof(String));
                dtShuJu.Columns.Add("28", typeof(String));
                dtShuJu.Columns.Add("29", typeof(String));
                dtShuJu.Columns.Add("30", typeof(String));
                dtShuJu.Columns.Add("31", typeof(String));
                dtShuJu.Columns.Add("32", typeof(String));
                dtShuJu.Columns.Add("33", typeof(String));
                dtShuJu.Columns.Add("34", typeof(String));
                dtShuJu.Columns.Add("35", typeof(String));
                dtShuJu.Columns.Add("36", typeof(String));
                // Columns 37 to 72 complete the 73 columns.
                for (int i = 37; i < 73; i++) dtShuJu.Columns.Add(i.ToString(), typeof(String));
                // The channel range boxes default to 1 through strMaxChan, or through DemoMode
                // channels in demo mode.
                txtXZCong.Text = "1";
                txtXZDao.Text = Globalspace.DemoMode == 0 ? strMaxChan : Globalspace.DemoMode.ToString();
                JiaZaiYuYanBao();
                ChuShiHuaWenBenKuangNO();
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.ToString());
            }

        }

    }
}
