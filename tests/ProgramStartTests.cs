/*
 * The tests start the program through Program.ChuShiHua, show the main window, and check the
 * shared Globalspace state and the texts that the language pack puts on the window. Private menu
 * items and the status label are read by reflection through Field. The switch test records the
 * saved LANGUAGE setting first and puts it back in finally, so its menu clicks don't change the
 * language later runs start with.
 */
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibrary;
using ClassLibrary.ConfigManager;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace CALDERA.Tests
{
    /// <summary>The language switch closes every open form but the main window, so these run alone.</summary>
    [CollectionDefinition("Program start", DisableParallelization = true)]
    public class ProgramStartCollection { }

    /// <summary>The program's start and its language switch, against the SQL Server stand-in's language pack.</summary>
    [Collection("Program start")]
    public class ProgramStartTests
    {
        private static T Field<T>(CALDERAMain main, string name)
        {
            // If no private instance field has this name, GetField returns null and the call
            // throws; a field of another type throws InvalidCastException.
            return (T)typeof(CALDERAMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        private static string SavedLanguage()
        {
            // Opens the executable's configuration file afresh on each call, so it sees what the
            // language switch has just written.
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["LANGUAGE"].Value;
        }

        [Fact]
        public void StartBuildsTheMainWindowWithTheLanguagePackOfTheSetting()
        {
            using (CALDERAMain main = Program.ChuShiHua())
            {
                main.Show();
                Assert.Same(main, Globalspace.SystemMainForm);
                Assert.Equal(DocumentStyle.SystemMdi, Globalspace.SystemDockPanel.DocumentStyle);
                Assert.Equal("zh", Globalspace.ZhongYingWen);
                Assert.Equal("微生物生长分析系统", main.Text);
                // The designer's text is English; the pack's Chinese one replaces it.
                Assert.Equal("演示模式", Field<ToolStripMenuItem>(main, "demoToolStripMenuItem").Text);
                // The time varies, so only its shape is checked: the prefix, one space, then a
                // date and time with zero-padded fields.
                Assert.Matches(@"^状态 \d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", Field<ToolStripStatusLabel>(main, "toolStripStatusLabel").Text);
            }
        }

        [Fact]
        public void LanguageSwitchClosesTheWindowsReloadsTheTextsAndSavesTheSetting()
        {
            string before = SavedLanguage();
            try
            {
                using (CALDERAMain main = Program.ChuShiHua())
                {
                    main.Show();
                    ToolStripMenuItem templates = Field<ToolStripMenuItem>(main, "MenuItemMoBanSheZhi");
                    templates.PerformClick();
                    // Single fails unless the click opened exactly one template window.
                    Form opened = main.MdiChildren.OfType<MuBanGuanLi>().Single();

                    Field<ToolStripMenuItem>(main, "MenuItemYingWen").PerformClick();
                    Assert.True(opened.IsDisposed);
                    Assert.Equal("en", Globalspace.ZhongYingWen);
                    // The saved value carries an "Auto," prefix, while ZhongYingWen holds only the
                    // bare code.
                    Assert.Equal("Auto,en", SavedLanguage());
                    Assert.Equal("Microbial Growth Analysis System", main.Text);
                    // The same item object is checked across both switches, so its text is
                    // replaced in place.
                    Assert.Equal("Templates", templates.Text);

                    Field<ToolStripMenuItem>(main, "MenuItemZhongWen").PerformClick();
                    Assert.Equal("zh", Globalspace.ZhongYingWen);
                    Assert.Equal("Auto,zh", SavedLanguage());
                    Assert.Equal("微生物生长分析系统", main.Text);
                    Assert.Equal("模板设置", templates.Text);
                }
            }
            finally
            {
                // Runs even when an assertion fails.
                AppSettings.changeValue("LANGUAGE", before);
            }
        }
    }
}
