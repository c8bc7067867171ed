/*
 * Decrypts the connection string stored under the OLEDBCONNECTIONSTRING app setting once, in the
 * static constructor, using a DesCrypter built from the IV and key in Globalspace, and caches the
 * plaintext. Enabled records whether that step succeeded. The throwing getter raises an exception
 * when it did not, and the out getter returns false with an empty string.
 */
using System;
using System.Configuration;
using ClassLibrary.UserClass;

namespace ClassLibrary.ConfigManager
{
    public static class SystemOledbConnectionStringManager
    {
        #region( 类变量 )
        /// <summary> .NET访问数据程序集(DLL)的初始向量 </summary>
        private static byte[] defaultSystemByteDESIV = Globalspace.SystemDESIV;
        /// <summary> .NET访问数据程序集(DLL)的密钥 </summary>
        private static string defaultSystemStrDESKEY = Globalspace.SystemDESKEY;
        #endregion
        #region( 类属性 )
        private static bool Enabled { get; set; } // 系统参数有效性标示
        private static string SystemOledbConnectionString { get; set; } // 数据库连接字符串
        #endregion
        #region( 类构造方法 )
        [Obsolete]
        static SystemOledbConnectionStringManager()
        {
            try
            {
                DesCrypter mDC = new DesCrypter(defaultSystemByteDESIV, defaultSystemStrDESKEY);
                // A missing key makes ToString throw on null, and any decryption error is caught
                // as well; both leave Enabled false and the cached string null.
                SystemOledbConnectionStringManager.SystemOledbConnectionString = mDC.DesDecryptString(ConfigurationSettings.AppSettings["OLEDBCONNECTIONSTRING"].ToString());
                SystemOledbConnectionStringManager.Enabled = true;
            }
            catch
            {
                SystemOledbConnectionStringManager.Enabled = false;
            }
        }
        #endregion
        #region( 类方法 )
        public static string GetSystemOledbConnectionString()
        {
            if (SystemOledbConnectionStringManager.Enabled)
            {
                return SystemOledbConnectionStringManager.SystemOledbConnectionString;
            }
            else
            {
                throw new Exception("无效的数据库连接字符串!");
            }
        }
        public static bool GetSystemOledbConnectionString(out string outSystemConnectionString)
        {
            // Unlike the login getters, the fallback here is an empty string rather than a
            // configured default.
            outSystemConnectionString = "";

            if (SystemOledbConnectionStringManager.Enabled)
            {
                outSystemConnectionString = SystemOledbConnectionStringManager.SystemOledbConnectionString;
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
