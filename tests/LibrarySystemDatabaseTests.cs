/*
 * Tests the library's settings readers, network check, notice reader, custom-function sidebar and
 * open-by-name window code against a live SQL Server database reached through
 * Globalspace.SystemSqlConnectionString. Scalar is the one helper for setup and checks: each call
 * opens its own connection and binds positional parameters @0, @1 and so on. The settings tests
 * seed or delete MD_Sys_Config rows, call SystemConfigReadManager through Within so that a reader
 * that loops forever fails instead of hanging the run, then read back what was written. The window
 * tests join the "Globalspace windows" collection because they set the same Globalspace main form,
 * dock panel and user fields as LibrarySystemWindowTests. Rows are deleted before they are
 * inserted, so a rerun starts from the same state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClassLibrary;
using ClassLibrary.ConfigManager;
using ClassLibrary.SystemClass;
using ClassLibrary.UserClass;
using OutlookControls;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace CALDERA.Tests
{
    /// <summary>The library's system jobs on the settings table, against the SQL Server stand-in.</summary>
    public class LibrarySystemSettingsDatabaseTests
    {
        /// <summary>
        /// Returns the first column of the first row, or null when the statement returns no rows.
        /// After an insert followed by "select scope_identity()" it is the new identity as a
        /// decimal, which is why callers pass it through Convert.ToInt32. The connection is
        /// disposed after each call, so nothing carries over between statements.
        /// </summary>
        internal static object Scalar(string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(Globalspace.SystemSqlConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                // Value i is bound as @i; for example, Scalar("... where UID=@0", uid) binds uid
                // to @0. AddWithValue infers the SQL type from the .NET type.
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@" + i, values[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        private static string[] Row(string key, string value, string type)
        {
            // Builds the seven-field row that ReadConfig_ takes: key, default value and type name,
            // then an empty field, fixed text, "0" and the current time as text. The tests change
            // only the first three fields.
            return new[] { key, value, type, "", "测试", "0", DateTime.Now.ToString() };
        }

        /// <summary>The reader's answer, or its exception; a reader still looping after 20 s fails the test.</summary>
        private static T Within<T>(Func<T> read)
        {
            // The reader runs on a pool thread, so the test thread can stop waiting on it.
            Task<T> task = Task.Run(read);
            // WhenAny completes with whichever task finishes first. If the 20000 ms delay wins,
            // the assertion fails with the message and the reader is left running.
            Assert.True(Task.WhenAny(task, Task.Delay(20000)).Result == task, "the settings reader did not return");
            // GetResult rethrows the reader's own exception rather than an AggregateException, so
            // Assert.Throws<SqlException> sees the SqlException itself.
            return task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// The values are stored as text: MailPriority by its enum name, and bools and the round
        /// style as the two literal words. A stored "是" reads back as
        /// MidpointRounding.AwayFromZero.
        /// </summary>
        [Fact]
        public void ConfigManagersReadTheirRowsCreatingThemWithTheDefaults()
        {
            // The static constructors read (and on a new database insert) every row at first use.
            Assert.Equal(MailPriority.Normal, SystemConfigManager.GetSystemMailPriority());
            Assert.Equal(Globalspace.DefaultSystemMessageHoldtime, SystemConfigManager.GetSystemMessageHoldtime());
            Assert.False(SystemConfigManager.GetSystemLogWithScreen());
            Assert.Equal(MidpointRounding.AwayFromZero, SystemConfigManager.GetSystemRoundStyle());
            Assert.Equal("Normal", Scalar("select ConfigValue from MD_Sys_Config where ConfigName='SystemMailPriority'"));
            Assert.Equal("否", Scalar("select ConfigValue from MD_Sys_Config where ConfigName='SystemLogWithScreen'"));
            Assert.Equal("是", Scalar("select ConfigValue from MD_Sys_Config where ConfigName='SystemRoundStyle'"));
            // The reader also fills ConfigDesc when it inserts a row.
            Assert.Equal("系统邮件:优先级", Scalar("select ConfigDesc from MD_Sys_Config where ConfigName='SystemMailPriority'"));

            // The system name comes from the SystemEnterpriseName row.
            Assert.Equal("CALDERA", SystemInformationManager.GetSystemName());
            Assert.Equal("CALDERA", Scalar("select ConfigValue from MD_Sys_Config where ConfigName='SystemEnterpriseName'"));
        }

        [Fact]
        public void ConfigReaderStoresBoolsAsShiFouAndInsertsMissingRows()
        {
            // Deleting the row first makes the reader take its insert path.
            Scalar("delete from MD_Sys_Config where ConfigName='TestBool'");
            // When the row is missing, the default "是" is written and returned as true.
            Assert.True(Within(() => SystemConfigReadManager<bool>.ReadConfig_(Row("TestBool", "是", "bool"))));
            Assert.Equal("是", Scalar("select ConfigValue from MD_Sys_Config where ConfigName='TestBool'"));
            // The N prefix keeps the non-ASCII literal intact as nvarchar.
            Scalar("update MD_Sys_Config set ConfigValue=N'否' where ConfigName='TestBool'");
            // Once the row exists, its stored value wins over the row's default "是".
            Assert.False(Within(() => SystemConfigReadManager<bool>.ReadConfig_(Row("TestBool", "是", "bool"))));
        }

        [Fact]
        public void ConfigReaderResetsAnInvalidValueToTheDefault()
        {
            Scalar("delete from MD_Sys_Config where ConfigName in ('TestInvalidBool','TestInvalidInt')");
            // "对" is neither of the two bool words, and "abc" does not parse as an int.
            Scalar("insert into MD_Sys_Config(ConfigName,ConfigValue) values('TestInvalidBool',N'对'),('TestInvalidInt','abc')");
            // The unreadable value is replaced by the default "否", which reads as false.
            Assert.False(Within(() => SystemConfigReadManager<bool>.ReadConfig_(Row("TestInvalidBool", "否", "bool"))));
            Assert.Equal("否", Scalar("select ConfigValue from MD_Sys_Config where ConfigName='TestInvalidBool'"));
            // "abc" fails the int parse, so the default 5 is returned and written back as the text
            // "5".
            Assert.Equal(5, Within(() => SystemConfigReadManager<int>.ReadConfig_(Row("TestInvalidInt", "5", "int"))));
            Assert.Equal("5", Scalar("select ConfigValue from MD_Sys_Config where ConfigName='TestInvalidInt'"));
        }

        [Fact]
        public void ConfigReaderGivesUpWhenTheRowCannotBeWritten()
        {
            // A row without a key breaks the table's not-null key: the insert fails every time.
            Assert.Throws<SqlException>(() => Within(() => SystemConfigReadManager<bool>.ReadConfig_(Row(null, "是", "bool"))));
            // The overload with an out parameter reports the failed write by returning false
            // instead of throwing. Within bounds both calls, so a reader that keeps retrying fails
            // the test.
            Assert.False(Within(() => SystemConfigReadManager<int>.ReadConfig_(Row(null, "5", "int"), out int value)));
        }

        [Fact]
        public void NetworkStateIsTrueAgainstTheServerAndFalseAgainstAClosedPort()
        {
            // With no argument the check uses the configured database connection.
            Assert.True(SystemNetworkStateManager.GetNetworkState());
            // Port 1 on the local host with a 2 s connect timeout must yield false, not an
            // exception.
            Assert.False(SystemNetworkStateManager.GetNetworkState("Data Source=127.0.0.1,1;Initial Catalog=CALDERA;User ID=sa;Password=caldera;Connect Timeout=2"));
        }
    }

    /// <summary>The library's system jobs on the main window that read their tables from the stand-in.</summary>
    [Collection("Globalspace windows")]
    public class LibrarySystemWindowDatabaseTests
    {
        /// <summary>
        /// Forwards to the settings tests' helper so both classes reach the database the same way.
        /// </summary>
        private static object Scalar(string sql, params object[] values)
        {
            return LibrarySystemSettingsDatabaseTests.Scalar(sql, values);
        }

        [Fact]
        public void NoticeReaderFeedsTheTickerWithTheUsersNotices()
        {
            // The program's reader polls for the tests' signed-in user.
            int uid = Globalspace.UID;
            // Clearing this user's links first makes the expected notice count exactly 1.
            Scalar("delete from MD_Sys_UserNotice where UID=@0", uid);
            // Returns the new notice's identity, which the link row needs.
            object id = Scalar("insert into MD_Sys_Notice(NoticeTitle) values(N'系统维护通知'); select scope_identity()");
            Scalar("insert into MD_Sys_UserNotice(NoticeID,UID) values(@0,@1)", Convert.ToInt32(id), uid);
            // The returned function is called with the user id as text, because the separate
            // program has its own Globalspace and reads UID from args[0].
            string report = LibraryUserTests.OwnProgram(LibrarySystemWindowTests.NoticeProgram + @"
class Program
{
    static void Main(string[] args)
    {
        Globalspace.UID = int.Parse(args[0]);
        Form main = new Form { Size = new Size(600, 200) };
        ToolStripStatusLabel notice = new ToolStripStatusLabel { Spring = true };
        ToolStripButton button = new ToolStripButton();
        NoticeWindow.Show(main, notice, button, new ToolStripStatusLabel(""用户""), notice, button);

        SystemThreadManager.RunShowSystemNoticeThread();
        SystemThreadManager.RunReadSystemNoticeThread();
        // The notice enters at the right edge and scrolls in.
        NoticeWindow.Run(main, 8000, () => SystemThreadManager.NoticeCount == 1 && NoticeWindow.Drawn(notice),
            () => ""count "" + SystemThreadManager.NoticeCount + ""\nhave "" + SystemThreadManager.HaveNotice + ""\ndrawn "" + NoticeWindow.Drawn(notice) + ""\n"");
    }
}")(uid.ToString());

            // If the 8000 ms run out first, the report shows the actual count and flags, so the
            // failure message explains itself.
            Assert.Equal("count 1\nhave True\ndrawn True\n", report);
        }

        // Its trees' scroll-bar helper calls user32 on every resize: it needs the Windows API stand-in (stubs/Win32).
        [Fact]
        public void CustomFunctionSidebarShowsTheUsersPanelsAndRunsGrantedFunctions()
        {
            int uid = Globalspace.UID;
            Globalspace.UserID = "user";
            // Deleting ids 9001 to 9003 from every table involved lets a rerun insert them again
            // without key clashes.
            Scalar("delete from MD_Sys_UserCustomFunction where UID=@0", uid);
            Scalar("delete from MD_Sys_Function where FunID in (9001,9002,9003)");
            Scalar("delete from MD_Sys_Role where RoleID=9001; delete from MD_Sys_UserRole where RoleID=9001; delete from MD_Sys_RoleFunction where RoleID=9001");
            // A public function, a private one granted through an active role, a private one not granted.
            Scalar("insert into MD_Sys_Function(FunID,FunState,FunText,FunTag,FunClick,FunImage) values(9001,'public',N'打开','Open','OnOpen','Image.tree.doc.png'),(9002,'private',N'退出','Exit','OnExit',null),(9003,'private',N'设置','Setup','OnOpen',null)");
            // Role 9001 links the user to function 9002 only, so 9003 stays private and ungranted.
            Scalar("insert into MD_Sys_Role(RoleID,RoleName,RoleState) values(9001,N'测试',1); insert into MD_Sys_UserRole(UID,RoleID) values(@0,9001); insert into MD_Sys_RoleFunction(RoleID,FunID) values(9001,9002)", uid);
            // Parent 0 makes this a top-level panel; its new id becomes the parent of the three
            // function rows.
            object panel = Scalar("insert into MD_Sys_UserCustomFunction(UCFParentID,UCFText,UCFOrder,UID) values(0,N'常用',1,@0); select scope_identity()", uid);
            // Children with a null UCFText take their FunText. The ungranted 9003 keeps its own
            // text but gets an empty node Name, so clicking it runs nothing. "其他" is a second
            // top-level panel with no function.
            Scalar("insert into MD_Sys_UserCustomFunction(UCFParentID,UCFText,UCFOrder,UID,FunID) values(@0,null,1,@1,9001),(@0,null,2,@1,9002),(@0,N'设置项',3,@1,9003),(0,N'其他',4,@1,null)", Convert.ToInt32(panel), uid);

            using (FunctionMainForm main = new FunctionMainForm { Size = new Size(300, 500) })
            {
                OutlookPanelList list = new OutlookPanelList { Dock = DockStyle.Fill };
                main.Controls.Add(list);
                main.Show();
                // The main form is published before loading so that a node click can reach its
                // handler methods.
                Globalspace.SystemMainForm = main;
                SystemCustomFunctionManager.LoadCustomFunctions(list);
                // Lets the panels lay out before their controls are inspected.
                LibrarySystemWindowTests.Pump(100);

                OutlookPanel[] panels = list.Controls.OfType<OutlookPanel>().ToArray();
                Assert.Equal(new[] { "常用", "其他" }, panels.Select(p => p.Text));
                Assert.True(panels[0].Expand);
                Assert.False(panels[1].Expand);
                TreeView tree = panels[0].Controls.OfType<TreeView>().Single();
                Assert.Equal(new[] { "打开", "退出", "设置项" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // A node's Name holds the FunClick method name, and is empty where the user has no
                // grant.
                Assert.Equal(new[] { "OnOpen", "OnExit", "" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Name));
                // FunImage is used as the node's ImageKey.
                Assert.Equal("Image.tree.doc.png", tree.Nodes[0].ImageKey);

                TreeNode open = tree.Nodes[0];
                // OnNodeMouseClick is protected, so reflection raises NodeMouseClick without real
                // mouse input, at a point inside the node's bounds.
                typeof(TreeView).GetMethod("OnNodeMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(open, MouseButtons.Left, 1, open.Bounds.X + 1, open.Bounds.Y + 1) });
                // A count of 1 shows that the click ran OnOpen on the main form by name.
                Assert.Equal(1, main.Opened);
            }
        }

        [Fact]
        public void WindowsOpenByTypeNameAndTheDockLayoutIsSavedAndRestored()
        {
            // Windows load from <first namespace part>.dll; the library's own Window is one.
            const string type = "ClassLibrary.UserClass.Window";
            // Opening by type name is given a one-row UserFunction table whose FunTag is that
            // name.
            Globalspace.UserFunction = new DataTable();
            Globalspace.UserFunction.Columns.Add("FunTag");
            Globalspace.UserFunction.Rows.Add(type);
            using (Form main = LibrarySystemWindowTests.MainWindow(DocumentStyle.SystemMdi))
            {
                // Under SystemMdi the window becomes the single MDI child.
                type.Open();
                Assert.IsType<Window>(Assert.Single(main.MdiChildren));
                SystemWindowManager.CloseAll();
            }
            using (Form main = LibrarySystemWindowTests.MainWindow(DocumentStyle.DockingMdi))
            {
                DockPanel panel = Globalspace.SystemDockPanel;
                // Deleting the layout file first means no earlier file can satisfy the restore.
                string layout = Globalspace.SystemDockControlsConfigFilePath.GetAbsolutePath();
                System.IO.File.Delete(layout);
                type.Open(DockState.DockRight);
                Assert.Equal(DockState.DockRight, Assert.IsType<Window>(Assert.Single(panel.Contents)).DockState);

                SystemWindowManager.SaveAsXml();
                SystemWindowManager.CloseAll();
                Assert.Empty(panel.Contents);
                // Restoring from the saved file recreates the window at DockRight, so the layout
                // survives a full close.
                SystemWindowManager.LoadFromXml();
                Assert.Equal(DockState.DockRight, Assert.IsType<Window>(Assert.Single(panel.Contents)).DockState);
                // Deleting the file again keeps this layout from reaching later tests.
                System.IO.File.Delete(layout);
            }
        }
    }
}
