/*
 * Runs a measurement project on a form. Readings arrive as text on serial port com1 and are parsed
 * in JieShouComShuJu1. ShuaXin appends each one to the in-memory table dtShuJu and to
 * BD_YW_XMCanShu, and intit and ShuaXinShuJu redraw the current page. Project state is shared
 * through fields: txtId holds the project code, dtTDSheZhi the channel rows, CiShu the reading
 * count, and GLCanShu, GLDBCanShu and DMChMap/DMIndex the zero offsets and reference channel used
 * when plotting. A project has to be loaded, by JiaZaiXiangMu or by the test button's first start,
 * before readings are useful, because the start checks, saves and inserts key on txtId; the
 * balancing radio buttons and the reference combo recompute offsets and redraw, and
 * double-clicking a chart opens an enlarged detail view.
 */
using ClassLibrary.UserClass;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace CALDERA
{
    /// <summary>
    /// 新建项目
    /// </summary>
    /// 
    public partial class XiangMuXinJian : Window
    {
        #region 修改
        /// <summary>
        /// 保存项目修改
        /// </summary>
        private void btnXiuGai_Click(object sender, EventArgs e)
        {

            // ShiFouXGXiangQing is set to "是" by a double-click on the summary chart; in that case
            // the edits are copied into form fields and nothing is written to the database,
            // otherwise one channel row is updated.
            try
            {
                if (ShiFouXGXiangQing == "是")
                {
                    // Copies the edit boxes into form fields; the channel table reloaded just
                    // below is read unchanged from the database.
                    TongDaoMingCheng = txtTongDaoMingCheng.Text;

                    JianGe = txtJianGe.Text;

                    YCong = txtYCong.Text;

                    YDao = txtYDao.Text;

                    XDanWei = txtXDanWei.Text;

                    YDanWei = txtYDanWei.Text;

                    //更新保存

                    dtTDSheZhi = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XMTongDao where XiangMuCode=@XiangMuCode",
                        new SqlParameter[] { new SqlParameter("@XiangMuCode", txtId.Text) });

                    //绘制chart初始坐标
                    intit(dtTDSheZhi, page);

                    // Redraws the current page, passing CiShu, the count of readings in dtShuJu,
                    // and the same "1" argument the balancing handlers pass, while ShuaXin passes
                    // "0" after each new reading.
                    ShuaXinShuJu(page, CiShu, "1");

                    SystemMessageManager.ShowSystemMessage(XiuGaiChengGong);

                    // Clears the flag so the next save from a single-channel detail view takes the
                    // database-update branch.
                    ShiFouXGXiangQing = "否";

                    pShuJuZhanShi.Visible = false;
                }
                else
                {
                    //更新修改
                    SqlCommandExecuter.ExecuteQuery("update BD_YW_XMTongDao set TongDaoMingCheng=@TongDaoMingCheng,YanSe=@YanSe,JianGe=@JianGe,XDanWei=@XDanWei,YDanWei=@YDanWei,YCong=@YCong,YDao=@YDao where id =@id",
                        new SqlParameter[]
                        {
                            new SqlParameter("@TongDaoMingCheng", txtTongDaoMingCheng.Text),
                            new SqlParameter("@YanSe", txtYanSe.Text),
                            new SqlParameter("@JianGe", txtJianGe.Text),
                            new SqlParameter("@XDanWei", txtXDanWei.Text),
                            new SqlParameter("@YDanWei", txtYDanWei.Text),
                            new SqlParameter("@YCong", txtYCong.Text),
                            new SqlParameter("@YDao", txtYDao.Text),
                            new SqlParameter("@id", chartXiangQing.Text)
                        });

                    //更新曲线
                    dtTDSheZhi = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XMTongDao where XiangMuCode=@XiangMuCode",
                        new SqlParameter[] { new SqlParameter("@XiangMuCode", txtId.Text) });

                    //绘制chart初始坐标
                    intit(dtTDSheZhi, page);

                    // The updated row is the one whose id matched chartXiangQing.Text, and the
                    // reload picks up its new name, colour, range and units before this redraw.
                    ShuaXinShuJu(page, CiShu, "1");

                    SystemMessageManager.ShowSystemMessage(XiuGaiChengGong);

                    // Hiding the detail panel returns to the paged charts; the next double-click
                    // refills the detail chart's points.
                    pShuJuZhanShi.Visible = false;
                }

            }
            catch (Exception Ex)
            {

                // Any failure is reported with the full exception text; fields copied before the
                // failure keep their new values.
                SystemMessageManager.ShowSystemMessage(Ex.ToString());
            }

        }
        #endregion

        #region 项目保存
        /// <summary>
        /// 项目保存
        /// </summary>
        private void saveToolStripButton_Click(object sender, EventArgs e)
        {

            // Saving ends the test run: it stops the timer, flags the project finished in the
            // database and closes the port, so KZButton_Click then refuses to start this project
            // again.
            try
            {
                // With no project loaded there is no XiangMuCode to mark, so it stops here and
                // leaves the timer and port as they are.
                if (txtId.Text == "")
                {
                    SystemMessageManager.ShowSystemMessage(PXinJianXM);

                    return;

                }

                timer1.Enabled = false;

                // KZButton_Click disables the start button once reading begins; saving is what
                // enables it again here.
                KZButton.Enabled = true;

                //当项目测试结束点击保存项目保存测试数据，方便进入项目管理后，结果可以正常回放比较
                SqlCommandExecuter.ExecuteQuery("update BD_YW_XiangMu set ShiFouWanCheng='是' where XiangMuCode=@XiangMuCode",
                    new SqlParameter[] { new SqlParameter("@XiangMuCode", txtId.Text) });

                // Resets the in-memory finished flag; the database flag just written still blocks
                // a restart through KZButton_Click.
                ShiFouJieShu = "否";

                KZButton.Text = KaiShi;

                if (com1.IsOpen)
                {
                    com1.Close();

                    // Removing a new delegate for the same method drops the handler that
                    // ChuShiHuaCOM1 added, so a later open does not run JieShouComShuJu1 twice per
                    // event.
                    com1.DataReceived -= new SerialDataReceivedEventHandler(JieShouComShuJu1);
                }

                SystemMessageManager.ShowSystemMessage(BaoCunChengGong);

            }
            catch (Exception Ex)
            {

                SystemMessageManager.ShowSystemMessage(Ex.ToString());
            }
        }
        #endregion
        #region 测试开始
        /// <summary>
        /// 测试开始
        /// </summary>
        private void CeShiKZButton_Click(object sender, EventArgs e)
        {


            // The button's own caption holds the state: "测试开始" means stopped, any other caption
            // means running.
            try
            {

                //测试开始
                if (CeShiKZButton.Text == "测试开始")
                {
                    // Channel settings are loaded and the port opened only while dtTDSheZhi is
                    // still null; after JiaZaiXiangMu has filled it, a start only re-enables the
                    // timer.
                    if (dtTDSheZhi == null)
                    {
                        //取通道设置值
                        dtTDSheZhi = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XMTongDao where XiangMuCode=@XiangMuCode",
                            new SqlParameter[] { new SqlParameter("@XiangMuCode", txtId.Text) });

                        //通道个数    先给通道个数赋值根据项目里设置的来确定（这边默认为33个通道）
                        TongDaoShu = dtTDSheZhi.Rows.Count;

                        // Binding the grid to the same table keeps grid row i and chart series i
                        // on the same channel, which chartHuiZong_DoubleClick relies on when it
                        // reads the chkXuanZe checkboxes.
                        dgv1.DataSource = dtTDSheZhi;

                        //绘制chart初始坐标
                        intit(dtTDSheZhi, page);

                        //取7跟8通道设置值
                        DataTable dt78TongDao = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XiangMu where XiangMuCode=@XiangMuCode",
                            new SqlParameter[] { new SqlParameter("@XiangMuCode", txtId.Text) });

                        //通道个数 7跟8
                        intitFZ(dt78TongDao);


                        //开启串口
                        OpenCOMAll();


                    }
                    // Runs even when OpenCOMAll failed, because OpenCOMAll reports its own errors
                    // and does not throw.
                    timer1.Enabled = true;

                    CeShiKZButton.Text = "测试暂停";
                }
                else
                {
                    // Pausing stops the timer but leaves com1 open with its handler attached, so
                    // incoming readings can still be stored while paused.
                    CeShiKZButton.Text = "测试开始";

                    timer1.Enabled = false;
                }




                //单击页签重置普通按钮为选中状态
                rabPuTong.Checked = true;


            }
            catch (Exception Ex)
            {
                SystemMessageManager.ShowSystemMessage(Ex.ToString());
            }
        }
        #endregion

        #region KZButton 读取GC1-1504B数据 暂停功能


        /// <summary>            
        /// KZButton 读取GC1-1504B数据 暂停功能
        /// </summary>
        private void KZButton_Click(object sender, EventArgs e)
        {

            // Two copies of the same start logic, chosen by caption language: "开始" shows Chinese
            // messages and "Start" English ones; any other caption, such as ZangTing, does
            // nothing.
            try
            {
                if (KZButton.Text == "开始")
                {

                    // Reading needs a selected project, since every stored reading is inserted
                    // under txtId.
                    if (txtId.Text == "")
                    {
                        SystemMessageManager.ShowSystemMessage("请选择项目后点击开始");

                        return;
                    }

                    //检验是否被项目管理改为已完成
                    if (ShiFouJieShu == "是")
                    {
                        SystemMessageManager.ShowSystemMessage("当前项目状态为已完成，无法再次读取数据!");

                        return;
                    }


                    // Re-reads the project row so a finished flag written since loading, such as
                    // by saveToolStripButton_Click, is seen; Rows[0] throws when the code has no
                    // row, and the catch below reports it.
                    DataTable dt = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XiangMu where XiangMuCode=@XiangMuCode",
                        new SqlParameter[] { new SqlParameter("@XiangMuCode", txtId.Text) });

                    if (dt.Rows[0]["ShiFouWanCheng"].ToString() == "是")
                    {
                        // This handler and JiaZaiXiangMu set XMShiFouJieShu to true but never back
                        // to false.
                        XMShiFouJieShu = true;
                    }


                    if (XMShiFouJieShu == true)
                    {
                        SystemMessageManager.ShowSystemMessage("当前项目状态为已完成，无法再次读取数据!");

                        return;
                    }


                    // This handler does not open com1; here OpenCOMAll is called from
                    // CeShiKZButton_Click.
                    timer1.Enabled = true;
                    ShiFouKaiShi = "是";
                    KZButton.Text = ZangTing;
                    // The button stays disabled until saveToolStripButton_Click enables it again.
                    KZButton.Enabled = false;
                }
                else if (KZButton.Text == "Start")
                {
                    if (txtId.Text == "")
                    {
                        SystemMessageManager.ShowSystemMessage("Please select an item and click start");

                        return;
                    }

                    //检验是否被项目管理改为已完成
                    if (ShiFouJieShu == "是")
                    {
                        SystemMessageManager.ShowSystemMessage("The current project status is completed, unable to read data again!");

                        return;
                    }


                    DataTable dt = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XiangMu where XiangMuCode=@XiangMuCode",
                        new SqlParameter[] { new SqlParameter("@XiangMuCode", txtId.Text) });

                    if (dt.Rows[0]["ShiFouWanCheng"].ToString() == "是")
                    {
                        XMShiFouJieShu = true;
                    }


                    if (XMShiFouJieShu == true)
                    {
                        SystemMessageManager.ShowSystemMessage("The current project status is completed, unable to read data again!");

                        return;
                    }



                    timer1.Enabled = true;
                    ShiFouKaiShi = "是";
                    KZButton.Text = ZangTing;
                    KZButton.Enabled = false;
                }




            }
            catch (Exception Ex)
            {
                SystemMessageManager.ShowSystemMessage(Ex.ToString());
            }
        }

        #endregion

        #region MG页签chart双击各个通道放大
        /// <summary>
        /// chart1-8  (通道1-8详情)
        /// </summary>
        private void chart1_DoubleClick(object sender, EventArgs e)
        {
            // Marks the detail view as a single-channel enlargement; chartHuiZong_DoubleClick sets
            // the second flag to true instead.
            large_chart = true;
            large_chart_use_32 = false;
            // Each small chart shows one channel of the current page: chart k maps to column 8 ×
            // (page − 1) + (k − 1), so chart1 on page 2 shows column 8.
            try
            {
                //详情按项目设置数据个数变化
                XiangQing = 8 * (page - 1) + 0;
                pShuJuZhanShi.Visible = true;
                //比较详情
                initXiangQing(chart1);
                // Only the first series is refilled, one point per stored reading, x counting from
                // 1 and y the reading minus its zero offset; in "普通" mode GLCanShu is all zeros,
                // so the raw value is plotted.
                chartXiangQing.Series[0].Points.Clear();

                for (int i = 0; i < dtShuJu.Rows.Count; i++)
                {
                    // A blank or non-numeric stored value makes double.Parse throw, which ends the
                    // loop and shows the exception; chart2 to chart8 drop the same error without a
                    // message.
                    chartXiangQing.Series[0].Points.AddXY(i + 1, double.Parse(dtShuJu.Rows[i][XiangQing.ToString()].ToString(), System.Globalization.CultureInfo.InvariantCulture) - GLCanShu[XiangQing]);
                }
            }
            catch (Exception Ex)
            {
                SystemMessageManager.ShowSystemMessage(Ex.ToString());
            }
        }


        /// <summary>
        /// Same as chart1_DoubleClick for the second chart of the page: page 1 maps to column 1,
        /// page 3 to column 17.
        /// </summary>
        private void chart2_DoubleClick(object sender, EventArgs e)
        {
            large_chart = true;
            large_chart_use_32 = false;
            try
            {
                //详情按项目设置数据个数变化
                XiangQing = 8 * (page - 1) + 1;
                pShuJuZhanShi.Visible = true;
                //比较详情
                initXiangQing(chart2);
                chartXiangQing.Series[0].Points.Clear();

                for (int i = 0; i < dtShuJu.Rows.Count; i++)
                {
                    chartXiangQing.Series[0].Points.AddXY(i + 1, double.Parse(dtShuJu.Rows[i][XiangQing.ToString()].ToString(), System.Globalization.CultureInfo.InvariantCulture) - GLCanShu[XiangQing]);
                }
            }
            catch (Exception Ex)
            {


            }

        }

        /// <summary>
        /// Same as chart1_DoubleClick for the third chart: page 4 maps to column 26.
        /// </summary>
        private void chart3_DoubleClick(object sender, EventArgs e)
        {
            large_chart = true;
            large_chart_use_32 = false;
            try
            {
                //详情按项目设置数据个数变化
                XiangQing = 8 * (page - 1) + 2;
                pShuJuZhanShi.Visible = true;
                //比较详情
                initXiangQing(chart3);
                chartXiangQing.Series[0].Points.Clear();

                for (int i = 0; i < dtShuJu.Rows.Count; i++)
                {
                    chartXiangQing.Series[0].Points.AddXY(i + 1, double.Parse(dtShuJu.Rows[i][XiangQing.ToString()].ToString(), System.Globalization.CultureInfo.InvariantCulture) - GLCanShu[XiangQing]);
                }
            }
            catch (Exception Ex)
            {


            }

        }

        /// <summary>
        /// Same as chart1_DoubleClick for the fourth chart: page 1 maps to column 3.
        /// </summary>
        private void chart4_DoubleClick(object sender, EventArgs e)
        {
            large_chart = true;
            large_chart_use_32 = false;
            try
            {
                //详情按项目设置数据个数变化
                XiangQing = 8 * (page - 1) + 3;
                pShuJuZhanShi.Visible = true;//显示
                //比较详情
                initXiangQing(chart4);
                chartXiangQing.Series[0].Points.Clear();

                for (int i = 0; i < dtShuJu.Rows.Count; i++)
                {
                    chartXiangQing.Series[0].Points.AddXY(i + 1, double.Parse(dtShuJu.Rows[i][XiangQing.ToString()].ToString(), System.Globalization.CultureInfo.InvariantCulture) - GLCanShu[XiangQing]);
                }
            }
            catch (Exception Ex)
            {


            }

        }

        /// <summary>
        /// Same as chart1_DoubleClick for the fifth chart: page 2 maps to column 12.
        /// </summary>
        private void chart5_DoubleClick(object sender, EventArgs e)
        {
            large_chart = true;
            large_chart_use_32 = false;
            try
            {
                //详情按项目设置数据个数变化
                XiangQing = 8 * (page - 1) + 4;
                pShuJuZhanShi.Visible = true;//显示
                //比较详情
                initXiangQing(chart5);
                chartXiangQing.Series[0].Points.Clear();

                for (int i = 0; i < dtShuJu.Rows.Count; i++)
                {
                    chartXiangQing.Series[0].Points.AddXY(i + 1, double.Parse(dtShuJu.Rows[i][XiangQing.ToString()].ToString(), System.Globalization.CultureInfo.InvariantCulture) - GLCanShu[XiangQing]);
                }
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Same as chart1_DoubleClick for the sixth chart: page 3 maps to column 21.
        /// </summary>
        private void chart6_DoubleClick(object sender, EventArgs e)
        {
            large_chart = true;
            large_chart_use_32 = false;
            try
            {
                //详情按项目设置数据个数变化
                XiangQing = 8 * (page - 1) + 5;
                pShuJuZhanShi.Visible = true;//显示
                //比较详情
                initXiangQing(chart6);
                chartXiangQing.Series[0].Points.Clear();

                for (int i = 0; i < dtShuJu.Rows.Count; i++)
                {
                    chartXiangQing.Series[0].Points.AddXY(i + 1, double.Parse(dtShuJu.Rows[i][XiangQing.ToString()].ToString(), System.Globalization.CultureInfo.InvariantCulture) - GLCanShu[XiangQing]);
                }
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Same as chart1_DoubleClick for the seventh chart: page 4 maps to column 30.
        /// </summary>
        private void chart7_DoubleClick(object sender, EventArgs e)
        {
            large_chart = true;
            large_chart_use_32 = false;
            try
            {
                //详情按项目设置数据个数变化
                XiangQing = 8 * (page - 1) + 6;
                pShuJuZhanShi.Visible = true;//显示
                //比较详情
                initXiangQing(chart7);
                chartXiangQing.Series[0].Points.Clear();

                for (int i = 0; i < dtShuJu.Rows.Count; i++)
                {
                    chartXiangQing.Series[0].Points.AddXY(i + 1, double.Parse(dtShuJu.Rows[i][XiangQing.ToString()].ToString(), System.Globalization.CultureInfo.InvariantCulture) - GLCanShu[XiangQing]);
                }
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Same as chart1_DoubleClick for the eighth chart: page 1 maps to column 7, page 4 to
        /// column 31.
        /// </summary>
        private void chart8_DoubleClick(object sender, EventArgs e)
        {
            large_chart = true;
            large_chart_use_32 = false;
            try
            {
                //详情按项目设置数据个数变化
                XiangQing = 8 * (page - 1) + 7;
                pShuJuZhanShi.Visible = true;//显示
                //比较详情
                initXiangQing(chart8);
                chartXiangQing.Series[0].Points.Clear();

                for (int i = 0; i < dtShuJu.Rows.Count; i++)
                {
                    chartXiangQing.Series[0].Points.AddXY(i + 1, double.Parse(dtShuJu.Rows[i][XiangQing.ToString()].ToString(), System.Globalization.CultureInfo.InvariantCulture) - GLCanShu[XiangQing]);
                }
            }
            catch (Exception Ex)
            {

            }
        }




        /// <summary>
        /// chartHuiZong  (所有通道比较)
        /// </summary>
        private void chartHuiZong_DoubleClick(object sender, EventArgs e)
        {
            // The summary view sets large_chart_use_32 to true and plots every channel at once.
            large_chart = true;
            large_chart_use_32 = true;
            // Setting ShiFouXGXiangQing to "是" below makes btnXiuGai_Click keep edits from this
            // view in form fields instead of updating one channel row.
            try
            {

                //详情按项目设置数据个数变化
                XiangQing = 8 * (page - 1) + 0;
                pShuJuZhanShi.Visible = true;//显示
                //比较详情
                initXiangQing(chartHuiZong);

                //为了让双击比较的图能修改图表
                ShiFouXGXiangQing = "是";

                //设置通道数
                chartXiangQing.Series.Clear();//比较详情

                //绘制通道
                for (int i = 0; i < dtTDSheZhi.Rows.Count; i++)
                {
                    // One spline series per channel row, named by TongDaoMingCheng, so series
                    // index i matches row i of dtTDSheZhi.
                    Series series = new Series(dtTDSheZhi.Rows[i]["TongDaoMingCheng"].ToString());//通道名字
                    series.ChartArea = "C1";
                    chartXiangQing.Series.Add(series);//比较详情
                    // YanSe is read as an HTML colour such as "#187DE6"; text that ColorTranslator
                    // cannot parse throws and ends the handler without a message.
                    chartXiangQing.Series[i].Color = System.Drawing.ColorTranslator.FromHtml(dtTDSheZhi.Rows[i]["YanSe"].ToString());//通道颜色
                    chartXiangQing.Series[i].ChartType = SeriesChartType.Spline;
                    chartXiangQing.Series[i].Points.Clear();
                }

                chartXiangQing.Series[0].Points.Clear();

                // Points start at the PingHengShiJian row, the same row the zeroing modes take
                // their offsets from, while x stays the one-based row number: with PingHengShiJian
                // = 10 the first point sits at x = 11.
                for (int i = PingHengShiJian; i < dtShuJu.Rows.Count; i++)
                {
                    // Only the first TongDaoShu channels get points; JiaZaiXiangMu caps TongDaoShu
                    // at the device channel count, so series beyond it stay empty.
                    for (int j = 0; j < TongDaoShu; j++)
                    {
                        // Comparison mode plots each channel's drift minus the reference channel's
                        // drift: reading 5.3 with offset 5.0 and reference reading 2.1 with offset
                        // 2.0 gives 0.3 − 0.1 = 0.2.
                        if (GLDBCanShu)
                        {
                            double num1 = double.Parse(dtShuJu.Rows[i][j.ToString()].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                            // DMChMap[DMIndex] is an integer, so this indexer picks the column by
                            // position; positions match the names "0" to "72" because
                            // JiaZaiXiangMu adds the columns in that order.
                            double num2 = double.Parse(dtShuJu.Rows[i][DMChMap[DMIndex]].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                            chartXiangQing.Series[j].Points.AddXY(i + 1,
                                (num1 - GLCanShu[j])- (num2 - GLCanShu[DMChMap[DMIndex]]));    
                        }
                        else
                        {
                            chartXiangQing.Series[j].Points.AddXY(i + 1,
                                (double.Parse(dtShuJu.Rows[i][j.ToString()].ToString(), System.Globalization.CultureInfo.InvariantCulture) - GLCanShu[j])); 
                        }
                    }
                }

                //将所有通道隐藏，然后通过筛选需要比较的通道进行显示

                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    // Every series is first hidden from both plot and legend; only rows whose
                    // chkXuanZe cell holds True are shown again, so an unchecked or empty cell
                    // leaves its channel hidden.
                    chartXiangQing.Series[i].IsVisibleInLegend = false;//隐藏通道

                    chartXiangQing.Series[i].Enabled = false;//隐藏不显示
                }

                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    // ConvertHelper.IsNull screens the cell before its value is compared as text.
                    if (!ConvertHelper.IsNull(dgv1.Rows[i].Cells["chkXuanZe"].Value))
                    {
                        if (dgv1.Rows[i].Cells["chkXuanZe"].Value.ToString() == "True")
                        {
                            chartXiangQing.Series[i].IsVisibleInLegend = true;//显示通道

                            chartXiangQing.Series[i].Enabled = true;
                        }
                    }
                }//for循环结尾

            }
            catch (Exception Ex)
            {

            }
        }
        #endregion MG页签chart双击各个通道放大结尾

        #region 平衡参数设置

        /// <summary>
        /// “普通”平衡类型方法
        /// </summary>
        private void rabPuTong_CheckedChanged(object sender, EventArgs e)
        {

            // CheckedChanged fires both when a radio button loses its check and when it gains it,
            // so each balancing handler acts only for the newly checked button.
            if (!this.rabPuTong.Checked) return;

            try
            {

                // With every offset at zero, the double-click views subtract nothing from the
                // stored readings.
                for (int i = 0; i < GLCanShu.Length; i++)
                {
                    GLCanShu[i] = 0;
                }


                // Turns off reference subtraction too, so no zeroing state from the other two
                // modes remains.
                GLDBCanShu = false;
                intit(dtTDSheZhi, page);
                ShuaXinShuJu(page, CiShu, "1");

            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// “规零”平衡类型方法
        /// </summary>
        private void rabGuiLing_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rabGuiLing.Checked) return;

            try
            {

                // The balance row must exist: with fewer than PingHengShiJian + 1 readings stored,
                // the handler returns and the previous offsets and mode flag stay in force while
                // this button shows as checked.
                if (PingHengShiJian >= dtShuJu.Rows.Count)
                {
                    return;
                }

                // Offsets are the PingHengShiJian row's readings, taken by column position, for as
                // many channels as both TongDaoShu and the GLCanShu array allow.
                for (int i = 0; i < Math.Min(TongDaoShu, GLCanShu.Length); i++)
                {
                    GLCanShu[i] = double.Parse(dtShuJu.Rows[PingHengShiJian][i].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                }

                // Plain zeroing: each channel is shown relative to its own balance value, with no
                // reference channel subtracted.
                GLDBCanShu = false;

                intit(dtTDSheZhi, page);
                ShuaXinShuJu(page, CiShu, "1");

            }
            catch (Exception Ex)
            {
            }
        }


        /// <summary>
        /// “规零对比”平衡类型方法
        /// </summary>
        private void rabGuiLingDuiBi_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rabGuiLingDuiBi.Checked) return;

            try
            {

                if (PingHengShiJian >= dtShuJu.Rows.Count)
                {
                    return;
                }

                for (int i = 0; i < Math.Min(TongDaoShu, GLCanShu.Length); i++)
                {
                    GLCanShu[i] = double.Parse(dtShuJu.Rows[PingHengShiJian][i].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                }

                // The only difference from 规零: GLDBCanShu makes the summary view subtract the
                // reference channel DMChMap[DMIndex], chosen in cmbCanBiTongDao, from every
                // channel.
                GLDBCanShu = true;
                intit(dtTDSheZhi, page);
                ShuaXinShuJu(page, CiShu, "1");

            }
            catch (Exception Ex)
            {
            }

        }
        /// <summary>
        ///     开启通信口
        /// </summary>
        private void OpenCOMAll()
        {



            // If the port is already open it only shows ChuangKouDaKai; otherwise it configures
            // and opens com1.
            try
            {
                //如果通信口开启关闭窗体
                if (com1.IsOpen)
                {
                    SystemMessageManager.ShowSystemMessage(ChuangKouDaKai);

                }
                //没有则开启通信口
                else
                {
                    try
                    {
                        //设置串口
                        ChuShiHuaCOM1();
                        //打开通信口
                        com1.Open();

                    }
                    catch (Exception Ex)
                    {
                        // After a failed open the settings are applied again, then com1 is
                        // replaced by a new SerialPort with default settings and no DataReceived
                        // handler.
                        ChuShiHuaCOM1();

                        com1 = new SerialPort();

                        //同时捕获串口开启时正常的异常,并跑出异常，其他代码不用执行
                        throw new Exception(Ex.Message);

                    }


                }



            }
            catch (Exception Ex)
            {

                // Errors from either level end here with ChuangKouYiChang and the message;
                // CeShiKZButton_Click still goes on to enable the timer.
                SystemMessageManager.ShowSystemMessage(ChuangKouYiChang + ":" + Ex.Message.ToString());

            }


        }

        /// <summary>
        ///     初始化第一通信口
        /// </summary>
        private void ChuShiHuaCOM1()
        {
            // Copies the connection settings from string fields; int.Parse throws FormatException
            // when the baud rate or data bits text is not a whole number, and OpenCOMAll catches
            // it.
            com1.PortName = strPortName;
            com1.BaudRate = int.Parse(strBaudRate);
            com1.DataBits = int.Parse(strDataBits);

            // Parity text is compared case-insensitively, so "Even", "mark", "ODD" and "space" all
            // match; any other text gives Parity.None.
            switch (strParity.ToLower())
            {
                case "even":
                    com1.Parity = Parity.Even;
                    break;
                case "mark":
                    com1.Parity = Parity.Mark;
                    break;
                case "odd":
                    com1.Parity = Parity.Odd;
                    break;
                case "space":
                    com1.Parity = Parity.Space;
                    break;
                default:
                    com1.Parity = Parity.None;
                    break;
            }

            // Stop bits follow the same rule: "one", "two" and "onepointfive" in any case, with
            // any other text mapped to StopBits.None.
            switch (strStopBits.ToLower())
            {
                case "one":
                    com1.StopBits = StopBits.One;
                    break;
                case "two":
                    com1.StopBits = StopBits.Two;
                    break;
                case "onepointfive":
                    com1.StopBits = StopBits.OnePointFive;
                    break;
                default:
                    com1.StopBits = StopBits.None;
                    break;
            }

            // "on" in any case turns on DTR and RTS together; any other value turns both off.
            if (strRtsFlow.ToLower() == "on")
            {
                com1.DtrEnable = true;
                com1.RtsEnable = true;
            }
            else
            {
                com1.DtrEnable = false;
                com1.RtsEnable = false;
            }



            // The handler is added each time this runs; saveToolStripButton_Click and
            // JiaZaiXiangMu remove it when they close the port.
            com1.DataReceived += new SerialDataReceivedEventHandler(JieShouComShuJu1);
            com1.PollDataReceived();
        }
        #endregion

        /// <summary>
        ///     第一通信口接收机器数据
        /// </summary>
        private void JieShouComShuJu1(object sender, SerialDataReceivedEventArgs ee)
        {
            string strJieShouShuJu1;

            // SerialPort raises DataReceived on a secondary thread, so the handler waits 100 ms
            // for more of the reply to arrive, reads everything buffered, then hands the text to
            // the UI thread with Invoke.
            try
            {

                //设置读取数据间隔
                System.Threading.Thread.Sleep(100);

                // The port may have been closed by Save or a project load during the wait, and
                // ReadExisting on a closed port throws.
                if (com1.IsOpen == false) return;

                //获取字符串
                strJieShouShuJu1 = com1.ReadExisting();
                //为了刷新数据
                Invoke(new EventHandler(delegate
                {
                    // Runs on the UI thread; each return below only leaves this delegate and drops
                    // the batch, so a reply split over two events can be lost rather than joined.
                    string strlist = strJieShouShuJu1.ToString();
                    // Batches longer than 2048 characters are dropped whole.
                    if (strlist.Length > 2048) return;

                    //去掉第一行和最后一行
                    string strvalue = Regex.Replace(Regex.Replace(Regex.Replace(strlist, @"^r\r\n\s*", ""), @"\s*\r\n.*$", ""), @"\s+", "*");


                    // The replacements above remove a leading "r" line, then the last line break
                    // with the text after it, and turn each whitespace run into '*': "r\r\n 1.2
                    // 3.4 25.0\r\n>" becomes "1.2*3.4*25.0" before this split.
                    string[] strstr = strvalue.Split('*');

                    int ch = -1;//变量个数
                    int heatblock = 0;//加热块默认为0
                    // The field count gives the layout: ch channel values, one temperature, then
                    // heatblock heat-block values, so the total is ch + 1 + heatblock; 19 fields
                    // give 16 channels and 2 heat blocks, 17 give 16 and none, and any other count
                    // drops the batch.
                    switch (strstr.Length)
                    {
                        case 9:
                            ch = 8;
                            break;
                        case 10:
                            ch = 8;
                            heatblock = 1;
                            break;
                        case 17:
                            ch = 16;
                            break;
                        case 19:
                            ch = 16;
                            heatblock = 2;
                            break;
                        case 25:
                            ch = 24;
                            break;
                        case 28:
                            ch = 24;
                            heatblock = 3;
                            break;
                        case 33:
                            ch = 32;
                            break;
                        case 37:
                            ch = 32;
                            heatblock = 4;
                            break;
                        case 41:
                            ch = 40;
                            break;
                        case 46:
                            ch = 40;
                            heatblock = 5;
                            break;
                        case 49:
                            ch = 48;
                            break;
                        case 55:
                            ch = 48;
                            heatblock = 6;
                            break;
                        case 57:
                            ch = 56;
                            break;
                        case 64:
                            ch = 56;
                            heatblock = 7;
                            break;
                        case 65:
                            ch = 64;
                            break;
                        case 73:
                            ch = 64;
                            heatblock = 8;
                            break; 
                        default:
                            return;
                    }
                    // Checks that the first ch + heatblock fields parse as invariant-culture
                    // numbers; one bad field drops the whole batch before anything is stored.
                    for (int i = 0; i < ch + heatblock; i++)
                    {
                        double n;
                        if (!double.TryParse(strstr[i], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out n))
                        {
                            return;
                        }
                    }
                    // ERR keeps the last accepted text so the catch below can show it in txtERR
                    // when ShuaXin fails.
                    ERR = strvalue;
                    ShuaXin(strvalue, ch, heatblock);



                }));
            }
            catch (Exception Ex)
            {
                // Exceptions thrown inside the Invoke delegate come back through Invoke to this
                // catch.
                SystemMessageManager.ShowSystemMessage(Ex.ToString());

                txtERR.Text = ERR;
            }

        }

        /// <summary>
        ///     刷新控件
        /// </summary>
        /// <param name="ch">通道</param>
        /// <param name="heatblock">加热块</param>
        /// <param name="strlist">字符串</param>
        private void ShuaXin(string strlist, int ch, int heatblock)
        {
            string[] strstr = strlist.Split('*');
            // Re-checks the layout: exactly one field more than ch + heatblock, the temperature;
            // ch 8 with heatblock 1 needs 10 fields.
            if (ch + heatblock != strstr.Length - 1) return;

            // The fields pass through GuiYiShuJuQingXi before filling the in-memory row, while the
            // database gets the untouched strlist, which is what JiaZaiXiangMu later splits when
            // reloading.
            strstr = GuiYiShuJuQingXi(strstr);

            // Field i goes to column "i"; the checks let through at most 73 fields, matching
            // columns "0" to "72".
            DataRow datarow = dtShuJu.NewRow();
            for (int i = 0; i < strstr.Length; i++)
            {
                datarow[i.ToString()] = strstr[i];
            }
            // The temperature follows the ch channel fields; heat blocks come after it.
            txtShiShiWenDu.Text = strstr[ch];

            // The parameters are built before CiShu is incremented, so the reading stored with
            // CiShu 5 is the sixth, counting from 0.
            string savesql = @" insert into BD_YW_XMCanShu (XiangMuCode,CiShu,CanShuZhi ,AddDateTime) values (@XiangMuCode,@CiShu,@CanShuZhi,getdate())";
            SqlParameter[] saveParameters = new SqlParameter[]
            {
                new SqlParameter("@XiangMuCode", txtId.Text),
                new SqlParameter("@CiShu", CiShu.ToString()),
                new SqlParameter("@CanShuZhi", strlist)
            };

            // The row is added and the page redrawn before the insert runs, so when the insert
            // fails the reading stays on screen but not in the database, and the error reaches the
            // catch in JieShouComShuJu1.
            dtShuJu.Rows.Add(datarow);

            CiShu++;

            // "0" is the redraw argument used after one new reading; the full redraws in this
            // class pass "1".
            ShuaXinShuJu(page, CiShu, "0");

            //保存数据
            SqlCommandExecuter.ExecuteQuery(savesql, saveParameters);

        }
        
        #region openToolStripButton 点击项目管理加载项目

        /// <summary>
        /// openToolStripButton 点击项目管理加载项目
        /// </summary>
        private void openToolStripButton_Click(object sender, EventArgs e)
        {

            // Loading is refused while a run is active, judged by the caption "Pause" or "暂停".
            try
            {
                if (KZButton.Text == "Pause" || KZButton.Text == "暂停")
                {
                    //停止测试后查看项目加载项目保存文件！
                    SystemMessageManager.ShowSystemMessage(TingZhiTS);

                    return;
                }

                //当界面加载时，将新建项目也修改为加载状态
                XiangMuGuanLi xiangMuGuanLi = new XiangMuGuanLi("加载");

                //判断是否打开项目管理
                if (xiangMuGuanLi.ShowDialog() == DialogResult.OK)
                {
                    // Loads the code returned by the project manager dialog only when it closes
                    // with OK.
                    JiaZaiXiangMu(xiangMuGuanLi.txtXiangMuCode);
                }
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// New project: XinJianXiangMu creates the project and its channel rows, which load as the
        /// Open button loads a picked one.
        /// </summary>
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (KZButton.Text == "Pause" || KZButton.Text == "暂停")
                {
                    SystemMessageManager.ShowSystemMessage(TingZhiTS);
                    return;
                }
                XinJianXiangMu xinJianXiangMu = new XinJianXiangMu();
                // Only an OK result with a non-empty code loads the new project; cancelling leaves
                // the current project in place.
                if (xinJianXiangMu.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(xinJianXiangMu.XiangMuCode))
                {
                    JiaZaiXiangMu(xinJianXiangMu.XiangMuCode);
                }
            }
            catch (Exception Ex)
            {
                // Unlike the open button, failures here are shown, with the message only.
                SystemMessageManager.ShowSystemMessage(Ex.Message);
            }
        }

        private void TuiChuStripButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads a project: its channels, settings and stored readings, on page 1.
        /// </summary>
        private void JiaZaiXiangMu(string strxm)
        {
            // Steps run in order: close the port, load channels, cap TongDaoShu, bind the grid and
            // reference combo, read project settings, rebuild dtShuJu from stored readings, then
            // redraw page 1. In demo mode the cap rounds DemoMode up to a multiple of 8, since +
            // binds tighter than &: DemoMode 20 gives 27 & ~7 = 24.
            try
            {
                //加载项目的时候关闭新建项目的串口
                if (com1.IsOpen)
                {
                    // The port is closed before the empty-code check, so even an empty code stops
                    // any run in progress.
                    com1.Close();

                    com1.DataReceived -= new SerialDataReceivedEventHandler(JieShouComShuJu1);
                }

                //获取项目编码值

                if (strxm == "")
                {
                    return;
                }



                //取项目通道设置值
                string sqltest = @"select   ROW_NUMBER() OVER(ORDER BY id) as PaiXu,* from  dbo.BD_YW_XMTongDao where XiangMuCode=@XiangMuCode";

                //文本框显示项目编码
                txtId.Text = strxm;
                //通道shezhi
                dtTDSheZhi = SqlCommandExecuter.ExecuteQuery(sqltest, new SqlParameter[] { new SqlParameter("@XiangMuCode", strxm) });

                //通道个数    先给通道个数赋值根据项目里设置的来确定
                // The readings hold the device's channels (the temperature column's index,
                // as ShuaXinShuJu takes it), so rows past them have no data to plot.
                TongDaoShu = Math.Min(dtTDSheZhi.Rows.Count, ClassLibrary.Globalspace.DemoMode == 0 ? int.Parse(strMaxChan) : ClassLibrary.Globalspace.DemoMode + 7 & ~7);

                // Grid row i, series i and dtTDSheZhi row i refer to the same channel, which the
                // checkbox filtering in chartHuiZong_DoubleClick depends on.
                dgv1.DataSource = dtTDSheZhi;

                //比较曲线
                TongDaoSuo(dtTDSheZhi);


                //取通道设置值

                string sqlcombo = @"select   ROW_NUMBER() OVER(ORDER BY id) as PaiXu,* from  dbo.BD_YW_XMTongDao where XiangMuCode=@XiangMuCode and ShiFouQiYong='True'";

                DataTable dcombo = SqlCommandExecuter.ExecuteQuery(sqlcombo, new SqlParameter[] { new SqlParameter("@XiangMuCode", strxm) });

                cmbCanBiTongDao.DataSource = dcombo;

                cmbCanBiTongDao.DisplayMember = "TongDaoMingCheng";

                // PaiXu is recomputed over enabled channels only: if channel rows 0 and 2 are
                // enabled and row 1 is not, the combo values are 1 and 2, and DMChMap[0] = 0 and
                // DMChMap[1] = 2 give columns 0 and 2.
                cmbCanBiTongDao.ValueMember = "PaiXu";
                // The combo's PaiXu counts enabled channels; DMChMap gives each one's column.
                for (int i = 0, k = 0; i < dtTDSheZhi.Rows.Count; i++)
                    if (dtTDSheZhi.Rows[i]["ShiFouQiYong"].ToString() == "True") DMChMap[k++] = i;


                //取项目配置值
                DataTable dtPeiZhi = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XiangMu where XiangMuCode=@XiangMuCode",
                    new SqlParameter[] { new SqlParameter("@XiangMuCode", strxm) });

                //通道个数 7跟8

                try
                {
                    // A failure in intitFZ is ignored so the rest of the project still loads.
                    intitFZ(dtPeiZhi);

                }
                catch
                {
                }


                // Rows[0] needs the project row to exist; if it does not, the exception ends the
                // load in the silent catch below, after txtId and the grid have already changed.
                if (dtPeiZhi.Rows[0]["ShiFouWanCheng"].ToString() == "是")
                {
                    XMShiFouJieShu = true;
                }


                //绘制chart初始坐标
                intit(dtTDSheZhi, page);

                //取temp设置 将数据存入data里
                sqltest = @"select  * from  dbo.BD_YW_XMCanShu where XiangMuCode=@XiangMuCode order by AddDateTime";
                //显示服务器的数据
                DataTable dtCanShu = SqlCommandExecuter.ExecuteQuery(sqltest, new SqlParameter[] { new SqlParameter("@XiangMuCode", strxm) });

                #region
                // The table is rebuilt with the 73 string columns "0" to "72" that Load
                // builds, matching the column names used by the chart code and ShuaXin.
                dtShuJu = new DataTable();//重建数据表
                dtShuJu.Columns.Add("0", typeof(string));
                dtShuJu.Columns.Add("1", typeof(string));
                dtShuJu.Columns.Add("2", typeof(string));
                dtShuJu.Columns.Add("3", typeof(string));
                dtShuJu.Columns.Add("4", typeof(string));
                dtShuJu.Columns.Add("5", typeof(string));
                dtShuJu.Columns.Add("6", typeof(string));
                dtShuJu.Columns.Add("7", typeof(string));
                dtShuJu.Columns.Add("8", typeof(string));
                dtShuJu.Columns.Add("9", typeof(string));
                dtShuJu.Columns.Add("10", typeof(string));
                dtShuJu.Columns.Add("11", typeof(string));
                dtShuJu.Columns.Add("12", typeof(string));
                dtShuJu.Columns.Add("13", typeof(string));
                dtShuJu.Columns.Add("14", typeof(string));
                dtShuJu.Columns.Add("15", typeof(string));
                dtShuJu.Columns.Add("16", typeof(string));
                dtShuJu.Columns.Add("17", typeof(string));
                dtShuJu.Columns.Add("18", typeof(string));
                dtShuJu.Columns.Add("19", typeof(string));
                dtShuJu.Columns.Add("20", typeof(string));
                dtShuJu.Columns.Add("21", typeof(string));
                dtShuJu.Columns.Add("22", typeof(string));
                dtShuJu.Columns.Add("23", typeof(string));
                dtShuJu.Columns.Add("24", typeof(string));
                dtShuJu.Columns.Add("25", typeof(string));
                dtShuJu.Columns.Add("26", typeof(string));
                dtShuJu.Columns.Add("27", typeof(string));
                dtShuJu.Columns.Add("28", typeof(string));
                dtShuJu.Columns.Add("29", typeof(string));
                dtShuJu.Columns.Add("30", typeof(string));
                dtShuJu.Columns.Add("31", typeof(string));
                dtShuJu.Columns.Add("32", typeof(string));
                for (int i = 33; i < 73; i++) dtShuJu.Columns.Add(i.ToString(), typeof(string));
                #endregion

                // Each stored CanShuZhi string is split on '*' as ShuaXin built it, field j going
                // to column "j"; a record with more than 73 fields names a column that does not
                // exist and ends the load.
                for (int i = 0; i < dtCanShu.Rows.Count; i++)
                {
                    //以*分解st
                    string[] strstr = dtCanShu.Rows[i]["CanShuZhi"].ToString().Split('*');

                    DataRow datarow = dtShuJu.NewRow();

                    for (int j = 0; j < strstr.Length; j++)
                    {
                        datarow[j.ToString()] = strstr[j];
                    }

                    dtShuJu.Rows.Add(datarow);
                }

                // CiShu continues from the number of stored records, so ShuaXin saves the next
                // reading with CiShu equal to that count.
                CiShu = dtCanShu.Rows.Count;

                //加载项目时将分页数据显示设置为初始状态 

                //页面返回第一页
                btnYeMa1.BackColor = ColorTranslator.FromHtml("#187DE6");

                btnYeMa2.BackColor = ColorTranslator.FromHtml("#F2F2F2");

                btnYeMa3.BackColor = ColorTranslator.FromHtml("#F2F2F2");

                btnYeMa4.BackColor = ColorTranslator.FromHtml("#F2F2F2");

                // Page 1 matches the highlighted first page button, and intit and ShuaXinShuJu
                // redraw it with the loaded readings; the earlier intit ran with the previous page
                // number.
                page = 1;
                intit(dtTDSheZhi, page);
                ShuaXinShuJu(page, CiShu, "1");
            }
            catch (Exception Ex)
            {

            }
        }
        #endregion

        /// <summary>
        /// 比较通道的下拉单选触发事件
        /// </summary>
        private void cmbCanBiTongDao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                // Acts only in comparison mode with at least two readings stored; otherwise the
                // selection is not copied into DMIndex and nothing is redrawn.
                if (GLDBCanShu  && dtShuJu.Rows.Count > 1 )
                {
                    // SelectedValue is the combo's 1-based PaiXu, so the second enabled channel
                    // gives DMIndex 1 after the decrement; when parsing fails TryParse sets
                    // DMIndex to 0, making the first enabled channel the reference.
                    if (int.TryParse(cmbCanBiTongDao.SelectedValue.ToString(), out DMIndex))
                    {
                        DMIndex--;
                        // The Console lines are diagnostic output only and change neither DMIndex
                        // nor DMChMap.
                        if ((DMChMap[DMIndex] != 0) || (DMChMap[DMIndex+1] != 0))
                        {
                            string sDMChMap = string.Join(",", DMChMap);
                            System.Console.WriteLine("cmbCanBiTongDao_SelectedIndexChanged: " + string.Format("DMIndex={0} DMChMap={1}", DMIndex, sDMChMap));
                        }
                    }
                    else
                    {
                        System.Console.WriteLine("Warning bad row number from cmbCanBiTongDao (" + cmbCanBiTongDao.SelectedValue.ToString() + ")");
                    }


                    // The zero offsets come from the PingHengShiJian row, as the zeroing buttons
                    // take them.
                    for (int i = 0; i < Math.Min(TongDaoShu, GLCanShu.Length); i++)
                    {
                        // Without the PingHengShiJian row this throws, and the catch leaves the
                        // charts as they were.
                        GLCanShu[i] = double.Parse(dtShuJu.Rows[PingHengShiJian][i].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    }

                    // Redraws with the new offsets and reference channel.
                    intit(dtTDSheZhi, page);
                    ShuaXinShuJu(page, CiShu, "1");
                }
            }
            catch (Exception Ex)
            {
            }
        }

    }
}
