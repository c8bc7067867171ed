/*
 * Drives the application's own forms end to end from xUnit tests. Each test builds a form, fills
 * its boxes and calls its private handlers by reflection, then reads back grids, charts, exported
 * files and database rows through the program's SqlCommandExecuter. A handler that opens a modal
 * dialog blocks, so Answer starts a WinForms timer first, and the timer's tick runs inside the
 * dialog's message loop and answers it. NewProject seeds a project through the new-project form
 * and inserts synthetic readings from Field and Reading, whose known values later assertions
 * recompute. All tests share one database, so names get GUID fragments and each test restores or
 * deletes what it changes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClassLibrary;
using ClassLibrary.UserClass;
using Xunit;

namespace CALDERA.Tests
{
    /// <summary>
    /// The program's jobs through its own forms, against the SQL Server stand-in: handlers are
    /// called as a click calls them, modal dialogs are answered from a timer as a user answers
    /// them, and the grids, charts, files and database rows are read back.
    /// </summary>
    public class ProgramJobsTests : IDisposable
    {
        /// <summary>
        /// A static constructor runs once for the class, before the first test instance, so every
        /// form built later finds the program initialised by ChuShiHua.
        /// </summary>
        static ProgramJobsTests()
        {
            Program.ChuShiHua();
        }

        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so this runs after
        /// every test. Tests also call it mid-run to clear older notices, so that a following
        /// Single finds only the notice just raised.
        /// </summary>
        public void Dispose()
        {
            // The notices (MessageBoxDIY) that the jobs leave open; disposed, as Close leaves one
            // that a modal dialog has disabled open under Mono.
            foreach (Form notice in Application.OpenForms.OfType<MessageBoxDIY>().ToArray())
                notice.Dispose();
        }

        /// <summary>
        /// Looks the field up on the runtime type, public or not, static or instance; when no field
        /// has that name GetField returns null and the GetValue call throws NullReferenceException.
        /// </summary>
        static object Get(object form, string name) =>
            form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>
        /// A wrong type argument fails here with InvalidCastException rather than at the assertion.
        /// </summary>
        static T Get<T>(object form, string name) => (T)Get(form, name);

        /// <summary>
        /// Invoke wraps any exception thrown by the handler in a TargetInvocationException, and a
        /// name with several overloads makes GetMethod throw AmbiguousMatchException.
        /// </summary>
        static object Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);

        /// <summary>
        /// Calls a handler with a null sender and empty arguments, so it must take (object,
        /// EventArgs) and must not depend on which control raised it.
        /// </summary>
        static void Click(object form, string handler) => Call(form, handler, null, EventArgs.Empty);

        /// <summary>
        /// Setting Text raises TextChanged as typing would, but no key events.
        /// </summary>
        static void Type(object form, string box, string text) => Get<Control>(form, box).Text = text;

        /// <summary>
        /// Runs the query through the program's own executer, so tests read the same database that
        /// the forms write to.
        /// </summary>
        static DataTable Sql(string sql, params SqlParameter[] parameters) => SqlCommandExecuter.ExecuteQuery(sql, parameters);

        /// <summary>Answers the next modal dialog that <paramref name="ready"/> accepts, from a timer
        /// that ticks inside its message loop.</summary>
        static Timer Answer(Func<Form, bool> ready, Action<Form> act)
        {
            // The timer must be started before the handler that shows the dialog, because
            // ShowDialog blocks the caller and only the dialog's message loop keeps ticks coming;
            // it polls every 100 ms until the dialog is up.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // LastOrDefault picks the most recently opened match, so a dialog shown on top of
                // another matching one is answered first; the Visible check skips forms that exist
                // but are not yet shown.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && ready(f));
                if (dialog == null) return;
                // The timer is disposed before act runs, because act may open a nested modal
                // dialog whose message loop would otherwise tick this timer again and answer
                // twice.
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
            // Callers ignore the returned timer; it disposes itself once it has answered.
            return timer;
        }

        /// <summary>
        /// Typed form of Answer: the filter sees only forms of type T, and both callbacks receive
        /// the form already cast.
        /// </summary>
        static Timer Answer<T>(Func<T, bool> ready, Action<T> act) where T : Form =>
            Answer(f => f is T && ready((T)f), f => act((T)f));

        /// <summary>Accepts the folder dialog, opened on the folder that the form's dialog names.
        /// The exports join the file name with a backslash, which Mono maps to a folder only with
        /// MONO_IOMAP=all, as the program is started and the tests are run.</summary>
        static Timer AcceptFolder() =>
            Answer(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", f => ((IButtonControl)f.AcceptButton).PerformClick());

        /// <summary>
        /// Compares each row's cell as a string, and Convert.ToString gives "" for null cells.
        /// Returns null when no row matches, which tests use to check that a row is gone.
        /// </summary>
        static DataGridViewRow Row(DataGridView grid, string column, string value) =>
            grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells[column].Value) == value);

        /// <summary>A new project made in XinJianXiangMu (channels cong..dao of the 64 default ones
        /// enabled) and, when samples is above 0, that many stored readings of 16 channels, the
        /// temperature and two heat blocks: rising curves, channel c's rise at 40 + 2c.</summary>
        static string NewProject(string name, int cong, int dao, int samples)
        {
            // A project's code is the second it is made in, so no two share one.
            System.Threading.Thread.Sleep(1000);
            // Shown without ShowDialog, so its handlers can be called directly with no dialog to
            // answer.
            var create = new XinJianXiangMu();
            create.Show();
            // Each entry is "boxName:text", split at the colon. The channel range boxes are filled
            // here, before the range button reads them.
            foreach (var box in new[] { "txtXiangMuMingCheng:" + name, "txtMuBanMingCheng:模板", "txtJiLiDianYa:0.5", "txtCaiJiCiShu:" + samples, "txtCaiJiPinLv:1", "txtJiLiPinLv:1000", "txtXZCong:" + cong, "txtXZDao:" + dao })
                Type(create, box.Split(':')[0], box.Split(':')[1]);
            // Applies the typed cong..dao range to the channel grid before the confirm button
            // saves the project.
            Click(create, "btnHXuanZe_Click");
            Click(create, "btnDanJuBianHaoOK_Click");
            // XiangMuCode stays readable on the closed form object and is used below to tie the
            // readings to the project.
            create.Close();
            // Inserts CiShu 0 to samples-1 straight into the readings table, without the run
            // window. With samples 0 the loop inserts nothing, leaving the project for a run to
            // fill.
            for (int i = 0; i < samples; i++)
                Sql("insert into BD_YW_XMCanShu (XiangMuCode,CiShu,CanShuZhi,AddDateTime) values (@XiangMuCode,@CiShu,@CanShuZhi,getdate())",
                    new SqlParameter("@XiangMuCode", create.XiangMuCode), new SqlParameter("@CiShu", i.ToString()), new SqlParameter("@CanShuZhi", Reading(i)));
            return create.XiangMuCode;
        }

        /// <summary>
        /// Logistic rise of 0.25 over a baseline 0.5 + 0.01·channel, centred on sample 40 +
        /// 2·channel, with width 6. For channel 2 at sample 44 the exponent is 0, so the value is
        /// 0.52 + 0.125 = 0.645; long before the centre it is about 0.52, long after about 0.77.
        /// </summary>
        static double Field(int sample, int channel) => 0.5 + 0.01 * channel + 0.25 / (1 + Math.Exp((40 + 2 * channel - sample) / 6.0));

        /// <summary>
        /// Joins 16 channel values with '*', each up to five decimals in invariant culture, then
        /// three fixed fields, 19 in all. Sample 0, channel 0 is 0.5 + 0.25/(1+e^6.67) ≈ 0.50032.
        /// The first fixed field, 37.2, is what the CSV export shows as the temperature.
        /// </summary>
        static string Reading(int sample) =>
            string.Join("*", Enumerable.Range(0, 16).Select(c => Field(sample, c).ToString("0.#####", CultureInfo.InvariantCulture))) + "*37.2*37.0*0.0";

        [Fact]
        public void MainWindowMenusToolbarsAboutDemoModeAndExit()
        {
            // ChuShiHua returns the main window.
            CALDERAMain main = Program.ChuShiHua();
            main.Show();
            Func<string, ToolStripMenuItem> item = name => Get<ToolStripMenuItem>(main, name);

            item("newWindowToolStripMenuItem").PerformClick();
            item("newWindowToolStripMenuItem").PerformClick();
            // Subset checks that both new window titles are among the MDI children's titles, so
            // any other child windows do not fail the test.
            Assert.Subset(main.MdiChildren.Select(f => f.Text).ToHashSet(), new[] { "窗口 0", "窗口 1" }.ToHashSet());
            item("cascadeToolStripMenuItem").PerformClick();
            item("tileVerticalToolStripMenuItem").PerformClick();
            item("closeAllToolStripMenuItem").PerformClick();
            Assert.Empty(main.MdiChildren);

            // First clicks hide both bars; the second toolbar click shows the toolbar again and
            // leaves the status bar hidden.
            item("toolBarToolStripMenuItem").PerformClick();
            item("statusBarToolStripMenuItem").PerformClick();
            Assert.False(Get<ToolStrip>(main, "toolStrip").Visible);
            Assert.False(Get<StatusStrip>(main, "statusStrip").Visible);
            item("toolBarToolStripMenuItem").PerformClick();
            Assert.True(Get<ToolStrip>(main, "toolStrip").Visible);

            item("aboutToolStripMenuItem").PerformClick();
            // The about form opens as an MDI child of the main window, and exactly one must exist.
            Form about = main.MdiChildren.OfType<GuanYuWoMen>().Single();
            Assert.Equal("关于", about.Text);
            Assert.Equal("当前版本：V2.3(20221008)", Get<Label>(about, "lblBanBen").Text);

            // Each switch of the demo mode tells so in a message box, which the user closes.
            Func<Form, bool> box = f => f.GetType().FullName.Contains("MessageBox") && !(f is MessageBoxDIY);
            // Registered before the click, because the click blocks in the message box until the
            // timer closes it; a fresh answer is needed for each switch.
            Answer(box, f => f.Close());
            item("demoToolStripMenuItem").PerformClick();
            // The first switch turns demo mode on with 16 channels and a count of 200; the second
            // switch sets the mode back to 0.
            Assert.Equal(16, Globalspace.DemoMode);
            Assert.Equal(200, Globalspace.DemoMode_Count);
            Answer(box, f => f.Close());
            item("demoToolStripMenuItem").PerformClick();
            Assert.Equal(0, Globalspace.DemoMode);

            item("closeToolStripMenuItem").PerformClick();
            // The close item disposes the main window, not just hides it.
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void TemplatesAreAddedEditedByDoubleClickDeletedWhenTickedAndCleared()
        {
            // A random suffix keeps the template name unique in the shared table, so Row finds
            // this test's row only.
            string name = "模板" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var form = new MuBanGuanLi();
            form.Show();
            try
            {
                foreach (var box in new[] { "txtMuBanMingCheng:" + name, "txtCaiJiPinLv:2", "txtCaiJiCiShu:50", "txtJiLiDianYa:0.5", "txtJiLiPinLv:1000" })
                    Type(form, box.Split(':')[0], box.Split(':')[1]);
                // Saving reloads dgv1, so the new row can be found by name right away.
                Click(form, "btnSave_Click");
                var grid = Get<DataGridView>(form, "dgv1");
                DataGridViewRow row = Row(grid, "MuBanMingCheng", name);
                Assert.Equal("50", row.Cells["CaiJiCiShu"].Value.ToString());

                Click(form, "btnClear_Click");
                Assert.Equal("", Get<TextBox>(form, "txtMuBanMingCheng").Text);
                // Column 1 of the found row; the double-click copies that row back into the boxes,
                // which Clear has just emptied, and fills txtId.
                Call(form, "dgv1_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, row.Index));
                Assert.Equal(name, Get<TextBox>(form, "txtMuBanMingCheng").Text);
                Type(form, "txtCaiJiCiShu", "80");
                Click(form, "btnXiuGai_Click");
                // txtId comes from the double-click, so the check after the edit reads the same
                // row by its id.
                string id = Get<TextBox>(form, "txtId").Text;
                Assert.Equal("80", Sql("select CaiJiCiShu from BD_JC_MuBan where id=@id", new SqlParameter("@id", id)).Rows[0][0].ToString());

                // The row is looked up again because the edit reloaded the grid; delete acts on
                // ticked rows and removes them from the table and the grid.
                Row(grid, "MuBanMingCheng", name).Cells["CheckBox"].Value = true;
                Click(form, "btnDelete_Click");
                Assert.Empty(Sql("select * from BD_JC_MuBan where id=@id", new SqlParameter("@id", id)).Rows);
                Assert.Null(Row(grid, "MuBanMingCheng", name));
            }
            finally
            {
                // The form is closed even when an assertion fails, so no window is left open for
                // later tests.
                form.Close();
            }
        }

        [Fact]
        public void DefaultChannelsAreListedEditedSavedAndRefreshed()
        {
            var form = new TongTaoSheZhi();
            form.Show();
            var grid = Get<DataGridView>(form, "dgv1");
            try
            {
                // One row a channel of the largest device, in channel order.
                Assert.Equal(Enumerable.Range(1, 64).Select(i => i.ToString()), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["XuHao"].Value.ToString()));
                // Row index 1 is channel 2; the refresh after the save reloads the grid from the
                // table, so the checks read the stored name.
                grid.Rows[1].Cells["TongDaoMingCheng"].Value = "参比";
                Click(form, "saveToolStripButton_Click");
                Click(form, "referhToolStripButton_Click");
                Assert.Equal("参比", grid.Rows[1].Cells["TongDaoMingCheng"].Value);
                // Only the renamed channel differs among the first three rows by id; channels 1
                // and 3 keep their defaults.
                Assert.Equal(new[] { "CH1", "参比", "CH3" }, Sql("select TongDaoMingCheng from BD_JC_TongDao order by id").Rows.Cast<DataRow>().Take(3).Select(r => r[0].ToString()));
            }
            finally
            {
                // Puts back the default name and saves it, so the shared channel table is left as
                // the test found it.
                grid.Rows[1].Cells["TongDaoMingCheng"].Value = "CH2";
                Click(form, "saveToolStripButton_Click");
                form.Close();
            }
        }

        [Fact]
        public void NewProjectFromATemplateAndAChannelRangeLoadsInTheRunWindow()
        {
            string template = "模板" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Inserted directly with a sample count of 40 and a voltage of 0.7, values that the
            // run window must show after loading the project.
            Sql("insert into BD_JC_MuBan (MuBanMingCheng,CaiJiPinLv,CaiJiCiShu,JiLiDianYa,JiLiPinLv) values (@n,'3','40','0.7','500')", new SqlParameter("@n", template));
            var run = new XiangMuXinJian();
            run.Show();
            try
            {
                // 新建: name the project, pick the template in XuanZeMuBan, tick channels 2-5, 确定.
                Answer<XinJianXiangMu>(d => Get<DataGridView>(d, "dgv1").Rows.Count > 0, create =>
                {
                    Type(create, "txtXiangMuMingCheng", "新项目");
                    Answer<XuanZeMuBan>(p => Get<DataGridView>(p, "dgv1").Rows.Count > 0, pick =>
                    {
                        var templates = Get<DataGridView>(pick, "dgv1");
                        templates.CurrentCell = Row(templates, "MuBanMingCheng", template).Cells["MuBanMingCheng"];
                        Click(pick, "btnQueDing_Click");
                    });
                    Click(create, "btnXuanZe_Click");
                    Type(create, "txtXZCong", "2");
                    Type(create, "txtXZDao", "5");
                    Click(create, "btnHXuanZe_Click");
                    Click(create, "btnDanJuBianHaoOK_Click");
                });
                // Opens the new-project dialog, which the timer above fills and confirms; the
                // project is then loaded in the run window.
                Click(run, "newToolStripButton_Click");

                string code = Get<TextBox>(run, "txtId").Text;
                Assert.NotEqual("", code);
                Assert.Equal(new[] { "新项目", template, "40", "0.7" }, new[] { "txtXiangMuMingCheng", "txtMuBanMingCheng", "txtCaiJiCiShu", "txtJiLiDianYa" }.Select(b => Get<TextBox>(run, b).Text));
                DataTable channels = Sql("select TongDaoMingCheng,ShiFouQiYong from BD_YW_XMTongDao where XiangMuCode=@c order by id", new SqlParameter("@c", code));
                Assert.Equal(64, channels.Rows.Count);
                // Ticking channels 2 to 5 marks zero-based rows 1 to 4 enabled among all 64
                // channel rows of the project.
                Assert.Equal(new[] { 1, 2, 3, 4 }, Enumerable.Range(0, 64).Where(i => channels.Rows[i]["ShiFouQiYong"].ToString() == "True"));
                Assert.Equal(64, Get<DataGridView>(run, "dgv1").Rows.Count);
                // The reference list holds one entry for each of the 4 enabled channels.
                Assert.Equal(4, Get<ComboBox>(run, "cmbCanBiTongDao").Items.Count);

                // 取消 in a second new-project dialog leaves the loaded project.
                Answer<XinJianXiangMu>(d => true, create => Click(create, "btnDanJuBianHaoNO_Click"));
                // The project loaded above must survive the cancelled dialog, so txtId still holds
                // its code.
                Click(run, "newToolStripButton_Click");
                Assert.Equal(code, Get<TextBox>(run, "txtId").Text);

                // The exit button disposes the run window.
                Click(run, "TuiChuStripButton_Click");
                Assert.True(run.IsDisposed);
            }
            finally
            {
                // Disposing again after the exit is harmless and closes the window when an
                // assertion fails first.
                run.Dispose();
            }
        }

        [Fact]
        public void DemoRunRecordsToTheSampleCountWithBalanceModesDetailViewAndTxtExport()
        {
            // The demo menu's settings with 32 channels: readings of 32 channels, the temperature and
            // four heat blocks, the widest the run window pages through.
            Globalspace.SetDemoMode(32);
            Globalspace.SetDemoMode_Count(200);
            Globalspace.SetDemoMode_A(0.25);
            Globalspace.SetDemoMode_B(1.7);
            Globalspace.SetDemoMode_Kz(0.01);
            Globalspace.SetDemoMode_Temp(22.5);
            Globalspace.SetDemoMode_TempHb(28);
            Globalspace.SetDemoMode_Hb(2);
            // Channels 3 to 16 are enabled and no readings are stored, so every reading below
            // comes from the demo run.
            string code = NewProject("演示", 3, 16, 0);
            var run = new XiangMuXinJian();
            run.Show();
            // A fresh folder for each run, so the export's single .txt file is the only one there.
            string folder = Path.Combine(Path.GetTempPath(), "jobs" + Guid.NewGuid().ToString("N"));
            try
            {
                // The filter waits until the picker lists this project, then ticks it and
                // confirms.
                Answer<XiangMuGuanLi>(g => Row(Get<DataGridView>(g, "dgv1"), "XiangMuBianHao", code) != null, pick =>
                {
                    Row(Get<DataGridView>(pick, "dgv1"), "XiangMuBianHao", code).Cells["CheckBox"].Value = true;
                    Click(pick, "btnQueDing_Click");
                });
                Click(run, "openToolStripButton_Click");
                // The sample count box shows the demo count set above.
                Assert.Equal("200", Get<TextBox>(run, "txtCaiJiCiShu").Text);
                // 导出txt before any reading has nothing to export, and asks for a record.
                Dispose();
                Click(run, "daoChuToolStripButton_Click");
                // Only the notice raised by this click is open, since Dispose just cleared the
                // older ones.
                Assert.Equal("请选择记录", Get<Label>(Application.OpenForms.OfType<MessageBoxDIY>().Single(), "laberr").Text);
                Dispose();
                var temperatureAxis = Get<Chart>(run, "chartWenDu").ChartAreas[0].AxisY;
                // Opening the project gives the temperature chart a Y range with its minimum below
                // its maximum.
                Assert.True(temperatureAxis.Minimum < temperatureAxis.Maximum);
                // 打开 sets the timer up; 开始 starts it.
                Assert.False(Get<Timer>(run, "timer1").Enabled);
                Click(run, "KZButton_Click");
                Assert.True(Get<Timer>(run, "timer1").Enabled);
                // 201 direct calls for a count of 200. Calling the handler directly ignores the
                // timer's Enabled flag, so the extra tick checks that nothing is recorded past the
                // count.
                for (int i = 0; i <= 200; i++)
                    Call(run, "timer1_Tick", null, EventArgs.Empty);

                // It stopped at the count: 200 readings of 32 channels, temperature, four heat blocks.
                Assert.False(Get<Timer>(run, "timer1").Enabled);
                Assert.Equal("开始", Get<Button>(run, "KZButton").Text);
                Assert.Equal("是", Sql("select ShiFouWanCheng from BD_YW_XiangMu where XiangMuCode=@c", new SqlParameter("@c", code)).Rows[0][0]);
                DataTable readings = Sql("select CanShuZhi from BD_YW_XMCanShu where XiangMuCode=@c order by id", new SqlParameter("@c", code));
                Assert.Equal(200, readings.Rows.Count);
                Assert.All(readings.Rows.Cast<DataRow>(), r => Assert.Equal(37, r[0].ToString().Split('*').Length));
                Assert.Equal("22.5", Get<TextBox>(run, "txtShiShiWenDu").Text);
                // Field index of a '*'-joined reading, parsed in invariant culture as the readings
                // are stored.
                Func<string, int, double> value = (reading, channel) => double.Parse(reading.Split('*')[channel], CultureInfo.InvariantCulture);
                string first = readings.Rows[0][0].ToString();

                var chart1 = Get<Chart>(run, "chart1");
                var summary = Get<Chart>(run, "chartHuiZong");
                var temperature = Get<Chart>(run, "chartWenDu");
                Assert.Equal(200, chart1.Series[0].Points.Count);
                // The run window's first point of the first series is the first stored reading of
                // that field, to four decimals.
                Assert.Equal(value(first, 0), chart1.Series[0].Points[0].YValues[0], 4);
                // Series 0 carries the demo temperature and series 1 the demo heat-block value,
                // both constant.
                Assert.All(temperature.Series[0].Points, p => Assert.Equal(22.5, p.YValues[0]));
                Assert.All(temperature.Series[1].Points, p => Assert.Equal(28, p.YValues[0]));
                // The summary holds the 32 channels of the readings; the project's other rows have none.
                Assert.Equal(32, summary.Series.Count(s => s.IsVisibleInLegend));
                // Series 32 and above belong to the project's other channel rows, which get no
                // points.
                Assert.Empty(summary.Series[32].Points);

                // 平衡时间 10, then 归零: each channel is zero at sample 10 (small charts plot rows from 1).
                Type(run, "txtPingHengShiJian", "10");
                Click(run, "btnShuaXin_Click");
                Get<RadioButton>(run, "rabGuiLing").Checked = true;
                string row10 = readings.Rows[10][0].ToString();
                // The point at X 10 is reading row 10 minus itself, so exactly zero.
                Assert.Equal(0, chart1.Series[0].Points.Single(p => p.XValue == 10).YValues[0]);
                // Point 0 sits at X 1, so it is row 1 minus row 10. A rising curve makes it
                // negative.
                Assert.Equal(value(readings.Rows[1][0].ToString(), 0) - value(row10, 0), chart1.Series[0].Points[0].YValues[0], 4);
                // The project is finished: its summary keeps the automatic Y range until one is set.
                Assert.True(double.IsNaN(summary.ChartAreas[0].AxisY.Minimum));

                // 归零对比 against the first enabled channel (channel 3): it is flat zero in the summary.
                Get<RadioButton>(run, "rabGuiLingDuiBi").Checked = true;
                Get<ComboBox>(run, "cmbCanBiTongDao").SelectedIndex = 1;
                // Moving to index 1 and back to 0 raises SelectedIndexChanged for the first entry,
                // channel 3, even when index 0 was already selected; setting the same index again
                // raises nothing.
                Get<ComboBox>(run, "cmbCanBiTongDao").SelectedIndex = 0;
                // Series 2 is channel 3, its own reference, so every point is zero to nine
                // decimals.
                Assert.All(summary.Series[2].Points, p => Assert.Equal(0, p.YValues[0], 9));
                string last = readings.Rows[199][0].ToString();
                // Series 5, channel 6, at the last reading: its own change since sample 10 minus
                // channel 3's change over the same span.
                Assert.Equal(value(last, 5) - value(row10, 5) - (value(last, 2) - value(row10, 2)), summary.Series[5].Points.Last().YValues[0], 4);
                // On page 2 the offsets are still those of sample 10.
                Click(run, "btnYeMa2_Click");
                // Each of the eight small charts on page 2 is still zero at X 10.
                Assert.All(Enumerable.Range(1, 8), n => Assert.Equal(0, Get<Chart>(run, "chart" + n).Series[0].Points.Single(p => p.XValue == 10).YValues[0], 9));
                Click(run, "btnYeMa1_Click");

                // 选择 3-4 and 刷新: the summary shows the ticked channels.
                Type(run, "txtXZCong", "3");
                Type(run, "txtXZDao", "4");
                Click(run, "btn_XuanZe_Click");
                Click(run, "btnShuaXin_Click");
                // Only series 2 and 3, channels 3 and 4, stay enabled after the range is applied.
                Assert.Equal(new[] { 2, 3 }, Enumerable.Range(0, summary.Series.Count).Where(i => summary.Series[i].Enabled));

                // The detail view of chart 3, its name changed and saved.
                Call(run, "chart3_DoubleClick", Get(run, "chart3"), EventArgs.Empty);
                Assert.True(Get<Control>(run, "pShuJuZhanShi").Visible);
                Assert.Equal(200, Get<Chart>(run, "chartXiangQing").Series[0].Points.Count);
                Assert.Equal("CH3", Get<TextBox>(run, "txtTongDaoMingCheng").Text);
                Type(run, "txtTongDaoMingCheng", "孔3");
                // The save changes the small chart's title and the project's channel row at index
                // 2, which is channel 3.
                Click(run, "btnXiuGai_Click");
                Assert.Equal("孔3", Get<Chart>(run, "chart3").Titles[0].Text);
                Assert.Equal("孔3", Sql("select TongDaoMingCheng from BD_YW_XMTongDao where XiangMuCode=@c order by id", new SqlParameter("@c", code)).Rows[2][0]);

                Click(run, "saveToolStripButton_Click");

                // 导出txt: one plate a reading, channels in A1..C8, the rest of the 96 wells 0.
                Directory.CreateDirectory(folder);
                // Set before the export, so the folder dialog opens on this folder and
                // AcceptFolder confirms it.
                Get<FolderBrowserDialog>(run, "folderBrowserDialog1").SelectedPath = folder;
                AcceptFolder();
                Click(run, "daoChuToolStripButton_Click");
                // The 200 readings give 400 lines that begin with A1.
                string[] lines = File.ReadAllLines(Directory.GetFiles(folder, "*.txt").Single());
                Assert.Equal(400, lines.Count(l => l.StartsWith("A1\t")));
                Assert.Equal("演示", lines[0].Split('\t')[1]);
                Assert.Equal("A1\t" + first.Split('*')[0], lines[6]);
                Assert.Equal("B4\t" + first.Split('*')[15], lines[21]);
                Assert.Equal("C8\t" + first.Split('*')[31], lines[37]);
                // Wells after the 32 channels are written as 0, up to H12 at 6 + 84 + 11 = 101.
                Assert.Equal("C9\t0", lines[38]);
                Assert.Equal("H12\t0", lines[101]);
            }
            finally
            {
                // Demo mode is switched off even when an assertion fails, so later tests run
                // without it.
                Globalspace.SetDemoMode(0);
                run.Close();
                // Removes the export folder if it was made.
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ProjectListSearchResetSoftDeleteAndThePickersConfirmAndCopy()
        {
            string name = "项目" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Channels 1 to 16 enabled and no readings, enough for listing, picking and copying.
            string code = NewProject(name, 1, 16, 0);
            var list = new XiangMuGuanLi();
            list.Show();
            var grid = Get<DataGridView>(list, "dgv1");
            try
            {
                Assert.NotNull(Row(grid, "XiangMuBianHao", code));
                Type(list, "txtXiangMuMingCheng", name);
                Click(list, "btnSercher_Click");
                // The unique name narrows the search to exactly this project.
                Assert.Equal(new[] { code }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["XiangMuBianHao"].Value.ToString()));
                Click(list, "btnChongZhi_Click");
                Click(list, "btnChongZhi_Click");
                Assert.Equal("", Get<TextBox>(list, "txtXiangMuMingCheng").Text);
                // The enabled filter offers exactly two entries, in this order.
                Assert.Equal(new object[] { "是", "否" }, Get<ComboBox>(list, "cmbShiFouQiYong").Items.Cast<object>());

                // The picker: 确定 hands back the ticked project; 复制 copies it under the typed name.
                var picker = new XiangMuGuanLi("加载");
                picker.Show();
                var pickerGrid = Get<DataGridView>(picker, "dgv1");
                Row(pickerGrid, "XiangMuBianHao", code).Cells["CheckBox"].Value = true;
                Click(picker, "btnQueDing_Click");
                Assert.Equal(DialogResult.OK, picker.DialogResult);
                // After confirming, txtXiangMuCode holds the ticked project's code.
                Assert.Equal(code, picker.txtXiangMuCode);
                Type(picker, "txtXiangMuMingCheng", name + "副本");
                // A project's code comes from the second it is made in, so the copy waits a second
                // to get a new code.
                System.Threading.Thread.Sleep(1000);
                Click(picker, "btnFuZhi_Click");
                string copy = picker.txtXiangMuCode;
                picker.Dispose();
                Assert.NotEqual(code, copy);
                Assert.Equal(name + "副本", Sql("select XiangMuName from BD_YW_XiangMu where XiangMuCode=@c", new SqlParameter("@c", copy)).Rows[0][0]);
                Func<string, string[]> flags = c => Sql("select ShiFouQiYong from BD_YW_XMTongDao where XiangMuCode=@c order by id", new SqlParameter("@c", c)).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
                // The copy has the same enabled flags as the original, channel row by channel row.
                Assert.Equal(flags(code), flags(copy));

                // 删除 only marks the project disabled; the list then leaves it out.
                Click(list, "btnChongZhi_Click");
                Row(grid, "XiangMuBianHao", code).Cells["CheckBox"].Value = true;
                Click(list, "btn_ShanChu_Click");
                // The project row stays in the table; only its enabled column changes, and the
                // list no longer shows it.
                Assert.Equal("否", Sql("select ShiFouQiYong from BD_YW_XiangMu where XiangMuCode=@c", new SqlParameter("@c", code)).Rows[0][0]);
                Assert.Null(Row(grid, "XiangMuBianHao", code));
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void ProjectDetailsAddTickedChannelsToDataProcessingAndExportCsvAndTxt()
        {
            string name = "导出" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // 60 stored readings give known values for the detail, CSV and txt checks.
            string code = NewProject(name, 1, 16, 60);
            string folder = Path.Combine(Path.GetTempPath(), "jobs" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var list = new XiangMuGuanLi();
            list.Show();
            try
            {
                Row(Get<DataGridView>(list, "dgv1"), "XiangMuBianHao", code).Cells["CheckBox"].Value = true;
                // 详情 opens the project's channels; 选择 2-3, 添加到数据处理.
                Answer<XiangMuTongDao>(d => true, details =>
                {
                    Assert.Equal(16, Get<DataGridView>(details, "dgv1").Rows.Count);
                    Type(details, "txtXZCong", "2");
                    Type(details, "txtXZDao", "3");
                    Click(details, "btn_XuanZe_Click");
                    Click(details, "btn_XinZengTongDao_Click");
                    details.Close();
                });
                Click(list, "btnXiangQing_Click");
                // Ordered by name, so row 0 is CH2 and row 1 is CH3.
                DataTable added = Sql("select TongDaoID,TongDaoMingCheng from BD_YW_YSTongDao where XiangMuMingCheng=@n order by TongDaoMingCheng", new SqlParameter("@n", name));
                Assert.Equal(new[] { "CH2", "CH3" }, added.Rows.Cast<DataRow>().Select(r => r[1].ToString()));
                DataTable points = Sql("select XuHao,ShuZhi from BD_YW_YSTongDaoMX where TongDaoID=@id", new SqlParameter("@id", added.Rows[1][0]));
                Assert.Equal(60, points.Rows.Count);
                // CH3 is field 2 of each reading. At point 30 it is 0.52 + 0.25/(1+e^(14/6)) ≈
                // 0.5421.
                Assert.Equal(Field(30, 2), Convert.ToDouble(points.Rows.Cast<DataRow>().Single(r => r[0].ToString() == "30")[1]), 4);

                // Each export asks a file name, then a folder.
                var dialog = Get<FolderBrowserDialog>(list, "folderBrowserDialog1");
                // The CSV export first, then the txt export; each is answered by a new Answer
                // registered before its click.
                foreach (var export in new[] { "DaoChuStripButton_Click", "toolStripButton1_Click" })
                {
                    Answer<WenJianMingCheng>(d => true, d =>
                    {
                        // AcceptFolder is started before btnXiuGai_Click, because that click opens
                        // the folder dialog and blocks.
                        Type(d, "txtWenJianMC", name);
                        dialog.SelectedPath = folder;
                        AcceptFolder();
                        Click(d, "btnXiuGai_Click");
                    });
                    Click(list, export);
                }
                string[] csv = File.ReadAllLines(Directory.GetFiles(folder, "*.csv").Single());
                Assert.Equal("Local time,System time, 1, 2, 3, 4, 5, 6, 7, 8, 9,10,11,12,13,14,15,16,Temperature", csv[0]);
                // A header line and one line for each of the 60 readings.
                Assert.Equal(61, csv.Length);
                string[] row = csv[2].Split(',');
                // csv[2] is the second reading: its count column is 2, column 2 is field 0 of
                // Reading(1), column 18 is the 37.2 field.
                Assert.Equal(new[] { "2", Reading(1).Split('*')[0], "37.2" }, new[] { row[1], row[2], row[18] });
                string[] txt = File.ReadAllLines(Directory.GetFiles(folder, "*.txt").Single());
                // 120 lines beginning with A1 for 60 readings, the same two per reading as the run
                // window's export gives for 200.
                Assert.Equal(120, txt.Count(l => l.StartsWith("A1\t")));
                Assert.Equal(name, txt[0].Split('\t')[1]);
                Assert.Equal("B4\t" + Reading(0).Split('*')[15], txt[21]);

                // A CSV export that cannot write its file says so: a folder there has its name.
                Dispose();
                string blocked = Path.Combine(folder, "blocked");
                // A folder named like the CSV file keeps the export from creating it.
                Directory.CreateDirectory(Path.Combine(blocked, name + ".csv"));
                Answer<WenJianMingCheng>(d => true, d =>
                {
                    Type(d, "txtWenJianMC", name);
                    dialog.SelectedPath = blocked;
                    AcceptFolder();
                    Click(d, "btnXiuGai_Click");
                });
                Click(list, "DaoChuStripButton_Click");
                // The failure notice's text begins with the failure prefix.
                Assert.StartsWith("导出失败;", Get<Label>(Application.OpenForms.OfType<MessageBoxDIY>().Single(), "laberr").Text);
            }
            finally
            {
                list.Close();
                // The recursive delete also removes the blocked folder.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SingleChannelAnalysisBalancesSmoothsDifferentiatesFindsPeaksEstimatesAndSaves()
        {
            string name = "分析" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string code = NewProject(name, 1, 16, 200);
            // The checks below use field 2 of each reading, which is CH3.
            var form = new TongDaoXiangQing(code, "3", name, "CH3");
            form.Show();
            var chart = Get<Chart>(form, "chartB");
            try
            {
                Assert.Equal("数据汇总", chart.Titles[0].Text);
                Assert.Equal(200, chart.Series[0].Points.Count);

                // 归零 from sample 10: 190 points, the first 0, plotted from time 11.
                Type(form, "txtPingHengShiJian", "10");
                Type(form, "txtPingHengShiJianDao", "");
                Click(form, "btnGuiLing_Click");
                Assert.Equal(190, chart.Series[0].Points.Count);
                // Balancing from sample 10 keeps 190 of the 200 points; the first plotted is
                // sample 11 at zero.
                Assert.Equal(new[] { 11.0, 0.0 }, new[] { chart.Series[0].Points[0].XValue, chart.Series[0].Points[0].YValues[0] });
                // Expected plateau height: Field(199,2) − Field(10,2) ≈ 0.77 − 0.5209 ≈ 0.249.
                double top = Field(199, 2) - Field(10, 2);

                Get<RadioButton>(form, "rabGaoSi").Checked = true;
                Click(form, "btnPHChuLi_Click");
                Assert.Equal(190, chart.Series[1].Points.Count);
                Get<RadioButton>(form, "rabDuoXiangShi").Checked = true;
                Type(form, "txtJieShu", "9");
                Click(form, "btnPHChuLi_Click");
                // With txtJieShu 9 the fit stays within 0.02 of the balanced data at every point.
                Assert.InRange(Enumerable.Range(0, 190).Max(i => Math.Abs(chart.Series[0].Points[i].YValues[0] - chart.Series[1].Points[i].YValues[0])), 0, 0.02);
                double[] smoothed = chart.Series[1].Points.Select(p => p.YValues[0]).ToArray();

                // 保存: the start's 10 zeros, then every smoothed point from the first on.
                Click(form, "btn_shuJuBaoCun_Click");
                string id = Sql("select TongDaoID from BD_YW_YSTongDao where XiangMuMingCheng=@n", new SqlParameter("@n", name)).Rows[0][0].ToString();
                double[] saved = Sql("select XuHao,ShuZhi from BD_YW_YSTongDaoMX where TongDaoID=@id", new SqlParameter("@id", id)).Rows.Cast<DataRow>()
                    .OrderBy(r => Convert.ToInt32(r[0])).Select(r => Convert.ToDouble(r[1])).ToArray();
                Assert.Equal(200, saved.Length);
                // The 10 samples before the balance point are stored as zero, then the 190
                // smoothed values, matched to within 1e-9.
                Assert.All(saved.Take(10), v => Assert.Equal(0, v));
                Assert.Equal(smoothed, saved.Skip(10), new Tolerance(1e-9));

                // 求导, then 寻峰: the growth peak, labelled with the time the axis shows.
                Click(form, "btnQiuDao_Click");
                Assert.Equal(190, chart.Series[2].Points.Count);
                Click(form, "btnXunFeng_Click");
                DataPoint peak = chart.Series[2].Points.OrderByDescending(p => p.YValues[0]).First();
                Assert.StartsWith(YuYanBao.YuYanBaoNeiRong(Globalspace.YuYanBao, "Time") + "：" + peak.XValue + "；", peak.Label);
                // Channel index 2 rises fastest at sample 40 + 2·2 = 44, so the highest derivative
                // point must lie within three of that.
                Assert.InRange(peak.XValue, 40 + 4 - 3, 40 + 4 + 3);

                // 参数获取: A from the plateau, Tlag where the curve reaches 0.066 A.
                Click(form, "btnCanShuHuoQu_Click");
                // The A box holds the plateau height computed above, to two decimals.
                Assert.Equal(top, double.Parse(Get<TextBox>(form, "txtA2").Text), 2);
                int tlag = int.Parse(Get<TextBox>(form, "txtTlag").Text);
                // Tlag counts from the balance point, so it is sample tlag + 10. The rise there
                // must lie between 3% and 12% of the plateau, around the 0.066 target.
                Assert.InRange(Field(tlag + 10, 2) - Field(10, 2), 0.03 * top, 0.12 * top);
                // 岡珀茲: A·exp(-exp(e·Kz/A·(Tlag - t) + 1)) from those boxes, A·exp(-e) one after Tlag.
                double a = double.Parse(Get<TextBox>(form, "txtA2").Text);
                Get<RadioButton>(form, "rabGBS").Checked = true;
                Click(form, "btnPHChuLi_Click");
                Assert.Equal(a * Math.Exp(-Math.E), chart.Series[1].Points[tlag + 1].YValues[0], 6);
                // By the end the fitted curve is above 90% of A.
                Assert.True(chart.Series[1].Points.Last().YValues[0] > 0.9 * a);

                // 重置: the whole recording again, without fits.
                Click(form, "btnQuXiao_Click");
                Assert.Equal(200, chart.Series[0].Points.Count);
                // Reset brings back all 200 points and empties the fit series.
                Assert.Empty(chart.Series[1].Points);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void APortSavedInTheDeviceSettingsIsTheOneTheProjectWindowOpensAfter()
        {
            var settings = new ChuShiHuaCanShu();
            settings.Show();
            var port = Get<ComboBox>(settings, "txtChuanKouHao");
            string before = port.Text;
            try
            {
                // A path string is typed into the port box; the save stores it.
                port.Text = "/tmp/ttyCALDERA-saved";
                Click(settings, "btnBaoCun_Click");
                using (var run = new XiangMuXinJian())
                    Assert.Equal("/tmp/ttyCALDERA-saved", Get(run, "strPortName"));
            }
            finally
            {
                // Restores the port found before the test and saves it again.
                port.Text = before;
                Click(settings, "btnBaoCun_Click");
                settings.Close();
            }
        }

        [Fact]
        public void ReadingsOfEachChannelAndHeatBlockCountAreTold()
        {
            // 8 to 64 channels, the temperature, then no heat block or one a bank of 8.
            var form = new ChuShiHuaCanShu();
            try
            {
                for (int ch = 8; ch <= 64; ch += 8)
                    foreach (int hb in new[] { 0, ch / 8 })
                    {
                        // A console reply ending in one line of ch + 1 + hb numbers, 0.50, 0.51
                        // and so on. With ch 8 and hb 1 that is ten numbers, and index 8, 0.58, is
                        // the temperature.
                        string reply = "version\r\nVersion ER832 100\r\nER832> cal channel 1 get\r\nCalibration points of channel 1\r\nER832> r\r\n"
                            + string.Join(" ", Enumerable.Range(0, ch + 1 + hb).Select(i => (0.5 + i / 100.0).ToString(CultureInfo.InvariantCulture))) + "\r\nER832> ";
                        int nch = -1, nhb = -1;
                        string temp = "", readings = "";
                        // Returns 0 for these replies; the channel count, heat-block count and
                        // temperature come back through the ref arguments.
                        Assert.Equal(0, form.DetectACCS(reply, ref nch, ref nhb, ref temp, ref readings));
                        Assert.Equal(new[] { ch, hb }, new[] { nch, nhb });
                        Assert.Equal((0.5 + ch / 100.0).ToString(CultureInfo.InvariantCulture), temp);
                    }
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Lets Assert.Equal compare double sequences element by element within epsilon.
        /// GetHashCode returns 0 so that values counted equal never get different hashes.
        /// </summary>
        private class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            private readonly double epsilon;
            public Tolerance(double epsilon) { this.epsilon = epsilon; }
            public bool Equals(double a, double b) => Math.Abs(a - b) <= epsilon;
            public int GetHashCode(double a) => 0;
        }
    }
}
