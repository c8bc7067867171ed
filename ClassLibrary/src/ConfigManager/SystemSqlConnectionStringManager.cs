/*
 * Reads the SQLCONNECTIONSTRING entry from the application settings once and returns it through a
 * throwing getter and through an out-parameter getter that reports failure with false.
 */
using System;
using System.Configuration;
namespace ClassLibrary.ConfigManager
{
    public static class SystemSqlConnectionStringManager
    {
        /// <summary>
        /// 使能系统SQL连接字符串配置参数
        /// </summary>
        private static bool Enabled { get; set; }
        /// <summary>
        /// 系统SQL连接字符串
        /// </summary>
        private static string SystemSqlConnectionString { get; set; }
        /// <summary>
        /// 系统DES向量，用于加解密
        /// </summary>
        private static byte[] defaultSystemByteDESIV;
        /// <summary>
        /// 系统DES密钥，用于加解密
        /// </summary>
        private static string defaultSystemStrDESKEY;
        [Obsolete]
        static SystemSqlConnectionStringManager()
        {
            // These two assignments sit outside the try, so an exception from Globalspace here
            // does not turn into Enabled being false.
            defaultSystemByteDESIV = Globalspace.SystemDESIV;
            defaultSystemStrDESKEY = Globalspace.SystemDESKEY;
            try
            {
                // If the key is absent, AppSettings yields null and ToString throws, which is
                // caught and leaves Enabled false. A key that is present with an empty value still
                // enables the manager and returns an empty string.
                SystemSqlConnectionString = ConfigurationSettings.AppSettings["SQLCONNECTIONSTRING"].ToString();
                Enabled = true;
            }
            catch
            {
                Enabled = false;
            }
        }
        /// <summary>
        /// 从系统SQL连接字符串配置参数中获取系统SQL连接字符串
        /// </summary>
        /// <returns>系统SQL连接字符串</returns>
        public static string GetSystemSqlConnectionString()
        {
            if (Enabled)
            {
                return SystemSqlConnectionString;
            }
            throw new Exception("无效的数据库连接字符串!");
        }
        /// <summary>
        /// 从系统SQL连接字符串配置参数中获取系统SQL连接字符串
        /// </summary>
        /// <param name="strSystemConnectionString">返回系统SQL连接字符串</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemSqlConnectionString(out string strSystemConnectionString)
        {
            // The result is an empty string, not null, when the method returns false.
            strSystemConnectionString = "";
            if (Enabled)
            {
                strSystemConnectionString = SystemSqlConnectionString;
                return true;
            }
            return false;
        }
    }
}
