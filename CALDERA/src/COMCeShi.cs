/*
 * Tests a serial port whose settings come from the comma-separated SERIALPORT app setting. The
 * read button configures and opens com1 and wires JieShouComShuJu1 to DataReceived. That handler
 * cleans each reply into space-separated fields on the UI thread, then accepts it only for certain
 * field counts. An accepted reply sets AvailableCh and is prepended to the rich text box. The
 * write button sends the text box content to the open port, and closing the window detaches the
 * handler and closes the port. Other buttons rewrite the language key in config.ini, insert random
 * value rows for a project into BD_YW_XMCanShu, and fill the combo box with a fixed colour list
 * queried from the database.
 */
using ClassLibrary;
using ClassLibrary.UserClass;
using System;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using WeifenLuo.WinFormsUI.Docking;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Data.SqlClient;


using System.Linq;


namespace CALDERA
{
    public partial class COMCeShi : ClassLibrary.UserClass.Window
    {
        #region 字段
        /// <summary>
        /// Starts at -1 and keeps that value until the receive handler accepts a reply; it then
        /// holds the number of fields that were checked as numbers.
        /// </summary>
        public int AvailableCh = -1;//可用通道数

        // 声明一个串口对象      
        SerialPort com1 = new SerialPort();
        //
        protected string strPortName = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[1];
        /// <summary>
        /// Each setting comes from a fixed position in the SERIALPORT list: index 1 is the port
        /// name, 2 the baud rate, 3 the data bits, 4 the parity and 5 the stop bits, while index 0
        /// is not read here. These initializers run when the form is constructed, before
        /// InitializeComponent, so a missing setting or a list of fewer than nine entries throws
        /// before the window exists.
        /// </summary>
        protected string strBaudRate = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[2];
        protected string strDataBits = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[3];
        protected string strParity = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[4];
        protected string strStopBits = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[5];

        /// <summary>
        /// Index 6 switches DTR and RTS together; indexes 7 and 8 are kept as strings but nothing
        /// in this class reads them.
        /// </summary>
        protected string strRtsFlow = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[6];
        protected string strDefTemp = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[7];
        protected string strMaxChan = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[8];

        /// <summary>
        /// Index 9 is read only when the list has at least ten entries; otherwise the value is "0".
        /// For example, a nine-entry list gives "0".
        /// </summary>
        protected string strMaxHb = ConfigurationManager.AppSettings["SERIALPORT"].Split(',').Length >= 10
            ? ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[9]
            : "0";

        /// <summary>
        /// With ten or more entries, every entry from index 10 onward becomes the array, so a list
        /// of exactly ten gives an empty array. Shorter lists get four "Off" values. Each access
        /// re-reads and re-splits the setting.
        /// </summary>
        protected string[] strHbSetting =
            ConfigurationManager.AppSettings["SERIALPORT"].Split(',').Length >= 10
                ? ConfigurationManager.AppSettings["SERIALPORT"].Split(',')
                    .Skip<string>(10)
                    .ToArray<string>()
                : new[] { "Off", "Off", "Off", "Off" };//设置HB开关


        #endregion
        public COMCeShi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nothing runs on load, so the port stays closed until the read button is pressed.
        /// </summary>
        private void COMCeShi_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Closes the port with the window, so the device settings and the project window can open
        /// it again.
        /// </summary>
        private void COMCeShi_FormClosing(object sender, FormClosingEventArgs e)
        {
            GuanBiCOM1();
        }
        /// <summary>
        /// Must run before com1.Open, since the port's name and line settings are assigned only
        /// here. Int32.Parse throws on a non-numeric baud rate or data-bits value, and OpenCOMAll's
        /// catch reports that.
        /// </summary>
        private void ChuShiHuaCOM1()
        {
            #region 串口设置预加载
            // 串口名
            com1.PortName = strPortName;
            // 串口波特率
            com1.BaudRate = Int32.Parse(strBaudRate);
            // 串口数据位固定值
            com1.DataBits = Int32.Parse(strDataBits);
            // Matching ignores case, and any unrecognised text, including "none", falls to
            // Parity.None.
            switch (strParity.ToLower())
            {                   // 串口奇偶校验位
                case "even":com1.Parity = Parity.Even;break;
                case "mark":com1.Parity = Parity.Mark;break;
                case "odd":com1.Parity = Parity.Odd;break;
                case "space":com1.Parity = Parity.Space;break;
                default:com1.Parity = Parity.None;break;
            }
            // Matching ignores case; any text other than one, two or onepointfive selects
            // StopBits.None.
            switch (strStopBits.ToLower())
            {                   // 串口停止位即StopBits
                case "one":com1.StopBits = StopBits.One;break;
                case "two":com1.StopBits = StopBits.Two;break;
                case "onepointfive":com1.StopBits = StopBits.OnePointFive;break;
                default:com1.StopBits = StopBits.None; break;
            }
            // Only the text "on", in any case, raises both lines; every other value lowers both.
            if (strRtsFlow.ToLower() == "on")
                {com1.DtrEnable = true; com1.RtsEnable = true; }// DTR置高
            else
                {com1.DtrEnable = false; com1.RtsEnable = false; }// DTR置低
            #endregion 
            //串口接收到数据的事件响应
            com1.DataReceived += new SerialDataReceivedEventHandler(JieShouComShuJu1);
            com1.PollDataReceived();
        }
        #region 读数
        /// <summary>
        /// Runs on a SerialPort worker thread, so every control access below goes through
        /// BeginInvoke, which does not wait while the window closes the port.
        /// </summary>
        private void JieShouComShuJu1(object sender, SerialDataReceivedEventArgs ee)            //jieshouCom1shuju
        {// 定义发过来的数据变量为strJieShouShuJu1
           string strJieShouShuJu1;
            try
            {
                System.Threading.Thread.Sleep(100);// 要加这个等待，不然shuju1.Length只有1。
                // Reading happens on the worker thread, and only the resulting string is captured
                // by the UI delegate.
                strJieShouShuJu1 = com1.ReadExisting();// 读最新的数据

                // 增加委托。
                base.BeginInvoke(new EventHandler(delegate
                {
                    
                    string readout = strJieShouShuJu1.ToString();
                    // A reply longer than 2048 characters is dropped without display and leaves
                    // AvailableCh unchanged.
                    if (readout.Length > 2048)
                    {
                        return;
                    }
                    // Three passes turn the reply into one line of fields. The first removes a
                    // leading line that is just "r" together with the whitespace after it. The
                    // second cuts everything from the next line break on, and the third collapses
                    // whitespace runs to one space. Example: "r\r\n 1.5  2.0\r\nOK" becomes "1.5
                    // 2.0".
                    string readoutLine = Regex.Replace(
                        Regex.Replace(
                            Regex.Replace(readout,
                                @"^r\r\n\s*", ""),
                            @"\s*\r\n.*$", ""),
                        @"\s+", " ");

                    // A trailing space left by the collapse becomes an empty last field that still
                    // counts, e.g. "1 2 3 4 5 6 7 8 " splits into 9 fields.
                    string[] readoutSplit = readoutLine.Split(' ');

                    int ch = -1;

                    // Only field counts of 8k+1, for k from 0 to 8, are accepted, and ch is one
                    // less, so the last field is never checked. Nine fields give ch = 8, while one
                    // field gives ch = 0 with nothing checked. Any other count drops the reply.
                    switch (readoutSplit.Length)
                    {
                        case 1:ch = 0;break;
                        case 9:ch = 8;break;
                        case 17:ch = 16;break;
                        case 25:ch = 24;break;
                        case 33:ch = 32;break;
                        case 41:ch = 40;break;
                        case 49:ch = 48;break;
                        case 57:ch = 56;break;
                        case 65:ch = 64;break;
                        default: return;
                    }

                    for (int n = 0; n < ch; n++)
                    {
                        // Each field before index ch must parse as an invariant-culture number,
                        // with thousands separators allowed; one bad field drops the whole reply.
                        if (!double.TryParse(readoutSplit[n], NumberStyles.Number, CultureInfo.InvariantCulture, out _))
                        {
                            return;
                        }
                    }

                    AvailableCh = ch;

                    // The raw reply, not the cleaned line, goes on top of the existing text, and
                    // nothing trims older entries.
                    richTextBox1.Text = readout + "\n" + richTextBox1.Text;



                }));
            }
            catch (Exception ex)
            {
                // Exceptions raised outside the delegate, such as from ReadExisting, are reported
                // here. The inner try swallows any failure of the report itself, so nothing
                // escapes onto the port's thread.
                try
                {
                    SystemMessageManager.ShowSystemMessage(ex.ToString());
                }
                catch { }
            }
        }
        #endregion
        private void OpenCOMAll()
        {
            try
            {//如果用用串口直接返回
                if (com1.IsOpen)//判断端口是否被打开
                {
                    // A click while the port is open only shows this message and leaves the port
                    // as it is.
                    SystemMessageManager.ShowSystemMessage("The serial port is already opened!");
                    return;
                }
                else//没有打开则执行打开关闭程序
                {
                    try
                    {
                        GuanBiCOM1();
                        // 串口初始化
                        ChuShiHuaCOM1();
                        // 打开串口
                        com1.Open();
                    }
                    catch (Exception ex)
                    {
                        // 初始化
                        ChuShiHuaCOM1();
                        // After a failed open, com1 is replaced by a new SerialPort with default
                        // settings and no handler attached, and the next click configures that new
                        // object through ChuShiHuaCOM1.
                        com1 = new System.IO.Ports.SerialPort();
                        // Only the message is carried over, so the outer catch shows it after the
                        // "串口异常:" prefix and without the original stack trace.
                        throw new Exception(ex.Message);
                    }
                }
            }
            catch (Exception se)
            {
                SystemMessageManager.ShowSystemMessage("串口异常:"+se.Message.ToString());
            }
        }
        #region 关闭端口
        private void GuanBiCOM1()
        {
            // The handler is removed before closing, so DataReceived no longer reaches
            // JieShouComShuJu1 once the port is shut.
            if (com1.IsOpen)
            {
                // 取消数据接收事件
                com1.DataReceived -= new SerialDataReceivedEventHandler(JieShouComShuJu1);
                com1.Close();
            }
        }
        #endregion


        private void timer1_Tick(object sender, EventArgs e)
        {
            // On each tick, every second while the timer runs, this polls the buffer directly;
            // s_DataReceived ignores both null arguments.
            s_DataReceived(null, null);//超时直接执行此方法读数据
        }
        #region 点击读数收数事件
        private void button1_Click(object sender, EventArgs e)              //duShu
        {
            this.OpenCOMAll();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Sends the text exactly as typed, with no line ending added.
            com1.Write(textBox1.Text);
        }
        #endregion

        /// <summary>
        /// Rewrites config.ini in place, replacing each "ZhongYingWen=zh" with "ZhongYingWen=en"
        /// and ending every line with CRLF. Each original line, followed by "\r" and the value of
        /// i, is also appended to the rich text box.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
           int i = 0;
            string filePath = "config.ini";
            filePath = FilePathHelper.GetAbsolutePath(filePath);
            
            string strLine;
            // The file is read with Encoding.Default but written as GB2312, so its bytes can
            // change when the system code page differs.
            var sr = new StreamReader(filePath, Encoding.Default);
            string Allliens = "";
            while ((strLine = sr.ReadLine()) != null)
            {
               Allliens = Allliens + strLine.ToString().Replace("ZhongYingWen=zh","ZhongYingWen=en") + "\r\n";
                richTextBox1.Text += strLine.ToString()+"\r"+i.ToString();
            }
            // The reader must be closed before WriteAllText opens the same file for writing.
            sr.Close();
            System.IO.File.WriteAllText(filePath, Allliens, Encoding.GetEncoding("GB2312"));
            //保存文件为GB2312，也就是ANSI
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void button5_Click(object sender, EventArgs e)
        {
            string XiangMuBianHao = txtXiangMuBianHao.Text;
            
            string cishu= "";
            // int.Parse throws on a non-integer count; zero or a negative count adds no inserts,
            // but the select still runs.
            int shuliang= int.Parse(txtShuLiang.Text);
            string strSql = "select cishu from BD_YW_XMCanShu where id in(  select MAX(id) from BD_YW_XMCanShu where XiangMuCode=@XiangMuCode)";
            // The newest row by id supplies the starting count; if the project has no row, cishu
            // stays empty.
            System.Data.DataTable dt = SqlCommandExecuter.ExecuteQuery(strSql, new[] { new SqlParameter("@XiangMuCode", XiangMuBianHao) });
             if (dt.Rows.Count>0)
            {
                cishu = dt.Rows[0]["cishu"].ToString();
            }


            Random rd = new Random();
            int num = 0;
            string str = "";
            for (int i = 0; i < shuliang; i++)
            {
                str = "";
                for (int k =1; k <= 32; k++)
                {
                    // The upper bound is exclusive, so values run from 10 to 79 and are always two
                    // digits. Each joined string is therefore 32×2 digits plus 31 asterisks, 95
                    // characters.
                    num = rd.Next(10, 80);
                    str = str  + num.ToString()+ "*";
                }
                str = str.Substring(0, str.Length - 1);

                // Starts from 1 if the project has no earlier row; throws if the stored value is
                // not an integer.
                cishu = ((string.IsNullOrEmpty(cishu) ? 0 : int.Parse(cishu)) + 1).ToString();
                // Each insert is appended after the leading select, so the batch runs the select
                // first. For example, a last count of "5" with two rows requested inserts CiShu 6
                // and then 7. Only XiangMuCode is a parameter, shared by every insert.
                strSql= strSql + "insert into BD_YW_XMCanShu (XiangMuCode,CiShu,CanShuZhi,adddatetime) values (@XiangMuCode,'"+cishu+"','" +str+"',getdate()) ";

            }
            // The whole batch goes in one call; the default of 100 rows means one select followed
            // by 100 inserts.
            SqlCommandExecuter.ExecuteCommand(strSql, new[] { new SqlParameter("@XiangMuCode", XiangMuBianHao) });

        }

        private void s_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Nothing is read while the port is closed.
            if (!com1.IsOpen)
            {
                return;
            }
            // BytesToRead counts the receive buffer and is used as the read length.
            int n = com1.BytesToRead;                               //返回接收缓冲区中的字节数
            string recvstring = null;
            // Only exactly eight waiting bytes are shown; any other count, including zero, reaches
            // DiscardInBuffer, so a partial frame is lost rather than kept for the next tick.
            if (n == 8)
            {
                byte[] buf16 = new byte[n];                         //根据已接实际受缓冲区内的字节数降低缓冲区内存
                com1.Read(buf16, 0, n);                             //将缓冲区已读数据载入缓冲区
                
                foreach (byte SomeByte in buf16)
                {
                    // Each byte becomes two uppercase hex digits and a space, e.g. 10 becomes "0A
                    // ".
                    recvstring = recvstring + SomeByte.ToString("X2") + " ";
                }
                
                // The timestamp uses the current culture's format, and the newest frame goes on
                // top.
                richTextBox1.Text = "[" + DateTime.Now.ToString() + "] " + recvstring + "\n" + richTextBox1.Text;
                return;
            }
            com1.DiscardInBuffer();                                 // 丢弃来自串行驱动程序的接收缓冲区的数据
        }

        private void PortGet(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads every waiting byte into a local buffer and discards it.
            int n = com1.BytesToRead;
            byte[] buf = new byte[n];
            com1.Read(buf, 0, n);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // The query is a fixed union of 24 rows, each pairing a colour name with a hex code.
            string strSql = @"select '大红' as YanSeMingCheng,'#FF0000' as YanSeBianHao
union all 
 select '暗红' as YanSeMingCheng,'#8B0000' as YanSeBianHao
union all 
  select '紫罗兰红' as YanSeMingCheng,'#C71585' as YanSeBianHao
union all 
  select '紫红' as YanSeMingCheng,'#FF00FF' as YanSeBianHao
union all 
  select '靛蓝' as YanSeMingCheng,'#4B0082' as YanSeBianHao
union all 
  select '紫色' as YanSeMingCheng,'#800080' as YanSeBianHao
union all 
  select '暗紫色' as YanSeMingCheng,'#9932CC' as YanSeBianHao
union all 
  select '蓝紫色' as YanSeMingCheng,'#8A2BE2' as YanSeBianHao
union all 
  select '重褐色' as YanSeMingCheng,'#8B4513' as YanSeBianHao
union all 
  select '巧克力色' as YanSeMingCheng,'#D2691E' as YanSeBianHao
union all 
  select '玫瑰棕色' as YanSeMingCheng,'#BC8F8F' as YanSeBianHao
union all 
  select '橙红橘红' as YanSeMingCheng,'#FF4500' as YanSeBianHao
union all 
  select '深橙色' as YanSeMingCheng,'#FF8C00' as YanSeBianHao
union all 
  select '金色' as YanSeMingCheng,'#FFD700' as YanSeBianHao
union all 
  select '黄色' as YanSeMingCheng,'#FFFF00' as YanSeBianHao
union all 
  select '绿色' as YanSeMingCheng,'#008080' as YanSeBianHao
union all 
  select '墨绿' as YanSeMingCheng,'#2F4F4F' as YanSeBianHao
union all 
  select '黄绿' as YanSeMingCheng,'#9ACD32' as YanSeBianHao
union all 
  select '深蓝' as YanSeMingCheng,'#00008B' as YanSeBianHao
union all 
  select '宝蓝色' as YanSeMingCheng,'#4169E1' as YanSeBianHao
union all 
  select '闪蓝色' as YanSeMingCheng,'#1E90FF' as YanSeBianHao
union all 
  select '深天蓝' as YanSeMingCheng,'#00BFFF' as YanSeBianHao
union all 
  select '浅天蓝' as YanSeMingCheng,'#87CEFA' as YanSeBianHao
union all 
  select '藏青色' as YanSeMingCheng,'#5F9EA0' as YanSeBianHao 

";

            System.Data.DataTable dt = SqlCommandExecuter.ExecuteQuery(strSql);
            // The combo box shows the names, while SelectedValue returns the matching code such as
            // "#FF0000".
            comboBox1.DataSource = dt;
            comboBox1.DisplayMember = "YanSeMingCheng";
            comboBox1.ValueMember = "YanSeBianHao";



        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Parses the constant "1" and discards the result, so nothing on the form changes.
            Convert.ToInt32("1");
        }
    }
}
