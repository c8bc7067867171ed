using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClassLibrary.UserClass;
using Xunit;

namespace CALDERA.Tests
{
    /// <summary>
    /// The program's device jobs against the device stand-in that .ci/run starts on the port in
    /// tests/App.config's SERIALPORT (16 channels, 2 heat blocks), driven through the program's
    /// own forms: handlers are called as a click calls them, and the test thread pumps the
    /// window messages that the replies are marshalled through.
    /// </summary>
    public class DeviceTests
    {
        static DeviceTests()
        {
            Program.ChuShiHua();
        }

        static object Get(object form, string name) =>
            form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        static void Click(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });

        static void PumpUntil(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < 15)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void ConnectionTestShowsTheDeviceItsTemperatureAndStoresItsSettings()
        {
            string port = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[1];
            // The form stores the settings through the library's AppSettings.changeValue, in the
            // file that OpenExeConfiguration opens; the test puts the old value back.
            Func<string> stored = () => ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["SERIALPORT"].Value;
            string before = stored();
            var form = new ChuShiHuaCanShu();
            form.Show();
            try
            {
                Click(form, "btn_LianJie_Click");
                var label = (Label)Get(form, "lbExitMsg");
                PumpUntil(() => label.Text != "");

                Assert.Contains("OK will use a 16 channel device on " + port, label.Text);
                Assert.Equal("关闭", ((Button)Get(form, "btn_LianJie")).Text);
                double.Parse(((TextBox)Get(form, "txtDangQianWenDu")).Text, System.Globalization.CultureInfo.InvariantCulture);
                Assert.Equal(new[] { "37.0", "16", "2" }, stored().Split(',').Skip(7).Take(3));
            }
            finally
            {
                form.Close();
                ClassLibrary.ConfigManager.AppSettings.changeValue("SERIALPORT", before);
            }
        }

        [Fact]
        public void StartedProjectRecordsAndPlotsAReadingEachSamplingPeriod()
        {
            // A new project of one sample a second over the first 16 default channels. A project's
            // code is the second it is made in, so none made by an earlier test may share it.
            System.Threading.Thread.Sleep(1000);
            var create = new XinJianXiangMu();
            create.Show();
            foreach (var box in new[] { "txtXiangMuMingCheng:设备", "txtMuBanMingCheng:模板", "txtJiLiDianYa:0.5", "txtCaiJiCiShu:2", "txtCaiJiPinLv:1", "txtJiLiPinLv:1000" })
                ((TextBox)Get(create, box.Split(':')[0])).Text = box.Split(':')[1];
            Click(create, "btnHXuanZe_Click");
            Click(create, "btnDanJuBianHaoOK_Click");
            create.Close();
            string code = create.XiangMuCode;

            // 打开 picks it in the project picker, then 开始.
            var run = new XiangMuXinJian();
            run.Show();
            var picker = new Timer { Interval = 100 };
            picker.Tick += (s, e) =>
            {
                var guanli = Application.OpenForms.OfType<XiangMuGuanLi>().FirstOrDefault();
                var grid = guanli == null ? null : (DataGridView)Get(guanli, "dgv1");
                if (grid == null || grid.Rows.Count == 0) return;
                picker.Stop();
                grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["XiangMuBianHao"].Value.ToString() == code).Cells["CheckBox"].Value = true;
                Click(guanli, "btnQueDing_Click");
            };
            picker.Start();
            try
            {
                Click(run, "openToolStripButton_Click");
                Assert.Equal(code, ((TextBox)Get(run, "txtId")).Text);
                Click(run, "KZButton_Click");
                var chart1 = (Chart)Get(run, "chart1");
                DataTable rows = null;
                PumpUntil(() => (rows = SqlCommandExecuter.ExecuteQuery("select CiShu,CanShuZhi from BD_YW_XMCanShu where XiangMuCode=@XiangMuCode order by AddDateTime",
                    new SqlParameter("@XiangMuCode", code))).Rows.Count == 2);

                Assert.Equal(new[] { "0", "1" }, rows.Rows.Cast<DataRow>().Select(r => r["CiShu"].ToString()));
                string[] first = rows.Rows[0]["CanShuZhi"].ToString().Split('*');
                Assert.Equal(19, first.Length);
                Assert.Equal(new[] { 1.0, 2.0 }, chart1.Series[0].Points.Select(p => p.XValue));
                Assert.Equal(double.Parse(first[0], System.Globalization.CultureInfo.InvariantCulture), chart1.Series[0].Points[0].YValues[0]);
            }
            finally
            {
                picker.Dispose();
                run.Close();
            }
        }

        [Fact]
        public void ComTestWindowSendsATypedLineAndShowsTheReply()
        {
            // The hidden 系统管理 › COM测试: 读数 opens the port; a typed line ends with LF in
            // Mono's box; 写数 sends it, and the device's echo shows.
            using (CALDERAMain main = Program.ChuShiHua())
            {
                main.Show();
                ((ToolStripMenuItem)Get(main, "MenuItemCOMCeShi")).PerformClick();
                var window = main.MdiChildren.OfType<COMCeShi>().Single();
                try
                {
                    Click(window, "button1_Click");
                    ((TextBox)Get(window, "textBox1")).Text = "save\n";
                    Click(window, "button2_Click");
                    var shown = (RichTextBox)Get(window, "richTextBox1");
                    PumpUntil(() => shown.Text != "");
                    Assert.StartsWith("save", shown.Text);

                    // 生成 numbers the made-up readings of a project that has none yet from 1.
                    string code = "COM" + Guid.NewGuid().ToString("N").Substring(0, 8);
                    ((TextBox)Get(window, "txtXiangMuBianHao")).Text = code;
                    ((TextBox)Get(window, "txtShuLiang")).Text = "2";
                    Click(window, "button5_Click");
                    Assert.Equal(new[] { "1", "2" }, SqlCommandExecuter.ExecuteQuery("select CiShu from BD_YW_XMCanShu where XiangMuCode=@XiangMuCode order by id",
                        new SqlParameter("@XiangMuCode", code)).Rows.Cast<DataRow>().Select(r => r["CiShu"].ToString()));
                }
                finally
                {
                    window.Close();
                }
            }
        }

        [Fact]
        public void ReplyWithAWrongFieldCountIsRefused()
        {
            var form = new ChuShiHuaCanShu();
            string reply(int fields) => "version\r\nVersion ER832 100\r\nER832> cal channel 1 get\r\nCalibration points of channel 1\r\nER832> r\r\n"
                + string.Join(" ", Enumerable.Range(0, fields).Select(i => (0.5 + i / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture))) + "\r\nER832> ";
            int nch = -1, nhb = -1;
            string temp = "", readings = "";

            Assert.Equal(0, form.DetectACCS(reply(19), ref nch, ref nhb, ref temp, ref readings));
            Assert.Equal(16, nch);
            Assert.Equal(2, nhb);
            Assert.Equal("0.66", temp);
            nch = -1;
            Assert.Equal(1, form.DetectACCS(reply(18), ref nch, ref nhb, ref temp, ref readings));
            Assert.Equal(-1, nch);
            form.Dispose();
        }
    }
}
