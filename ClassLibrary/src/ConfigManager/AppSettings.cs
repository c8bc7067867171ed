using System.Configuration;
using System.Reflection;

namespace ClassLibrary.ConfigManager
{
    /// <summary> 系统参数保存和提取类 </summary>
    public class AppSettings
    {
        public AppSettings()
        {
            
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="KeyName">键名</param>
        /// <param name="KeyValue">键值</param>
        public static void changeValue(string KeyName, string KeyValue)
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings[KeyName].Value = KeyValue;
            config.Save(ConfigurationSaveMode.Modified);
            // Without this refresh, ConfigurationManager.AppSettings would keep returning the
            // cached old value in this process.
            ConfigurationManager.RefreshSection("appSettings");
            // Mono's refresh keeps the configuration it read first; dropping its cached copy
            // (the client config system's "cfg") makes the next read load the saved file.
            if (ConfigurationManager.AppSettings[KeyName] != KeyValue)
            {
                object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                system.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(system, null);
            }
        }
    }
}
