/*
 * Drives the class library's user-facing helpers on a real X display under Mono, the way a calling
 * program would use them. Each test registers its forms through Shown, which pumps the message
 * loop until Xlib reports each window mapped, at the place WinForms believes it is, and not
 * covered at its middle. Pump, Raise and the timer-driven answerers let the test thread fire
 * protected handlers and reply to modal dialogs from inside their own message loops. A class
 * fixture runs a window manager for the class's whole lifetime, and every instance's Dispose frees
 * the forms one test made. Database rows carry fresh random keys, so repeated runs never meet
 * earlier rows, and OwnProgram compiles and runs a separate process for behaviour that only shows
 * when a process exits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using SqlParameter = System.Data.SqlClient.SqlParameter;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ClassLibrary;
using ClassLibrary.UserClass;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace CALDERA.Tests
{
    /// <summary>
    /// The library's user-side jobs as a caller uses them: windows, grids, trees, export, mail,
    /// window chrome through the Windows API stand-in, sound, and the utilities. One class, so
    /// the windows are made one test at a time on one display.
    /// </summary>
    public class LibraryUserTests : IDisposable, IClassFixture<LibraryUserTests.WindowManager>
    {
        /// <summary>
        /// A window manager on the test display while these tests run: without one, X gives no
        /// window the focus that keystrokes (SendKeys) go to.
        /// </summary>
        public class WindowManager : IDisposable
        {
            /// <summary>
            /// The field initializer runs before the constructor body, so openbox is already
            /// starting when the constructor begins waiting for it. Standard error is redirected,
            /// so its messages go to a pipe and not into the runner's output.
            /// </summary>
            private readonly Process process = Process.Start(new ProcessStartInfo("openbox") { UseShellExecute = false, RedirectStandardError = true });

            /// <summary>
            /// xUnit builds this fixture once, before the first test of the class, and disposes it
            /// after the last, so every test shares one window manager.
            /// </summary>
            public WindowManager()
            {
                // Until openbox holds the window manager's selection: a window mapped before that is
                // taken over later, and moves.
                IntPtr selection = XInternAtom(display, "WM_S0", false);
                // WM_S0 is the ICCCM selection that the window manager of screen 0 claims, so a
                // nonzero owner means openbox is managing windows. SpinUntil polls for up to 10 s;
                // if it returns false, the fixture fails to build and every test of the class
                // fails with it.
                Assert.True(SpinWait.SpinUntil(() => XGetSelectionOwner(display, selection) != IntPtr.Zero, 10000));
            }

            public void Dispose()
            {
                // Kill only sends the signal; WaitForExit lets the process end before the next
                // fixture, or the runner, goes on.
                process.Kill();
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Holds every form shown through Shown during one test. xUnit makes a new instance of the
        /// class for each test, so this list only ever holds the current test's forms.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();

        /// <summary>
        /// Registers the form for disposal, shows it, and returns only once Placed has seen it on
        /// screen, so a test may take screen points from it at once.
        /// </summary>
        private T Shown<T>(T form) where T : Form
        {
            forms.Add(form);
            // Without Manual, Show would apply the default placement and overwrite a Location the
            // caller set, such as the (40, 40) that the screen-capture tests rely on.
            form.StartPosition = FormStartPosition.Manual;
            // Taken before Show, because once the window manager reparents the window, Mono may
            // report a different Location, and Placed needs the intended one.
            Point place = form.Location;
            form.Show();
            // An MDI child is not top-level, so it gets null: Placed only waits for it and never
            // moves it.
            return Placed(form, form.TopLevel ? place : (Point?)null);
        }

        /// <summary>
        /// Runs the message loop until X shows the control where the control has it, with its
        /// children laid out. Under Mono a form is Visible before the window manager has put it at its
        /// place, and a control added later is laid out in X after it is added: a screen point taken
        /// before that lands elsewhere. As the window manager's frame takes a borderless form over,
        /// Mono may take the window's place in the frame (0, 0) for the form's place, though X shows it
        /// at its place: a top-level form is put at its place again once it is viewable.
        /// </summary>
        private static T Placed<T>(T control, Point? place = null) where T : Control
        {
            // The predicate runs again after each DoEvents, so a Location set inside it takes
            // effect on the next pass. If the control is not on screen after 10 s, the assertion
            // fails with the control's description.
            Assert.True(Pump(() =>
            {
                // Only reset once X reports the window viewable, and only while it differs. This
                // follows the rule in the summary above: a form is put at its place again once it
                // is viewable.
                if (place.HasValue && control.Location != place.Value && Viewable(control))
                {
                    control.Location = place.Value;
                }
                // OnScreen recurses into visible children, so Placed returns only when the whole
                // subtree has been laid out in X.
                return OnScreen(control);
            }, 10000), control + " is not on screen at its place");
            // Returns the control it was given, so a call can wrap another, as in
            // Placed(Tree(Shown(form))).
            return control;
        }

        /// <summary>
        /// Mirrors Xlib's XWindowAttributes field for field, in order: int for C int and Bool,
        /// IntPtr for pointers and long-sized X IDs and masks, UIntPtr for unsigned long. A missing
        /// or misplaced field would shift map_state and the later fields, and they would then be
        /// read from the wrong bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct XWindowAttributes
        {
            public int x, y, width, height, border_width, depth;
            public IntPtr visual, root;
            public int c_class, bit_gravity, win_gravity, backing_store;
            public UIntPtr backing_planes, backing_pixel;
            public int save_under;
            public IntPtr colormap;
            /// <summary>
            /// Viewable reads map_state; map_installed comes just before it in Xlib's layout.
            /// </summary>
            public int map_installed, map_state;
            public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
            public int override_redirect;
            public IntPtr screen;
        }

        /// <summary>
        /// Xlib entry points, bound by the shared library's soname on the test machine. Each takes
        /// the display connection opened below.
        /// </summary>
        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XGetWindowAttributes(IntPtr display, IntPtr window, out XWindowAttributes attributes);
        /// <summary>
        /// XQueryTree allocates the children array it returns; callers must release it with XFree,
        /// as OnScreen does after every call.
        /// </summary>
        [DllImport("libX11.so.6")] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11.so.6")] private static extern int XFree(IntPtr data);
        [DllImport("libX11.so.6")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] private static extern IntPtr XGetSelectionOwner(IntPtr display, IntPtr selection);
        /// <summary>
        /// Besides the translated point, child returns the child of the destination window that
        /// contains the point, or zero if there is none; OnScreen uses this to walk down the window
        /// stack.
        /// </summary>
        [DllImport("libX11.so.6")] private static extern bool XTranslateCoordinates(IntPtr display, IntPtr from, IntPtr to, int x, int y, out int toX, out int toY, out IntPtr child);

        /// <summary>
        /// One Xlib connection to the default display, opened when the class is first used and
        /// shared by the fixture, the placement checks and the faked pointer input.
        /// </summary>
        private static readonly IntPtr display = XOpenDisplay(IntPtr.Zero);

        /// <summary>Whether the control's window is viewable, a child's at its client size.</summary>
        private static bool Viewable(Control control)
        {
            XWindowAttributes attributes;
            // Visible and IsHandleCreated are checked first, because reading Handle would
            // otherwise create a window for a control that has none. A map_state of 2 is Xlib's
            // IsViewable: the window and all its ancestors are mapped. For a child, the X window's
            // size must also equal ClientSize, which is how the check sees that a late layout has
            // reached X.
            return control.Visible && control.IsHandleCreated && XGetWindowAttributes(display, control.Handle, out attributes) != 0 && attributes.map_state == 2
                && (control.Parent == null || new Size(attributes.width, attributes.height) == control.ClientSize);
        }

        /// <summary>
        /// Whether the control's window is viewable, its outer window (a form's window-manager frame)
        /// stands at the control's Location in its parent, a form is the top window at the middle of
        /// its client area, and its visible children are on screen alike.
        /// </summary>
        private static bool OnScreen(Control control)
        {
            // A window that is not viewable has no meaningful place or stacking, so no further
            // query is made.
            if (!Viewable(control))
            {
                return false;
            }
            XWindowAttributes attributes;
            // outside is the window the control's Location is measured in: the root for a form,
            // the parent control's window for a child.
            IntPtr root = XDefaultRootWindow(display), outside = control.Parent == null ? root : control.Parent.Handle;
            IntPtr outer = control.Handle, parent, children, unused;
            int count, x, y;
            // Climbs from the control's own window until the next parent is outside or the root.
            // For a form, outer ends as the topmost window below the root, which is the window
            // manager's frame once the form has been taken over. A failed XQueryTree also stops
            // the climb.
            while (XQueryTree(display, outer, out unused, out parent, out children, out count) != 0 && parent != outside && parent != root)
            {
                // Each successful XQueryTree hands back a fresh children list, so it is freed
                // before outer moves up.
                XFree(children);
                outer = parent;
            }
            // Frees the list from the last XQueryTree call, which ended the loop.
            XFree(children);
            // The outer window's x and y are relative to its own parent. For a form, that is its
            // frame's place on the root, so a frame the window manager has not yet moved fails
            // here and Placed keeps pumping.
            if (XGetWindowAttributes(display, outer, out attributes) == 0 || new Point(attributes.x, attributes.y) != control.Location)
            {
                return false;
            }
            if (control.Parent == null)
            {
                // The middle of the client area in screen coordinates. For example, a 200 × 150
                // client area gives the point (100, 75) past the client origin.
                Point middle = control.PointToScreen(new Point(control.ClientSize.Width / 2, control.ClientSize.Height / 2));
                IntPtr under = root;
                bool top = false;
                // Starting at the root, each call returns the child of under that holds the point,
                // topmost in stacking order, so the loop descends through the windows seen at that
                // point until no child is left. top becomes true only if the form's own window
                // lies on that path, meaning nothing else covers its middle.
                while (XTranslateCoordinates(display, root, under, middle.X, middle.Y, out x, out y, out under) && under != IntPtr.Zero)
                {
                    top |= under == control.Handle;
                }
                if (!top)
                {
                    return false;
                }
            }
            // Only visible children with a nonzero size are checked, so an empty or hidden control
            // never holds up the wait. With no such children, All returns true.
            return control.Controls.Cast<Control>().Where(c => c.Visible && c.Width > 0 && c.Height > 0).All(OnScreen);
        }

        /// <summary>
        /// Runs after each test. The Escape test's window is disposed once by its own timer and
        /// again here; Dispose on a disposed form does nothing more.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in forms)
            {
                form.Dispose();
            }
        }

        /// <summary>Runs the message loop until the condition holds (or the time is up).</summary>
        private static bool Pump(Func<bool> until, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Sleeps 5 ms between passes so timers, X events and other threads get a chance to
            // run. Callers pass a condition of false to use Pump as a plain timed wait that keeps
            // messages flowing, as in the 300 ms pauses before a screen capture.
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // One more pass and a final check after the time is up, so a condition that became
            // true during the last sleep still counts. The returned value is what callers assert.
            Application.DoEvents();
            return until();
        }

        private static void Raise(object target, string method, EventArgs e)
        {
            // Looks up the non-public OnXxx method whose parameter matches the argument's runtime
            // type, such as OnDragDrop taking DragEventArgs, and calls it. That raises the event,
            // so handlers added by the library's helpers run just as they would for real input,
            // without X delivering anything.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        /// <summary>
        /// Answers the next file dialog as a user would: enters the path and presses its button. Mono's
        /// dialog opens in the folder it was last closed in (a user setting), refuses to close while
        /// that folder is missing, and in a folder of pictures makes thumbnails on a thread that its
        /// closing can lock with: it is made to open in an empty folder of the tests.
        /// </summary>
        private static void AnswerFileDialog(string path)
        {
            string start = Path.Combine(Path.GetTempPath(), "CALDERA.Tests.dialogs");
            // Created first because, as the summary says, the dialog refuses to close while its
            // start folder is missing.
            Directory.CreateDirectory(start);
            // MWFConfig is Mono's internal store for WinForms settings; writing FileDialog's
            // LastFolder makes the next dialog open in the empty folder made above.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", start });
            // A WinForms timer ticks on the UI thread, and it keeps ticking inside the modal loop
            // that ShowDialog runs, so it can work on the dialog while the caller is still blocked
            // in it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            Form answered = null;
            timer.Tick += (sender, e) =>
            {
                // The first tick after the path is entered always disposes the timer. The Where
                // clause tests answered, not f, so it closes every open modal form if the dialog
                // is still visible, and none if it has closed. Reverse closes the newest first, a
                // message box before the dialog under it.
                if (answered != null)
                {
                    // Still open: the dialog refused the path with a message of its own. Both are
                    // closed, so that the test fails instead of waiting.
                    timer.Dispose();
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Visible).Reverse().ToArray())
                    {
                        open.Close();
                    }
                    return;
                }
                // The file dialog is recognised as a modal form with an AcceptButton. Until one
                // opens, each tick returns and the timer waits.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.AcceptButton != null);
                if (dialog == null)
                {
                    return;
                }
                // The file-name box is the editable combo box whose type is exactly ComboBox; the
                // type check leaves out subclasses that the dialog may also contain.
                ComboBox name = Descendants(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
                if (name != null)
                {
                    // answered is set before the click is posted, so the next tick takes the
                    // branch above.
                    answered = dialog;
                    name.Text = path;
                    // Pressed after this tick, so that the next one still comes if the dialog answers
                    // with a message box.
                    dialog.BeginInvoke((MethodInvoker)(() => dialog.AcceptButton.PerformClick()));
                }
            };
            timer.Start();
        }

        /// <summary>Presses a key in the next message box that opens.</summary>
        private static void AnswerMessageBox(string keys)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                // The library's message boxes carry this title, as the ShowQuestion test relies
                // on.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Text == "温馨提示");
                // Waits until the box holds the focus, because SendKeys types into the focused
                // window; this needs the window manager from the fixture.
                if (box != null && box.ContainsFocus)
                {
                    // Disposed before sending, so the keys are pressed once, in this box only.
                    timer.Dispose();
                    SendKeys.Send(keys);
                }
            };
            timer.Start();
        }

        #region grids

        /// <summary>
        /// Builds a grid named dgvw that fills the form, with one column per name. The name 选择 gets
        /// a checkbox column, which the check helpers work on. DataPropertyName equals the column
        /// name, so a bound DataTable fills these columns by name.
        /// </summary>
        private static DataGridView Grid(Form form, params string[] columns)
        {
            DataGridView dgvw = new DataGridView { Parent = form, Dock = DockStyle.Fill, Name = "dgvw" };
            foreach (string column in columns)
            {
                DataGridViewColumn col = column == "选择" ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                col.Name = column;
                col.HeaderText = column;
                col.DataPropertyName = column;
                dgvw.Columns.Add(col);
            }
            return dgvw;
        }

        [Fact]
        public void DataGridViewStyleHelperLeavesOnlyTheNamedColumnsEditable()
        {
            Form form = Shown(new Form());
            DataGridView dgvw = Grid(form, "选择", "Name");
            // Names the one column that stays editable; the grid itself must then remain editable,
            // with every other column read-only.
            dgvw.SetGridStyle("选择");
            Assert.False(dgvw.ReadOnly);
            Assert.False(dgvw.Columns["选择"].ReadOnly);
            Assert.True(dgvw.Columns["Name"].ReadOnly);
            Assert.Equal(DataGridViewSelectionMode.FullRowSelect, dgvw.SelectionMode);
            DataGridView list = Grid(form, "Name");
            // With no names given, the whole grid becomes read-only.
            list.SetGridStyle();
            Assert.True(list.ReadOnly);
        }

        [Fact]
        public void DataGridViewCheckHelperChecksAllFromTheHeaderAndOneRowFromItsCell()
        {
            Form form = Shown(new Form());
            DataGridView dgvw = Grid(form, "选择", "Name");
            // Without this, the grid keeps an extra row for new entries, and checks() would return
            // four values instead of the three rows added below.
            dgvw.AllowUserToAddRows = false;
            dgvw.Rows.Add(3);
            DataGridViewCheckHelper helper = new DataGridViewCheckHelper();
            // Installs the header-checks-all mode on the 选择 column; the header text is then
            // changed to 全选.
            helper.SetCheckStyleNotCancelOtherRowCheckedOnClickUnCheckBoxColumns(dgvw, "选择");
            Assert.Equal("全选", dgvw.Columns["选择"].HeaderText);
            Func<bool[]> checks = () => dgvw.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToBoolean(r.Cells[0].Value)).ToArray();
            // The grid's own header handling differs by runtime, so its CellMouseDown handlers
            // are called as a left click on the check column would call them.
            Action<int> click = row =>
            {
                // CellMouseDownEvent is the static key under which DataGridView stores its
                // CellMouseDown handlers in Component.Events. Calling the stored delegate runs
                // every handler added there, including the helper's, without the grid's own hit
                // testing. Column 0 is the checkbox column, and row -1 stands for the header.
                object key = typeof(DataGridView).GetField("CellMouseDownEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                System.ComponentModel.EventHandlerList events = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dgvw);
                ((DataGridViewCellMouseEventHandler)events[key])(dgvw, new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
            };
            // From all unchecked, a header click checks every row; a click on row 1 then clears
            // only that row.
            click(-1);
            Assert.Equal(new[] { true, true, true }, checks());
            click(1);
            Assert.Equal(new[] { true, false, true }, checks());
            // After a single change the header checks all again rather than clearing.
            click(-1);
            Assert.Equal(new[] { true, true, true }, checks());
            // Once every row is checked, the header click clears them all.
            click(-1);
            Assert.Equal(new[] { false, false, false }, checks());

            DataGridView single = Grid(Shown(new Form()), "选择", "Name");
            single.Rows.Add(3);
            // The other mode, which keeps a single checked row, checks the first row as soon as it
            // is set up.
            new DataGridViewCheckHelper().SetCheckStyleCancelOtherRowCheckedOnClickUnCheckBoxColumns(single, "选择");
            Assert.True(Convert.ToBoolean(single.Rows[0].Cells[0].Value));
        }

        [Fact]
        public void DataGridViewOrderHelperKeepsSortAndCurrentCellAcrossAReload()
        {
            Form form = Shown(new Form());
            DataGridView dgvw = Grid(form, "id", "Name");
            Func<DataTable> load = () =>
            {
                DataTable table = new DataTable();
                table.Columns.Add("id", typeof(int));
                table.Columns.Add("Name", typeof(string));
                // Each id is the row count before the add, so b, d, a and c get ids 0 to 3 in that
                // order.
                foreach (string name in new[] { "b", "d", "a", "c" }) table.Rows.Add(table.Rows.Count, name);
                return table;
            };
            dgvw.DataSource = load();
            dgvw.Sort(dgvw.Columns["Name"], System.ComponentModel.ListSortDirection.Descending);
            // Sorted descending by Name, the rows read d, c, b, a, so row 2 is b; the current cell
            // is b's Name cell.
            dgvw.CurrentCell = dgvw[1, 2];
            DataGridViewOrderHelper order = new DataGridViewOrderHelper();
            // Records the sort column, the sort direction and the current cell before the reload,
            // which resets all three.
            order.GetOrder(dgvw);
            dgvw.DataSource = load();
            // Reapplies the recorded sort and current cell: the new table sorts to d, c, b, a
            // again, so row 2 is b once more.
            order.SetOrder(dgvw);
            Assert.Equal("Name", dgvw.SortedColumn.Name);
            Assert.Equal(SortOrder.Descending, dgvw.SortOrder);
            Assert.Equal(2, dgvw.CurrentCell.RowIndex);
        }

        [Fact]
        public void DataGridViewInputNumberHelperRestrictsOnlyTheListedColumns()
        {
            Form form = Shown(new Form());
            DataGridView dgvw = Grid(form, "Qty", "Note");
            dgvw.Rows.Add("5", "");
            // Restricts only the Qty column, to unsigned whole numbers of at most 3 digits.
            dgvw.SetInputUnsignedIntOnly(3, new[] { "Qty" });
            dgvw.CurrentCell = dgvw[0, 0];
            dgvw.BeginEdit(true);
            TextBox box = (TextBox)dgvw.EditingControl;
            // The rule applies as the text changes: "12a" has a non-digit and "1234" has four
            // digits, so each is replaced at once by the last accepted text, "5".
            box.Text = "12a";
            Assert.Equal("5", box.Text);
            box.Text = "1234";
            Assert.Equal("5", box.Text);
            box.Text = "42";
            dgvw.EndEdit();
            // A valid value commits normally when editing ends.
            Assert.Equal("42", dgvw[0, 0].Value);
            dgvw.CurrentCell = dgvw[1, 0];
            dgvw.BeginEdit(true);
            ((TextBox)dgvw.EditingControl).Text = "abc";
            dgvw.EndEdit();
            // Note was not listed, so any text goes through.
            Assert.Equal("abc", dgvw[1, 0].Value);
        }

        [Fact]
        public void TextBoxInputNumberHelperKeepsTheLastValidNumberUntilUnset()
        {
            TextBox box = new TextBox();
            // The returned handler must be kept: UnSetInputNumberOnly needs it to take the rule
            // off again. Here the limits are 3 and 2, which the values below keep to.
            EventHandler handler = box.SetInputDecOnly(3, 2);
            box.Text = "-12.5";
            // "-12.5" fits, but "-12.567" has one digit more after the point, so the box falls
            // back to "-12.5".
            box.Text = "-12.567";
            Assert.Equal("-12.5", box.Text);
            // Emptying a box with this rule gives "0".
            box.Text = "";
            Assert.Equal("0", box.Text);
            box.UnSetInputNumberOnly(handler);
            box.Text = "abc";
            Assert.Equal("abc", box.Text);
            TextBox unsigned = new TextBox();
            // With this form a rejected "-1" becomes "0", while an emptied box stays empty, unlike
            // the decimal rule above.
            unsigned.SetInputUnsignedIntOnly(2, true);
            unsigned.Text = "-1";
            Assert.Equal("0", unsigned.Text);
            unsigned.Text = "";
            Assert.Equal("", unsigned.Text);
        }

        [Fact]
        public void ExportMenuWritesTheVisibleGridAsAnHtmlSheet()
        {
            Globalspace.SystemMainForm = Shown(new Form());
            DataGridView dgvw = Grid(Shown(new Form()), "id", "Name", "Hidden");
            // The Name cell holds a line break, to check how the export writes a break inside one
            // cell.
            dgvw.Rows.Add("1", "甲\n乙", "x");
            dgvw.Rows.Add("2", "b", "y");
            dgvw.Columns["Hidden"].Visible = false;
            // Name is put in front of id on screen, while Hidden is not shown at all.
            dgvw.Columns["Name"].DisplayIndex = 0;
            dgvw.Columns["id"].DisplayIndex = 1;
            // A fresh file name in the temp folder for each run; the content written is HTML,
            // under an .xls name.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            // Armed before the click, because the save dialog is modal and PerformClick does not
            // return until it closes.
            AnswerFileDialog(file);
            ToolStripDropDownButton menu = new ToolStripDropDownButton();
            dgvw.SetExportMenu(menu);
            ToolStripItem quick = menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "快速导出");
            Assert.NotNull(quick.Image);
            quick.PerformClick();
            // Waits until the closing html tag is present, not just the file, since the file can
            // exist before it is fully written; 15 s allows for the dialog and the write.
            Assert.True(Pump(() => File.Exists(file) && ReadShared(file).Contains("</html>"), 15000));
            string html = ReadShared(file);
            Assert.Contains("charset=utf-8", html);
            // The line break becomes a br with mso-data-placement:same-cell, which Excel reads as
            // a break within one cell rather than as a new row.
            Assert.Contains("<td>甲<br style='mso-data-placement:same-cell;'/>乙</td>", html);
            // Columns follow their on-screen order.
            string[] shown = dgvw.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => "<td>" + c.HeaderText + "</td>").ToArray();
            // With Name at display index 0, "<td>Name</td>" must appear before "<td>id</td>",
            // whatever order the columns were added in.
            Assert.True(html.IndexOf(shown[0]) < html.IndexOf(shown[1]));
            Assert.DoesNotContain("Hidden", html);
        }

        private static string ReadShared(string file)
        {
            // FileShare.ReadWrite lets this read open the file even while the exporter still has
            // it open for writing.
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new StreamReader(stream).ReadToEnd();
            }
        }

        #endregion

        #region trees

        private static TreeView Tree(Form form)
        {
            // A tree with check boxes and one blank image, holding a → a1 → a11 and b. Keys equal
            // texts, so Nodes["a"] finds the node, and ExpandAll gives every node Bounds for the
            // hit tests.
            TreeView tree = new TreeView { Parent = form, Dock = DockStyle.Fill, CheckBoxes = true, ImageList = new ImageList() };
            tree.ImageList.Images.Add(new Bitmap(16, 16));
            TreeNode a = tree.Nodes.Add("a", "a");
            a.Nodes.Add("a1", "a1").Nodes.Add("a11", "a11");
            tree.Nodes.Add("b", "b");
            tree.ExpandAll();
            return tree;
        }

        [Fact]
        public void TreeViewCheckHelperChecksAncestorsAndDescendants()
        {
            TreeView tree = Tree(Shown(new Form()));
            int called = 0;
            // The check helper calls the Action kept in Tag after a change; the count shows it
            // runs once for each Checked change made here, and not for the changes that spread
            // from it.
            tree.Tag = (Action)(() => called++);
            tree.SetTreeViewCheckStyle();
            TreeNode a = tree.Nodes["a"], a1 = a.Nodes["a1"], a11 = a1.Nodes["a11"];
            // Checking a1 checks its ancestor a and its descendant a11 with it.
            a1.Checked = true;
            Assert.True(a.Checked && a11.Checked);
            a11.Checked = false;
            // Unchecking a clears its whole branch, including a1 and a11; with a11's own change
            // and a1's earlier one, that makes three calls.
            a.Checked = false;
            Assert.False(a1.Checked || a11.Checked);
            Assert.Equal(3, called);
            // Once the style is removed, checking a11 no longer spreads to its ancestors.
            tree.UnSetTreeViewCheckStyle();
            a11.Checked = true;
            Assert.False(a.Checked);
        }

        [Fact]
        public void TreeViewDragHelperMovesANodeButNeverIntoItsOwnBranch()
        {
            // Placed waits until the tree is laid out in X, so that PointToScreen and node Bounds
            // agree with where the drop point lands.
            TreeView tree = Placed(Tree(Shown(new Form { Size = new Size(300, 300) })));
            tree.SetTreeViewDragStyle();
            Assert.True(tree.AllowDrop);
            TreeNode a = tree.Nodes["a"], b = tree.Nodes["b"], a11 = a.Nodes["a1"].Nodes["a11"];
            // Both pairs join a node with one from its own branch, a grandchild and a parent, and
            // both are refused.
            Assert.False(TreeViewDragHelper.AllowDrop(a, a11));
            Assert.False(TreeViewDragHelper.AllowDrop(a11, a.Nodes["a1"]));
            // DragEventArgs carries screen coordinates, so a point 2 px inside a's label is turned
            // to screen space.
            Point over = tree.PointToScreen(new Point(a.Bounds.X + 2, a.Bounds.Y + 2));
            Raise(tree, "OnDragDrop", new DragEventArgs(new DataObject(b), 0, over.X, over.Y, DragDropEffects.Move, DragDropEffects.Move));
            // Dropping b on a moves b under a: one root node is left, and b is selected with a as
            // its parent.
            Assert.Equal(1, tree.Nodes.Count);
            Assert.Equal("b", tree.SelectedNode.Text);
            Assert.Same(tree.Nodes["a"], tree.SelectedNode.Parent);
            over = tree.PointToScreen(new Point(a11.Bounds.X + 2, a11.Bounds.Y + 2));
            // Dropping a on its own grandchild a11 is refused, so the tree keeps its single root
            // node.
            Raise(tree, "OnDragDrop", new DragEventArgs(new DataObject(tree.Nodes["a"]), 0, over.X, over.Y, DragDropEffects.Move, DragDropEffects.Move));
            Assert.Equal(1, tree.Nodes.Count);
        }

        /// <summary>
        /// A program of the test's own, compiled by mcs against the library and its pool in the build
        /// folder, with the tests' settings. Each run gives what the program wrote, and fails unless it
        /// ended by itself, with exit code 0, within 20 s.
        /// </summary>
        internal static Func<string, string> OwnProgram(string source)
        {
            // Each program gets its own random temp folder, so runs neither share nor overwrite
            // files.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Program.cs"), source);
            // The build folder is taken from where the library assembly was loaded;
            // ClassLibrary.dll and ThreadManagement.dll are referenced from there.
            string bin = Path.GetDirectoryName(typeof(Globalspace).Assembly.Location);
            // Copied as Program.exe.config, so the program reads the same settings, its connection
            // strings among them, as the tests do.
            File.Copy(Path.Combine(bin, "CALDERA.Tests.dll.config"), Path.Combine(dir, "Program.exe.config"));
            Func<string, string, Process> run = (program, arguments) =>
            {
                // UTF-8 output decoding, so non-ASCII text the program writes comes back intact.
                ProcessStartInfo start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, WorkingDirectory = dir, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
                // MONO_PATH lets mono resolve the library assemblies from the build folder when
                // Program.exe runs from the temp folder.
                start.EnvironmentVariables["MONO_PATH"] = bin;
                return Process.Start(start);
            };
            using (Process compile = run("mcs", "-r:System.Drawing -r:System.Windows.Forms -r:" + Path.Combine(bin, "ClassLibrary.dll") + " -r:" + Path.Combine(bin, "ThreadManagement.dll") + " Program.cs"))
            {
                // mcs writes its errors to standard output. Reading all of it before WaitForExit
                // keeps the compiler from blocking on a full pipe, and the text becomes the
                // assertion message.
                string errors = compile.StandardOutput.ReadToEnd();
                compile.WaitForExit();
                Assert.True(compile.ExitCode == 0, errors);
            }
            // Compiling happens once; each call of the returned function starts a new mono process
            // of the same Program.exe.
            return arguments =>
            {
                using (Process program = run("mono", "Program.exe " + arguments))
                {
                    // Read asynchronously, so the program cannot stall on a full output pipe while
                    // the test waits for it to exit.
                    System.Threading.Tasks.Task<string> output = program.StandardOutput.ReadToEndAsync();
                    bool ended = program.WaitForExit(20000);
                    // A program still running after 20 s is killed before the assertion, so it
                    // does not outlive the test.
                    if (!ended) program.Kill();
                    Assert.True(ended, "the program did not end by itself");
                    Assert.Equal(0, program.ExitCode);
                    return output.Result;
                }
            };
        }

        /// <summary>
        /// The program only passes if Environment.Exit brings the process down within OwnProgram's
        /// 20 s while a pool work item is being cancelled.
        /// </summary>
        [Fact]
        public void AProgramEndsAfterAPendingExpandIsCancelled()
        {
            // A program that does with the library's pool what the tree's drag does: the delayed
            // expand of the node under the pointer is queued, and cancelled while it runs when the
            // pointer moves on to the next node, ten times; then it exits.
            Func<string, string> run = OwnProgram(@"
class Cancel
{
    static void Main()
    {
        ThreadManagement.IWorkItemResult expand = null;
        for (int i = 0; i < 10; i++)
        {
            if (expand != null) expand.Cancel(true);
            expand = ClassLibrary.Globalspace.SystemThreadPool.QueueWorkItem(() => { try { System.Threading.Thread.Sleep(1000); } catch { } });
            System.Threading.Thread.Sleep(50);
        }
        expand.Cancel(true);
        System.Environment.Exit(0);
    }
}");
            // Whether the exit used to hang depended on timing: three runs.
            for (int i = 0; i < 3; i++) run("");
        }

        [Fact]
        public void TreeViewClickHoverAndFixHelpersReactOnTheLabelOnly()
        {
            TreeView tree = Tree(Shown(new Form()));
            TreeNode a = tree.Nodes["a"];
            List<string> clicked = new List<string>();
            // The handler is only for clicks the helper accepts; each accepted click adds the
            // node's text.
            tree.AddClickHandler((sender, e) => clicked.Add(e.Node.Text));
            tree.SetHoverStyle();
            tree.FixHorizontalScrollbar();
            Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(a, MouseButtons.Left, 1, a.Bounds.X + 2, a.Bounds.Y + 2));
            // A left click 50 px right of the label, and a right click on the label, are both
            // ignored, so only the first click is recorded.
            Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(a, MouseButtons.Left, 1, a.Bounds.Right + 50, a.Bounds.Y + 2));
            Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(a, MouseButtons.Right, 1, a.Bounds.X + 2, a.Bounds.Y + 2));
            Assert.Equal(new[] { "a" }, clicked);
            Raise(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, a.Bounds.X + 2, a.Bounds.Y + 2, 0));
            // The hover style shows a hand over a node's label and the arrow anywhere else on its
            // row.
            Assert.Equal(Cursors.Hand, tree.Cursor);
            Raise(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, a.Bounds.Right + 50, a.Bounds.Y + 2, 0));
            Assert.Equal(Cursors.Arrow, tree.Cursor);
            // Narrowed to 20 px, so the horizontal scrollbar fix runs on a resize; DoEvents lets
            // that handling run, and the step passes if nothing throws.
            tree.Dock = DockStyle.None;
            tree.Width = 20;
            Application.DoEvents();
        }

        #endregion

        #region windows

        /// <summary>
        /// Makes the protected ProcessCmdKey reachable. Escape builds a key message for the
        /// window's own handle and returns whether the window handled it, the same path a key
        /// pressed by a user takes.
        /// </summary>
        private class TestWindow : Window
        {
            public bool Escape()
            {
                Message msg = Message.Create(Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                return ProcessCmdKey(ref msg, Keys.Escape);
            }
        }

        [Fact]
        public void WindowOrdersTabsByPositionMovesOnWithEnterAndClosesOnEscape()
        {
            Globalspace.SystemDockPanel = new DockPanel { DocumentStyle = DocumentStyle.SystemMdi };
            // CloseOnEscape and TabOnEnter are the two behaviours checked below.
            TestWindow window = new TestWindow { CloseOnEscape = true, TabOnEnter = true, Size = new Size(300, 200) };
            TextBox lower = new TextBox { Location = new Point(10, 80), Parent = window };
            TextBox right = new TextBox { Location = new Point(150, 10), Parent = window };
            TextBox upper = new TextBox { Location = new Point(10, 12), Parent = window };
            Button button = new Button { Location = new Point(10, 140), Parent = window };
            Shown(window);
            // right sits 2 px higher than upper, yet comes after it: the two are ordered as one
            // row, by left edge, and lower, 70 px below, comes last.
            Assert.Equal(new[] { 0, 1, 2 }, new[] { upper.TabIndex, right.TabIndex, lower.TabIndex });
            // The button is taken out of the tab order.
            Assert.False(button.TabStop);
            // Enter and Escape are pressed inside the window's own message loop, as a user would.
            int step = 0;
            bool movedOn = false;
            int closedAt = 0;
            window.FormClosed += (sender, e) => closedAt = step;
            System.Windows.Forms.Timer keys = new System.Windows.Forms.Timer { Interval = 300 };
            keys.Tick += (sender, e) =>
            {
                step++;
                if (step == 1) { window.Activate(); }
                // Enter is raised on upper while it has the focus; with TabOnEnter, focus must
                // move to the next control in tab order, right.
                if (step == 2) { upper.Focus(); Raise(upper, "OnKeyDown", new KeyEventArgs(Keys.Enter)); }
                // The focus is recorded before Escape, which must close the window at this same
                // step.
                if (step == 3) { movedOn = right.Focused; window.Escape(); }
                // Ends Application.Run if Escape did not close the window, so a failure shows in
                // the asserts instead of a hang.
                if (step == 10) { keys.Dispose(); window.Dispose(); }
            };
            // Hidden, so that Application.Run shows it again as the form of its own message loop.
            window.Hide();
            keys.Start();
            Application.Run(window);
            // Disposed again in case Run returned before step 10, so no later tick reaches a
            // closed window.
            keys.Dispose();
            Assert.True(movedOn);
            Assert.Equal(3, closedAt);
        }

        [Fact]
        public void WindowTabMenuClosesThisWindowOrTheOthers()
        {
            Form host = Shown(new Form { IsMdiContainer = true, Size = new Size(800, 600) });
            Globalspace.SystemDockPanel = new DockPanel { DocumentStyle = DocumentStyle.SystemMdi };
            // The MdiClient that the host made when it became an MDI container; the library's
            // windows are placed in it.
            Globalspace.SystemMdiClient = host.Controls.OfType<MdiClient>().Single();
            Window window = new Window { Text = "w", MdiParent = host };
            TestWindow other = new TestWindow { Text = "o", MdiParent = host };
            Shown(window);
            Shown(other);
            Menu.MenuItemCollection items = window.TabPageContextMenu.MenuItems;
            Assert.Equal(new[] { "关闭(&C)", "全部关闭(&A)", "除此之外全部关闭(&E)", "-", "浮动(&F)", "可停靠(&K)", "选项卡式文档(&T)", "任意停靠(&L)", "自动隐藏(&H)" }, items.Cast<MenuItem>().Select(i => i.Text).ToArray());
            // 除此之外全部关闭 closes every window except the one whose menu it is: other goes and window
            // stays.
            items[2].PerformClick();
            Assert.True(Pump(() => !other.Visible));
            Assert.True(window.Visible);
            // 关闭 then closes the window itself; Pump gives the close time to take effect.
            items[0].PerformClick();
            Assert.True(Pump(() => !window.Visible));
        }

        [Fact]
        public void ProgressBarShowsOnTheFirstStepAndClosesAtTheLast()
        {
            Globalspace.SystemMainForm = Shown(new Form());
            ClassLibrary.UserClass.ProgressBar progress = new ClassLibrary.UserClass.ProgressBar(0, 3, 1);
            bool seen = false;
            progress.Shown += (sender, e) => seen = true;
            // The first Run should show the bar and the last should close it; the pause after the
            // first gives the form time to show from the worker thread.
            Thread worker = new Thread(() => { progress.Run(); Thread.Sleep(100); progress.Run(); progress.Run(); });
            worker.Start();
            // Pumping runs whatever the bar posts to the UI thread; the test only ends once the
            // worker has finished and the bar is hidden.
            Assert.True(Pump(() => !worker.IsAlive && !progress.Visible));
            Assert.True(seen);
        }

        [Fact]
        public void MessageBoxHelperAsksWithTheChosenDefaultButton()
        {
            AnswerMessageBox("{ENTER}");
            // Each answer is armed before the modal call. Passing 2 makes the second button the
            // default, so Enter answers No.
            Assert.Equal(DialogResult.No, "继续?".ShowQuestion(2));
            AnswerMessageBox("{ENTER}");
            // With no argument the first button is the default, and Enter answers Yes.
            Assert.Equal(DialogResult.Yes, "继续?".ShowQuestion());
            // 3 is refused with an exception, since the question only has two buttons.
            Assert.Throws<Exception>(() => "继续?".ShowQuestion(3));
        }

        [Fact]
        public void StyleHelpersPaintPropertyGridsAndOutlookPanelsInTheSystemColour()
        {
            PropertyGrid grid = new PropertyGrid();
            grid.SetPropertyGridStyle();
            Assert.Equal(Globalspace.SystemColor, grid.HelpBackColor);
            Assert.Equal(PropertySort.Categorized, grid.PropertySort);
            OutlookControls.OutlookPanel panel = new OutlookControls.OutlookPanel();
            panel.SetOutlookPanelStyle();
            Assert.Equal(OutlookControls.ColorScheme.Custom, panel.ColorScheme);
            Assert.Equal(Globalspace.SystemColor, panel.CustomColors.BackColor);
            OutlookControls.OutlookExpandablePanel expandable = new OutlookControls.OutlookExpandablePanel();
            expandable.SetOutlookExpandablePanelStyle();
            // The expandable panel's border gets a fixed colour rather than SystemColor.
            Assert.Equal(Color.FromArgb(101, 147, 207), expandable.CustomColors.BorderColor);
        }

        /// <summary>
        /// Gives the library a main form with one method whose name starts Sys_ and one whose name
        /// does not, for the reflection helpers.
        /// </summary>
        public class MainForm : Form
        {
            public void Sys_Open() { }
            public void Other() { }
        }

        [Fact]
        public void UITypeEditeHelperOffersTheMainFormsSysMethods()
        {
            Globalspace.SystemMainForm = new MainForm();
            UITypeEditeHelper.ComboBox methods = new UITypeEditeHelper.ComboBox();
            // Only the Sys_ method is offered, after NotSet; Other is left out.
            Assert.Equal(new[] { "NotSet", "Sys_Open" }, methods.GetStandardValues(null).Cast<string>().ToArray());
        }

        /// <summary>
        /// A context with no container, no property and no services; Instance is itself. The editor
        /// therefore gets nothing from its host and must use its own file dialog.
        /// </summary>
        private class EditContext : ITypeDescriptorContext
        {
            public IContainer Container { get { return null; } }
            public object Instance { get { return this; } }
            public PropertyDescriptor PropertyDescriptor { get { return null; } }
            public object GetService(Type serviceType) { return null; }
            public void OnComponentChanged() { }
            public bool OnComponentChanging() { return true; }
        }

        [Fact]
        public void UITypeEditeHelperPicksAnImageAsAPathBesideTheProgram()
        {
            // A space in the path stays a space in the relative path, not %20.
            string name = "picked " + Guid.NewGuid().ToString();
            // A folder whose name contains a space, outside the program folder, so the relative
            // path has to climb out of it.
            string folder = Path.Combine(Path.GetTempPath(), name);
            string file = Path.Combine(folder, "picked.png");
            Directory.CreateDirectory(folder);
            try
            {
                new Bitmap(4, 4).Save(file);
                AnswerFileDialog(file);
                EditContext context = new EditContext();
                // The picked file is kept as its path relative to the program.
                string relative = (string)new UITypeEditeHelper.ImageSelectorTypeEditor().EditValue(context, context, null);
                // The editor's result equals the library's own relative-path form of the chosen
                // file.
                Assert.Equal(FilePathHelper.GetRelativePath(file), relative);
                // The relative path uses backslashes even on this system, and keeps the folder's
                // space as it is.
                Assert.EndsWith("\\" + name + "\\picked.png", relative);
            }
            finally
            {
                // Deleted with its contents even when an assertion fails, so temp folders do not
                // pile up.
                Directory.Delete(folder, true);
            }
        }

        #endregion

        #region mail

        [Fact]
        public void MailSenderDeliversAnHtmlMailWithCopiesAndAttachmentToTheSmtpServer()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string maildir = Path.Combine(folder, "mail");
            Directory.CreateDirectory(folder);
            // aiosmtpd listens on the local SMTP port and its Mailbox handler writes each message
            // into a maildir; the finally block stops it.
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox " + maildir) { UseShellExecute = false });
            try
            {
                // The server is ready once a TCP connection succeeds; a refused connection counts
                // as not yet, for up to 10 s.
                Assert.True(Pump(() => { try { new TcpClient("127.0.0.1", 25).Close(); return true; } catch (SocketException) { return false; } }, 10000));
                string attachment = Path.Combine(folder, "report.txt");
                File.WriteAllText(attachment, "report");
                // The default sender takes the system mail settings, which point at this machine.
                new MailSender().SendMail(new List<string> { "to@localhost" }, new List<string> { "cc@localhost" }, "Weekly", "<b>done</b>", new List<string> { attachment });
                // A maildir delivers each message as a file under new, which exists only after the
                // first delivery.
                Func<string[]> mails = () => Directory.Exists(Path.Combine(maildir, "new")) ? Directory.GetFiles(Path.Combine(maildir, "new")) : new string[0];
                Assert.True(Pump(() => mails().Length == 1, 15000));
                // One file holds the whole message, headers and parts, so subject, copy address,
                // HTML part and attachment name can all be found in its text.
                string mail = File.ReadAllText(mails()[0]);
                Assert.Contains("Subject: Weekly", mail);
                Assert.Contains("cc@localhost", mail);
                Assert.Contains("text/html", mail);
                Assert.Contains("report.txt", mail);
                Assert.Contains("caldera@localhost", mail);
                // A malformed address is refused before anything is sent.
                Assert.ThrowsAny<FormatException>(() => new MailSender().SendMail(new List<string> { "not an address" }, "x", "y"));
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }

        #endregion

        #region database

        private static IEnumerable<Control> Descendants(Control control)
        {
            // Depth first and lazy: each child comes before its own descendants. It is used to
            // find controls deep inside dialogs.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        private static string NewKey()
        {
            // Twelve hex digits of a GUID, so rows written by one run never match those of
            // another.
            return Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        [Fact]
        public void SqlCommandExecuterScalarAndTryFormsReportTheirResults()
        {
            string name = "模板" + NewKey();
            // ExecuteCommand returns the number of rows affected: 1 for the insert and 1 for the
            // delete by id.
            Assert.Equal(1, SqlCommandExecuter.ExecuteCommand(" insert into BD_JC_MuBan (MuBanMingCheng,CaiJiPinLv,CaiJiCiShu,JiLiDianYa,JiLiPinLv) values (@MuBanMingCheng,@CaiJiPinLv,@CaiJiCiShu,@JiLiDianYa,@JiLiPinLv)",
                new SqlParameter("@MuBanMingCheng", name), new SqlParameter("@CaiJiPinLv", "60"), new SqlParameter("@CaiJiCiShu", "10"),
                new SqlParameter("@JiLiDianYa", "1"), new SqlParameter("@JiLiPinLv", "1000")));
            object id = SqlCommandExecuter.ExecuteScalar("select id from BD_JC_MuBan where MuBanMingCheng=@n", new SqlParameter("@n", name));
            Assert.Equal(1, SqlCommandExecuter.ExecuteCommand("delete from BD_JC_MuBan where id = @id", new SqlParameter("@id", id)));

            DataTable dt;
            // The bool form of ExecuteQuery reports a failed query as false instead of throwing.
            Assert.False(SqlCommandExecuter.ExecuteQuery("select * from BD_JC_MuBanX", out dt));
            Assert.True(SqlCommandExecuter.ExecuteQuery("select * from BD_JC_MuBan where id=@id", out dt, new SqlParameter("@id", id)));
            // A query that succeeds but finds no row gives true with an empty table, here for the
            // row just deleted.
            Assert.Empty(dt.Rows);
            // The form that takes a connection string lets the server's error through, with SQL
            // Server's own message.
            var error = Assert.Throws<System.Data.SqlClient.SqlException>(() => SqlCommandExecuter.ExecuteQuery("select * from BD_JC_MuBanX", Globalspace.SystemSqlConnectionString));
            Assert.StartsWith("Invalid object name 'BD_JC_MuBanX'.", error.Message);
        }

        [Fact]
        public void SqlTransactionExecuterCommitsOrRollsBack()
        {
            foreach (bool commit in new[] { true, false })
            {
                string name = "事务" + NewKey();
                var tran = new SqlTransactionExecuter();
                tran.BeginTran();
                tran.ExecuteCommand("insert into BD_JC_MuBan (MuBanMingCheng) values (@n)", new SqlParameter("@n", name));
                // @@identity read on the same transaction's connection must be positive, which
                // shows the insert took place before the commit or rollback.
                Assert.True(Convert.ToInt32(tran.ExecuteScalar("select @@identity")) > 0);
                if (commit) tran.Commit(); else tran.Rollback();
                tran.Close();
                // Counted on a separate connection after Close: 1 if committed, 0 if rolled back.
                int count = Convert.ToInt32(SqlCommandExecuter.ExecuteScalar("select count(*) from BD_JC_MuBan where MuBanMingCheng=@n", new SqlParameter("@n", name)));
                Assert.Equal(commit ? 1 : 0, count);
            }
        }

        [Fact]
        public void OdbcCommandExecuterRunsEveryKindOfStatementOverFreeTds()
        {
            // The default connection is the ODBC string of the settings (FreeTDS to the stand-in).
            string form = NewKey();
            // ODBC binds parameters by position at each ?, so every parameter may carry the same
            // name.
            Func<string, OdbcParameter> p = value => new OdbcParameter("@p", value);
            Assert.Equal(1, "insert into MD_Sys_Grid (UID, GridForm, GridName) values (1, ?, ?)".ExecuteCommandOdbc(p(form), p("a")));
            int inserted;
            // The out form returns success and gives the row count through inserted.
            Assert.True("insert into MD_Sys_Grid (UID, GridForm, GridName) values (1, ?, ?)".ExecuteCommandOdbc(out inserted, p(form), p("b")));
            Assert.Equal(1, inserted);
            Assert.Equal(2, Convert.ToInt32("select count(*) from MD_Sys_Grid where GridForm=?".ExecuteScalarOdbc(p(form))));
            string select = "select GridName from MD_Sys_Grid where GridForm=? order by GridName";
            Assert.Equal(new object[] { "a", "b" }, select.ExecuteQueryOdbc(p(form)).Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            // Two statements in one batch give two tables; their parameters fill the ? marks in
            // order.
            DataSet both = (select + " select count(*) from MD_Sys_Grid where GridForm=?").ExecuteMultiQueryOdbc(p(form), p(form));
            Assert.Equal(2, both.Tables.Count);
            Assert.Equal(2, Convert.ToInt32(both.Tables[1].Rows[0][0]));
            using (OdbcDataReader reader = select.ExecuteReaderOdbc(p(form)))
            {
                Assert.True(reader.Read());
                Assert.Equal("a", reader.GetString(0));
            }
            // ExecuteTableOdbc reads the whole table by name; the rows are filtered on the client,
            // with the hex key quoted in the filter.
            Assert.Equal(2, "MD_Sys_Grid".ExecuteTableOdbc().Select("GridForm='" + form + "'").Length);
            // A procedure goes by ODBC's call syntax; sp_executesql is the server's own.
            DataSet proc = "{call sp_executesql(?)}".ExecuteProcdureOdbc(p("select count(*) as n from MD_Sys_Grid where GridForm='" + form + "'"));
            Assert.Equal(2, Convert.ToInt32(proc.Tables[0].Rows[0]["n"]));
            // Through a connection of the caller's: the same server under the connection string.
            using (OdbcConnection connection = new OdbcConnection(Globalspace.SystemOledbConnectionString))
            {
                // A connection of the caller's runs the delete; b is removed and a stays.
                Assert.Equal(1, "delete from MD_Sys_Grid where GridForm=? and GridName=?".ExecuteCommandOdbc(connection, p(form), p("b")));
            }
            // A failure: false from the bool forms, the driver's error from the others.
            DataTable none;
            Assert.False("select * from NoSuchTable".ExecuteQueryOdbc(out none));
            object nothing;
            // Given just a table name, the scalar form fails on a missing table and reports false.
            Assert.False("NoSuchTable".ExecuteScalarOdbc(out nothing));
            // The table form passes the driver's error on, and the message names the missing
            // table.
            Assert.Contains("NoSuchTable", Assert.Throws<OdbcException>(() => "NoSuchTable".ExecuteTableOdbc()).Message);
        }

        [Fact]
        public void OdbcTransactionExecuterRollsBackOrCommitsItsStatements()
        {
            string form = NewKey();
            Func<string, OdbcParameter> p = value => new OdbcParameter("@p", value);
            Func<int> count = () => Convert.ToInt32("select count(*) from MD_Sys_Grid where GridForm=?".ExecuteScalarOdbc(p(form)));
            OdbcTransactionExecuter tran = new OdbcTransactionExecuter();
            tran.BeginTran();
            tran.ExecuteCommand("insert into MD_Sys_Grid (UID, GridForm, GridName) values (1, ?, 'a')", p(form));
            // Inside the transaction the insert is visible on the executer's own connection.
            Assert.Equal(1, Convert.ToInt32(tran.ExecuteScalar("select count(*) from MD_Sys_Grid where GridForm=?", p(form))));
            tran.Rollback();
            tran.Close();
            // After the rollback, a separate connection finds no row.
            Assert.Equal(0, count());
            tran = new OdbcTransactionExecuter();
            tran.BeginTran();
            tran.ExecuteCommand("insert into MD_Sys_Grid (UID, GridForm, GridName) values (1, ?, 'b')", p(form));
            // ExecuteTable also runs inside the transaction, so the uncommitted b row shows in it.
            Assert.Single(tran.ExecuteTable("MD_Sys_Grid").Select("GridForm='" + form + "'"));
            tran.Commit();
            // Another transaction on the same executer, as Commit's summary says.
            tran.BeginTran();
            tran.ExecuteCommand("insert into MD_Sys_Grid (UID, GridForm, GridName) values (1, ?, 'c')", p(form));
            tran.Rollback();
            tran.Close();
            // Only the committed b row remains; the second transaction's c row was rolled back.
            Assert.Equal(1, count());
        }

        /// <summary>
        /// A form type of its own, because saved layouts are keyed by the form's full type name, so
        /// these rows never mix with another form's.
        /// </summary>
        public class LayoutHost : Form
        {
        }

        [Fact]
        public void GridLayoutMenuSavesEditsAndResetsTheUsersLayout()
        {
            Form form = Shown(new LayoutHost { Size = new Size(500, 300) });
            ToolStripDropDownButton menu = new ToolStripDropDownButton();
            new ToolStrip { Parent = form }.Items.Add(menu);
            DataGridView dgvw = Grid(form, "编号", "名称", "备注");
            dgvw.SetConfigMenu(menu);
            ToolStripItem[] items = menu.DropDownItems.Cast<ToolStripItem>().ToArray();
            // The menu has four entries, the third an empty-texted separator.
            Assert.Equal(new[] { "保存设置", "修改设置", "", "重置设置" }, items.Select(i => i.Text).ToArray());
            // The icons come from the resource assembly.
            Assert.All(items.Where(i => i.Text != "").Concat(new[] { menu }), i => Assert.NotNull(i.Image));
            // Reads back the saved columns of this form's grid in display order, as name, header
            // text and visibility.
            Func<string[]> saved = () => SqlCommandExecuter.ExecuteQuery("select c.* from MD_Sys_Grid g, MD_Sys_Grid_Column c where c.GridID=g.GridID and g.GridForm=@FORM order by c.ColumnDisplayIndex",
                new SqlParameter("@FORM", typeof(LayoutHost).FullName)).Rows.Cast<DataRow>().Select(r => r["ColumnName"] + ":" + r["ColumnText"] + ":" + r["ColumnVisible"]).ToArray();

            dgvw.Columns["名称"].HeaderText = "名字";
            dgvw.Columns["备注"].Visible = false;
            items[0].PerformClick();
            // Saving records the changed header text and the hidden column alongside the others.
            Assert.Equal(new[] { "编号:编号:True", "名称:名字:True", "备注:备注:False" }, saved());

            // The dialog shows the saved layout; a header typed there is saved and put on the grid.
            dgvw.Columns["名称"].HeaderText = "x";
            string[] shown = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                // The settings dialog is modal, so it is worked from this timer's ticks while
                // PerformClick waits.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DataGridViewStyleSetter" && f.Visible);
                if (dialog == null)
                {
                    return;
                }
                timer.Dispose();
                DataGridView columns = Descendants(dialog).OfType<DataGridView>().Single();
                // Recorded before the edit, to compare with the saved layout.
                shown = columns.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["ColumnText"].Value)).ToArray();
                columns.CurrentCell = columns.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["ColumnName"].Value) == "备注").Cells["ColumnText"];
                columns.BeginEdit(true);
                columns.EditingControl.Text = "说明";
                Descendants(dialog).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Text == "保存").PerformClick();
                // Closed by hand if saving did not close it, so the test goes on.
                if (dialog.Visible)
                {
                    dialog.Close();
                }
            };
            timer.Start();
            items[1].PerformClick();
            Assert.Equal(new[] { "编号", "名字", "备注" }, shown);
            // The header typed in the dialog reaches the grid, while the column hidden earlier
            // stays hidden.
            Assert.Equal(new[] { "编号", "名字", "说明" }, dgvw.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
            Assert.False(dgvw.Columns["备注"].Visible);

            items[3].PerformClick();
            // Reset removes every saved column row of this form.
            Assert.Empty(saved());
        }

        [Fact]
        public void DataBaseImportSetterReadsTheTablesStructureAndGuardsTheIdentityColumn()
        {
            foreach (DataBaseVersion version in new[] { DataBaseVersion.SqlServer2000, DataBaseVersion.SqlServer2005 })
            {
                // Each pass gets a new message label, where the setter reports its refusal.
                Label message = new Label { Parent = Shown(new Form()) };
                Globalspace.SystemMessageText = message;
                Form setter = Shown(new DataBaseImportSetter("DB_JiChu_YuSheFanWei", version));
                DataGridView columns = Descendants(setter).OfType<DataGridView>().Single();
                Func<string, string[]> cells = name => columns.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToArray();
                // Column names come from the table's definition in the database, in their defined
                // order.
                Assert.Equal(new[] { "id", "DanJuLeiXing", "WuLiaoZu", "WuLiaoBianHao", "YuSheLeiXing", "YouXianDengJi", "FanWeiCong", "FanWeiDao" }, cells("字段名"));
                Assert.Equal(new[] { "int", "nvarchar", "nvarchar", "nvarchar", "nvarchar", "int", "decimal", "decimal" }, cells("类型"));
                // Flags are given as 1 or 0: id is both the primary key and the identity column,
                // and every other column allows null.
                Assert.Equal(new[] { "1", "0", "0", "0", "0", "0", "0", "0" }, cells("主键"));
                Assert.Equal(new[] { "1", "0", "0", "0", "0", "0", "0", "0" }, cells("自增"));
                Assert.Equal(new[] { "0", "1", "1", "1", "1", "1", "1", "1" }, cells("可空"));
                // FanWeiCong, the seventh column, is a decimal of precision 18 with 4 decimal
                // places.
                Assert.Equal("18/4", cells("精度")[6] + "/" + cells("小数位数")[6]);

                // The sheet's headers, as choosing a sheet gives them: matching by field name
                // leaves the identity column out, and an import that maps it is refused.
                ((DataGridViewComboBoxColumn)columns.Columns["Excel列"]).DataSource = new List<string> { "", "id", "WuLiaoZu" };
                Func<string, ToolStripItem> button = text => Descendants(setter).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Text == text);
                button("字段匹配").PerformClick();
                // Matching by field name pairs WuLiaoZu with its own header, but leaves id empty
                // although the sheet has an id header.
                Assert.Equal(new[] { "", "", "WuLiaoZu", "", "", "", "", "" }, cells("Excel列"));
                columns.Rows[0].Cells["Excel列"].Value = "id";
                // Mapping id by hand makes the import refuse, with a message naming the identity
                // column, 自增.
                button("导入").PerformClick();
                Assert.True(Pump(() => message.Text.Contains("自增")));
            }
        }

        [Fact]
        public void DiBangFenXiChecksTheWeightAgainstTheRuleOfFirstPriority()
        {
            string doc = NewKey();
            string insert = "insert into DB_JiChu_YuSheFanWei (DanJuLeiXing, WuLiaoZu, WuLiaoBianHao, YuSheLeiXing, YouXianDengJi, FanWeiCong, FanWeiDao) values (@DanJuLeiXing, @WuLiaoZu, @WuLiaoBianHao, @YuSheLeiXing, @YouXianDengJi, @FanWeiCong, @FanWeiDao) select scope_identity()";
            // Each rule is inserted under this run's document type in group G1; select
            // scope_identity() returns the new id, which the bands below use as FID.
            Func<string, string, int, decimal, decimal, int> rule = (material, kind, priority, from, to) => Convert.ToInt32(insert.ExecuteScalar(
                new SqlParameter("@DanJuLeiXing", doc), new SqlParameter("@WuLiaoZu", "G1"), new SqlParameter("@WuLiaoBianHao", material), new SqlParameter("@YuSheLeiXing", kind),
                new SqlParameter("@YouXianDengJi", priority), new SqlParameter("@FanWeiCong", from), new SqlParameter("@FanWeiDao", to)));
            // M1's own rule, of percentage type and first priority, runs from -2% to +3%.
            rule("M1", "百分比", 1, -0.02m, 0.03m);
            // A group-wide rule with an empty material, of numeric type and priority 2; its limits
            // come from the bands below.
            int group = rule("", "数值", 2, 0, 0);
            // Bands of standard weight 0 to 500 allow -5 to +10, and 500 to 2000 allow -20 to +40.
            foreach (decimal[] band in new[] { new[] { 0m, 500m, -5m, 10m }, new[] { 500m, 2000m, -20m, 40m } })
            {
                "insert into DB_JiChu_YuSheFanWeiMingXi (FID, ShiJiCong, ShiJiDao, FanWeiCong, FanWeiDao) values (@FID, @ShiJiCong, @ShiJiDao, @FanWeiCong, @FanWeiDao)".ExecuteCommand(
                    new SqlParameter("@FID", group), new SqlParameter("@ShiJiCong", band[0]), new SqlParameter("@ShiJiDao", band[1]), new SqlParameter("@FanWeiCong", band[2]), new SqlParameter("@FanWeiDao", band[3]));
            }
            // The same message comes back when the weight falls below the range as when it lies
            // above.
            string outside = "实际数量大于标准重量区间。";
            // M1's own rule comes first: a share of the standard weight, here -2% to +3%.
            Assert.Equal("", DiBangFenXi.YanZhengZhongLiang(doc, "G1", "M1", "1000", "1030"));
            // For a standard of 1000, M1's range is 980 to 1030: 1031 and 979 both fall outside
            // it.
            Assert.Equal(outside, DiBangFenXi.YanZhengZhongLiang(doc, "G1", "M1", "1000", "1031"));
            Assert.Equal(outside, DiBangFenXi.YanZhengZhongLiang(doc, "G1", "M1", "1000", "979"));
            // Other materials of the group: fixed offsets from the band holding the standard weight.
            Assert.Equal("", DiBangFenXi.YanZhengZhongLiang(doc, "G1", "M2", "1000", "1040"));
            // M2 has no rule of its own, so the group's band holding 1000 applies: 980 to 1040, so
            // 1041 falls outside.
            Assert.Equal(outside, DiBangFenXi.YanZhengZhongLiang(doc, "G1", "M2", "1000", "1041"));
            // A standard of 100 lies in the first band, 95 to 110, so 111 is over; group G2 has no
            // rules, so the same weight passes.
            Assert.Equal(outside, DiBangFenXi.YanZhengZhongLiang(doc, "G1", "M2", "100", "111"));
            Assert.Equal("", DiBangFenXi.YanZhengZhongLiang(doc, "G2", "M2", "100", "111"));
        }

        [Fact]
        public void TreeViewBuilderLoadsOneLayerAtATimeFromTheDatabase()
        {
            TreeView tree = new TreeView { Parent = Shown(new Form()), Dock = DockStyle.Fill };
            tree.OnActive();
            // The dictionary's categories and their active entries; the images are the resource assembly's.
            tree.LoadTreeViewWithImageByOneLayer("MD_Base_Dictionary", "DicID", new[] { "DicNo", "DicValue" }, "DicParentID", "0", "DicNo", "and DicState=1");
            // Root nodes are the entries whose parent is "0", ordered by DicNo, shown as
            // 【DicNo】DicValue, and limited to active ones by the extra clause.
            Assert.Equal(new[] { "【01】检索字段", "【02】性别" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.Equal(new[] { "open", "openon", "close", "closeon", "smile", "smileon" }, tree.ImageList.Images.Keys.Cast<string>().ToArray());
            // Node keys are DicID values.
            TreeNode sex = tree.Nodes["5"];
            Assert.Equal("smile", sex.ImageKey);
            sex.LoadNodesWithImageByOneLayer("MD_Base_Dictionary", "DicID", new[] { "DicValue" }, "DicParentID", "DicNo", "and DicState=1");
            // Child nodes show only DicValue, with DicNo as their tooltip.
            Assert.Equal(new[] { "男:0201", "女:0202" }, sex.Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + n.ToolTipText).ToArray());
            // Loading children switches the node's image from smile to close, and expanding it
            // switches to open.
            Assert.Equal("close", sex.ImageKey);
            sex.Expand();
            Assert.Equal("open", sex.ImageKey);
        }

        #endregion

        #region utilities

        [Fact]
        public void StringSpliterHandsTheTableToTheBoolForms()
        {
            // Two lines to a page, each sized for ten digits, as the comments below rely on.
            StringSpliter spliter = new StringSpliter(2, 10);
            DataTable table;
            // Lines wrap where the box, sized for ten digits, wraps them.
            Assert.True(spliter.ByteSplitstring("0123456789" + "9876543210" + "0000011111", out table));
            Assert.Equal(new[] { "0123456789", "9876543210", "0000011111" }, table.Rows.Cast<DataRow>().Select(r => (string)r["substring"]).ToArray());
            // Two lines a page: the third line opens page 2.
            Assert.Equal(new[] { 1, 1, 2 }, table.Rows.Cast<DataRow>().Select(r => (int)r["pageid"]).ToArray());
            // Init gives a new empty table.
            Assert.True(spliter.Init(out table));
            Assert.Equal(0, table.Rows.Count);
            // A line break starts a new row.
            Assert.True(spliter.SplitAllString("ab\ncd", out table));
            Assert.Equal(new[] { "ab", "cd" }, table.Rows.Cast<DataRow>().Select(r => (string)r["substring"]).ToArray());
            // A double-byte character across the last piece's start stays whole in one row, with no blank row after it.
            Assert.True(spliter.Init(out table));
            Assert.True(spliter.SplitAllString("123456789中", out table));
            Assert.Equal(new[] { "123456789中" }, table.Rows.Cast<DataRow>().Select(r => (string)r["substring"]).ToArray());
        }

        [Fact]
        public void StringEndcuterDropsTrailingZerosOfTheLeadingNumber()
        {
            // Only the zeros ending the leading number go; the kg after it stays.
            Assert.Equal("12.5kg", "12.500kg".CutEndString());
            // A number starting at the point gains a leading 0, and a number whose decimals are
            // all zeros loses its point.
            Assert.Equal("0.5", ".50".CutEndNumString());
            Assert.Equal("3", "3.000".CutEndNumString());
        }

        [Fact]
        public void DateTimeHelperGivesPeriodBounds()
        {
            DateTime time = new DateTime(2024, 1, 15, 13, 30, 0);
            // Today begins at midnight, and last month begins on its first day, here across a year
            // boundary.
            Assert.Equal(new DateTime(2024, 1, 15), time.GetTodayBegin());
            Assert.Equal(new DateTime(2023, 12, 1), time.GetLastMonthBegin());
            // This month's end is given as the first instant of the next month, not its last day.
            Assert.Equal(new DateTime(2024, 2, 1), time.GetThisMonthEnd());
        }

        private class Reading
        {
            public string Name { get; set; }
            public int? Value { get; set; }
        }

        [Fact]
        public void DataTableConverterMakesAColumnAPropertyAndNullsDbNull()
        {
            DataTable table = new[] { new Reading { Name = "a", Value = 1 }, new Reading { Name = "b" } }.ToDataTable();
            // A nullable int property gives an int column, since a DataColumn cannot have a
            // Nullable type.
            Assert.Equal(typeof(int), table.Columns["Value"].DataType);
            // The null property value becomes DBNull in its row.
            Assert.Equal(DBNull.Value, table.Rows[1]["Value"]);
            DataTable copy;
            Assert.True(new List<Reading>().ToDataTable(out copy));
            // An empty list still gets a column for each of the type's two properties.
            Assert.Equal(2, copy.Columns.Count);
        }

        [Fact]
        public void YuYanBaoLooksUpTheTextOfAKey()
        {
            DataTable pack = new DataTable();
            pack.Columns.Add("BianHao");
            pack.Columns.Add("NeiRong");
            pack.Rows.Add("GuanBi", "关闭");
            Assert.Equal("关闭", YuYanBao.YuYanBaoNeiRong(pack, "GuanBi"));
            // A key missing from the pack gives 无效数据.
            Assert.Equal("无效数据", YuYanBao.YuYanBaoNeiRong(pack, "KaiShi"));
        }

        [Fact]
        public void FilePathHelperTurnsPathsRelativeToTheProgramAndBack()
        {
            string base_ = AppDomain.CurrentDomain.BaseDirectory;
            string absolute = "Image/logo.png".GetAbsolutePath();
            // The absolute path may use backslashes, so they are turned into slashes before the
            // paths are compared here.
            Assert.Equal(Path.GetFullPath(Path.Combine(base_, "Image", "logo.png")), Path.GetFullPath(absolute.Replace('\\', '/')));
            // The relative form uses backslashes whatever the system.
            Assert.Equal("Image\\logo.png", FilePathHelper.GetRelativePath(Path.Combine(base_, "Image", "logo.png"), base_.TrimEnd('/') + "/"));
            string relative;
            // The out form returns false for text that is not a path.
            Assert.False(FilePathHelper.GetRelativePathWithoutErrorMessage("not a path", out relative));
        }

        [Fact]
        public void FileVersionMethodAndDelegateHelpersReflectOverTheirTarget()
        {
            // The library assembly's file version as a string.
            Assert.Equal("1.0.0.0", typeof(Globalspace).Assembly.Location.GetFileVersion());
            string version;
            Assert.False("/no/such/file.dll".GetFileVersion(out version));
            Assert.Contains(new MainForm().GetInstanceMethods(), m => m.Name == "Sys_Open");
            Assert.Equal("Sys_Open", MethodHelper.GetInstanceMethod(new MainForm(), "Sys_Open").Name);
            Label label = new Label();
            // Reading Handle creates the label's window on the test thread, so calls from the
            // worker have a thread to be marshalled to.
            IntPtr handle = label.Handle;
            Thread worker = new Thread(() =>
            {
                DelegateHelper.SetProperty(label, "Text", "set");
                DelegateHelper.ExecuteInstanceMethod(label, "Hide");
            });
            worker.Start();
            // Pumping runs whatever the worker posts to the test thread; both changes must be in
            // place once it has ended.
            Assert.True(Pump(() => !worker.IsAlive));
            Assert.Equal("set", label.Text);
            Assert.False(label.Visible);
        }

        [Fact]
        public void RoundFormPainterRoundsTheFormOnPaint()
        {
            Form form = Shown(new Form { FormBorderStyle = FormBorderStyle.None, Size = new Size(100, 60) });
            // The painter extension is called from the form's own Paint handler; Invalidate makes
            // a paint happen.
            form.Paint += (sender, e) => sender.Paint(e);
            form.Invalidate();
            Assert.True(Pump(() => form.Region != null));
            using (Graphics g = form.CreateGraphics())
            {
                // The middle of the 100 × 60 form stays inside the region, while the corner point
                // is cut away.
                Assert.True(form.Region.IsVisible(50, 30, g));
                Assert.False(form.Region.IsVisible(0, 0, g));
            }
        }

        [Fact]
        public void DiBangFenXiReadsTheWeightFromEachIndicatorsFrame()
        {
            // The STX control character, with which the EDP801D and IND245 frames here begin.
            string stx = ((char)2).ToString();
            Assert.Equal("12345", DiBangFenXi.DiBang("D2008F", ".543210x"));
            Assert.Equal("12340", DiBangFenXi.DiBang("EDP800", "x01234y"));
            Assert.Equal("-1200", DiBangFenXi.DiBang("EDP801D", stx + "x:x001200yy"));
            Assert.Equal("1500", DiBangFenXi.DiBang("IND245", stx + "xxx0000001500yy"));
            // A frame the model's reader cannot find gives "-1".
            Assert.Equal("-1", DiBangFenXi.DiBang("D2008", "no frame"));
            // An unknown model gives "0".
            Assert.Equal("0", DiBangFenXi.DiBang("unknown", "x"));
        }

        #endregion

        #region window chrome and the Windows API stand-in

        [Fact]
        public void ScreenHelperCapturesTheScreen()
        {
            Form form = Shown(new Form { BackColor = Color.Red, Location = new Point(40, 40), Size = new Size(200, 150), FormBorderStyle = FormBorderStyle.None });
            // Waits 300 ms with messages flowing, so X has painted the form before the capture.
            Pump(() => false, 300);
            using (Bitmap screen = ScreenHelper.PrintScreen())
            {
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, screen.Size);
                // The form covers screen x 40 to 240 and y 40 to 190, so the point (100, 100) lies
                // on its red area.
                Assert.Equal(Color.Red.ToArgb(), screen.GetPixel(100, 100).ToArgb());
            }
        }

        [Fact]
        public void FormStyleHelperMakesALayeredWindowOfTheBitmapsOpaquePixels()
        {
            Form form = Shown(new Form { BackColor = Color.Red, Location = new Point(40, 40), Size = new Size(200, 150), FormBorderStyle = FormBorderStyle.None });
            form.SetWindowLayered(true);
            form.SetWindowTransparent(true);
            form.SetWindowTransparent(false);
            // After transparency is turned on and then off again, the extended style holds only
            // the value expected of the layered window.
            Assert.Equal(0x80000, ClassLibrary.Win32.Api.GetWindowLong(form.Handle, ClassLibrary.Win32.Api.GWL_EXSTYLE));
            // Only a 32-bit picture with alpha can be a layered window.
            Assert.Throws<Exception>(() => form.UpdateLayeredWindow(new Bitmap(10, 10, PixelFormat.Format24bppRgb)));
            using (Bitmap picture = new Bitmap(200, 150, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.Transparent);
                    g.FillRectangle(Brushes.Blue, 0, 0, 100, 150);
                }
                // The left half is opaque blue and the right half fully transparent.
                form.UpdateLayeredWindow(picture);
            }
            Pump(() => false, 300);
            using (Bitmap screen = ScreenHelper.PrintScreen())
            {
                // The opaque half stays, the transparent half is cut away: the screen behind shows.
                Assert.NotEqual(Color.Black.ToArgb(), screen.GetPixel(60, 100).ToArgb());
                // Screen x 60 is form x 20, in the opaque half; screen x 200 is form x 160, in the
                // cut-away half, where the display's black background shows.
                Assert.Equal(Color.Black.ToArgb(), screen.GetPixel(200, 100).ToArgb());
            }
        }

        [DllImport("libX11.so.6")] private static extern int XFlush(IntPtr display);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, UIntPtr delay);
        /// <summary>
        /// XTest injects pointer motion and button events as if from the device; a screen of -1
        /// means the current screen, and a delay of zero means at once.
        /// </summary>
        [DllImport("libXtst.so.6")] private static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, UIntPtr delay);

        [Fact]
        public void FormDragHelperMovesTheFormWithThePointer()
        {
            Form form = Shown(new Form { FormBorderStyle = FormBorderStyle.None, Location = new Point(100, 100), Size = new Size(200, 150) });
            Label label = Placed(new Label { Parent = form, Location = new Point(100, 0) });
            // Set as the press reaches the window, before the helper's own handler runs.
            ManualResetEventSlim pressed = new ManualResetEventSlim();
            form.MouseDown += (sender, e) => pressed.Set();
            label.MouseDown += (sender, e) => pressed.Set();
            // Both the form and its label are made to drag the form.
            form.SetDragFormOnMouseDown();
            label.SetDragFormOnMouseDown();
            // A real drag with the left button, pressed on the given point, moved by 60, 40 in
            // steps once the window has the press, and let go; another thread moves and lets go,
            // as the mouse would meanwhile.
            Action<Point> drag = start =>
            {
                pressed.Reset();
                // Xlib buffers requests, so XFlush sends the press to the server at once.
                XTestFakeMotionEvent(display, -1, start.X, start.Y, UIntPtr.Zero);
                XTestFakeButtonEvent(display, 1, true, UIntPtr.Zero);
                XFlush(display);
                Thread mouse = new Thread(() =>
                {
                    // Motion starts only once the press has reached a window, so the helper sees
                    // the drag from its beginning.
                    pressed.Wait(5000);
                    for (int i = 1; i <= 4; i++)
                    {
                        Thread.Sleep(200);
                        XTestFakeMotionEvent(display, -1, start.X + 15 * i, start.Y + 10 * i, UIntPtr.Zero);
                        XFlush(display);
                    }
                    Thread.Sleep(200);
                    XTestFakeButtonEvent(display, 1, false, UIntPtr.Zero);
                    XFlush(display);
                });
                mouse.Start();
                // The test thread keeps pumping while the other thread moves the pointer, so the
                // drag's events are handled as they come; the extra 500 ms lets the last moves
                // land.
                Pump(() => !mouse.IsAlive, 10000);
                Pump(() => false, 500);
            };
            drag(form.PointToScreen(new Point(20, 20)));
            // Four steps of (15, 10) add (60, 40): (100, 100) becomes (160, 140).
            Assert.Equal(new Point(160, 140), form.Location);
            drag(label.PointToScreen(new Point(5, 5)));
            // Dragging on the label moves the whole form by the same amount again, to (220, 180).
            Assert.Equal(new Point(220, 180), form.Location);
        }

        [Fact]
        public void MediaPlayerReportsAnMciErrorAsAnException()
        {
            // The library turns an MCI error code into an exception with the error's text; stopping
            // a device that is not open is quiet.
            string missing = Path.GetTempFileName() + ".missing";
            Exception error = Assert.Throws<Exception>(() => MediaPlayer.Play(missing));
            Assert.NotEmpty(error.Message);
            // Stopping the file that never opened raises nothing.
            MediaPlayer.Stop(missing);
        }

        #endregion
    }
}
