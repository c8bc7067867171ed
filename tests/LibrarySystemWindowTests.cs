/*
 * Tests the library's window manager, its main-window builder, resource loaders and notice
 * threads. The tests share Globalspace's main form, dock panel and status fields, so they run in
 * the "Globalspace windows" collection. MainWindow creates and publishes a main form with a
 * DockPanel in the chosen DocumentStyle. Pump runs the message loop for a while so that queued
 * closes and layout finish before the asserts. DocA and DocB are distinct Window types for the
 * one-per-type rule, FunctionMainForm provides the handlers that rows name in FunClick, and
 * FunctionRows builds the in-memory table that LoadFunctions reads. NoticeProgram is the source
 * for separate processes that run the never-ending notice threads and return a text report.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClassLibrary;
using ClassLibrary.ConfigManager;
using ClassLibrary.SystemClass;
using ClassLibrary.UserClass;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace CALDERA.Tests
{
    /// <summary>
    /// The two types differ only in type and Text, so the manager's same-type check can be
    /// exercised both ways.
    /// </summary>
    public class DocA : Window { public DocA() { Text = "A"; } }
    public class DocB : Window { public DocB() { Text = "B"; } }

    /// <summary>The main window whose methods the function rows name.</summary>
    public class FunctionMainForm : Form
    {
        /// <summary>
        /// Counts OnOpen calls; each test expects exactly 1 after one click.
        /// </summary>
        public int Opened;
        public void OnOpen(object sender, EventArgs e) { Opened++; }
        public void OnExit(object sender, EventArgs e) { }
    }

    /// <summary>
    /// Jobs that share Globalspace's main window, dock panel and status strip, so they run one at a time.
    /// </summary>
    [Collection("Globalspace windows")]
    public class LibrarySystemWindowTests
    {
        /// <summary>
        /// Calls Application.DoEvents every 10 ms until ms have passed or until returns true. With
        /// until null it always runs the full time; for example, Pump(100) makes about ten passes.
        /// </summary>
        internal static void Pump(int ms, Func<bool> until = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end && (until == null || !until()))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>An MDI main window holding a DockPanel in the given style, published as the library expects.</summary>
        internal static Form MainWindow(DocumentStyle style)
        {
            // IsMdiContainer creates the MdiClient that is published below.
            Form main = new Form { IsMdiContainer = true, Size = new Size(800, 600) };
            DockPanel panel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme() };
            panel.DocumentStyle = style;
            main.Controls.Add(panel);
            // The form is shown and pumped so its handles exist before the library is given it.
            main.Show();
            Pump(100);
            Globalspace.SystemMainForm = main;
            Globalspace.SystemDockPanel = panel;
            // First() throws if the form holds no MdiClient.
            Globalspace.SystemMdiClient = main.Controls.OfType<MdiClient>().First();
            return main;
        }

        [Fact]
        public void WindowManagerUnderSystemMdiOpensOnceAndClosesOthersByInstance()
        {
            using (Form main = MainWindow(DocumentStyle.SystemMdi))
            {
                DocA a = new DocA();
                // Opening a second DocA disposes it and activates the first one instead.
                a.Open();
                new DocB().Open();
                DocA again = new DocA();
                again.Open();
                Pump(100);
                // An open window of the same type is brought forward and the new one dropped.
                Assert.True(again.IsDisposed);
                Assert.Equal(2, main.MdiChildren.Length);
                Assert.Same(a, main.ActiveMdiChild);

                DocA second = new DocA();
                // OpenNew skips the one-per-type rule, giving three children.
                second.OpenNew();
                Assert.Equal(3, main.MdiChildren.Length);
                // Windows are kept or closed by instance, not by type, so only second remains.
                SystemWindowManager.CloseAllExceptThis(second);
                Pump(100);
                Assert.Equal(new Form[] { second }, main.MdiChildren);

                DocA third = new DocA();
                // OpenNewCloseOld closes every other child before third is added.
                third.OpenNewCloseOld();
                Pump(100);
                Assert.Equal(new Form[] { third }, main.MdiChildren);
                SystemWindowManager.CloseAll();
                Pump(100);
                Assert.Empty(main.MdiChildren);

                Form dialog = new Form();
                // Setting DialogResult in Shown closes the modal dialog, so OpenDialog returns
                // without user input.
                dialog.Shown += (sender, e) => dialog.DialogResult = DialogResult.OK;
                Assert.Equal(DialogResult.OK, dialog.OpenDialog());
            }
        }

        [Fact]
        public void WindowManagerUnderDockingMdiDocksFloatsHidesAndBringsTabsForward()
        {
            using (Form main = MainWindow(DocumentStyle.DockingMdi))
            {
                DockPanel panel = Globalspace.SystemDockPanel;
                DocA a = new DocA();
                // Two windows docked left share one pane, and the one opened last is its active
                // tab.
                a.Open(DockState.DockLeft);
                DocB b = new DocB();
                b.Open(DockState.DockLeft);
                Assert.Same(b, b.Pane.ActiveContent);
                DocA again = new DocA();
                // Reopening a DocA brings a's tab forward in that pane.
                again.Open(DockState.DockLeft);
                Pump(100);
                // The open window's tab comes forward in its pane.
                Assert.True(again.IsDisposed);
                Assert.Same(a, a.Pane.ActiveContent);

                SystemWindowManager.Float(b);
                Assert.Equal(DockState.Float, b.DockState);
                // AutoHide toggles: DockLeft becomes DockLeftAutoHide, and a second call restores
                // DockLeft.
                SystemWindowManager.AutoHide(a);
                Assert.Equal(DockState.DockLeftAutoHide, a.DockState);
                SystemWindowManager.AutoHide(a);
                Assert.Equal(DockState.DockLeft, a.DockState);

                DocA second = new DocA();
                second.OpenNew(DockState.DockRight);
                Assert.Equal(3, panel.Contents.Count);
                SystemWindowManager.CloseAllExceptThis(second);
                Pump(100);
                Assert.Equal(new IDockContent[] { second }, panel.Contents.ToArray());

                // SwitchMode closes every content and moves the panel from DockingMdi to
                // SystemMdi.
                SystemWindowManager.SwitchMode();
                Assert.Empty(panel.Contents);
                Assert.Equal(DocumentStyle.SystemMdi, panel.DocumentStyle);
            }
        }

        [Fact]
        public void WindowManagerLeavesWindowsAloneInOtherDocumentStyles()
        {
            // Under DockingWindow, Open neither shows, docks nor disposes the window, so the test
            // disposes it itself.
            using (Form main = MainWindow(DocumentStyle.DockingWindow))
            {
                DocA a = new DocA();
                a.Open();
                Assert.False(a.Visible);
                Assert.False(a.IsDisposed);
                Assert.Empty(Globalspace.SystemDockPanel.Contents);
                a.Dispose();
            }
        }

        private static DataTable FunctionRows()
        {
            // FunID and FunParentID are ints, and the other columns are text; parent 0 marks a
            // top-level control.
            string[] columns = { "FunID", "FunParentID", "FunType", "FunName", "FunTag", "FunText", "FunToolTipText", "FunSize", "FunFont", "FunAutoSize",
                "FunForeColor", "FunBackColor", "FunBackgroundImage", "FunBackgroundImageLayout", "FunImageScalingSize", "FunDisplayStyle", "FunImage",
                "FunImageAlign", "FunImageScaling", "FunSpring", "FunTextAlign", "FunBorderSides", "FunAnchor", "FunDock", "FunLocation", "FunVisible",
                "FunClick", "FunConfig", "FunMdiWindowListItem" };
            DataTable table = new DataTable();
            // FunZOrder is an extra int column holding each row's order among its siblings.
            foreach (string column in columns) table.Columns.Add(column, column == "FunID" || column == "FunParentID" ? typeof(int) : typeof(string));
            table.Columns.Add("FunZOrder", typeof(int));
            // The parameters are id, parent, type, text, dock, click, config and order. A null
            // dock, click or config becomes "notset", the value every text column starts with.
            // FunName is the type plus the id, for example "MenuStrip1".
            Action<int, int, string, string, string, string, string, int> add = (id, parent, type, text, dock, click, config, order) =>
            {
                DataRow row = table.NewRow();
                foreach (string column in columns) if (table.Columns[column].DataType == typeof(string)) row[column] = "notset";
                row["FunID"] = id; row["FunParentID"] = parent; row["FunType"] = type; row["FunName"] = type + id; row["FunText"] = text;
                row["FunDock"] = dock ?? "notset"; row["FunClick"] = click ?? "notset"; row["FunConfig"] = config ?? "notset"; row["FunZOrder"] = order;
                table.Rows.Add(row);
            };
            // The top-level rows get orders 5 down to 1.
            add(1, 0, "MenuStrip", "", "Top", null, null, 5);
            add(11, 1, "ToolStripMenuItem", "文件", null, null, null, 1);
            // The separators at orders 1, 3, 4 and 6 are leading, doubled and trailing; only one
            // between the two items may survive.
            add(111, 11, "ToolStripSeparator", "", null, null, null, 1);
            add(112, 11, "ToolStripMenuItem", "打开", null, "OnOpen", null, 2);
            add(113, 11, "ToolStripSeparator", "", null, null, null, 3);
            add(114, 11, "ToolStripSeparator", "", null, null, null, 4);
            add(115, 11, "ToolStripMenuItem", "退出", null, "OnExit", null, 5);
            add(116, 11, "ToolStripSeparator", "", null, null, null, 6);
            add(2, 0, "StatusStrip", "", "Bottom", null, null, 4);
            // The text of this label is what SystemUserInfo is expected to show after loading.
            add(21, 2, "ToolStripStatusLabel", "用户", null, null, null, 1);
            // FunConfig carries property assignments, here Spring=true.
            add(22, 2, "ToolStripStatusLabel", "", null, null, "Spring=true", 2);
            add(23, 2, "ToolStripButton", "", null, null, null, 3);
            add(24, 2, "ToolStripStatusLabel", "", null, null, null, 4);
            add(3, 0, "Panel", "", "Bottom", null, null, 3);
            add(31, 3, "Label", "", "Fill", null, null, 2);
            add(32, 3, "Panel", "", "Left", null, null, 1);
            // The config text sets the panel's DocumentStyle, which is checked after loading.
            add(4, 0, "DockPanel", "", "Fill", null, "DocumentStyle=DocumentStyle.DockingMdi", 2);
            add(41, 4, "DockContent", "工具箱", null, null, "TopLevel=false", 1);
            add(5, 0, "MdiClient", "", null, null, null, 1);
            return table;
        }

        [Fact]
        public void LoadFunctionsBuildsTheMainWindowFromItsRows()
        {
            using (FunctionMainForm main = new FunctionMainForm { Size = new Size(800, 600) })
            using (Form login = new Form())
            {
                IntPtr handle = login.Handle;
                Globalspace.UserFunction = FunctionRows();
                Globalspace.SystemMainForm = main;
                Globalspace.SystemLoginForm = login;
                SystemFunctionManager.ProgressBar = new System.Windows.Forms.ProgressBar();
                SystemFunctionManager.ProgressBarCurrent = 0;
                // The step is Maximum divided by the row count; with the default Maximum of 100
                // and these 19 rows it is 5.
                SystemFunctionManager.ProgressBarStep = SystemFunctionManager.ProgressBar.Maximum / Globalspace.UserFunction.Rows.Count;
                StringWriter errors = new StringWriter();
                TextWriter stderr = Console.Error;
                // Anything the loader writes to standard error is captured. The finally block
                // restores the stream even if loading throws, and the later empty check fails the
                // test on any such output.
                Console.SetError(errors);
                try
                {
                    SystemFunctionManager.LoadFunctions();
                }
                finally
                {
                    Console.SetError(stderr);
                }
                Assert.Equal("", errors.ToString());

                // FindForm shows that the published dock panel was placed on main.
                Assert.Same(main, Globalspace.SystemDockPanel.FindForm());
                Assert.Equal(DocumentStyle.DockingMdi, Globalspace.SystemDockPanel.DocumentStyle);
                Assert.IsType<VS2005Theme>(Globalspace.SystemDockPanel.Theme);
                Assert.Equal("用户", Globalspace.SystemUserInfo.Text);
                Assert.NotNull(Globalspace.SystemNoticeButton);
                Assert.NotNull(Globalspace.SystemDateTimeText);
                Assert.NotNull(Globalspace.SystemMessageText);
                Assert.NotNull(Globalspace.SystemMdiClient);

                // Leading, doubled and trailing separators are left out; the item runs the form's method.
                ToolStripMenuItem file = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
                Assert.Equal(new[] { "ToolStripMenuItem", "ToolStripSeparator", "ToolStripMenuItem" }, file.DropDownItems.Cast<ToolStripItem>().Select(i => i.GetType().Name).ToArray());
                // PerformClick runs the handler named in FunClick, OnOpen.
                file.DropDownItems[0].PerformClick();
                Assert.Equal(1, main.Opened);

                // The row's MdiClient makes the window an MDI container: under SystemMdi the window
                // manager opens a child in it.
                Assert.True(main.IsMdiContainer);
                // Switching from the rows' DockingMdi to SystemMdi makes Open create an MDI child.
                SystemWindowManager.SwitchMode();
                main.Show();
                DocA a = new DocA();
                a.Open();
                Pump(100);
                Assert.Equal(new Form[] { a }, main.MdiChildren);
                // The child's parent is the MdiClient that the loader published.
                Assert.Same(Globalspace.SystemMdiClient, a.Parent);
            }
        }

        [Fact]
        public void ResourcesLogoAndFontsLoadFromTheirAssemblyAndDirectory()
        {
            Assert.NotNull(SystemResourceManager.GetBitmap("Image.tree.open.png"));
            Assert.NotNull(SystemResourceManager.GetBitmap("Image.action.Chart_Column.png"));
            // An unknown resource name yields null rather than an exception.
            Assert.Null(SystemResourceManager.GetBitmap("Image.tree.none.png"));
            Assert.NotNull(SystemLogoManager.GetSystemLogo());
            // GetSystemFont returns a family usable in a Font constructor; the font is disposed
            // afterwards.
            using (Font font = new Font(SystemFontManager.GetSystemFont("DejaVu Sans"), 12))
            {
                Assert.Equal("DejaVu Sans", font.FontFamily.Name);
            }
            // Assert.Throws needs the exact type, so an unknown family must raise a plain
            // Exception.
            Assert.Throws<Exception>(() => SystemFontManager.GetSystemFont("none"));
        }

        /// <summary>
        /// The start of a program of its own that runs the library's notice loops: they never end, and
        /// they draw on pool threads, so they stay out of the test host. NoticeWindow.Run runs the main
        /// window until the check holds or the time is up, writes the report and closes the window; the
        /// program must then end by itself.
        /// </summary>
        internal const string NoticeProgram = @"
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLibrary;
using ClassLibrary.SystemClass;

static class NoticeWindow
{
    /// <summary>Shows the main window over a status strip of the items, published as the library expects.</summary>
    public static void Show(Form main, ToolStripStatusLabel notice, ToolStripButton button, params ToolStripItem[] items)
    {
        StatusStrip strip = new StatusStrip();
        strip.Items.AddRange(items);
        main.Controls.Add(strip);
        main.Show();
        Globalspace.SystemMainForm = main;
        Globalspace.SystemStatusStrip = strip;
        Globalspace.SystemNoticeText = notice;
        Globalspace.SystemNoticeButton = button;
    }

    public static bool Drawn(ToolStripStatusLabel notice)
    {
        Bitmap frame = (Bitmap)notice.BackgroundImage;
        return frame != null && Enumerable.Range(0, frame.Width).Any(x => Enumerable.Range(0, frame.Height).Any(y => frame.GetPixel(x, y).A != 0));
    }

    public static void Run(Form main, int ms, Func<bool> done, Func<string> report)
    {
        Console.OutputEncoding = new System.Text.UTF8Encoding(false);
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        Timer timer = new Timer { Interval = 10 };
        timer.Tick += (sender, e) =>
        {
            if (DateTime.Now < end && !done()) return;
            timer.Stop();
            Console.Write(report());
            main.Close();
        };
        timer.Start();
        Application.Run(main);
    }
}
";

        [Fact]
        public void NoticeTickerClockFlashAndFadeInRunOnTheMainWindow()
        {
            // The window starts at Opacity 0, so reaching 1 shows the fade-in thread ran. One
            // notice is queued with HaveNotice and AllowFlash set. The run ends at 3000 ms or once
            // the ticker, button image, clock and opacity are all set. The empty string means no
            // arguments.
            string report = LibraryUserTests.OwnProgram(NoticeProgram + @"
class Program
{
    static void Main()
    {
        Form main = new Form { Size = new Size(600, 200), Opacity = 0 };
        ToolStripStatusLabel notice = new ToolStripStatusLabel { Spring = true };
        ToolStripButton button = new ToolStripButton();
        ToolStripStatusLabel clock = new ToolStripStatusLabel();
        NoticeWindow.Show(main, notice, button, notice, button, clock);
        Globalspace.SystemDateTimeText = clock;

        SystemThreadManager.RunShowSystemNoticeThread();
        SystemThreadManager.SystemNoticeManager.AddNotice(new SystemNoticeManager.Notice(1, SystemIcons.Information.ToBitmap(), ""通知""), true);
        SystemThreadManager.HaveNotice = true;
        SystemThreadManager.AllowFlash = true;
        SystemThreadManager.RunShowSystemNoticeImageThread();
        SystemThreadManager.RunShowSystemDateTimeThread();
        SystemThreadManager.RunShowSystemMainFormThread();
        NoticeWindow.Run(main, 3000, () => notice.BackgroundImage != null && button.Image != null && clock.Text != """" && main.Opacity == 1,
            () => ""drawn "" + NoticeWindow.Drawn(notice) + ""\nbutton "" + button.Visible + ""\nclock "" + clock.Text + ""\nopacity "" + main.Opacity + ""\n"");
    }
}")("");

            // The report comes back as text, one value per line, in a fixed order.
            string[] lines = report.Split('\n');
            Assert.Equal("drawn True", lines[0]);
            Assert.Equal("button True", lines[1]);
            // Only the year prefix of the clock is compared, in the program's "yyyy年" format,
            // since the rest of the time keeps changing.
            Assert.StartsWith("clock " + DateTime.Now.ToString("yyyy年"), lines[2]);
            Assert.Equal("opacity 1", lines[3]);
        }
    }
}
