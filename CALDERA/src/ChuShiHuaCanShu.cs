/*
 * Sets up a serial-connected temperature device from a dialog. It reads port settings and
 * heatblock setpoints from the comma-separated SERIALPORT app setting, opens the port, and sends
 * text commands, each ending in a carriage return. Replies arrive in JieShouComShuJu1, which posts
 * them to the UI thread and passes the text to DetectACCS and HandleRcmd to get the channel count,
 * heatblock count, temperature and calibration values. The flags temp_only, cal_only and
 * SDREV_ignore, set by button handlers before they write, decide how the next reply is treated. A
 * parsed reply rewrites SERIALPORT and updates Globalspace, and the connect button's label doubles
 * as the connection state.
 */
using ClassLibrary;
using ClassLibrary.UserClass;
using ConfigManager = ClassLibrary.ConfigManager;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CALDERA
{
    /// <summary>
    /// 初始化窗口
    /// </summary>
    public class ChuShiHuaCanShu:ClassLibrary.UserClass.Window
    {
        #region 变量
        /// <summary>
        /// 串口号
        /// </summary>
        public static string ChuanKouHao = "";

        /// <summary>
        /// 波特率
        /// </summary>
        public static string BoTeLv = "";

        /// <summary>
        /// 数据位
        /// </summary>
        public static string ShuJuWei = "";

        /// <summary>
        /// 校验位
        /// </summary>
        public static string XiaoYanWei = "";

        /// <summary>
        /// 停止位
        /// </summary>
        public static string TingZhiWei = "";


        /// <summary>
        /// 关闭
        /// </summary>
        public static string GuanBi = "";
        /// <summary>
        /// true 只读温度 
        /// </summary>
        private bool temp_only = false;
        /// <summary>
        /// true 只读cal 窗口关闭时不能调用
        /// </summary>
        private bool cal_only = false;
        /// <summary>
        ///  文件读取模块，为语言包提供替代解决方案
        /// </summary>
        public DataTable dt = new DataTable();
        /// <summary>
        /// When true, the receive handler drops every reply. The close branches of
        /// btn_LianJie_Click set it so the replies to their shutdown commands are not parsed, and
        /// ChuShiHuaCOM1 resets it to false whenever it configures the port.
        /// </summary>
        private bool SDREV_ignore =false;
        /// <summary>
        /// Last calibration values read back for points 1 and 2 by DetectACCS. An empty string
        /// means no value, and updateExitLabel shows point 2 only when point 1 is also set.
        /// </summary>
        private string cal1val ="";
        private string cal2val = "";
        //定义com1端口
        System.IO.Ports.SerialPort com1 = new System.IO.Ports.SerialPort();

        /// <summary>
        /// 以逗号分割的字符串串口：端口，波特率，数据位，停止位，校验位
        /// </summary>
        protected string strPortName = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[1]; //端口
        /// <summary>
        /// Fields of SERIALPORT by index, as this class uses them: 1 port, 2 baud rate, 3 data
        /// bits, 4 parity, 5 stop bits, 6 DTR/RTS flow, 7 default setpoint, 8 channel count, 9
        /// heatblock count, 10 to 13 heatblock setpoints. All of these are read once, when the form
        /// is constructed.
        /// </summary>
        protected string strBaudRate = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[2];
        protected string strDataBits = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[3];
        protected string strParity = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[4];
        protected string strStopBits = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[5];
        protected string strRtsFlow = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[6];
        protected string strDefTemp  = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[7];
        protected string strMaxChan  = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[8];
        /// <summary>
        /// The heatblock count falls back to "0" when the setting has fewer than ten fields.
        /// </summary>
        protected string strMaxHb = ConfigurationManager.AppSettings["SERIALPORT"].Split(',').Length >= 10 ? ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[9] : "0";
        /// <summary>
        /// Heatblock setpoints are all fields after index 9, and with fewer than ten fields all
        /// four default to "Off". The constructor and the send and receive code read indices 0 to
        /// 3, so a setting with ten or more fields needs at least fourteen.
        /// </summary>
        protected string[] strHbSetting = ConfigurationManager.AppSettings["SERIALPORT"].Split(',').Length >= 10 ?
                                          ConfigurationManager.AppSettings["SERIALPORT"].Split(',').Skip(10).ToArray() : new string[4] {"Off","Off","Off","Off" };
        //语言状态
        protected string strLanguage = ConfigurationManager.AppSettings["LANGUAGE"].Split(',')[1];
        /// <summary>
        /// Message texts from the language pack: the prefix shown before port-open errors, and the
        /// prompt shown when a temperature is requested without a connection. Both stay empty if
        /// the pack lacks their rows.
        /// </summary>
        string ChuanKouYiChang = "";
        string LianJieSheBei = "";
        #endregion
        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        public ChuShiHuaCanShu()
        {
            // InitializeComponent must run first, because the lines below write to the controls it
            // creates. The four editable heatblock boxes start from the configured setpoints.
            InitializeComponent();
            tbHb1.Text = strHbSetting[0];
            tbHb2.Text = strHbSetting[1];
            tbHb3.Text = strHbSetting[2];
            tbHb4.Text = strHbSetting[3];
            lbExitMsg.Text = "";
            // OK and the calibration buttons are wired here, while InitializeComponent wires the
            // other buttons. Wiring these in the designer as well would run each handler twice per
            // click.
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            this.bnApplyCal1.Click += new System.EventHandler(this.bnApplyCal1_Click);
            this.bnRemoveCal1.Click += new System.EventHandler(this.bnRemoveCal1_Click);
            this.bnApplyCal2.Click += new System.EventHandler(this.bnApplyCal2_Click);
            this.bnRemoveCal2.Click += new System.EventHandler(this.bnRemoveCal2_Click);
        }
        #endregion
        #region 指令处理

        /// <summary>
        /// 初始加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChuShiHuaCanShu_Load(object sender, EventArgs e)
        {
            // The language pack is applied first, so the connect button already carries the label
            // that btn_LianJie_Click compares against. The configured port then replaces the
            // first-port selection that GetComList makes.
            JiaZaiYuYanBao();
            GetComList();
            txtChuanKouHao.Text = strPortName;
            txtSheDingWenDu.Text = strDefTemp;
        }


        /// <summary>
        /// 读取语言包
        /// 创建变量，读取放在dt中的文件
        /// </summary>
        private void JiaZaiYuYanBao()
        {
            // Runs two passes over the same table. The first finds the font name (ZiTi) and size
            // (ZiHao), defaulting to 宋体 at 10, so the second can apply them wherever those rows
            // sit. A ZiHao text that is not an integer makes int.Parse throw.
            dt = Globalspace.YuYanBao;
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
            // Matches each row's BianHao key against fixed names and copies NeiRong into a control
            // text or message field. Unlisted keys are ignored, and a missing key leaves the
            // designer text in place.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "ChuShiHuaCanShu")
                {
                    this.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "LianJie")
                {
                    btn_LianJie.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_LianJie.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ChuangKouYiChang")
                {
                    ChuanKouYiChang = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "LianJieSheBei")
                {
                    LianJieSheBei = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "BaoCun")
                {
                    btnBaoCun.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnBaoCun.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "SheDingWenDu")
                {
                    lblSheDingWenDu.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblSheDingWenDu.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DangQianWenDu")
                {
                    lblDangQianWenDu.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblDangQianWenDu.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "HuoQuWenDu")
                {
                    btnHuoQuWenDu.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnHuoQuWenDu.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                // GuanBi is static, so every instance of the form shares it. btnHuoQuWenDu_Click
                // compares the connect button's label with it to decide whether a connection is
                // open.
                if (dt.Rows[i]["BianHao"].ToString() == "GuanBi")
                {
                    GuanBi = dt.Rows[i]["NeiRong"].ToString();
                }
            }
        }

        #endregion

        /// <summary>
        /// Sends the setup sequence to the port: a version query, the setpoint or temperature
        /// control off, one command per heatblock, the channel 1 calibration read and the r reading
        /// command. Nothing is read here; the replies come through JieShouComShuJu1 and DetectACCS
        /// looks for these echoes.
        /// </summary>
        private void StartConnectionTest()
        {
            // Initial connection test activities..  This requires a TC setting to access the model info.
            float tsetpoint;

            // The setpoint must be "off" in any letter case or parse as a float. Anything else
            // clears the box and sends nothing.
            if ((txtSheDingWenDu.Text.ToLower() != "off") && !float.TryParse(this.txtSheDingWenDu.Text,out tsetpoint))
            {
                txtSheDingWenDu.Text = "";
                return;
            }

            // When btn_LianJie_Click has already opened the port, OpenCOMAll returns true at once,
            // so the port is not opened twice.
            strPortName = this.txtChuanKouHao.Text;

            if (OpenCOMAll())
            {
                com1.Write("version\r");
                if (txtSheDingWenDu.Text.ToLower() == "off")
                {
                    com1.Write("set tc off\r");
                }
                else
                {
                    com1.Write("set temp " + txtSheDingWenDu.Text + "\r");
                    com1.Write("set tc on\r");
                }
                int count;
                int availhb;
                // Heatblock commands go out only when the stored count parses as an integer. Each
                // of the four slots sends its setpoint only if the slot is below that count and
                // the value is strictly between 0 and 100; otherwise it sends 0.0. Example: count
                // "2" with setpoints 45, Off, 30, Off sends set hb 1 45, set hb 2 0.0, set hb 3
                // 0.0 (slot beyond the count) and set hb 4 0.0.
                if (Int32.TryParse(strMaxHb,out availhb))
                {
                    for (count = 0;count < 4;count++)
                    {
                        string msg;
                        double value;
                        bool valok = Double.TryParse(strHbSetting[count],out value);
                        if ((count < availhb) && valok && (value > 0.0) && (value < 100.0))
                        {
                            // Availl a current heatblock and value set
                            msg = String.Format("set hb {0} {1}\r",count+1,value);
                        }
                        else
                        {
                            // Don't avail the heatblock - may or may not be a current hb - then turn it off in all other instances
                            msg = String.Format("set hb {0} 0.0\r",count+1);
                        }
                        com1.Write(msg);
                    }
                }
                // The calibration read is sent before r, and DetectACCS searches for the r reply
                // only after the calibration echo.
                com1.Write("cal channel 1 get\r");
                com1.Write("r\r");
            }
        }

        /// <summary>
        /// 连接后进行温度获取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_LianJie_Click(object sender, EventArgs e)
        {
            // The label holds the state, in Chinese and English pairs: "连接测试" or "Connection Test"
            // opens and tests, "关闭" or "Close" shuts down when the port is open. Any other label,
            // including the designer's "Connect", does nothing.
            if (btn_LianJie.Text == "连接测试")
            {
                // An empty setpoint is refused here; StartConnectionTest further requires "off" or
                // a number.
                if(this.txtSheDingWenDu.Text == "")
                {
                    SystemMessageManager.ShowSystemMessage("请填写设定温度!");
                    return;
                }
                strPortName = this.txtChuanKouHao.Text;

                if (OpenCOMAll())
                {
                    StartConnectionTest();
                    this.btn_LianJie.Text = "关闭";
                }
            }
            else if ((btn_LianJie.Text == "关闭") && (com1.IsOpen))
            {
                // While this is set, the receive handler drops the replies to the shutdown
                // commands below.
                SDREV_ignore = true;
                // Zeroes all four heatblocks and turns temperature control off. It then makes the
                // setpoint boxes editable again and hides the readbacks, undoing what HandleRcmd
                // and the receive handler changed.
                for (int i = 0;i < 4;i++)
                {
                    com1.Write(String.Format("set hb {0} 0.0\r",i+1));
                }
                com1.Write("set tc off\r");
                this.btn_LianJie.Text = "连接测试";
                tbHb1.Visible = true;
                tbHb2.Visible = true;
                tbHb3.Visible = true;
                tbHb4.Visible = true;
                tbHb1.ReadOnly = false;
                tbHb2.ReadOnly = false;
                tbHb3.ReadOnly = false;
                tbHb4.ReadOnly = false;
                tbRdHb1.Visible = false;
                tbRdHb2.Visible = false;
                tbRdHb3.Visible = false;
                tbRdHb4.Visible = false;
              
                lbExitMsg.Text = "";
                tbCal1.Text = "";
                tbCal2.Text = "";

                // Delay dispose connection
                Task.Delay(200).ContinueWith(x => {
                    com1.DataReceived -= new SerialDataReceivedEventHandler(JieShouComShuJu1);
                    com1.Close();
                });
            }
            else if (btn_LianJie.Text == "Connection Test")
            {
                // English copy of the two branches above.
                if (this.txtSheDingWenDu.Text == "")
                {
                    SystemMessageManager.ShowSystemMessage("Please fill in the target temperature!");
                    return;
                }
                strPortName = this.txtChuanKouHao.Text;

                if (OpenCOMAll())
                {
                    StartConnectionTest();
                    this.btn_LianJie.Text = "Close";
                }
            }
            else if ((btn_LianJie.Text == "Close") && (com1.IsOpen))
            {
                SDREV_ignore = true;
                for (int i = 0;i < 4;i++)
                {
                    com1.Write(String.Format("set hb {0} 0.0\r",i+1));
                }
                com1.Write("set tc off\r");
                this.btn_LianJie.Text = "Connection Test";
                tbHb1.Visible = true;
                tbHb2.Visible = true;
                tbHb3.Visible = true;
                tbHb4.Visible = true;
                tbHb1.ReadOnly = false;
                tbHb2.ReadOnly = false;
                tbHb3.ReadOnly = false;
                tbHb4.ReadOnly = false;
                tbRdHb1.Visible = false;
                tbRdHb2.Visible = false;
                tbRdHb3.Visible = false;
                tbRdHb4.Visible = false;

                lbExitMsg.Text = "";
                tbCal1.Text = "";
                tbCal2.Text = "";

                // Delay dispose connection
                Task.Delay(200).ContinueWith(x => {
                    com1.DataReceived -= new SerialDataReceivedEventHandler(JieShouComShuJu1);
                    com1.Close();
                });
            }
        }

        /// <summary>
        /// 尝试连接，若可打开则返回true
        /// </summary>
        /// <returns></returns>
        private bool OpenCOMAll()
        {
            try
            {
                // An open port is reused without being reconfigured.
                if (com1.IsOpen) 
                    return true;
                // If opening fails, com1 is replaced with a new SerialPort, so the next attempt
                // configures a fresh port. The rethrown message reaches the outer catch, which
                // shows it after the language-pack prefix and returns false.
                try
                {
                    ChuShiHuaCOM1();
                    com1.Open();
                    return true;
                }
                catch (Exception e)
                {
                    ChuShiHuaCOM1();
                    com1 = new SerialPort();
                    throw new Exception(e.Message);
                }
            }
            catch (Exception e)
            {
                SystemMessageManager.ShowSystemMessage(ChuanKouYiChang + ":" + e.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// 把串口按照所有界面
        /// </summary>
        private void ChuShiHuaCOM1()
        {
            // Copies the SERIALPORT fields onto com1. int.Parse throws on a non-numeric baud rate
            // or data bits, and OpenCOMAll catches and reports that.
            com1.PortName = strPortName;
            com1.BaudRate = int.Parse(strBaudRate);
            com1.DataBits = int.Parse(strDataBits);
            // Parity names match case-sensitively, and an unknown name keeps com1's current
            // parity. Stop bits match case-insensitively, and any unrecognised value maps to
            // StopBits.None.
            switch(strParity )
            {
                case "Even":
                    com1.Parity = System.IO.Ports.Parity.Even;
                    break;
                case "Mark":
                    com1.Parity = System.IO.Ports.Parity.Mark;
                    break;
                case "None":
                    com1.Parity = System.IO.Ports.Parity.None;
                    break;
                case "Odd":
                    com1.Parity = System.IO.Ports.Parity.Odd;
                    break;
                case "Space":
                    com1.Parity = System.IO.Ports.Parity.Space;
                    break;
                default:
                    break;
            }
            switch (strStopBits.ToLower())
            {
                case "one":
                    com1.StopBits = System.IO.Ports.StopBits.One;
                    break;
                case "two":
                    com1.StopBits = System.IO.Ports.StopBits.Two;
                    break;
                case "onepointfive":
                    com1.StopBits = System.IO.Ports.StopBits.OnePointFive;
                    break;
                default:
                    com1.StopBits = System.IO.Ports.StopBits.None;
                    break;
            }
            // The flow field switches DTR and RTS together; only "on", in any letter case, enables
            // them.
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
            // Clears the ignore flag left by a close, so the new connection's replies are
            // processed. JieShouComShuJu1 is subscribed before OpenCOMAll opens the port.
            SDREV_ignore = false;
            com1.DataReceived += new SerialDataReceivedEventHandler(JieShouComShuJu1);
            com1.PollDataReceived();
        }



        /// <summary>
        /// Parses the reply to r: text starting with "r", CR LF and optional whitespace, then one
        /// line of space-separated numbers. The field count on that line fixes the channel and
        /// heatblock counts, and up to four heatblock readbacks go into tbRdHb1 to tbRdHb4. On
        /// success it sets nch, temp (the field after the channel readings), nheatblock and the
        /// collapsed line. Any other count, input over 2048 characters, or an unparsable field
        /// returns false with the ref values untouched, though the text boxes may already have
        /// changed.
        /// </summary>
        public bool HandleRcmd(string strTemp, ref int nch, ref int nheatblock, ref string temp, ref string readings)
        {
            if (!Regex.IsMatch(strTemp, @"^r\r\n\s*"))
            {
                return false;
            }
            if (strTemp.Length > 2048)
            {
                return false;
            }
            string tStr = Regex.Replace(strTemp, @"^r\r\n\s*", "");
            // Only the first line after the echo is used. With no CR, or an empty first line, the
            // input is rejected.
            int len = tStr.IndexOf("\r");
            if (len <= 0)
            {
                return false;
            }
            // Runs of whitespace become single spaces, so Split yields one field per value.
            string rdout = Regex.Replace(tStr.Substring(0, len), @"\s+", " ");
            string[] arr = rdout.Split(' ');
            int numrds;
            int numhb = 0;
            int numvel = arr.Length;
            // Each known count is the channel readings plus one temperature field, optionally plus
            // one field per heatblock. Example: 19 fields give readings at 0 to 15, the
            // temperature at 16 and heatblocks at 17 and 18, while 1 field is the temperature
            // alone. Only the first four readbacks are displayed.
            switch (numvel)
            {
                case 1:
                    numrds = 0;
                    break;
                case 9:
                    numrds = 8;
                    break;
                case 10:
                    numrds = 8;
                    numhb = 1;
                    tbRdHb1.Text = arr[9];
                    break;
                case 17:
                    numrds = 16;
                    break;
                case 19:
                    numrds = 16;
                    numhb = 2;
                    tbRdHb1.Text = arr[17];
                    tbRdHb2.Text = arr[18];
                    break;
                case 25:
                    numrds = 24;
                    break;
                case 28:
                    numrds = 24;
                    numhb = 3;
                    tbRdHb1.Text = arr[25];
                    tbRdHb2.Text = arr[26];
                    tbRdHb3.Text = arr[27];
                    break;
                case 33:
                    numrds = 32;
                    break;
                case 37:
                    numrds = 32;
                    numhb = 4;
                    tbRdHb1.Text = arr[33];
                    tbRdHb2.Text = arr[34];
                    tbRdHb3.Text = arr[35];
                    tbRdHb4.Text = arr[36];
                    break;
                case 41:
                    numrds = 40;
                    break;
                case 46:
                    numrds = 40;
                    numhb = 5;
                    tbRdHb1.Text = arr[41];
                    tbRdHb2.Text = arr[42];
                    tbRdHb3.Text = arr[43];
                    tbRdHb4.Text = arr[44];
                    break;
                case 49:
                    numrds = 48;
                    break;
                case 55:
                    numrds = 48;
                    numhb = 6;
                    tbRdHb1.Text = arr[49];
                    tbRdHb2.Text = arr[50];
                    tbRdHb3.Text = arr[51];
                    tbRdHb4.Text = arr[52];
                    break;
                case 57:
                    numrds = 56;
                    break;
                case 64:
                    numrds = 56;
                    numhb = 7;
                    tbRdHb1.Text = arr[57];
                    tbRdHb2.Text = arr[58];
                    tbRdHb3.Text = arr[59];
                    tbRdHb4.Text = arr[60];
                    break;
                case 65:
                    numrds = 64;
                    break;
                case 73:
                    numrds = 64;
                    numhb = 8;
                    tbRdHb1.Text = arr[65];
                    tbRdHb2.Text = arr[66];
                    tbRdHb3.Text = arr[67];
                    tbRdHb4.Text = arr[68];
                    break;
                default:
                    return false;
            }
            // Hide presently unused heatblocks
            if ((numhb < 1)||(tbRdHb1.Text=="0.0"))
            {
                tbHb1.Text = "Off";
                tbHb1.ReadOnly = true;
            }
            if ((numhb < 2)||(tbRdHb2.Text == "0.0"))
            {
                tbHb2.Text = "Off";
                tbHb2.ReadOnly = true;
            }
            if ((numhb < 3)||(tbRdHb3.Text == "0.0"))
            {
                tbHb3.Text = "Off";
                tbHb3.ReadOnly = true;
            }
            if ((numhb < 4)||(tbRdHb4.Text == "0.0"))
            {
                tbHb4.Text = "Off";
                tbHb4.ReadOnly = true;
            }
            // Checks indices 0 to numrds+numhb-1 as invariant-culture numbers. With 10 fields that
            // is indices 0 to 8: the eight readings and the temperature.
            for (int i = 0 ; i < numrds+numhb ; i++)
            {
                Double val;
                if (!Double.TryParse(arr[i],NumberStyles.Number,CultureInfo.InvariantCulture,out val))
                   return false;
            }
            nch = numrds;
            temp = arr[numrds];
            nheatblock = numhb;
            readings = rdout;
            return true;
        }

        /// <summary>
        /// Splits the line on whitespace. When the first five fields are CAL, Channel, 1, Point and
        /// the given point text (such as "1,"), it returns the ninth field. Otherwise it returns an
        /// empty string, which callers treat as no value.
        /// </summary>
        public string GetCalVal(string point, string line)
        {
            string[] fields = Regex.Split(line, @"\s+");
            if (fields[0] == "CAL" && fields[1] == "Channel" &&
                fields[2] == "1" && fields[3] == "Point" && fields[4] == point)
            {
                return fields[8];
            }
            return "";
        }

        /// <summary>
        /// Classifies one chunk of received text. It returns 0 for a complete reply from the
        /// expected device, with any r reply parsed into the ref values; 1 when the text is
        /// incomplete, unrecognised or fails to parse; and 2 when a version or error text shows the
        /// other device type. Separately from the result, it shows a channel-mismatch warning and
        /// stores calibration values.
        /// </summary>
        public int DetectACCS(string s, ref int nch, ref int nheatblock, ref string temp, ref string readings)
        {
            int pos = -1;
            // The mismatch warning is cut to start at its message and end at the first CR. It is
            // shown without affecting the result.
            if (s.Contains("ERROR Number of channels doesn't match; "))
            {
                string errmsg = s.Substring(s.IndexOf("Number of channels doesn't match; "));
                pos = errmsg.IndexOf("\r");
                if (pos > 0)
                {
                    errmsg = errmsg.Substring(0,pos);
                }
                MessageBox.Show(errmsg,"Warning message from ACCS", MessageBoxButtons.OK,MessageBoxIcon.Question);
            }
            // Splitting from the echo on LF puts the echo itself at index 0, so calibration points
            // 1 and 2 are read from indices 2 and 3. Point 2 is read only when point 1 was found;
            // when point 1 is missing, the second calibration box is cleared.
            if (s.Contains("ER832> cal channel 1 get\r\n"))
            {
                string[] lines = s.Substring(s.IndexOf("ER832> cal channel 1 get\r\n")).Split('\n');
                string cvalue = GetCalVal("1,",lines[2]);
                if (cvalue != "")
                {
                    cal1val = cvalue;
                    cvalue = GetCalVal("2,",lines[3]);
                    if (cvalue != "")
                    {
                        cal2val = cvalue;
                    }
                }
                else
                {
                    tbCal2.Text = "";
                }
            }
            // Trims the text to start at the version echo, so the regex below strips only that
            // echo, "Version ER8", the next two characters and a space.
            pos = s.IndexOf("version\r\nVersion ER8");
            if (pos > 0)
            {
                s = s.Substring(pos);
            }


            if (s.Contains("version\r\nVersion ER8"))
            {
                
                string vers = Regex.Replace(s,@".*version\r\nVersion ER8.. ","");
                pos = vers.IndexOf("\r");
                if (pos > 0)
                    vers = vers.Substring(0,pos);
                int ver;
                // The remaining text up to CR must be an integer, or the result is 1. A value from
                // 46 to 81 inclusive returns 2, which the receive handler reports with its ER825
                // message; other numbers fall through. Example: "52" returns 2, and "90" continues
                // to the checks below.
                if (!Int32.TryParse(vers,out ver))
                {
                    return 1; // version: unknown value
                }
                if ((ver >= 46) && (ver <= 81))
                {
                    return 2;
                }
            }
            // A rejection of the tc parameter also returns 2.
            if (s.Contains("ERROR Invalid parameter to set: \"tc\""))
            {
                return 2;
            }
            // Don't have a complete response, so usually this is a timeout of waiting for the response.
            if (!Regex.IsMatch(s, @"ER8..> r"))
            {
                return 1; // ACCS not found as it is busy with is tasks
            }

            // Now parse the response
            pos = s.IndexOf("> cal channel 1 get\r\n");
            if (pos > 0)
            {
                s = s.Substring(pos);
            }
            pos = s.IndexOf("r\r\n");
            if (pos > 0)
            {
                string rcmd = s.Substring(pos);
                if(!HandleRcmd(rcmd, ref nch, ref nheatblock, ref temp, ref readings))
                {
                    return 1; // Timeout - some response, but processing error... so retry
                }
            }
            return 0; // everything found and parsed ok

        }

        /// <summary>
        /// Builds the summary from strMaxChan, strPortName and the stored calibration values:
        /// channel count and port only, plus point 1, or plus both points. Example: "16" channels
        /// on COM3 with cal1val "0.5" and no cal2val gives two lines, the second being "Calibration
        /// 1: 0.5".
        /// </summary>
        private void updateExitLabel()
        {
            if (cal1val == "")
            {
                lbExitMsg.Text = "\n" + "OK will use a " + strMaxChan + " channel device on " + strPortName;
            }
            else if (cal2val == "")
            {
                lbExitMsg.Text = "OK will use a " + strMaxChan + " channel device on " + strPortName + "\n" +
                                 "Calibration 1: " + cal1val;
            }
            else
            {
                lbExitMsg.Text = "OK will use a " + strMaxChan + " channel device on " + strPortName + "\n" +
                                 "Calibration 1: " + cal1val + "\n" +
                                 "Calibration 2: " + cal2val;
            }

        }

        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ee"></param>
        private void JieShouComShuJu1(object sender, SerialDataReceivedEventArgs ee)
        {
            string strJieShouShuJu1;
            try
            {
                // ReadExisting returns only what has already arrived, so the 100 ms pause lets
                // more of the reply reach the buffer first.
                Thread.Sleep(100);
                strJieShouShuJu1 = com1.ReadExisting();
                // DataReceived runs on a pool thread, so all parsing and control updates are
                // posted to the UI thread. BeginInvoke does not wait, so a port closed on the UI
                // thread meanwhile does not wait on this one.
                this.BeginInvoke(new EventHandler(delegate {
                    int loopvar = -1;
                    int nheatblock = -1;
                    string temp = "";
                    string readings = "";
                    string rcvdata = strJieShouShuJu1.ToString(); //设备串口返回的内容

                    // cal_only is cleared on first use, so only the one chunk after a calibration
                    // command is shown raw and later chunks are parsed again.
                    if (cal_only)
                    {
                        cal_only = false;
                        SystemMessageManager.ShowSystemMessage("Command: "+ rcvdata);
                        return;
                    }
                    if (SDREV_ignore || rcvdata.Length >= 32768 )
                    {
                        return;
                    }
                    int res = DetectACCS(rcvdata, ref loopvar, ref nheatblock, ref temp, ref readings);
                    switch (res)
                    {
                        case 0:
                            break;
                        case 1:
                            MessageBox.Show("ACCS not found");
                            return;
                        case 2:
                            MessageBox.Show("ER825 detected instead of ACCS");
                            return;
                        case 3:
                            MessageBox.Show("Timeout on waiting for an ACCS to respond");
                            return;
                        default:
                            return;
                    }
                    // The temperature box is set before the temp_only check, so a temperature
                    // request updates only this box and skips the save below.
                    txtDangQianWenDu.Text = temp; 
                    // Just updating temperature
                    if (temp_only)
                    {
                        temp_only = false;
                        return;
                    }
                    Globalspace.SetDefaultTemp(txtSheDingWenDu.Text);
                    // Counts and setpoints change only when an r reply was parsed; otherwise the
                    // save writes the counts already held. A setpoint strictly between 0 and 100
                    // is cut, not rounded, to one decimal: 37.56 gives Math.Truncate(375.6)/10 =
                    // 37.5, stored as "37.5". Anything else is stored as "Off".
                    if (loopvar != -1)
                    {
                        strMaxChan = loopvar.ToString();
                        Globalspace.SetMaxChan(strMaxChan);
                        strMaxHb = nheatblock.ToString();
                        Globalspace.SetMaxHb(strMaxHb);
                        Double value;
                        if (Double.TryParse(tbHb1.Text, out value) && value > 0.0 && value < 100.0)
                        {
                            strHbSetting[0] = String.Format("{0:0.0}",Math.Truncate(value*10.0)/10.0);
                        }
                        else
                        {
                            strHbSetting[0] = "Off";
                        }
                        if (Double.TryParse(tbHb2.Text, out value) && value > 0.0 && value < 100.0)
                        {
                            strHbSetting[1] = String.Format("{0:0.0}",Math.Truncate(value*10.0)/10.0);
                        }
                        else
                        {
                            strHbSetting[1] = "Off";
                        }
                        if (Double.TryParse(tbHb3.Text, out value) && value > 0.0 && value < 100.0)
                        {
                            strHbSetting[2] = String.Format("{0:0.0}",Math.Truncate(value*10.0)/10.0);
                        }
                        else
                        {
                            strHbSetting[2] = "Off";
                        }
                        if (Double.TryParse(tbHb4.Text, out value) && value > 0.0 && value < 100.0)
                        {
                            strHbSetting[3] = String.Format("{0:0.0}",Math.Truncate(value*10.0)/10.0);
                        }
                        else
                        {
                            strHbSetting[3] = "Off";
                        }

                    }

                    //写入配置文件App中
                    string dingJiLuoJi;
                    // Fields 0 to 6 of the stored setting are kept. Field 7 becomes the typed
                    // setpoint, 8 and 9 the counts, and 10 to 13 the heatblock setpoints. A
                    // missing setting falls back to the fourteen-field default string.
                    string morenzhi = "Auto,COM1,115200,8,None,One,Off,Off,0,0,Off,Off,Off,Off";
                    System.Collections.Specialized.NameValueCollection sSection = ConfigurationManager.AppSettings;
                    if (sSection["SERIALPORT"] == null)
                    {
                        dingJiLuoJi = morenzhi;
                    }
                    else
                    {
                        dingJiLuoJi = sSection["SERIALPORT"].ToString();
                    }
                    string[] fsFenCi = dingJiLuoJi.Split(',');
                    string zhi = fsFenCi[0] + "," + fsFenCi[1] + "," + fsFenCi[2] + "," + fsFenCi[3] + "," + fsFenCi[4] + "," 
                                    + fsFenCi[5] + "," + fsFenCi[6] + "," + txtSheDingWenDu.Text + "," + strMaxChan + ','
                                    + strMaxHb + ',' + strHbSetting[0] + ',' + strHbSetting[1] + ',' + strHbSetting[2] + ',' + strHbSetting[3];
                    ConfigManager.AppSettings.changeValue("SERIALPORT", zhi);

                    // A device reporting zero channels is still saved before this warning, and the
                    // summary and heatblock boxes are left as they were.
                    if (loopvar == 0)
                    {
                        MessageBox.Show("ACCS has no channels");
                        return;
                    }
                    updateExitLabel();//更新记录的通道数头部标签内容
                    // Shows as many setpoint and readback boxes as the heatblock count, up to
                    // four. Counts above "4" match no case and leave visibility unchanged.
                    switch (strMaxHb)
                    {
                        case "0":
                            tbHb1.Visible = false;
                            tbHb2.Visible = false;
                            tbHb3.Visible = false;
                            tbHb4.Visible = false;
                            tbRdHb1.Visible = false;
                            tbRdHb2.Visible = false;
                            tbRdHb3.Visible = false;
                            tbRdHb4.Visible = false;
                            break;
                        case "1":
                            tbHb1.Visible = true;
                            tbHb2.Visible = false;
                            tbHb3.Visible = false;
                            tbHb4.Visible = false;
                            tbRdHb1.Visible = true;
                            tbRdHb2.Visible = false;
                            tbRdHb3.Visible = false;
                            tbRdHb4.Visible = false;
                            break;
                        case "2":
                            tbHb1.Visible = true;
                            tbHb2.Visible = true;
                            tbHb3.Visible = false;
                            tbHb4.Visible = false;
                            tbRdHb1.Visible = true;
                            tbRdHb2.Visible = true;
                            tbRdHb3.Visible = false;
                            tbRdHb4.Visible = false;
                            break;
                        case "3":
                            tbHb1.Visible = true;
                            tbHb2.Visible = true;
                            tbHb3.Visible = true;
                            tbHb4.Visible = false;
                            tbRdHb1.Visible = true;
                            tbRdHb2.Visible = true;
                            tbRdHb3.Visible = true;
                            tbRdHb4.Visible = false;
                            break;
                        case "4":
                            tbHb1.Visible = true;
                            tbHb2.Visible = true;
                            tbHb3.Visible = true;
                            tbHb4.Visible = true;
                            tbRdHb1.Visible = true;
                            tbRdHb2.Visible = true;
                            tbRdHb3.Visible = true;
                            tbRdHb4.Visible = true;
                            break;
                    }

                }));
            }
            catch (Exception ex)
            {
                // Only exceptions raised before BeginInvoke returns, such as from ReadExisting,
                // land here. Errors inside the posted delegate happen later, on the UI thread.
                SystemMessageManager.ShowSystemMessage(ex.ToString());
            }
        }
        #region 获取温度
        /// <summary>
        /// 点击获取温度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHuoQuWenDu_Click(object sender, EventArgs e)
        {
            // A connection counts as open when the connect button shows the language pack's GuanBi
            // text. Otherwise the LianJieSheBei prompt is shown and nothing is sent.
            if (this.btn_LianJie.Text != GuanBi)
            {
                SystemMessageManager.ShowSystemMessage(LianJieSheBei);
                return;
            }
            // temp_only makes the receive handler stop after updating the current temperature, so
            // this request does not rewrite the saved settings.
            temp_only = true;
            com1.Write("version\r");
            com1.Write("set temp " + this.txtSheDingWenDu.Text + "\r");
            com1.Write("set tc on \r");
            com1.Write("r\r");
        }
        #endregion
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBaoCun_Click(object sender, EventArgs e)
        {
            // Saves only the chosen port, into field 1 of SERIALPORT, and keeps every other field
            // as stored.
            string dingJiLuoJi;
            string morenzhi = "Auto,COM1,115200,8,None,One,Off,Off,0,0,Off,Off,Off,Off";
            System.Collections.Specialized.NameValueCollection sSection = ConfigurationManager.AppSettings;
            if (sSection["SERIALPORT"] == null)
            {
                dingJiLuoJi = morenzhi;
            }
            else
            {
                dingJiLuoJi = sSection["SERIALPORT"].ToString();
            }

            string[] fsFenCi = dingJiLuoJi.Split(',');
            // A setting with fewer than ten fields gets five more: a heatblock count of "0" and
            // four "Off" setpoints. Example: nine fields become fourteen, filling indices 9 to 13,
            // which the concatenation below reads.
            if (fsFenCi.Length < 10)
            {
                Array.Resize(ref fsFenCi,fsFenCi.Length+5);
                fsFenCi[fsFenCi.Length-5] = "0";
                fsFenCi[fsFenCi.Length-4] = "Off";
                fsFenCi[fsFenCi.Length-3] = "Off";
                fsFenCi[fsFenCi.Length-2] = "Off";
                fsFenCi[fsFenCi.Length-1] = "Off";
            }
            string zhi = fsFenCi[0] + "," + this.txtChuanKouHao.Text + "," + fsFenCi[2] + "," + fsFenCi[3] + ","
                                    + fsFenCi[4] + "," + fsFenCi[5] + "," + fsFenCi[6] + "," + fsFenCi[7] + ","
                                    + fsFenCi[8] + "," + fsFenCi[9] + "," + fsFenCi[10] + "," + fsFenCi[11] + ","
                                    + fsFenCi[12] + "," + fsFenCi[13];
            ConfigManager.AppSettings.changeValue("SERIALPORT",zhi);

            // The new port applies to the next connection and is published through Globalspace.
            strPortName = this.txtChuanKouHao.Text;
            Globalspace.SetChuanKou(strPortName);
        }

        /// <summary>
        /// 得到串口，存在下拉框中
        /// </summary>
        public void GetComList()
        {
            // Lists the ports present now and selects the first; with none, the list stays empty.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            txtChuanKouHao.Items.Clear();
            for (int i = 0; i < ports.Length; i++)
            {
                txtChuanKouHao.Items.Add(ports[i]);
                txtChuanKouHao.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 点击右上角的叉叉，关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChuShiHuaCanShu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the receive handler, closes the port and puts the label back to the Chinese
            // test text.
            com1.DataReceived -= new SerialDataReceivedEventHandler(JieShouComShuJu1);
            com1.Close();
            this.btn_LianJie.Text = "连接测试";
        }
        #region cal按钮响应命令
        private void bnOK_Click(object sender,EventArgs e)
        {
            // Closes the port and detaches the handler, then disposes the form directly. cal_only
            // is true only between these calls, so it is false again before any posted reply
            // handler can run on the UI thread.
            cal_only = true;
            com1.Close();
            com1.DataReceived -= new SerialDataReceivedEventHandler(JieShouComShuJu1);
            cal_only = false;
            this.Dispose(true);
        }
        private void bnApplyCal1_Click(object sender,EventArgs e)
        {
            // Sends the new value for calibration point 1. After 500 ms it re-reads calibration,
            // takes a reading and saves, all in one write. cal_only makes the next chunk show raw,
            // and the summary is refreshed from stored values, which this handler leaves
            // unchanged.
            if (com1.IsOpen)
            {
                cal_only=true;
                Thread.Sleep(20);
                com1.Write("cal set 1 "+tbCal1.Text+"\r");
                Thread.Sleep(500);
                com1.Write("cal channel 1 get\rr\rsave\r");
                updateExitLabel();
            }
        }
        private void bnRemoveCal1_Click(object sender,EventArgs e)
        {
            // Moves the stored second value into the first slot locally, then tells the device to
            // remove point 1 and save. cal_only makes the reply show raw.
            if (com1.IsOpen)
            {
                tbCal1.Text="";
                cal1val = cal2val;
                cal2val = "";
                updateExitLabel();
                cal_only = true;
                com1.Write("cal remove 1\rsave\r");
            }
        }
        private void bnApplyCal2_Click(object sender,EventArgs e)
        {
            // Same sequence as bnApplyCal1_Click, for calibration point 2.
            if (com1.IsOpen)
            {
                cal_only=true;
                Thread.Sleep(20);
                com1.Write("cal set 2 "+tbCal2.Text+"\r");
                Thread.Sleep(500);
                com1.Write("cal channel 1 get\rr\rsave\r");
                updateExitLabel();
            }
        }
        private void bnRemoveCal2_Click(object sender,EventArgs e)
        {
            // Clears point 2 locally and on the device, then saves; cal_only makes the reply show
            // raw.
            if (com1.IsOpen)
            {
                cal2val = "";
                tbCal2.Text="";
                updateExitLabel();
                cal_only = true;
                com1.Write("cal remove 2 \rsave\r");
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Container released in Dispose. InitializeComponent here does not assign it, so it stays
        /// null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSheDingWenDu;
        private System.Windows.Forms.TextBox txtSheDingWenDu;
        private System.Windows.Forms.Button btnBaoCun;
        /// <summary>
        /// A ComboBox despite the txt prefix. Its Text is the port name that connecting and saving
        /// read, and GetComList fills its list.
        /// </summary>
        private System.Windows.Forms.ComboBox txtChuanKouHao;
        private System.Windows.Forms.Label lblDangQianWenDu;
        private System.Windows.Forms.TextBox txtDangQianWenDu;
        private System.Windows.Forms.Button btnHuoQuWenDu;
        private System.Windows.Forms.Label lblHb;
        /// <summary>
        /// Editable heatblock setpoints 1 to 4. The receive handler reads and normalises them, and
        /// HandleRcmd may force them to "Off" and read-only.
        /// </summary>
        private System.Windows.Forms.TextBox tbHb1;
        private System.Windows.Forms.TextBox tbHb2;
        private System.Windows.Forms.TextBox tbHb3;
        private System.Windows.Forms.TextBox tbHb4;
        /// <summary>
        /// Read-only heatblock readbacks filled by HandleRcmd. They stay hidden until the receive
        /// handler shows them according to the heatblock count.
        /// </summary>
        private System.Windows.Forms.TextBox tbRdHb1;
        private System.Windows.Forms.TextBox tbRdHb2;
        private System.Windows.Forms.TextBox tbRdHb3;
        private System.Windows.Forms.TextBox tbRdHb4;
        private System.Windows.Forms.Label lbCal1;
        private System.Windows.Forms.Button bnApplyCal1;
        private System.Windows.Forms.Button bnRemoveCal1;
        private System.Windows.Forms.Label lbCal2;
        private System.Windows.Forms.TextBox tbCal1;
        private System.Windows.Forms.TextBox tbCal2;
        private System.Windows.Forms.Button bnApplyCal2;
        private System.Windows.Forms.Button bnRemoveCal2;
        /// <summary>
        /// Summary written by updateExitLabel and cleared when the connection is closed.
        /// </summary>
        private System.Windows.Forms.Label lbExitMsg;
        private System.Windows.Forms.Button bnOK;
        private System.Windows.Forms.Button btn_LianJie;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The serial port is closed by
            // FormClosing, the OK button and the close branches of the connect button.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSheDingWenDu = new System.Windows.Forms.Label();
            this.txtSheDingWenDu = new System.Windows.Forms.TextBox();
            this.btnBaoCun = new System.Windows.Forms.Button();
            this.txtChuanKouHao = new System.Windows.Forms.ComboBox();
            this.lblDangQianWenDu = new System.Windows.Forms.Label();
            this.txtDangQianWenDu = new System.Windows.Forms.TextBox();
            this.btnHuoQuWenDu = new System.Windows.Forms.Button();
            this.lblHb = new System.Windows.Forms.Label();
            this.tbHb1 = new System.Windows.Forms.TextBox();
            this.tbHb2 = new System.Windows.Forms.TextBox();
            this.tbHb3 = new System.Windows.Forms.TextBox();
            this.tbHb4 = new System.Windows.Forms.TextBox();
            this.tbRdHb1 = new System.Windows.Forms.TextBox();
            this.tbRdHb2 = new System.Windows.Forms.TextBox();
            this.tbRdHb3 = new System.Windows.Forms.TextBox();
            this.tbRdHb4 = new System.Windows.Forms.TextBox();
            this.lbCal1 = new System.Windows.Forms.Label();
            this.tbCal1 = new System.Windows.Forms.TextBox();
            this.bnApplyCal1 = new System.Windows.Forms.Button();
            this.bnRemoveCal1 = new System.Windows.Forms.Button();
            this.lbCal2 = new System.Windows.Forms.Label();
            this.tbCal2 = new System.Windows.Forms.TextBox();
            this.bnApplyCal2 = new System.Windows.Forms.Button();
            this.bnRemoveCal2 = new System.Windows.Forms.Button();
            this.lbExitMsg = new System.Windows.Forms.Label();
            this.bnOK = new System.Windows.Forms.Button();
            this.btn_LianJie = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSheDingWenDu
            // 
            this.lblSheDingWenDu.Location = new System.Drawing.Point(12, 21);
            this.lblSheDingWenDu.Name = "lblSheDingWenDu";
            this.lblSheDingWenDu.Size = new System.Drawing.Size(76, 30);
            this.lblSheDingWenDu.TabIndex = 0;
            this.lblSheDingWenDu.Text = "设定温度";
            this.lblSheDingWenDu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSheDingWenDu
            // 
            this.txtSheDingWenDu.Location = new System.Drawing.Point(106, 28);
            this.txtSheDingWenDu.MaxLength = 5;
            this.txtSheDingWenDu.Name = "txtSheDingWenDu";
            this.txtSheDingWenDu.Size = new System.Drawing.Size(55, 21);
            this.txtSheDingWenDu.TabIndex = 1;
            this.txtSheDingWenDu.Text = "Off";
            // 
            // btnBaoCun
            // 
            this.btnBaoCun.Location = new System.Drawing.Point(173, 22);
            this.btnBaoCun.Name = "btnBaoCun";
            this.btnBaoCun.Size = new System.Drawing.Size(80, 32);
            this.btnBaoCun.TabIndex = 2;
            this.btnBaoCun.TabStop = false;
            this.btnBaoCun.Text = "保存";
            this.btnBaoCun.UseVisualStyleBackColor = true;
            this.btnBaoCun.Click += new System.EventHandler(this.btnBaoCun_Click);
            // 
            // txtChuanKouHao
            // 
            this.txtChuanKouHao.FormattingEnabled = true;
            this.txtChuanKouHao.Location = new System.Drawing.Point(264, 29);
            this.txtChuanKouHao.Name = "txtChuanKouHao";
            this.txtChuanKouHao.Size = new System.Drawing.Size(80, 20);
            this.txtChuanKouHao.TabIndex = 3;
            this.txtChuanKouHao.Text = "COM1";
            // 
            // lblDangQianWenDu
            // 
            this.lblDangQianWenDu.Location = new System.Drawing.Point(12, 63);
            this.lblDangQianWenDu.Name = "lblDangQianWenDu";
            this.lblDangQianWenDu.Size = new System.Drawing.Size(76, 30);
            this.lblDangQianWenDu.TabIndex = 0;
            this.lblDangQianWenDu.Text = "当前温度";
            this.lblDangQianWenDu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDangQianWenDu
            // 
            this.txtDangQianWenDu.Location = new System.Drawing.Point(106, 69);
            this.txtDangQianWenDu.Name = "txtDangQianWenDu";
            this.txtDangQianWenDu.ReadOnly = true;
            this.txtDangQianWenDu.Size = new System.Drawing.Size(55, 21);
            this.txtDangQianWenDu.TabIndex = 4;
            // 
            // btnHuoQuWenDu
            // 
            this.btnHuoQuWenDu.Location = new System.Drawing.Point(173, 62);
            this.btnHuoQuWenDu.Name = "btnHuoQuWenDu";
            this.btnHuoQuWenDu.Size = new System.Drawing.Size(80, 32);
            this.btnHuoQuWenDu.TabIndex = 5;
            this.btnHuoQuWenDu.TabStop = false;
            this.btnHuoQuWenDu.Text = "获取温度";
            this.btnHuoQuWenDu.UseVisualStyleBackColor = true;
            this.btnHuoQuWenDu.Click += new System.EventHandler(this.btnHuoQuWenDu_Click);
            // 
            // lblHb
            // 
            this.lblHb.AutoSize = true;
            this.lblHb.Location = new System.Drawing.Point(12, 133);
            this.lblHb.Name = "lblHb";
            this.lblHb.Size = new System.Drawing.Size(65, 12);
            this.lblHb.TabIndex = 0;
            this.lblHb.Text = "Heatblocks";
            // 
            // tbHb1
            // 
            this.tbHb1.Location = new System.Drawing.Point(106, 117);
            this.tbHb1.Name = "tbHb1";
            this.tbHb1.Size = new System.Drawing.Size(50, 21);
            this.tbHb1.TabIndex = 6;
            this.tbHb1.Text = "Off";
            // 
            // tbHb2
            // 
            this.tbHb2.Location = new System.Drawing.Point(166, 117);
            this.tbHb2.Name = "tbHb2";
            this.tbHb2.Size = new System.Drawing.Size(50, 21);
            this.tbHb2.TabIndex = 7;
            this.tbHb2.Text = "Off";
            // 
            // tbHb3
            // 
            this.tbHb3.Location = new System.Drawing.Point(226, 117);
            this.tbHb3.Name = "tbHb3";
            this.tbHb3.Size = new System.Drawing.Size(50, 21);
            this.tbHb3.TabIndex = 8;
            this.tbHb3.Text = "Off";
            // 
            // tbHb4
            // 
            this.tbHb4.Location = new System.Drawing.Point(286, 117);
            this.tbHb4.Name = "tbHb4";
            this.tbHb4.Size = new System.Drawing.Size(50, 21);
            this.tbHb4.TabIndex = 9;
            this.tbHb4.Text = "Off";
            // 
            // tbRdHb1
            // 
            this.tbRdHb1.AutoSize = true;
            this.tbRdHb1.Location = new System.Drawing.Point(106, 150);
            this.tbRdHb1.Name = "tbRdHb1";
            this.tbRdHb1.ReadOnly = true;
            this.tbRdHb1.Size = new System.Drawing.Size(29, 12);
            this.tbRdHb1.TabIndex = 0;
            this.tbRdHb1.Visible = false;
            // 
            // tbRdHb2
            // 
            this.tbRdHb2.AutoSize = true;
            this.tbRdHb2.Location = new System.Drawing.Point(166, 150);
            this.tbRdHb2.Name = "tbRdHb2";
            this.tbRdHb2.ReadOnly = true;
            this.tbRdHb2.Size = new System.Drawing.Size(29, 12);
            this.tbRdHb2.TabIndex = 0;
            this.tbRdHb2.Visible = false;
            // 
            // tbRdHb3
            // 
            this.tbRdHb3.AutoSize = true;
            this.tbRdHb3.Location = new System.Drawing.Point(226, 150);
            this.tbRdHb3.Name = "tbRdHb3";
            this.tbRdHb3.ReadOnly = true;
            this.tbRdHb3.Size = new System.Drawing.Size(29, 12);
            this.tbRdHb3.TabIndex = 0;
            this.tbRdHb3.Visible = false;
            // 
            // tbRdHb4
            // 
            this.tbRdHb4.AutoSize = true;
            this.tbRdHb4.Location = new System.Drawing.Point(286, 150);
            this.tbRdHb4.Name = "tbRdHb4";
            this.tbRdHb4.ReadOnly = true;
            this.tbRdHb4.Size = new System.Drawing.Size(29, 12);
            this.tbRdHb4.TabIndex = 0;
            this.tbRdHb4.Visible = false;
            // 
            // lbCal1
            // 
            this.lbCal1.Location = new System.Drawing.Point(12, 198);
            this.lbCal1.Name = "lbCal1";
            this.lbCal1.Size = new System.Drawing.Size(76, 30);
            this.lbCal1.TabIndex = 0;
            this.lbCal1.Text = "Calibrate 1";
            // 
            // tbCal1
            // 
            this.tbCal1.Location = new System.Drawing.Point(106, 195);
            this.tbCal1.Name = "tbCal1";
            this.tbCal1.Size = new System.Drawing.Size(55, 21);
            this.tbCal1.TabIndex = 10;
            // 
            // bnApplyCal1
            // 
            this.bnApplyCal1.Location = new System.Drawing.Point(173, 188);
            this.bnApplyCal1.Name = "bnApplyCal1";
            this.bnApplyCal1.Size = new System.Drawing.Size(80, 32);
            this.bnApplyCal1.TabIndex = 11;
            this.bnApplyCal1.TabStop = false;
            this.bnApplyCal1.Text = "Apply";
            this.bnApplyCal1.UseVisualStyleBackColor = true;
            // 
            // bnRemoveCal1
            // 
            this.bnRemoveCal1.Location = new System.Drawing.Point(264, 188);
            this.bnRemoveCal1.Name = "bnRemoveCal1";
            this.bnRemoveCal1.Size = new System.Drawing.Size(80, 32);
            this.bnRemoveCal1.TabIndex = 12;
            this.bnRemoveCal1.TabStop = false;
            this.bnRemoveCal1.Text = "Remove";
            this.bnRemoveCal1.UseVisualStyleBackColor = true;
            // 
            // lbCal2
            // 
            this.lbCal2.Location = new System.Drawing.Point(12, 244);
            this.lbCal2.Name = "lbCal2";
            this.lbCal2.Size = new System.Drawing.Size(76, 30);
            this.lbCal2.TabIndex = 0;
            this.lbCal2.Text = "Calibrate 2";
            // 
            // tbCal2
            // 
            this.tbCal2.Location = new System.Drawing.Point(106, 244);
            this.tbCal2.Name = "tbCal2";
            this.tbCal2.Size = new System.Drawing.Size(55, 21);
            this.tbCal2.TabIndex = 13;
            // 
            // bnApplyCal2
            // 
            this.bnApplyCal2.Location = new System.Drawing.Point(173, 237);
            this.bnApplyCal2.Name = "bnApplyCal2";
            this.bnApplyCal2.Size = new System.Drawing.Size(80, 32);
            this.bnApplyCal2.TabIndex = 14;
            this.bnApplyCal2.TabStop = false;
            this.bnApplyCal2.Text = "Apply";
            this.bnApplyCal2.UseVisualStyleBackColor = true;
            // 
            // bnRemoveCal2
            // 
            this.bnRemoveCal2.Location = new System.Drawing.Point(264, 237);
            this.bnRemoveCal2.Name = "bnRemoveCal2";
            this.bnRemoveCal2.Size = new System.Drawing.Size(80, 32);
            this.bnRemoveCal2.TabIndex = 15;
            this.bnRemoveCal2.TabStop = false;
            this.bnRemoveCal2.Text = "Remove";
            this.bnRemoveCal2.UseVisualStyleBackColor = true;            
            // 
            // lbExitMsg
            // 
            this.lbExitMsg.Location = new System.Drawing.Point(12, 274);
            this.lbExitMsg.MinimumSize = new System.Drawing.Size(77, 12);
            this.lbExitMsg.Name = "lbExitMsg";
            this.lbExitMsg.Size = new System.Drawing.Size(149, 55);
            this.lbExitMsg.TabIndex = 0;
            // 
            // bnOK
            // 
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(173, 289);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(80, 32);
            this.bnOK.TabIndex = 16;
            this.bnOK.TabStop = false;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            // 
            // btn_LianJie
            // 
            this.btn_LianJie.Location = new System.Drawing.Point(264, 289);
            this.btn_LianJie.Name = "btn_LianJie";
            this.btn_LianJie.Size = new System.Drawing.Size(80, 32);
            this.btn_LianJie.TabIndex = 17;
            this.btn_LianJie.TabStop = false;
            this.btn_LianJie.Text = "Connect";
            this.btn_LianJie.UseVisualStyleBackColor = true;
            this.btn_LianJie.Click += new System.EventHandler(this.btn_LianJie_Click);
            // 
            // ChuShiHuaCanShu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 345);
            this.Controls.Add(this.lblHb);
            this.Controls.Add(this.tbRdHb4);            
            this.Controls.Add(this.tbRdHb3);            
            this.Controls.Add(this.tbRdHb2);
            this.Controls.Add(this.tbRdHb1);
            this.Controls.Add(this.tbHb4);
            this.Controls.Add(this.tbHb3);
            this.Controls.Add(this.tbHb2);
            this.Controls.Add(this.tbHb1);            
            this.Controls.Add(this.bnRemoveCal2);
            this.Controls.Add(this.bnApplyCal2);
            this.Controls.Add(this.bnRemoveCal1);
            this.Controls.Add(this.bnApplyCal1);            
            this.Controls.Add(this.tbCal2);
            this.Controls.Add(this.tbCal1);
            this.Controls.Add(this.lbCal2);
            this.Controls.Add(this.lbCal1);
            this.Controls.Add(this.lbExitMsg);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.txtChuanKouHao);
            this.Controls.Add(this.btnHuoQuWenDu);
            this.Controls.Add(this.txtDangQianWenDu);
            this.Controls.Add(this.lblDangQianWenDu);
            this.Controls.Add(this.txtSheDingWenDu);
            this.Controls.Add(this.lblSheDingWenDu);
            this.Controls.Add(this.btnBaoCun);
            this.Controls.Add(this.btn_LianJie);
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChuShiHuaCanShu";
            this.ShowIcon = false;
            this.Text = "初始化设备参数";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChuShiHuaCanShu_FormClosing);
            this.Load += new System.EventHandler(this.ChuShiHuaCanShu_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
