/*
 * Keeps the window's charts in step with the measurement table dtShuJu. ShuaXinShuJu either
 * appends one row's readings (JiaZai "0") or clears the charts and redraws them from the whole
 * table, sampling every z-th row so that each series stays under 500 points. The charts it feeds
 * are the eight channel charts of the current page, the temperature chart, the summary chart and,
 * when open, the detail chart. Every plotted channel value is taken relative to its zero baseline
 * GLCanShu and, with GLDBCanShu set, also corrected by a reference channel's drift.
 * btnShuaXin_Click rebuilds the summary chart when the balancing time PingHengShiJian changes and
 * applies the grid's check boxes to series visibility. initXiangQing copies a chart's layout into
 * the detail chart, btnQuXiao_Click closes it, and the methods share YH, the temperature extremes
 * and large_chart.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClassLibrary;
using System.Data.SqlClient;
using ClassLibrary.UserClass;

namespace CALDERA
{
    public partial class XiangMuXinJian : Window
    {
        #region 刷新数据
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="YeShu">页数</param>
        /// <param name="CiShu">测数</param>
        /// <param name="JiaZai">是否重新加载完整数据</param>
        public void ShuaXinShuJu(int YeShu, int CiShu, string JiaZai)
        {
            // Sampling step for full redraws. The integer division happens before the conversion,
            // so the floor has nothing to remove. 499 rows give z = 1, and 1200 rows give 1200/500
            // = 2, so z = 3, which means about 400 points per series.
            int z = (int)Math.Floor(Convert.ToDouble(dtShuJu.Rows.Count / 500)) + 1;
            // If the step differs from the one last used (the table crossed a multiple of 500
            // rows), JiaZai is forced to "1". The charts are then redrawn at the new spacing
            // instead of adding points to ones drawn at the old spacing.
            if (YH != z)
            {
                YH = z; JiaZai = "1";
            }
            // Index of the first channel on page YeShu: page 1 covers channels 0 to 7, and page 3
            // covers 16 to 23.
            int fen8 = 8 * (YeShu - 1);
            // Name of the temperature column. In demo mode, + binds tighter than &, so DemoMode is
            // rounded up to a multiple of 8: 5 gives 12 & ~7 = 8, and 9 gives 16.
            string wenduqi = Globalspace.DemoMode == 0 ? strMaxChan : (Globalspace.DemoMode + 7 & ~7).ToString();

            // Incremental path. CiShu is 1-based, so row CiShu - 1 is read and plotted at x =
            // CiShu.
            if (JiaZai == "0")//刷新1屏
            {
                for (int i = 0; i < 8; i++)
                {
                    // The last page may hold fewer than 8 channels; the charts past the last
                    // channel are left untouched.
                    if (fen8 + i >= TongDaoShu) break;
                    // On a parse failure TryParse stores 0, so the point is still drawn, at
                    // -GLCanShu, and the failure is only written to the console.
                    if (!Double.TryParse(dtShuJu.Rows[CiShu - 1][(fen8 + i).ToString()].ToString(),
                            System.Globalization.NumberStyles.Number,
                            System.Globalization.CultureInfo.InvariantCulture,
                            out d1[fen8 + i]))
                        Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 1 ", fen8 + i) +
                                          dtShuJu.Rows[CiShu - 1][(fen8 + i).ToString()].ToString());
                    // A reading of 12.5 with a baseline of 10.0 is plotted as 2.5.
                    charts[i].Series[0].Points.AddXY(CiShu, d1[fen8 + i] - GLCanShu[fen8 + i]);
                }

                tObj = dtShuJu.Rows[CiShu - 1][wenduqi];
                // When tObj is null, tCur keeps the previous reading and that value is plotted
                // again.
                if (tObj != null)
                {
                    tCur = Convert.ToDouble(tObj, System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat);
                }
                // tMin_new and tMax_new hold the running extremes since the last full redraw and
                // drive the Y axis below.
                if (tMin_new > tCur) tMin_new = tCur;
                if (tMax_new < tCur) tMax_new = tCur;
                chartWenDu.Series[0].Points.AddXY(CiShu, tCur);

                // A second temperature column lies page columns after the first. Empty or zero
                // cells are skipped, so series 1 shows gaps rather than drops to zero.
                if (strMaxHb != "0")
                {
                    string wenduqiHB = (int.Parse(wenduqi) + page).ToString();
                    if (!dtShuJu.Rows[CiShu - 1][wenduqiHB].Equals(System.DBNull.Value) && Convert.ToDouble(dtShuJu.Rows[CiShu - 1][wenduqiHB], System.Globalization.CultureInfo.InvariantCulture) != 0)
                    {
                        tObj = dtShuJu.Rows[CiShu - 1][wenduqiHB];
                        if (tObj != null)
                        {
                            tCur = Convert.ToDouble(tObj, System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat);
                        }
                        if (tMin_new > tCur) tMin_new = tCur;
                        if (tMax_new < tCur) tMax_new = tCur;
                        chartWenDu.Series[1].Points.AddXY(CiShu, tCur);
                    }
                }
                // The axis is changed only when an extreme moved. The margin grows from 2 to 5
                // when the span exceeds 20. For example, 18.3..25.7 gives an axis of 16 to 28,
                // while 10.2..40.5 gives 5 to 46.
                if (tMin_new != tMin_old || tMax_new != tMax_old)
                {
                    tMin_old = tMin_new;
                    tMax_old = tMax_new;
                    double bias = 2;
                    if (tMax_old - tMin_old > 20) bias = 5;
                    chartWenDu.ChartAreas[0].AxisY.Minimum = Math.Floor(tMin_old) - bias;
                    chartWenDu.ChartAreas[0].AxisY.Maximum = Math.Ceiling(tMax_old) + bias;
                }

                // Compensation removes the reference column DMChMap[DMIndex]'s drift from its own
                // baseline. For example, a channel at 12.5 with baseline 10.0 and a reference at
                // 3.2 with baseline 3.0 plots 2.5 - 0.2 = 2.3.
                if (GLDBCanShu)//是否使用归零温度补偿
                {
                    for (int i = 0; i < TongDaoShu; i++)
                    {
                        if (!Double.TryParse(dtShuJu.Rows[CiShu - 1][i.ToString()].ToString(),
                            System.Globalization.NumberStyles.Number,
                            System.Globalization.CultureInfo.InvariantCulture,
                            out d2[i]))
                            Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 2 ", i) + dtShuJu.Rows[CiShu - 1][i.ToString()].ToString());
                        // The reference cell is parsed again for each channel, so every d3 entry
                        // for this row holds the same value.
                        if (!Double.TryParse(dtShuJu.Rows[CiShu - 1][DMChMap[DMIndex]].ToString(),
                            System.Globalization.NumberStyles.Number,
                            System.Globalization.CultureInfo.InvariantCulture,
                            out d3[i]))
                            Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 3 ", i) + dtShuJu.Rows[CiShu - 1][DMChMap[DMIndex]].ToString());
                        chartHuiZong.Series[i].Points.AddXY(CiShu, d2[i] - GLCanShu[i] - (d3[i] - GLCanShu[DMChMap[DMIndex]]));
                    }
                }
                else
                {
                    // Without compensation each summary series only loses its own baseline.
                    for (int i = 0; i < TongDaoShu; i++)
                    {
                        if (!Double.TryParse(dtShuJu.Rows[CiShu - 1][i.ToString()].ToString(),
                            System.Globalization.NumberStyles.Number,
                            System.Globalization.CultureInfo.InvariantCulture,
                            out d4[i]))
                            Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 4 ", i) + dtShuJu.Rows[CiShu - 1][i.ToString()].ToString());
                        chartHuiZong.Series[i].Points.AddXY(CiShu, d4[i] - GLCanShu[i]);
                    }
                }

                // The detail chart gets points only while large_chart is set; btnQuXiao_Click
                // clears it.
                if (large_chart)//详情
                {
                    // Single-channel detail: channel XiangQing goes into Series[0], the only
                    // series initXiangQing creates.
                    if (!large_chart_use_32)//详情
                    {
                        if (GLDBCanShu)
                        {
                            var i1 = XiangQing.ToString();
                            if (!Double.TryParse(dtShuJu.Rows[CiShu - 1][i1].ToString(),
                                System.Globalization.NumberStyles.Number,
                                System.Globalization.CultureInfo.InvariantCulture,
                                out d2[XiangQing]))
                                Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 2 ", XiangQing) + dtShuJu.Rows[CiShu - 1][i1].ToString());
                            if (!Double.TryParse(dtShuJu.Rows[CiShu - 1][DMChMap[DMIndex]].ToString(),
                                System.Globalization.NumberStyles.Number,
                                System.Globalization.CultureInfo.InvariantCulture,
                                out d3[XiangQing]))
                                Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 3 ", XiangQing) + dtShuJu.Rows[CiShu - 1][DMChMap[DMIndex]].ToString());
                            chartXiangQing.Series[0].Points.AddXY(CiShu, d2[XiangQing] - GLCanShu[XiangQing] - (d3[XiangQing] - GLCanShu[DMChMap[DMIndex]]));
                        }
                        else
                        {
                            var i1 = XiangQing.ToString();
                            if (!Double.TryParse(dtShuJu.Rows[CiShu - 1][i1].ToString(),
                                System.Globalization.NumberStyles.Number,
                                System.Globalization.CultureInfo.InvariantCulture,
                                out d4[XiangQing]))
                                Console.WriteLine("ShuaXinShuJu: [" + i1 + "] Bad Double 4 " + dtShuJu.Rows[CiShu - 1][i1].ToString());
                            chartXiangQing.Series[0].Points.AddXY(CiShu, d4[XiangQing] - GLCanShu[XiangQing]);
                        }
                    }
                    else//详情
                    {
                        // All-channel detail counts x from the end of the balancing time. With
                        // PingHengShiJian = 30, row 31 is drawn at x = 1, and earlier rows are not
                        // drawn here.
                        int sjb = CiShu - PingHengShiJian;
                        if (sjb >= 1)
                        {
                            if (GLDBCanShu)
                            {
                                for (int i = 0; i < TongDaoShu; i++)
                                {
                                    if (!Double.TryParse(dtShuJu.Rows[CiShu - 1][i.ToString()].ToString(),
                                        System.Globalization.NumberStyles.Number,
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        out d2[i]))
                                        Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 2 ", i) + dtShuJu.Rows[CiShu - 1][i.ToString()].ToString());
                                    if (!Double.TryParse(dtShuJu.Rows[CiShu - 1][DMChMap[DMIndex]].ToString(),
                                        System.Globalization.NumberStyles.Number,
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        out d3[i]))
                                        Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 3 ", i) + dtShuJu.Rows[CiShu - 1][DMChMap[DMIndex]].ToString());
                                    chartXiangQing.Series[i].Points.AddXY(sjb, d2[i] - GLCanShu[i] - (d3[i] - GLCanShu[DMChMap[DMIndex]]));
                                }
                            }
                            else
                            {
                                for (int i = 0; i < TongDaoShu; i++)
                                {
                                    if (!Double.TryParse(dtShuJu.Rows[CiShu - 1][i.ToString()].ToString(),
                                        System.Globalization.NumberStyles.Number,
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        out d4[i]))
                                        Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 4 ", i) + dtShuJu.Rows[CiShu - 1][i.ToString()].ToString());
                                    chartXiangQing.Series[i].Points.AddXY(sjb, d4[i] - GLCanShu[i]);
                                }
                            }
                        }
                    }
                }
            }
            else//重新修改项目时 4*8
            {
                // Full redraw path: all points are cleared and then rebuilt from sampled rows of
                // the whole table.
                for (int i = 0; i < 8; i++)
                {
                    charts[i].Series[0].Points.Clear();
                }
                chartWenDu.Series[0].Points.Clear();
                chartWenDu.Series[1].Points.Clear();
                // Sentinels chosen so the first sampled temperature replaces both. If none is
                // read, min stays above max and the guard at the end leaves the axis alone.
                tMin_new = 100;
                tMax_new = 0;

                // The number of summary series comes from dtTDSheZhi rows while filling uses
                // TongDaoShu, so that table needs at least TongDaoShu rows.
                for (int i = 0; i < dtTDSheZhi.Rows.Count; i++)
                {
                    chartHuiZong.Series[i].Points.Clear();
                }

                // Page charts sample rows z, 2z and so on. With 1200 rows and z = 3 that is rows
                // 3, 6, up to 1197, so row 0 is skipped. x is the 0-based row index, unlike CiShu
                // in the incremental path.
                for (int z2 = z; z2 < dtShuJu.Rows.Count; z2 = z2 + z)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if (fen8 + i >= TongDaoShu) break;
                        if (!Double.TryParse(dtShuJu.Rows[z2][(fen8 + i).ToString()].ToString(),
                            System.Globalization.NumberStyles.Number,
                            System.Globalization.CultureInfo.InvariantCulture,
                            out d5[fen8 + i]))
                            Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 5 ", fen8 + i) + dtShuJu.Rows[z2][(fen8 + i).ToString()].ToString());
                        charts[i].Series[0].Points.AddXY(z2, d5[fen8 + i] - GLCanShu[fen8 + i]);
                    }
                }

                // As in the incremental path, wenduqi must be a numeric string for int.Parse.
                string wenduqiHB = (int.Parse(wenduqi) + page).ToString();
                // Temperature and summary skip the balancing time: with z = 3 and PingHengShiJian
                // = 30 they read rows 33, 36 and so on.
                for (int z1 = z + PingHengShiJian; z1 < dtShuJu.Rows.Count; z1 = z1 + z)
                {
                    tObj = dtShuJu.Rows[z1][wenduqi];
                    if (tObj != null)
                    {
                        tCur = Convert.ToDouble(tObj, System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat);
                    }
                    if (tMin_new > tCur) tMin_new = tCur;
                    if (tMax_new < tCur) tMax_new = tCur;
                    chartWenDu.Series[0].Points.AddXY(z1, tCur);

                    // Whether series 1 gets a point is tested on the cell of row CiShu - 1, while
                    // the value plotted comes from row z1.
                    if (!dtShuJu.Rows[CiShu - 1][wenduqiHB].Equals(System.DBNull.Value) && Convert.ToDouble(dtShuJu.Rows[CiShu - 1][wenduqiHB], System.Globalization.CultureInfo.InvariantCulture) != 0)
                    {
                        tObj = dtShuJu.Rows[z1][wenduqiHB];
                        if (tObj != null)
                        {
                            tCur = Convert.ToDouble(tObj, System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat);
                        }
                        if (tMin_new > tCur) tMin_new = tCur;
                        if (tMax_new < tCur) tMax_new = tCur;
                        chartWenDu.Series[1].Points.AddXY(z1, tCur);
                    }

                    // This uses the same compensation formula as the incremental path, applied to
                    // each sampled row.
                    if (GLDBCanShu)
                    {
                        for (int i = 0; i < TongDaoShu; i++)
                        {
                            if (!Double.TryParse(dtShuJu.Rows[z1][i.ToString()].ToString(),
                                System.Globalization.NumberStyles.Number,
                                System.Globalization.CultureInfo.InvariantCulture,
                                out d6[i]))
                                Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 6 ", i) + dtShuJu.Rows[z1][i.ToString()].ToString());
                            if (!Double.TryParse(dtShuJu.Rows[z1][DMChMap[DMIndex]].ToString(),
                                System.Globalization.NumberStyles.Number,
                                System.Globalization.CultureInfo.InvariantCulture,
                                out d7[i]))
                                Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 7 ", i) + dtShuJu.Rows[z1][DMChMap[DMIndex]].ToString());
                            chartHuiZong.Series[i].Points.AddXY(z1, d6[i] - GLCanShu[i] - (d7[i] - GLCanShu[DMChMap[DMIndex]]));
                        }
                    }
                    else
                    {
                        for (int i = 0; i < TongDaoShu; i++)
                        {
                            if (!Double.TryParse(dtShuJu.Rows[z1][i.ToString()].ToString(),
                                System.Globalization.NumberStyles.Number,
                                System.Globalization.CultureInfo.InvariantCulture,
                                out d8[i]))
                                Console.WriteLine(String.Format("ShuaXinShuJu: [{0}] Bad Double 8 ", i) + dtShuJu.Rows[z1][i.ToString()].ToString());
                            chartHuiZong.Series[i].Points.AddXY(z1, d8[i] - GLCanShu[i]);
                        }
                    }
                }
                // With no temperature read (tMin_new still above tMax_new) the axis keeps its range.
                if (tMin_new <= tMax_new && (tMin_new != tMin_old || tMax_new != tMax_old))
                {
                    tMin_old = tMin_new;
                    tMax_old = tMax_new;
                    double bias = 2;
                    if (tMax_old - tMin_old > 20) bias = 5;
                    chartWenDu.ChartAreas[0].AxisY.Minimum = Math.Floor(tMin_old) - bias;
                    chartWenDu.ChartAreas[0].AxisY.Maximum = Math.Ceiling(tMax_old) + bias;
                }
            }
        }


        #endregion



        private void btnShuaXin_Click(object sender, EventArgs e)
        {
            try
            {
                // Only digits pass, so blanks, signs and decimals are rejected. A digit string too
                // long for int throws in int.Parse and ends up in the catch below.
                if (!Regex.IsMatch(txtPingHengShiJian.Text, @"^\d+$"))
                {
                    SystemMessageManager.ShowSystemMessage(MesPHSJZhengShu);
                    return;
                }
                // The summary chart is rebuilt only when the value changed; otherwise only the
                // visibility pass further down runs.
                if (PingHengShiJian != int.Parse(txtPingHengShiJian.Text))
                {
                    PingHengShiJian = int.Parse(txtPingHengShiJian.Text);

                    // This uses the same step as ShuaXinShuJu. Storing it in YH means ShuaXinShuJu
                    // no longer sees a changed step and will not force a full redraw for it.
                    int z = (int)Math.Floor(Convert.ToDouble(dtShuJu.Rows.Count / 500)) + 1;
                    if (YH != z)
                    {
                        YH = z;
                    }


                    chartHuiZong.Visible = true;
                    // The area and series are recreated from scratch. Series r belongs to
                    // dtTDSheZhi row r, named by TongDaoMingCheng and coloured from the HTML
                    // colour text in YanSe.
                    chartHuiZong.ChartAreas.Clear();
                    ChartArea s1 = new ChartArea("C1");
                    chartHuiZong.ChartAreas.Add(s1);
                    chartHuiZong.Series.Clear();
                    for (int r = 0; r < dtTDSheZhi.Rows.Count; r++)
                    {
                        var series = new Series(dtTDSheZhi.Rows[r]["TongDaoMingCheng"].ToString())
                        {
                            ChartArea = "C1"
                        };
                        chartHuiZong.Series.Add(series);
                        chartHuiZong.Series[r].Color = ColorTranslator.FromHtml(dtTDSheZhi.Rows[r]["YanSe"].ToString());
                        chartHuiZong.Series[r].ChartType = SeriesChartType.Spline;
                        chartHuiZong.Series[r].Points.Clear();
                    }
                    // For a finished project the Y axis is fixed to the YCong to YDao range once
                    // set. Otherwise it is reset to automatic scaling.
                    if (XMShiFouJieShu && XiangMuXinJian.YCong != null)
                    {
                        chartHuiZong.ChartAreas[0].AxisY.Minimum = Convert.ToDouble(XiangMuXinJian.YCong);
                        chartHuiZong.ChartAreas[0].AxisY.Maximum = Convert.ToDouble(XiangMuXinJian.YDao);
                    }
                    else
                    {
                        // NaN hands the maximum back to automatic scaling, and
                        // RecalculateAxesScale applies it.
                        chartHuiZong.ChartAreas[0].AxisY.MaximumAutoSize = float.NaN;
                        chartHuiZong.ChartAreas[0].AxisY.Maximum = double.NaN;
                        chartHuiZong.ChartAreas[0].RecalculateAxesScale();
                        chartHuiZong.ChartAreas[0].AxisY.IsStartedFromZero = true;
                    }
                    chartHuiZong.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
                    chartHuiZong.ChartAreas[0].AxisX.Title = XiangMuXinJian.XDanWei;
                    chartHuiZong.ChartAreas[0].AxisX.TitleFont = new Font("Microsoft Sans Serif", 8);
                    chartHuiZong.ChartAreas[0].AxisY.Title = XiangMuXinJian.YDanWei;
                    chartHuiZong.ChartAreas[0].AxisY.TitleFont = new Font("Microsoft Sans Serif", 8);
                    chartHuiZong.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;
                    chartHuiZong.Titles.Clear();
                    chartHuiZong.Titles.Add("S01");
                    chartHuiZong.Titles[0].Text = HuiZongMC;
                    chartHuiZong.Titles[0].ForeColor = Color.RoyalBlue;
                    chartHuiZong.Titles[0].Font = new Font("Microsoft Sans Serif", 8);
                    chartHuiZong.Series[0].Points.Clear();

                    //chart总图加点
                    for (int i = z + PingHengShiJian; i < XiangMuXinJian.dtShuJu.Rows.Count; i = i + z)
                    {
                        for (int j = 0; j < TongDaoShu; j++)
                        {
                            // This uses the same compensation formula as ShuaXinShuJu: the channel
                            // minus its baseline, less the reference channel's drift.
                            if (GLDBCanShu)
                            {
                                // double.Parse uses the invariant culture here, like the
                                // invariant-culture TryParse in ShuaXinShuJu. A bad cell throws
                                // and ends the whole rebuild.
                                Double s = double.Parse(XiangMuXinJian.dtShuJu.Rows[i][j.ToString()].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                Double DMCanShu = double.Parse(XiangMuXinJian.dtShuJu.Rows[i][DMChMap[DMIndex]].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                chartHuiZong.Series[j].Points.AddXY(i + 1, s - GLCanShu[j] - (DMCanShu - GLCanShu[DMChMap[DMIndex]]));

                            }
                            else
                            {
                                chartHuiZong.Series[j].Points.AddXY(i + 1, double.Parse(XiangMuXinJian.dtShuJu.Rows[i][j.ToString()].ToString(), System.Globalization.CultureInfo.InvariantCulture) - GLCanShu[j]);
                            }

                        }

                        if (i + z > XiangMuXinJian.dtShuJu.Rows.Count) break;
                    }
                }


                //设置总图不可见
                for (int h = 0; h < dgv1.Rows.Count; h++)
                {
                    // Every series tied to a grid row is hidden first, and then the checked ones
                    // are re-enabled. Grid row k maps to series k, so the grid's row order must
                    // match dtTDSheZhi. This pass runs on every click.
                    chartHuiZong.Series[h].IsVisibleInLegend = false;
                    chartHuiZong.Series[h].Enabled = false;
                }
                //设置总图可见
                for (int k = 0; k < dgv1.Rows.Count; k++)
                {
                    // A null cell is tested before ToString, and only the text "True" counts as
                    // checked.
                    if (!ConvertHelper.IsNull(dgv1.Rows[k].Cells["chkXuanZe"].Value)
                        && dgv1.Rows[k].Cells["chkXuanZe"].Value.ToString() == "True")
                    {
                        chartHuiZong.Series[k].IsVisibleInLegend = true;
                        chartHuiZong.Series[k].Enabled = true;
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure, including a bad cell in double.Parse, is shown as full exception
                // text, and the summary chart may stay partly filled.
                SystemMessageManager.ShowSystemMessage(exp.ToString());
            }
        }
        #region 详情
        /// <summary>
        /// Sets the detail chart chartXiangQing to one area and one series "S1" that copies the
        /// source chart's interval, titles, fonts, border and colour. It then fills the edit boxes
        /// with the source chart's name, HTML colour, X interval, Y bounds and axis titles. The Y
        /// axis is not forced to start at zero, so small baseline-relative values keep their scale.
        /// Only Series[0] exists afterwards, which is the series the single-channel path of
        /// ShuaXinShuJu writes to.
        /// </summary>
        private void initXiangQing(Chart chart)
        {
            chartXiangQing.Visible = true;
            chartXiangQing.Text = chart.Text;
            chartXiangQing.ChartAreas.Clear();
            ChartArea s1 = new ChartArea("C1");
            chartXiangQing.ChartAreas.Add(s1);
            chartXiangQing.Series.Clear();
            Series series = new Series("S1")
            {
                ChartArea = "C1"
            };
            chartXiangQing.Series.Add(series);
            chartXiangQing.ChartAreas[0].AxisY.IsStartedFromZero = false;
            chartXiangQing.ChartAreas[0].AxisX.Interval = chart.ChartAreas[0].AxisX.Interval;
            chartXiangQing.ChartAreas[0].AxisX.Title = chart.ChartAreas[0].AxisX.Title;
            chartXiangQing.ChartAreas[0].AxisX.TitleFont = chart.ChartAreas[0].AxisX.TitleFont;
            chartXiangQing.ChartAreas[0].AxisY.Title = chart.ChartAreas[0].AxisY.Title;
            chartXiangQing.ChartAreas[0].AxisY.TitleFont = chart.ChartAreas[0].AxisY.TitleFont;

            chartXiangQing.ChartAreas[0].BorderDashStyle = chart.ChartAreas[0].BorderDashStyle;
            chartXiangQing.Titles.Clear();
            chartXiangQing.Titles.Add("S01");
            chartXiangQing.Titles[0].Text = chart.Titles[0].Text;
            chartXiangQing.Titles[0].ForeColor = Color.RoyalBlue;
            chartXiangQing.Titles[0].Font = new Font("Microsoft Sans Serif", 8);
            chartXiangQing.Series[0].Color = chart.Series[0].Color;
            chartXiangQing.Series[0].ChartType = SeriesChartType.Spline;
            chartXiangQing.Series[0].Points.Clear();

            // The edit boxes show the source chart's current settings, read straight from its
            // title, series and axes.
            txtTongDaoMingCheng.Text = chart.Titles[0].Text;
            txtYanSe.Text = ColorTranslator.ToHtml(chart.Series[0].Color);
            txtJianGe.Text = chart.ChartAreas[0].AxisX.Interval.ToString();
            txtYCong.Text = chart.ChartAreas[0].AxisY.Minimum.ToString();
            txtYDao.Text = chart.ChartAreas[0].AxisY.Maximum.ToString();

            txtXDanWei.Text = chart.ChartAreas[0].AxisX.Title;
            txtYDanWei.Text = chart.ChartAreas[0].AxisY.Title;
        }
        /// <summary>
        /// Cancels the detail view: ShiFouXGXiangQing is set to "否", the panel is hidden, and
        /// clearing large_chart stops ShuaXinShuJu from adding points to chartXiangQing.
        /// </summary>
        private void btnQuXiao_Click(object sender, EventArgs e)
        {
            ShiFouXGXiangQing = "否";
            pShuJuZhanShi.Visible = false;
            large_chart = false;
        }
        #endregion
    }
}
