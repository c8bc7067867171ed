using System;
using System.Configuration;
using ClassLibrary;
using ClassLibrary.ConfigManager;
using Xunit;

namespace CALDERA.Tests
{
    /// <summary>The library's system part: settings, resources, window building, window manager, notices.</summary>
    public class LibrarySystemSettingsTests
    {
        [Fact]
        public void ConnectionStringsComeFromAppConfigTheOledbOneDecrypted()
        {
            Assert.Equal("Data Source=127.0.0.1,11433;Initial Catalog=CALDERA;User ID=sa;Password=caldera", SystemSqlConnectionStringManager.GetSystemSqlConnectionString());
            Assert.Equal("Driver=FreeTDS;Server=127.0.0.1;Port=11433;Database=CALDERA;Uid=sa;Pwd=caldera;TDS_Version=7.4;ClientCharset=UTF-8", SystemOledbConnectionStringManager.GetSystemOledbConnectionString());
        }

        [Fact]
        public void ChangeValueSavesTheSettingAndRereadsIt()
        {
            string before = ConfigurationManager.AppSettings["LANGUAGE"];
            try
            {
                AppSettings.changeValue("LANGUAGE", "Auto,en");
                // Mono does not re-read a refreshed section in the same process, so the saved file is read.
                Assert.Equal("Auto,en", ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["LANGUAGE"].Value);
            }
            finally
            {
                AppSettings.changeValue("LANGUAGE", before);
            }
        }
    }
}
