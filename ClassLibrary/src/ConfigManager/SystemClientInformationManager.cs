/*
 * Collects the local host name, its IP addresses and the MAC addresses of IP-enabled network
 * adapters, caching each as one string in private static properties. The static constructor fills
 * all three caches once, on first use of the type. The instance methods query again, overwrite the
 * matching cache and return the fresh value. The static getters only return what was cached last.
 * A lookup that throws stores "Unknown", so no cache is left null once the static constructor has
 * run.
 */
using System;
using System.Net;
using System.Management;

namespace ClassLibrary.ConfigManager
{
    /// <summary> 系统配置信息管理类 </summary>
    public class SystemClientInformationManager
    {
        #region( 类属性 )
        /// <summary>
        /// Shared by every instance and by the static getters; the static constructor writes them,
        /// and the matching instance method overwrites them.
        /// </summary>
        private static string SystemHostName { get; set; }
        private static string SystemIpAddress { get; set; }
        private static string SystemMacAddress { get; set; }
        #endregion

        #region( 类构造方法 )
        /// <summary>
        /// Runs the three lookups independently, so a failure in one stores "Unknown" for that
        /// value only. The IP lookup reuses strHostName, which stays empty if the host-name lookup
        /// failed.
        /// </summary>
        static SystemClientInformationManager()
        {
            string strHostName = "";
            string strIP = "";
            string strMac = "";
            //获得本机名称
            try
            {
                strHostName = Dns.GetHostName();
                SystemClientInformationManager.SystemHostName = strHostName;
            }
            catch (Exception)
            {
                SystemClientInformationManager.SystemHostName = "Unknown";
            }
            //获得本机IP
            try
            {
                IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
                foreach (IPAddress ip in ipEntry.AddressList)
                {
                    // Addresses are joined with spaces, then trimmed and turned into slashes: for
                    // addresses A and B the string goes " A B", then "A B", then "A/B". An empty
                    // address list gives an empty string, not "Unknown".
                    strIP = strIP + " " + ip.ToString();
                }
                strIP = strIP.Trim();
                strIP = strIP.Replace(" ", "/");
                SystemClientInformationManager.SystemIpAddress = strIP;
            }
            catch (Exception)
            {
                SystemClientInformationManager.SystemIpAddress = "Unknown";
            }
            //获得本机Mac
            try
            {
                ManagementClass macManage = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection macCol = macManage.GetInstances();
                foreach (ManagementObject mo in macCol)
                {
                    // Only adapters with IPEnabled true contribute; if none qualify, the cached
                    // value is an empty string. A null MacAddress makes ToString throw, which
                    // sends the whole lookup to "Unknown".
                    if ((bool)mo["IPEnabled"])
                    {
                        strMac = strMac + " " + mo["MacAddress"].ToString();
                    }
                }
                strMac = strMac.Trim();
                strMac = strMac.Replace(" ", "/");
                SystemClientInformationManager.SystemMacAddress = strMac;
            }
            catch (Exception)
            {
                SystemClientInformationManager.SystemMacAddress = "Unknown";
            }
        }
        #endregion

        #region( 类成员方法 )
        public string GetSystemHostName_()
        {
            string strHostName = "";
            try
            {
                strHostName = Dns.GetHostName();
            }
            catch (Exception)
            {
                strHostName = "Unknown";
            }
            SystemClientInformationManager.SystemHostName = strHostName;
            return strHostName;
        }
        /// <summary>
        /// Resolves the host name itself, unlike the static constructor, so its result does not
        /// depend on the cached host name.
        /// </summary>
        public string GetSystemIpAddress_()
        {
            string strIP = "";
            try
            {
                string hostname = Dns.GetHostName();
                IPHostEntry ipEntry = Dns.GetHostEntry(hostname);
                foreach (IPAddress ip in ipEntry.AddressList)
                {
                    strIP = strIP + " " + ip.ToString();
                }
                strIP = strIP.Trim();
                strIP = strIP.Replace(" ", "/");
            }
            catch (Exception)
            {
                strIP = "Unknown";
            }
            SystemClientInformationManager.SystemIpAddress = strIP;
            return strIP;
        }
        /// <summary>
        /// Uses the same adapter query and joining as the static constructor; its result, including
        /// "Unknown", replaces the cached MAC string.
        /// </summary>
        public string GetSystemMacAddress_()
        {
            string strMac = "";
            try
            {
                ManagementClass macManage = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection macCol = macManage.GetInstances();
                foreach (ManagementObject mo in macCol)
                {
                    if ((bool)mo["IPEnabled"])
                    {
                        strMac = strMac + " " + mo["MacAddress"].ToString();
                    }
                }
                strMac = strMac.Trim();
                strMac = strMac.Replace(" ", "/");
            }
            catch (Exception)
            {
                strMac = "Unknown";
            }
            SystemClientInformationManager.SystemMacAddress = strMac;
            return strMac;
        }
        #endregion

        #region( 类静态方法 )
        /// <summary>
        /// These never query the system; they return whatever the static constructor or the latest
        /// instance call stored.
        /// </summary>
        public static string GetSystemHostName()
        {
            return SystemClientInformationManager.SystemHostName;
        }
        public static string GetSystemIpAddress()
        {
            return SystemClientInformationManager.SystemIpAddress;
        }
        public static string GetSystemMacAddress()
        {
            return SystemClientInformationManager.SystemMacAddress;
        }
        #endregion
    }
}
