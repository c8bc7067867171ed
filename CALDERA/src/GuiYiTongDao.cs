/*
 * Shows a project's enabled channels in a grid, takes two voltage readings for the ticked channels
 * from a serial device, and saves them per channel. The constructor loads the rows, works out
 * where each row's reading sits in the device reply, and opens the port. Each read button sends
 * "r"; the DataReceived handler splits the reply into sendbuff, and the button then copies
 * sendbuff into the grid. Saving writes every row in one transaction and sets ShiFouGuiYi for the
 * caller. Every way out sets DialogResult to OK and detaches the handler before closing the port.
 */
using System;
using ClassLibrary;
using System.IO.Ports;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ClassLibrary.UserClass;



namespace CALDERA
{
    public partial class GuiYiTongDao : Form
    {
        /// <summary>
        /// One reading per grid row, in row order, taken from the last device reply. It is null
        /// until the first reply arrives. It is written on the serial thread and read by the read
        /// buttons.
        /// </summary>
        protected string[] sendbuff;
        /// <summary>
        /// For each grid row, the channel's place among all the project's channels by id, which is
        /// the place of its reading in the device's reply.
        /// </summary>
        private int[] tongDaoWeiZhi;
        /// <summary>
        /// Holds the language table once JiaZaiYuYanBao has run.
        /// </summary>
        public DataTable dt = new DataTable();

        private string shifouguiyi;
        /// <summary>
        /// Set to 是 when the dialog opens and on Close. Saving sets 否 as soon as one listed channel
        /// is left unticked.
        /// </summary>
        public string ShiFouGuiYi
        {
            set { shifouguiyi = value; }
            get { return shifouguiyi; }
        }
        //加载语言包文件
        private void JiaZaiYuYanBao()
        {
            // The first pass picks the font name and size. The defaults are 宋体 and 10, and a later
            // matching row overrides an earlier one. A ZiHao value that is not a whole number
            // makes int.Parse throw.
            dt = ClassLibrary.Globalspace.YuYanBao;
            string ZiTi = "宋体";
            int ZiHao = 10;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")
                {
                    ZiTi = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
                {
                    ZiHao = int.Parse(dt.Rows[i]["NeiRong"].ToString());
                }
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemGuiYiSheZhi")
                {
                    this.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.Font = new Font(ZiTi, ZiHao);
                }

                if (dt.Rows[i]["BianHao"].ToString() == "HuoQuDianYaOne")
                {
                    btn_DianYa1.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_DianYa1.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "HuoQuDianYaTwo")
                {
                    btn_DianYa2.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_DianYa2.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "GuanBi")
                {
                    btnDanJuBianHaoNO.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnDanJuBianHaoNO.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiangMuMingCheng")
                {
                    lblXiangMuMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXiangMuMingCheng.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QueRen")
                {
                    btnDanJuBianHaoOK.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnDanJuBianHaoOK.Font = new Font(ZiTi, ZiHao);
                }
                // The grid font is set inside the loop, so it only changes when the language table
                // has at least one row.
                this.dgv1.Font = new Font(ZiTi, ZiHao);
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                {
                    CheckBox.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ID")
                {
                    id.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                // Both XuanZe and ShiFouGY set the checkbox header, so whichever of the two rows
                // comes later in the table wins.
                if (dt.Rows[i]["BianHao"].ToString() == "ShiFouGY")
                {
                    CheckBox.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuHao")
                {
                    XuHao.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng")
                {
                    TongDaoMingCheng.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DianYaOne")
                {
                    DianYaOne.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DDLOne")
                {
                    DDLOne.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DianYaTwo")
                {
                    DianYaTwo.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DDLTwo")
                {
                    DDLTwo.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                // These two texts are the messages OpenCOMAll shows, so this method must run
                // before OpenCOMAll.
                if (dt.Rows[i]["BianHao"].ToString() == "ChuangKouDaKai")
                {
                    ChuangKouDaKai = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ChuangKouYiChang")
                {
                    ChuangKouYiChang = dt.Rows[i]["NeiRong"].ToString();
                }
            }

        }

        SerialPort com1 = new SerialPort();
        /// <summary>
        /// The SERIALPORT setting is split on commas: field 1 is the port, then baud, data bits,
        /// parity, stop bits and RTS flow, then fields 7 and 8. Field initializers run before any
        /// constructor body, so a missing setting, or one with fewer than nine fields, makes
        /// constructing the form throw.
        /// </summary>
        protected string strPortName = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[1];
        protected string strBaudRate = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[2];
        protected string strDataBits = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[3];
        protected string strParity = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[4];
        protected string strStopBits = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[5];
        protected string strRtsFlow = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[6];
        protected string strDefTemp = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[7];
        protected string strMaxChan = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[8];
        /// <summary>
        /// With ten or more fields, field 9 is used and everything after it goes to strHbSetting.
        /// With "X,COM3,9600,8,None,One,Off,25,16" (nine fields), strMaxHb is "0" and strHbSetting
        /// is four "Off" values.
        /// </summary>
        protected string strMaxHb = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',').Length >= 10 ? System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[9] : "0";
        protected string[] strHbSetting = System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',').Length >= 10 ? System.Configuration.ConfigurationManager.AppSettings["SERIALPORT"].Split(',').Skip(10).ToArray() : new string[] { "Off", "Off", "Off", "Off" };
        private string ChuangKouDaKai = "";
        private string ChuangKouYiChang = "";

        /// <summary>
        /// Sets up layout and language only. It loads no rows and opens no port.
        /// </summary>
        public GuiYiTongDao()
        {
            InitializeComponent();
            JiaZaiYuYanBao();
        }
        //实例（项目名称，项目code）
        public GuiYiTongDao(string strXiangMuMingCheng, string strXiangMuCode)
        {
            InitializeComponent();
            JiaZaiYuYanBao();
            txtXiangMuMingCheng.Text = strXiangMuMingCheng;
            // ROW_NUMBER numbers only the enabled channels, 1..n by id. The result feeds the XuHao
            // column through PaiXu. A null project code is sent as DBNull, and under default SQL
            // null comparison that matches no rows.
            string sql = "select  ROW_NUMBER() OVER(ORDER BY id) as PaiXu,* from  dbo.BD_YW_XMTongDao where XiangMuCode=@XiangMuCode  and ShiFouQiYong='True'";
            // Only the designer columns are shown. Each is bound to a table column by its
            // DataPropertyName.
            dgv1.AutoGenerateColumns = false;
            DataTable rows = SqlCommandExecuter.ExecuteQuery(sql, new SqlParameter("@XiangMuCode", (object)strXiangMuCode ?? DBNull.Value));
            dgv1.DataSource = rows;
            // Lists every channel of the project, enabled or not, ordered by id. The device reply
            // has one reading for each of these.
            List<string> ids = SqlCommandExecuter.ExecuteQuery("select id from dbo.BD_YW_XMTongDao where XiangMuCode=@XiangMuCode order by id", new SqlParameter("@XiangMuCode", (object)strXiangMuCode ?? DBNull.Value))
                .Rows.Cast<DataRow>().Select(r => r["id"].ToString()).ToList();
            // Example: ids 3, 5 and 8, with 5 disabled, give grid rows for 3 and 8 and positions
            // {0, 2}. An id that is not found gives -1, which later yields a null reading.
            tongDaoWeiZhi = rows.Rows.Cast<DataRow>().Select(r => ids.IndexOf(r["id"].ToString())).ToArray();
            ShiFouGuiYi = "是";
            OpenCOMAll();
            JiaZaiYuYanBao();
        }
        /// <summary>
        /// Sends the read command, then blocks the form's thread for one second so the DataReceived
        /// handler can fill sendbuff. It then copies the reading into DianYaOne for each ticked
        /// row. If no reply has come yet, sendbuff is still null and the exception is caught with
        /// nothing shown.
        /// </summary>
        private void btn_DianYa1_Click(object sender, EventArgs e)
        {
            try
            {
                com1.Write("r\r");// 写操作电压第一次
                System.Threading.Thread.Sleep(1000);
                if (dgv1.Rows.Count > 0)
                {
                    for (int i = 0; i < dgv1.Rows.Count; i++)
                    {
                        // EditedFormattedValue counts a tick the user is still editing and has not
                        // yet committed.
                        if (dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                        {
                            // Row i takes sendbuff[i] because sendbuff was built in the grid's row
                            // order.
                            dgv1.Rows[i].Cells["DianYaOne"].Value = sendbuff[i];
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Same as btn_DianYa1_Click, but fills DianYaTwo.
        /// </summary>
        private void btn_DianYa2_Click(object sender, EventArgs e)
        {
            try
            {
                com1.Write("r\r");// 写操作电压第二次
                System.Threading.Thread.Sleep(1000);
                if (dgv1.Rows.Count > 0)
                {
                    for (int i = 0; i < dgv1.Rows.Count; i++)
                    {
                        if (dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                        {
                            dgv1.Rows[i].Cells["DianYaTwo"].Value = sendbuff[i];
                        }
                    }
                }
            }

            catch (Exception ex)
            {

            }
        }



        private void btnDanJuBianHaoOK_Click(object sender, EventArgs e)
        {
            try
            {
                // All updates go out as one batch. With xact_abort on, a runtime error in any
                // statement rolls back the whole transaction, so either every row is saved or none
                // is.
                string sql = "set xact_abort on begin tran    ";
                List<SqlParameter> parameters = new List<SqlParameter>();
                if (dgv1.Rows.Count > 0)
                {
                    for (int i = 0; i < dgv1.Rows.Count; i++)
                    {
                        if (dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                        {
                            string id = dgv1.Rows[i].Cells["id"].Value.ToString();
                            // A DBNull cell becomes an empty string. A null cell Value makes
                            // ToString throw, which sends control to the catch below.
                            string DianYaOne = dgv1.Rows[i].Cells["DianYaOne"].Value.ToString();
                            string DianYaTwo = dgv1.Rows[i].Cells["DianYaTwo"].Value.ToString();
                            string DDLOne = dgv1.Rows[i].Cells["DDLOne"].Value.ToString();
                            string DDLTwo = dgv1.Rows[i].Cells["DDLTwo"].Value.ToString();
                            // Parameter names carry the row index to keep them unique within the
                            // batch. For row 2 they are @DianYaOne2, @DianYaTwo2, @DDLOne2,
                            // @DDLTwo2 and @id2.
                            sql = sql + "update BD_YW_XMTongDao set DianYaOne=@DianYaOne" + i + ",DianYaTwo=@DianYaTwo" + i + ",DDLOne=@DDLOne" + i + ",DDLTwo=@DDLTwo" + i + ",ShiFouGY='True'  where id=@id" + i + " ";
                            parameters.Add(new SqlParameter("@DianYaOne" + i, DianYaOne));
                            parameters.Add(new SqlParameter("@DianYaTwo" + i, DianYaTwo));
                            parameters.Add(new SqlParameter("@DDLOne" + i, DDLOne));
                            parameters.Add(new SqlParameter("@DDLTwo" + i, DDLTwo));
                            parameters.Add(new SqlParameter("@id" + i, id));

                        }
                        else
                        {
                            string id = dgv1.Rows[i].Cells["id"].Value.ToString();
                            // An unticked row has its four values cleared and is marked ShiFouGY
                            // 'False'.
                            sql = sql + "update BD_YW_XMTongDao set DianYaOne='',DianYaTwo='',DDLOne='',DDLTwo='',ShiFouGY='False'  where id=@id" + i + " ";
                            parameters.Add(new SqlParameter("@id" + i, id));
                            ShiFouGuiYi = "否";
                        }
                    }
                }
                sql += " commit";
                SqlCommandExecuter.ExecuteQuery(sql, parameters.ToArray());
                // The handler is detached and the port closed before the dialog ends. FormClosing
                // runs next and finds the port already closed.
                if (com1.IsOpen)
                {
                    com1.DataReceived -= new SerialDataReceivedEventHandler(JieShouComShuJu1);//移除指定事件
                    com1.Close();
                }

                // Setting DialogResult on a modal form closes it, which raises FormClosing.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The error is shown and the dialog stays open.
                SystemMessageManager.ShowSystemMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Leaves the database untouched, resets ShiFouGuiYi to 是 and, like saving, ends with OK.
        /// The caller tells the cases apart only by ShiFouGuiYi.
        /// </summary>
        private void btnDanJuBianHaoNO_Click(object sender, EventArgs e)
        {
            try
            {
                if (com1.IsOpen)
                {
                    com1.DataReceived -= new SerialDataReceivedEventHandler(JieShouComShuJu1);//移除指定事件
                    com1.Close();
                }
                ShiFouGuiYi = "是";
                this.DialogResult = DialogResult.OK;



            }
            catch
            {

            }
        }
        //串口初始化
        private void ChuShiHuaCOM1()
        {
            this.com1.PortName = strPortName;
            this.com1.BaudRate = int.Parse(strBaudRate);
            this.com1.DataBits = int.Parse(strDataBits);
            // Matching ignores case. Any parity text not listed, including "none", gives
            // Parity.None.
            switch (strParity.ToLower())
            {
                case "even": this.com1.Parity = Parity.Even; break;
                case "mark": this.com1.Parity = Parity.Mark; break;
                case "odd": this.com1.Parity = Parity.Odd; break;
                case "space": this.com1.Parity = Parity.Space; break;
                default: this.com1.Parity = Parity.None; break;
            }
            switch (strStopBits.ToLower())
            {
                case "one":
                    this.com1.StopBits = StopBits.One;
                    break;
                case "two":
                    this.com1.StopBits = StopBits.Two;
                    break;
                case "onepointfive":
                    this.com1.StopBits = StopBits.OnePointFive;
                    break;
                default:
                    this.com1.StopBits = StopBits.None;
                    break;
            }
            // Only "on" (any case) raises both DTR and RTS. Any other value lowers them.
            if (strRtsFlow.ToLower() == "on")
            {
                this.com1.DtrEnable = true;
                this.com1.RtsEnable = true;
            }
            else
            {
                this.com1.DtrEnable = false;
                this.com1.RtsEnable = false;
            }
            // Each call adds one more subscription of the handler to this port.
            this.com1.DataReceived += new SerialDataReceivedEventHandler(JieShouComShuJu1);
            this.com1.PollDataReceived();
        }

        /// <summary>
        /// Runs on a serial worker thread for each DataReceived event. It rebuilds sendbuff from
        /// the whole reply.
        /// </summary>
        private void JieShouComShuJu1(object sender, SerialDataReceivedEventArgs ee)
        {
            //接收串口数据
            try
            {
                // Waits 100 ms so the rest of the reply is buffered before ReadExisting drains it.
                System.Threading.Thread.Sleep(100);
                string StrJieShouShuJu1 = com1.ReadExisting().ToString();
                // The readings line, split as the run window splits it, gives each grid row the
                // reading of its channel. It is kept here, on this thread, because the button that
                // sent "r" waits on the form's thread.
                string[] readings = Regex.Replace(Regex.Replace(Regex.Replace(StrJieShouShuJu1, @"^r\r\n\s*", ""), @"\s*\r\n.*$", ""), @"\s+", "*").Split('*');
                // With positions {0, 2}, sendbuff is {"1.02", "5.6"}. A position past the end of
                // the readings, or -1, gives null.
                sendbuff = tongDaoWeiZhi.Select(p => readings.ElementAtOrDefault(p)).ToArray();
                // DataReceived fires on a worker thread, so anything touching the form must go
                // through BeginInvoke, which does not wait while OK closes the port.
                this.BeginInvoke(new EventHandler(delegate
                {
                    StrJieShouShuJu1.ToString();
                }));
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.ToString());
            }
        }
        private void OpenCOMAll()
        {
            try
            {
                // Opening an already open port only shows the ChuangKouDaKai message.
                if (com1.IsOpen)
                {
                    SystemMessageManager.ShowSystemMessage(ChuangKouDaKai);
                }
                else
                {
                    try
                    {
                        ChuShiHuaCOM1();
                        com1.Open();
                    }
                    catch (Exception ex)
                    {
                        // After a failed open, com1 is replaced by a new, unconfigured port, so
                        // later IsOpen checks are false and writes from the read buttons throw.
                        // The error is rethrown with its message only, and the outer catch shows
                        // it after the ChuangKouYiChang text.
                        ChuShiHuaCOM1();
                        com1 = new SerialPort();
                        throw new Exception(ex.Message);

                    }
                }
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ChuangKouYiChang + ":" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Closing from the title bar also ends with OK. ShiFouGuiYi keeps whatever value it has at
        /// that point.
        /// </summary>
        private void GuiYiTongDao_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (com1.IsOpen)
                {
                    com1.DataReceived -= new SerialDataReceivedEventHandler(JieShouComShuJu1);//移除指定事件
                    com1.Close();
                }
                this.DialogResult = DialogResult.OK;

            }
            catch
            {
            }
        }
    }
}
