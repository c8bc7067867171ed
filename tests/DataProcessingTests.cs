/*
 * Drives the program's channel windows, processing dialog, overlay window and normalisation and
 * curve windows as a user would, but through reflection. Get reads a control field by name and
 * Click calls a handler directly. Each test seeds its own rows with Channel under a project name
 * with a random suffix, and Remove deletes that project's rows in a finally block. A handler that
 * opens a modal dialog does not return until the dialog closes, so WhenShown must be armed before
 * the Click. Its timer works the dialog from inside that modal loop, and the returned check is
 * called after the Click returns. Notices is the only place notice texts are collected, and it
 * also disposes the notice forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ClassLibrary.UserClass;
using Xunit;

namespace CALDERA.Tests
{
    /// <summary>
    /// The channel data jobs (the raw, smoothed and derivative channel windows, the processing
    /// dialog, the curve overlay), normalisation and curve processing, driven through the
    /// program's own forms against the SQL Server stand-in (and, for normalisation, the device
    /// stand-in). Handlers are called as a click calls them; a modal dialog that a handler opens
    /// is worked from a timer inside its own message loop. Channels are inserted as the program
    /// writes them and removed afterwards.
    /// </summary>
    public class DataProcessingTests
    {
        /// <summary>
        /// Runs the program's start-up once, before the first test of this class; the returned main
        /// window is not kept here, and the curve-processing test calls it again to get one.
        /// </summary>
        static DataProcessingTests()
        {
            Program.ChuShiHua();
        }

        /// <summary>Each test starts with no notice left open by another.</summary>
        public DataProcessingTests()
        {
            // The returned texts are dropped; the call only disposes notices left by an earlier
            // test, so each test's Notices assertions see only its own.
            Notices();
        }

        /// <summary>
        /// Finds an instance field of any visibility on the form's runtime type. A wrong name makes
        /// GetField return null, so GetValue fails with a NullReferenceException; a wrong T fails
        /// the cast.
        /// </summary>
        static T Get<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>
        /// Only non-public instance methods are searched, so each handler named here must be
        /// private or protected. The handler gets a null sender and EventArgs.Empty. An exception
        /// it throws arrives wrapped in a TargetInvocationException.
        /// </summary>
        static void Click(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>Texts of the notices shown so far, which are then disposed: under Mono, Close
        /// leaves a notice open while a modal dialog keeps it disabled.</summary>
        static List<string> Notices()
        {
            // The list is taken before disposing, so the disposal does not change the collection
            // that is being read.
            var boxes = Application.OpenForms.OfType<MessageBoxDIY>().ToList();
            boxes.ForEach(b => b.Dispose());
            // Texts come back in the order the notice forms were listed. Tests compare the whole
            // list, so the number of notices is checked as well as their wording.
            return boxes.Select(b => Get<Label>(b, "laberr").Text).ToList();
        }

        /// <summary>
        /// Runs act on the form that matches once it is shown (from inside the modal loop of the
        /// handler that opens it); act closes it. A failure is kept and thrown by the returned check.
        /// </summary>
        static Action WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // Written on the UI thread by the tick and read by the returned check after the
            // handler's Click has come back.
            Exception error = null;
            bool done = false;
            // A Windows Forms timer ticks through the message loop, and that includes the modal
            // loop of a dialog a handler opened. This is how the tick runs while Click is still
            // blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms are taken, so a form that has been built but not yet shown is
                // passed over until a later tick. The first match in OpenForms order wins.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                // Stopped before act runs, because act may click into another modal dialog whose
                // loop would otherwise fire this tick again.
                timer.Stop();
                try { act(form); }
                catch (Exception ex) { error = ex; form.Close(); }
                // Set even when act failed; in that case the failure is reported through error
                // rather than through done.
                done = true;
            };
            timer.Start();
            // The returned check must be called after the Click that opens the dialog. It disposes
            // the timer, so a dialog that never appeared stops being polled. It then rethrows
            // act's failure, or fails with Assert.True, which raises TrueException.
            return () =>
            {
                timer.Dispose();
                if (error != null) throw new Exception("in the dialog", error);
                Assert.True(done, "the dialog did not open");
            };
        }

        /// <summary>
        /// Matches by type test, so a subclass of T is also taken.
        /// </summary>
        static Action WhenShown<T>(Action<T> act) where T : Form => WhenShown(f => f is T, f => act((T)f));

        /// <summary>
        /// Depth-first, with each control listed before its children. Dialogs built by the runtime,
        /// such as the file and folder dialogs, are searched through this.
        /// </summary>
        static IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        /// <summary>
        /// Keeps the message loop running for the given time, so timer ticks and callbacks posted
        /// to the UI thread, such as device replies, get handled. With a positive time, the loop
        /// body runs at least once.
        /// </summary>
        static void Pump(int milliseconds)
        {
            var clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>Inserts a channel and its points as the program's "add to data processing" and saves write them.</summary>
        static string Channel(string table, string project, string name, double[] values)
        {
            // The tick count, as text, is the channel's TongDaoID. Points and Ids find the channel
            // again by this value.
            string id = DateTime.Now.Ticks.ToString();
            var ps = new List<SqlParameter> { new SqlParameter("@TongDaoID", id), new SqlParameter("@XiangMuMingCheng", project), new SqlParameter("@TongDaoMingCheng", name) };
            // One batch inside a transaction: the header row first, then every point in a single
            // insert built from selects. The table prefix is joined into the text, and the callers
            // pass only YS, PH or QD.
            string sql = "begin tran insert into BD_YW_" + table + "TongDao (TongDaoID,XiangMuMingCheng,TongDaoMingCheng,AddDateTime) values (@TongDaoID,@XiangMuMingCheng,@TongDaoMingCheng,getdate()) insert into BD_YW_" + table + "TongDaoMX (TongDaoID,XuHao,ShuZhi)( ";
            for (int i = 0; i < values.Length; i++)
            {
                // XuHao is written as a quoted literal index and ShuZhi as a parameter. For the
                // values {1.0, 2.0}, this gives "select @TongDaoID,'0',@v0 union all select
                // @TongDaoID,'1',@v1".
                sql += (i > 0 ? " union all" : "") + " select @TongDaoID,'" + i + "',@v" + i;
                // The "R" format gives text that parses back to the same double, so exact
                // assertions such as Assert.Equal(values, Points(...)) can hold.
                ps.Add(new SqlParameter("@v" + i, values[i].ToString("R")));
            }
            SqlCommandExecuter.ExecuteQuery(sql + " ) commit", ps.ToArray());
            return id;
        }

        /// <summary>
        /// Points are returned in XuHao order. A channel with no detail rows gives an empty array,
        /// which the delete test relies on.
        /// </summary>
        static double[] Points(string table, string id) =>
            SqlCommandExecuter.ExecuteQuery("select XuHao,ShuZhi from BD_YW_" + table + "TongDaoMX where TongDaoID=@TongDaoID order by XuHao", new SqlParameter("@TongDaoID", id))
                .Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["ShuZhi"])).ToArray();

        /// <summary>
        /// Ordered by channel name, so index 0 is the channel whose name sorts first, not the one
        /// inserted first.
        /// </summary>
        static string[] Ids(string table, string project) =>
            SqlCommandExecuter.ExecuteQuery("select TongDaoID from BD_YW_" + table + "TongDao where XiangMuMingCheng=@p order by TongDaoMingCheng", new SqlParameter("@p", project))
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();

        /// <summary>
        /// Clears all three channel tables, because processing writes smoothed and derived channels
        /// into PH and QD under the same project name. Detail rows go first, since they are found
        /// through their header's project.
        /// </summary>
        static void Remove(string project)
        {
            foreach (string table in new[] { "YS", "PH", "QD" })
                SqlCommandExecuter.ExecuteQuery("delete from BD_YW_" + table + "TongDaoMX where TongDaoID in (select TongDaoID from BD_YW_" + table + "TongDao where XiangMuMingCheng=@p) delete from BD_YW_" + table + "TongDao where XiangMuMingCheng=@p", new SqlParameter("@p", project));
        }

        /// <summary>
        /// Samples f at 0, 1, …, n−1. For example, Curve(3, t =&gt; t * t) gives {0, 1, 4}.
        /// </summary>
        static double[] Curve(int n, Func<int, double> f) => Enumerable.Range(0, n).Select(f).ToArray();

        /// <summary>
        /// An unnormalised Gaussian with height 1 at the point at. For example, Peak(30, 30, 6) = 1
        /// and Peak(36, 30, 6) = e^−0.5 ≈ 0.607.
        /// </summary>
        static double Peak(int t, double at, double width) => Math.Exp(-(t - at) * (t - at) / (2 * width * width));

        /// <summary>The program reads its points back through their text, to 15 digits.</summary>
        static void Near(IEnumerable<double> expected, double[] actual, int digits = 9)
        {
            // The lengths are compared first, because Zip alone would stop silently at the shorter
            // sequence.
            Assert.Equal(expected.Count(), actual.Length);
            foreach (var pair in expected.Zip(actual, (e, a) => new[] { e, a }))
                Assert.Equal(pair[0], pair[1], digits);
        }

        /// <summary>
        /// The processing DataSets hold one table per channel, named dt0, dt1, …, in the order of
        /// the dialog's channel rows.
        /// </summary>
        static double[] Column(DataSet ds, int table) => ds.Tables["dt" + table].Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["ShuZhi"])).ToArray();

        /// <summary>A channel window listing only the given project's channels, with all of them ticked as a click ticks them.</summary>
        static T Manager<T>(string project) where T : Form => (T)Manager(typeof(T), project);

        /// <summary>
        /// The form is shown before the search, so its load-time setup has run. The project filter
        /// is then set and the search clicked. Every listed row's CheckBox cell is set directly; no
        /// click event is raised.
        /// </summary>
        static Form Manager(Type window, string project)
        {
            // The window type needs a public parameterless constructor.
            var form = (Form)Activator.CreateInstance(window);
            form.Show();
            Get<TextBox>(form, "txtXiangMuMingCheng").Text = project;
            Click(form, "btn_ChaXun_Click");
            foreach (DataGridViewRow row in Get<DataGridView>(form, "dgv1").Rows)
                row.Cells["CheckBox"].Value = true;
            return form;
        }

        [Theory]
        [InlineData("YS", typeof(YSTongDaoGuanLi))]
        [InlineData("PH", typeof(PHTongDaoGuanLi))]
        [InlineData("QD", typeof(QDTongDaoGuanLi))]
        public void ChannelWindowListsSearchesAndDeletesTheTickedChannels(string table, Type window)
        {
            // A random suffix keeps this run's channels apart from any left by another run. Remove
            // deletes by this same name.
            string project = "通道" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string a = Channel(table, project, "CH1", new[] { 1.0, 2.0 });
            string b = Channel(table, project, "CH12", new[] { 3.0 });
            var form = Manager(window, project);
            try
            {
                var grid = Get<DataGridView>(form, "dgv1");
                Assert.Equal(2, grid.Rows.Count);
                // CH1 does not contain "12" but CH12 does, so the expected single row shows that
                // the name field is matched as a part of the name.
                Get<TextBox>(form, "txtTongDaoMingCheng").Text = "12";
                Click(form, "btn_ChaXun_Click");
                Assert.Equal(new[] { "CH12" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TongDaoMingCheng"].Value.ToString()));

                // After the filter, the only row is CH12, so the delete takes b and leaves a.
                grid.Rows[0].Cells["CheckBox"].Value = true;
                Click(form, "btn_ShanChu_Click");
                Assert.Equal(new[] { "删除成功" }, Notices());
                Assert.Equal(new[] { a }, Ids(table, project));
                // b's detail points are expected to go along with its header row.
                Assert.Empty(Points(table, b));
                Assert.Equal(new[] { 1.0, 2.0 }, Points(table, a));
            }
            finally
            {
                form.Close();
                Remove(project);
            }
        }

        [Theory]
        [InlineData("YS", typeof(YSTongDaoGuanLi))]
        [InlineData("PH", typeof(PHTongDaoGuanLi))]
        [InlineData("QD", typeof(QDTongDaoGuanLi))]
        public void ExportedChannelsImportBackAsTheSameChannels(string table, Type window)
        {
            string project = "导出测试" + Guid.NewGuid().ToString("N").Substring(0, 6);
            double[] values = { 0.5, 1.25, -0.0625 };
            string id = Channel(table, project, "通道一", values);
            // An empty field keeps its own column on the way back.
            string unnamed = Channel(table, project, "", new[] { 2.5 });
            // A fresh temporary folder, removed with its contents in finally.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var form = Manager(window, project);
            try
            {
                // 导出: the file-name prompt, then the folder.
                string title = null;
                // Preset so the folder dialog opens on this folder and its OK button accepts it.
                Get<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = folder;
                // Both dialog checks are armed before the export Click, because that Click blocks
                // while the prompt and then the folder dialog are open.
                Action named = WhenShown<WenJianMingCheng>(prompt =>
                {
                    title = prompt.Text;
                    // A slash in the name is written as its full-width form.
                    Get<TextBox>(prompt, "txtWenJianMC").Text = "channels/1";
                    Click(prompt, "btnXiuGai_Click");
                });
                // The folder dialog is found by the title the runtime gives it and confirmed
                // through its own OK button.
                Action chosen = WhenShown(f => f.Text == "Browse For Folder", f => Controls(f).OfType<Button>().First(c => c.Text == "OK").PerformClick());
                Click(form, "btn_DaoChu_Click");
                // The prompt's check comes first, so a failure inside it is reported before the
                // folder check's failure.
                named();
                chosen();
                Assert.Equal("文件名称", title);
                Assert.Equal(new[] { "导出成功" }, Notices());
                // The slash typed at the prompt appears as the full-width solidus, and ".csv" is
                // added.
                string file = Path.Combine(folder, "channels／1.csv");
                // Written in GB2312, the encoding the import reads (whatever the system's own).
                using (var written = new StreamReader(file, System.Text.Encoding.GetEncoding("gb2312"), false))
                    Assert.StartsWith("TongDaoID,XiangMuMingCheng,TongDaoMingCheng,XuHao,ShuZhi\n" + id + "," + project + ",通道一,0,0.5\n", written.ReadToEnd());

                // 导入 of the same file: the Personal place (Mono's dialog refuses to open from a
                // folder that is missing, such as a Desktop that was never made), then its name.
                Action opened = WhenShown(f => f.Text == "请选择文件", f =>
                {
                    // The list is taken once; the three steps below find the place button, the
                    // file-name box and Open in it.
                    var controls = Controls(f).ToList();
                    // Control.OnClick is protected, so it is called through reflection on the
                    // runtime's place button labelled Personal.
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controls.Single(c => c.GetType().Name == "PopupButton" && c.Text == "Personal"), new object[] { EventArgs.Empty });
                    // The editable combo box that is still empty is the file-name box. A full path
                    // typed there opens that file.
                    controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.Text == "").Text = file;
                    controls.OfType<Button>().First(c => c.Text == "Open").PerformClick();
                });
                // The import Click blocks until the open dialog closes, which is why opened was
                // armed first.
                Click(form, "btn_DaoRu_Click");
                opened();
                Assert.Equal(new[] { "数据导入成功" }, Notices());
                // The imported copy is expected under the old TongDaoID with the table code
                // appended, so it does not collide with the channel that is still stored.
                var imported = SqlCommandExecuter.ExecuteQuery("select * from BD_YW_" + table + "TongDao where TongDaoID=@id", new SqlParameter("@id", id + table)).Rows.Cast<DataRow>().Single();
                Assert.Equal(project, imported["XiangMuMingCheng"]);
                Assert.Equal("通道一", imported["TongDaoMingCheng"]);
                Assert.Equal(values, Points(table, id + table));
                // An empty name is expected to come back as an empty string, not as DBNull.
                Assert.Equal("", SqlCommandExecuter.ExecuteQuery("select TongDaoMingCheng from BD_YW_" + table + "TongDao where TongDaoID=@id", new SqlParameter("@id", unnamed + table)).Rows[0][0]);
                Assert.Equal(new[] { 2.5 }, Points(table, unnamed + table));
            }
            finally
            {
                form.Close();
                Directory.Delete(folder, true);
                Remove(project);
            }
        }

        [Fact]
        public void RangeSelectionTicksItsRowsAndRefusesABadRange()
        {
            string project = "选择范围" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Three channels, CH1 to CH3. The first point is 1, 2 or 3, so the channels differ.
            for (int i = 1; i <= 3; i++) Channel("YS", project, "CH" + i, new[] { 1.0 * i, 2.0, 3.0 });
            var form = Manager<YSTongDaoGuanLi>(project);
            TDChuLi dialog = null;
            try
            {
                var grid = Get<DataGridView>(form, "dgv1");
                // One character per row, in grid order: "1" if ticked and "0" if not. For example,
                // "011" means rows 2 and 3 are ticked.
                Func<string> ticks = () => string.Concat(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CheckBox"].Value.ToString() == "True" ? "1" : "0"));
                Action<string, string> select = (from, to) =>
                {
                    Get<TextBox>(form, "txtXZCong").Text = from;
                    Get<TextBox>(form, "txtXZDao").Text = to;
                    Click(form, "btn_XuanZe_Click");
                };
                // The range counts from 1: 2 to 3 ticks the second and third rows.
                select("2", "3");
                Assert.Equal("011", ticks());
                Assert.Empty(Notices());
                // The range is refused when it is reversed, starts at 0, ends past the 3 rows, or
                // is empty. Each refusal gives one notice and leaves the ticks as they were.
                foreach (var bad in new[] { new[] { "3", "2" }, new[] { "0", "1" }, new[] { "2", "4" }, new[] { "", "" } })
                {
                    select(bad[0], bad[1]);
                    Assert.Equal(new[] { "请选择正确范围" }, Notices());
                    Assert.Equal("011", ticks());
                }

                // The processing dialog's balance range: its start may not be 0 nor its end past the points.
                var channels = new DataTable();
                foreach (string c in new[] { "id", "XuHao", "TongDaoMingCheng", "XiangMuMingCheng" }) channels.Columns.Add(c);
                channels.Rows.Add(Ids("YS", project)[0], "0", "CH1", project);
                // "平滑" is the mode the raw window opens the dialog in; the text is not changed
                // here.
                dialog = new TDChuLi("平滑", channels);
                dialog.Show();
                // A start of 0 is refused, because the start counts points from 1.
                Get<TextBox>(dialog, "txtPingHengShiJian").Text = "0";
                Click(dialog, "btn_GuiLing_Click");
                Assert.Equal(new[] { "开始时间不能为零" }, Notices());
                Get<TextBox>(dialog, "txtPingHengShiJian").Text = "1";
                // The channel has 3 points, so an end of 4 is past them.
                Get<TextBox>(dialog, "txtPingHengShiJianDao").Text = "4";
                Click(dialog, "btn_GuiLing_Click");
                Assert.Equal(new[] { "请选择正确范围" }, Notices());
                // Balanced from 1, two points are left: too few for the derivative's five-point formula.
                Get<TextBox>(dialog, "txtPingHengShiJianDao").Text = "";
                Click(dialog, "btn_GuiLing_Click");
                Get<RadioButton>(dialog, "rabDuoXiangShi").Checked = true;
                Get<TextBox>(dialog, "txtJieShu").Text = "1";
                Click(dialog, "btn_PHChuLi_Click");
                Click(dialog, "btn_QiuDao_Click");
                Assert.Equal(new[] { "请选择正确范围" }, Notices());
            }
            finally
            {
                dialog?.Close();
                form.Close();
                Remove(project);
            }
        }

        [Theory]
        [InlineData("YS", typeof(YSTongDaoGuanLi), "btn_PingHuaChuLi_Click")]
        [InlineData("PH", typeof(PHTongDaoGuanLi), "btn_QiuDaoChuLi_Click")]
        [InlineData("QD", typeof(QDTongDaoGuanLi), "btn_QiuDaoChuLi_Click")]
        public void MoreThanTwelveTickedChannelsOnlyShowTheLimit(string table, Type window, string process)
        {
            string project = "十三通道" + Guid.NewGuid().ToString("N").Substring(0, 6);
            for (int i = 1; i <= 13; i++) Channel(table, project, "CH" + i, new[] { 1.0, 2.0, 3.0 });
            var form = Manager(window, project);
            try
            {
                bool opened = false;
                // The dialog should never open, so done stays false.
                Action closed = WhenShown<TDChuLi>(dialog => { opened = true; dialog.Close(); });
                Click(form, process);
                // The check's Assert.True fails with TrueException when no dialog appeared; this
                // confirms that none did.
                Assert.Throws<Xunit.Sdk.TrueException>(closed);
                Assert.False(opened);
                Assert.Equal(new[] { "当前最多处理12条线段" }, Notices());
            }
            finally
            {
                form.Close();
                Remove(project);
            }
        }

        [Fact]
        public void ZeroBalanceSubtractsTheStartPointAndTheReferenceChannel()
        {
            string project = "归零平衡" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // a is quadratic and b is sinusoidal, so neither is already zero at its start.
            double[] a = Curve(20, t => 1 + 0.1 * t * t), b = Curve(20, t => 2 + Math.Sin(t));
            var channels = new DataTable();
            foreach (string c in new[] { "id", "XuHao", "TongDaoMingCheng", "XiangMuMingCheng" }) channels.Columns.Add(c);
            channels.Rows.Add(Channel("YS", project, "A", a), "0", "A", project);
            channels.Rows.Add(Channel("YS", project, "B", b), "1", "B", project);
            var dialog = new TDChuLi("平滑", channels);
            dialog.Show();
            try
            {
                // Start 5 to the end, without and then with B as the reference.
                Get<TextBox>(dialog, "txtPingHengShiJian").Text = "5";
                Get<TextBox>(dialog, "txtPingHengShiJianDao").Text = "";
                Get<ComboBox>(dialog, "cmbSFDuiBi").Text = "否";
                Click(dialog, "btn_GuiLing_Click");
                // From start 5 to the end, 15 of the 20 points remain, each minus the point before
                // the start, a[4]. For example, the first value is a[5] − a[4] = (1 + 2.5) − (1 +
                // 1.6) = 0.9.
                Near(Curve(15, i => a[5 + i] - a[4]), Column(TDChuLi.dsYH, 0));
                Near(Curve(15, i => b[5 + i] - b[4]), Column(TDChuLi.dsYH, 1));

                Get<ComboBox>(dialog, "cmbSFDuiBi").Text = "是";
                // Index 1 picks B as the reference. Each channel's balanced curve then has B's
                // balanced curve subtracted from it.
                Get<ComboBox>(dialog, "cmbCanBiTongDao").SelectedIndex = 1;
                Click(dialog, "btn_GuiLing_Click");
                Near(Curve(15, i => a[5 + i] - a[4] - (b[5 + i] - b[4])), Column(TDChuLi.dsYH, 0));
                // B minus itself leaves every point at exactly 0.
                Assert.All(Column(TDChuLi.dsYH, 1), v => Assert.Equal(0, v));
                Assert.Empty(Notices());
            }
            finally
            {
                dialog.Close();
                Remove(project);
            }
        }

        [Fact]
        public void FivePointDerivativeIsExactForACubicAndExtendsToTheEnds()
        {
            double[] cubic = Curve(10, t => t * t * t - 2 * t);
            // The second argument is the number of points to use, here all 10.
            double[] d = TDChuLi.Differential(cubic, cubic.Length);
            // In the middle, the derivative of t³ − 2t is expected to be 3t² − 2 exactly. For
            // example, d[2] = 10 and d[3] = 25.
            for (int t = 2; t <= 7; t++)
                Assert.Equal(3 * t * t - 2, d[t], 9);
            // The two points at each end continue the straight line through their inner neighbours.
            Assert.Equal(2 * d[2] - d[3], d[1], 9);
            // With d[2] = 10 and d[3] = 25, this gives d[1] = 2·10 − 25 = −5 and d[0] = 3·10 −
            // 2·25 = −20.
            Assert.Equal(3 * d[2] - 2 * d[3], d[0], 9);
            Assert.Equal(2 * d[7] - d[6], d[8], 9);
            Assert.Equal(3 * d[7] - 2 * d[6], d[9], 9);
        }

        [Fact]
        public void ProcessingFromTheRawWindowSmoothsDifferentiatesAndSavesWholeChannels()
        {
            string project = "平滑求导" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // A: a peak on an offset (the Gaussian fit's model); B: a cubic (the polynomial's).
            double[] a = Curve(60, t => 0.3 + 0.5 * Peak(t, 30, 6)), b = Curve(60, t => 1 + 0.01 * t - 0.0004 * t * t + 0.000005 * t * t * t);
            Channel("YS", project, "A", a);
            Channel("YS", project, "B", b);
            var form = Manager<YSTongDaoGuanLi>(project);
            double[] gauss = null, poly = null, first = null, second = null;
            try
            {
                Action worked = WhenShown<TDChuLi>(dialog =>
                {
                    // The dialog's grid has exactly the two channels. Their order is read from the
                    // grid, so B is whichever row is not A.
                    int A = Get<DataGridView>(dialog, "dgv1").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["TongDaoMingCheng"].Value.ToString() == "A").Index, B = 1 - A;
                    Get<TextBox>(dialog, "txtPingHengShiJian").Text = "5";
                    Get<TextBox>(dialog, "txtPingHengShiJianDao").Text = "";
                    Get<ComboBox>(dialog, "cmbSFDuiBi").Text = "否";
                    Click(dialog, "btn_GuiLing_Click");

                    Get<RadioButton>(dialog, "rabDuoXiangShi").Checked = true;
                    // An order-3 polynomial can fit B's cubic exactly, which is why poly is
                    // checked to 6 places.
                    Get<TextBox>(dialog, "txtJieShu").Text = "3";
                    Click(dialog, "btn_PHChuLi_Click");
                    poly = Column(TDChuLi.dsPH, B);
                    Get<RadioButton>(dialog, "rabGaoSi").Checked = true;
                    Click(dialog, "btn_PHChuLi_Click");
                    // The Gaussian fit replaces the smoothed column, and the save below is
                    // expected to store A's Gaussian curve.
                    gauss = Column(TDChuLi.dsPH, A);
                    Click(dialog, "btn_PingHuaBaoCun_Click");

                    // The derivatives are worked from the smoothed points currently in the dialog,
                    // which means the Gaussian fit.
                    Click(dialog, "btn_QiuDao_Click");
                    first = Column(TDChuLi.dsQD, A);
                    Click(dialog, "btn_ErCiQiuDao_Click");
                    second = Column(TDChuLi.dsQD2, A);
                    Click(dialog, "btn_QiuDaoBaoCun_Click");
                    dialog.Close();
                });
                Click(form, "btn_PingHuaChuLi_Click");
                worked();

                Assert.Equal(new[] { "保存成功", "保存成功" }, Notices());
                // Each fit gives back the curve of its own model (after the balance at point 4).
                for (int i = 0; i < 55; i++)
                {
                    Assert.Equal(b[5 + i] - b[4], poly[i], 6);
                    Assert.Equal(a[5 + i] - a[4], gauss[i], 3);
                }
                // first is expected to be the five-point derivative of the 55 smoothed points, and
                // second the same derivative taken of first.
                Near(TDChuLi.Differential(gauss, 55), first);
                Near(TDChuLi.Differential(first, 55), second);

                // Saved whole: 5 zeros before the balance start, then every processed point.
                string[] smoothed = Ids("PH", project), derived = Ids("QD", project);
                Assert.Equal(2, smoothed.Length);
                // The saved channel holds 5 leading zeros, then the 55 processed points, which
                // makes 60 as in the raw channel.
                Near(new double[5].Concat(gauss), Points("PH", smoothed[0]));
                Near(new double[5].Concat(second), Points("QD", derived[0]));
            }
            finally
            {
                form.Close();
                Remove(project);
            }
        }

        [Fact]
        public void SmoothedWindowDifferentiatesAndDerivativeWindowOverlaysWithPeaksAndTroughs()
        {
            string project = "曲线叠加" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // A rising line with a peak at 30 and a trough at 55, so the derivative has both a
            // high and a low point.
            Channel("PH", project, "CH1", Curve(80, t => 1 + 0.01 * t + 0.5 * Peak(t, 30, 5) - 0.3 * Peak(t, 55, 5)));
            var smoothed = Manager<PHTongDaoGuanLi>(project);
            double[] first = null;
            try
            {
                // 求导处理 opens the dialog on the smoothed points; the derivative is saved from point 0.
                Action derived = WhenShown<TDChuLi>(dialog =>
                {
                    // When opened from the smoothed window, the dialog hides the smoothing button.
                    Assert.False(Get<Button>(dialog, "btn_PHChuLi").Visible);
                    Click(dialog, "btn_QiuDao_Click");
                    first = Column(TDChuLi.dsQD, 0);
                    Click(dialog, "btn_QiuDaoBaoCun_Click");
                    dialog.Close();
                });
                Click(smoothed, "btn_QiuDaoChuLi_Click");
                derived();
                Assert.Equal(new[] { "保存成功" }, Notices());
                // With no leading zeros, the saved derivative equals the dialog's column point for
                // point.
                Near(first, Points("QD", Ids("QD", project).Single()));
            }
            finally
            {
                smoothed.Close();
            }

            var derivative = Manager<QDTongDaoGuanLi>(project);
            string title = null;
            var marks = new Dictionary<string, double[]>();
            double[] window = null;
            string[] times = null;
            try
            {
                // 曲线处理 shows the curves only; 曲线叠加 draws them together and 寻峰 marks them.
                Action overlaid = WhenShown<TDChuLi>(dialog =>
                {
                    // When opened from the derivative window, the dialog hides the derivative
                    // button as well.
                    Assert.False(Get<Button>(dialog, "btn_QiuDao").Visible);
                    Action searched = WhenShown<ShuJuDuiBi>(overlay =>
                    {
                        var chart = Get<Chart>(overlay, "chartXiangQing");
                        title = chart.Titles[0].Text;
                        // The peak search is limited to x from 10 to 70.
                        Get<TextBox>(overlay, "txtXCong").Text = "10";
                        Get<TextBox>(overlay, "txtXDao").Text = "70";
                        // Peaks, troughs, then both. window keeps the last search's points; the
                        // asserts use those points, which cover the same range each time.
                        foreach (string kind in new[] { "rabBoFeng", "rabBoGu", "rabAll" })
                        {
                            Get<RadioButton>(overlay, kind).Checked = true;
                            Click(overlay, "btnXunFeng_Click");
                            var points = chart.Series[0].Points;
                            window = points.Select(p => p.YValues[0]).ToArray();
                            // The points given the Circle marker are the marks; their y values are
                            // sorted, so the order of the marks does not matter.
                            marks[kind] = points.Where(p => p.MarkerStyle == MarkerStyle.Circle).Select(p => p.YValues[0]).OrderBy(y => y).ToArray();
                            if (kind == "rabAll")
                            {
                                var row = Get<DataGridView>(overlay, "dgv1").Rows[0];
                                // Grid times that no marked point has as its x. An empty result
                                // means each time in the grid's first row is the x of a marked
                                // point.
                                times = new[] { row.Cells["BoGuTime"].Value.ToString(), row.Cells["BoFengTime"].Value.ToString() }
                                    .Except(points.Where(p => p.MarkerStyle == MarkerStyle.Circle).Select(p => p.XValue.ToString(CultureInfo.InvariantCulture))).ToArray();
                            }
                        }
                        overlay.Close();
                    });
                    Click(dialog, "btn_ShuJuDuiBi_Click");
                    searched();
                    dialog.Close();
                });
                Click(derivative, "btn_QiuDaoChuLi_Click");
                overlaid();

                Assert.Equal("数据汇总", title);
                // The marks sit on the highest and lowest points of the window, at the times the grid shows.
                Assert.Equal(new[] { window.Max() }, marks["rabBoFeng"]);
                Assert.Equal(new[] { window.Min() }, marks["rabBoGu"]);
                Assert.Equal(new[] { window.Min(), window.Max() }, marks["rabAll"]);
                Assert.Empty(times);
                Assert.Empty(Notices());
            }
            finally
            {
                derivative.Close();
                Remove(project);
            }
        }

        [Fact]
        public void NormalisationReadsEachChannelsVoltagesFromTheDeviceAndTheRunWindowAppliesThem()
        {
            // A project of the 64 default channels (by number: saving the default channels gives
            // them new ids), only channels 9 to 16 enabled, as the new-project window writes it.
            string code = DateTime.Now.Ticks.ToString();
            // A project row whose code is the current tick count. Later queries find its channels
            // by this code.
            SqlCommandExecuter.ExecuteQuery("insert into BD_YW_XiangMu (XiangMuCode,XiangMuName,MuBanName,KaiShiTime,CaiJiPinLv,CaiJiCiShu,JiLiDianYa,JiLiPinLv) values (@c,'归一','模板',getdate(),'1','2','0.5','1000')", new SqlParameter("@c", code));
            // Each of the 64 default channels is copied by its XuHao. Only numbers 9 to 16 get
            // ShiFouQiYong set to "True".
            for (int i = 1; i <= 64; i++)
                SqlCommandExecuter.ExecuteQuery("insert into BD_YW_XMTongDao (XiangMuCode,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao,ShiFouQiYong) select @c,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao,@q from BD_JC_TongDao where XuHao=@n",
                    new SqlParameter("@c", code), new SqlParameter("@q", i >= 9 && i <= 16 ? "True" : "False"), new SqlParameter("@n", i.ToString()));
            var run = new XiangMuXinJian();
            run.Show();
            try
            {
                // The project picker: the row with this code is ticked, then confirmed.
                Action picked = WhenShown<XiangMuGuanLi>(guanli =>
                {
                    Get<DataGridView>(guanli, "dgv1").Rows.Cast<DataGridViewRow>().First(r => r.Cells["XiangMuBianHao"].Value.ToString() == code).Cells["CheckBox"].Value = true;
                    Click(guanli, "btnQueDing_Click");
                });
                Click(run, "openToolStripButton_Click");
                picked();
                // Gives the run window time to handle its queued messages after the project is
                // loaded.
                Pump(1000);

                // 归一设置 lists CH9..CH16: tick CH12 and CH16, read both voltages, type both
                // conductivities, 确定.
                string[] reading1 = null, reading2 = null;
                GuiYiTongDao normalise = null;
                Action saved = WhenShown<GuiYiTongDao>(dialog =>
                {
                    normalise = dialog;
                    var rows = Get<DataGridView>(dialog, "dgv1").Rows.Cast<DataGridViewRow>().ToList();
                    Assert.Equal(Enumerable.Range(9, 8).Select(n => "CH" + n), rows.Select(r => r.Cells["TongDaoMingCheng"].Value.ToString()));
                    // rows[3] and rows[7] are CH12 and CH16. Each gets conductivities 10 and 30.
                    foreach (var row in new[] { rows[3], rows[7] })
                    {
                        row.Cells["CheckBox"].Value = true;
                        row.Cells["DDLOne"].Value = "10";
                        row.Cells["DDLTwo"].Value = "30";
                    }
                    Click(dialog, "btn_DianYa1_Click");
                    // sendbuff is read straight after the click, then messages are pumped before
                    // the next reading.
                    reading1 = Get<string[]>(dialog, "sendbuff");
                    Pump(500);
                    Click(dialog, "btn_DianYa2_Click");
                    reading2 = Get<string[]>(dialog, "sendbuff");
                    Pump(500);
                    Click(dialog, "btnDanJuBianHaoOK_Click");
                });
                Click(run, "btnGuiYi_Click");
                saved();
                // After these steps the test expects normalisation to be left off for the run,
                // with the notice that says so.
                Assert.Equal("否", normalise.ShiFouGuiYi);
                Assert.Equal(new[] { "未进行归一设置" }, Notices());

                // Each listed channel has its own reading: the device stand-in's channel k reads
                // between 0.1·k and 0.1·k + 0.05.
                foreach (string[] reading in new[] { reading1, reading2 })
                    Assert.Equal(Enumerable.Range(9, 8).Select(n => (double)n), reading.Select(v => Math.Round(double.Parse(v, CultureInfo.InvariantCulture) * 10 - 0.25)));
                // Rows are in insertion order, so channel n is stored[n − 1]. Grid row r, which is
                // CH(9 + r), is therefore stored[r + 8].
                var stored = SqlCommandExecuter.ExecuteQuery("select * from BD_YW_XMTongDao where XiangMuCode=@c order by id", new SqlParameter("@c", code)).Rows;
                foreach (int row in new[] { 3, 7 })
                {
                    Assert.Equal(new object[] { "True", reading1[row], reading2[row], "10", "30" }, new[] { "ShiFouGY", "DianYaOne", "DianYaTwo", "DDLOne", "DDLTwo" }.Select(c => stored[row + 8][c]));
                }
                // stored[8] is CH9, which was not ticked. Its setting stays False and it has no
                // voltage.
                Assert.Equal(new object[] { "False", "" }, new[] { "ShiFouGY", "DianYaOne" }.Select(c => stored[8][c]));

                // The run window normalises the readings of those two channels, and only theirs:
                // the second voltage gives the second conductivity.
                var reply = Enumerable.Repeat("0.5", 67).ToArray();
                reply[11] = reading2[3];
                reply[15] = reading2[7];
                var apply = typeof(XiangMuXinJian).GetMethod("GuiYiShuJuQingXi", BindingFlags.Instance | BindingFlags.NonPublic);
                // A copy is passed, so any change the method makes to its argument cannot alter
                // reply, which is compared below.
                string[] normalised = (string[])apply.Invoke(run, new object[] { reply.Clone() });
                for (int i = 0; i < reply.Length; i++)
                    Assert.True((i == 11 || i == 15) ? Math.Abs(double.Parse(normalised[i]) - 30) < 1e-6 : normalised[i] == reply[i], "field " + i);
            }
            finally
            {
                run.Close();
                Notices();
                SqlCommandExecuter.ExecuteQuery("delete from BD_YW_XMTongDao where XiangMuCode=@c delete from BD_YW_XiangMu where XiangMuCode=@c", new SqlParameter("@c", code));
            }
        }

        [Fact]
        public void TwoPointNormalisationFollowsTheCurveThroughBothPoints()
        {
            var run = new XiangMuXinJian();
            try
            {
                var settings = new DataTable();
                foreach (string c in new[] { "ShiFouGY", "DianYaOne", "DianYaTwo", "DDLOne", "DDLTwo" }) settings.Columns.Add(c);
                // One normalised channel, with voltages 1 and 2 set against conductivities 10 and
                // 30, and one channel that is not normalised.
                settings.Rows.Add("True", "1", "2", "10", "30");
                settings.Rows.Add("False", "", "", "", "");
                // The settings are set directly in the field the normalisation reads, with no
                // database behind them.
                typeof(XiangMuXinJian).GetField("dtTDSheZhi", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(run, settings);
                var apply = typeof(XiangMuXinJian).GetMethod("GuiYiShuJuQingXi", BindingFlags.Instance | BindingFlags.NonPublic);
                // y = K·x / (1 − S·x) with S = 0.25 and K = 7.5 here.
                Assert.Equal(new[] { 18.0, 1.5 }, ((string[])apply.Invoke(run, new object[] { new[] { "1.5", "1.5" } })).Select(double.Parse));
                // At x = 1: K/(1 − S) = 7.5/0.75 = 10. This is the first calibration point, and at
                // x = 2 the formula gives 15/0.5 = 30. Likewise x = 1.5 gives 11.25/0.625 = 18,
                // while the second channel passes 1.5 through unchanged.
                Assert.Equal(10.0, double.Parse(((string[])apply.Invoke(run, new object[] { new[] { "1", "1" } }))[0]), 9);
            }
            finally
            {
                run.Dispose();
            }
        }

        [Fact]
        public void CurveProcessingOpensFromItsMenuItemAndFitsTheSampleData()
        {
            // The main window returned by start-up is disposed by the using block at the end.
            using (CALDERAMain main = Program.ChuShiHua())
            {
                main.Show();
                // 系统管理 › 测试平滑曲线, a hidden item.
                var item = Get<ToolStripMenuItem>(main, "toolStripMenuItem1");
                // The item is hidden, but PerformClick still runs its handler.
                Assert.False(item.Available);
                item.PerformClick();
                // Exactly one curve window is expected as an MDI child.
                var window = main.MdiChildren.OfType<QuXianChuLi>().Single();
                Notices();

                // At opening: the Gaussian fit of Data (offset 0.2, height 1.5, at 90, width 18).
                double[] fit = Get<double[]>(window, "FittedParams");
                // Parameters 2 to 5 of the fit, rounded to 2 places.
                Assert.Equal(new[] { 0.2, 1.5, 90, 18 }, fit.Skip(2).Take(4).Select(p => Math.Round(p, 2)));
                var chartA = Get<Chart>(window, "chartA");
                Assert.Equal(TestData.Data.Length, chartA.Series["Fit"].Points.Count);
                // Every residual of the fit stays within ±0.011.
                Assert.All(chartA.Series["Residual"].Points, p => Assert.InRange(p.YValues[0], -0.011, 0.011));

                // 高斯, 多项式 and 求导 on Data3 (offset 0.05, height 0.8, at 160, width 35).
                var chartB = Get<Chart>(window, "chartB");
                Click(window, "btnGS_Click");
                // The Gaussian curve is compared point by point with Data3, within the same
                // ±0.011.
                Assert.All(chartB.Series[1].Points.Zip(TestData.Data3, (p, d) => p.YValues[0] - d), r => Assert.InRange(r, -0.011, 0.011));
                Click(window, "btnDXS_Click");
                Assert.Equal(TestData.Data3.Length, chartB.Series[1].Points.Count);
                // A least-squares fit: closer to the data than the data's mean is.
                double mean = TestData.Data3.Average();
                // The sum of squared residuals is below a quarter of the sum of squared deviations
                // from the mean, which means R² > 0.75.
                Assert.True(chartB.Series[1].Points.Zip(TestData.Data3, (p, d) => (p.YValues[0] - d) * (p.YValues[0] - d)).Sum() < TestData.Data3.Sum(d => (d - mean) * (d - mean)) / 4);
                Click(window, "btnQD_Click");
                var slope = chartB.Series[1].Points;
                // A Gaussian at 160 with width 35 rises most steeply at 160 − 35 = 125. The
                // highest point of the derivative must therefore lie between 123 and 127.
                Assert.InRange(slope.First(p => p.YValues[0] == slope.Max(q => q.YValues[0])).XValue, 123, 127);
                Notices();
            }
        }
    }
}
