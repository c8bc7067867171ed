/*
 * Reads the system name and enterprise name once through SystemConfigReadManager and exposes them
 * through paired getters. For each setting, the static constructor passes the key, a default from
 * Globalspace and descriptive fields to ReadConfig, and it keeps the returned string. Any
 * exception during either read sets Enabled false. The plain getters then throw, and the
 * out-parameter getters return false with a null result.
 */
using ClassLibrary.SystemClass;
using System;
namespace ClassLibrary.ConfigManager
{
    public static class SystemInformationManager
    {
        /// <summary>
        /// 使能系统信息配置参数
        /// </summary>
        private static bool Enabled { get; set; }
        /// <summary>
        /// 系统名称
        /// </summary>
        private static string SystemName { get; set; }
        /// <summary>
        /// 企业名称
        /// </summary>
        private static string SystemEnterpriseName { get; set; }
        /// <summary>
        /// 系统名称默认参数
        /// </summary>
        private static string defaultSystemName;
        /// <summary>
        /// 企业名称默认参数
        /// </summary>
        private static string defaultSystemEnterpriseName;
        static SystemInformationManager()
        {
            defaultSystemName = Globalspace.DefaultSystemName;
            defaultSystemEnterpriseName = Globalspace.DefaultSystemEnterpriseName;
            try
            {
                // One reader instance serves both settings. If the first read succeeds and the
                // second throws, SystemName stays set but Enabled is false, so neither value is
                // reachable.
                SystemConfigReadManager<string> tmpSystemConfigReadManager = new SystemConfigReadManager<string>();
                // The array items are, in order: the key, the default value, a type name, a
                // length-range note, a description label, the current UID and the current system
                // time, each as a string.
                SystemName = tmpSystemConfigReadManager.ReadConfig(new string[] {
                "SystemName",
                defaultSystemName,
                "string",
                "[0,25]汉字",
                "系统信息:系统名称",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                SystemEnterpriseName = tmpSystemConfigReadManager.ReadConfig(new string[] {
                "SystemEnterpriseName",
                defaultSystemEnterpriseName,
                "string",
                "[0,25]汉字",
                "系统信息:系统企业名称",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                Enabled = true;
            }
            catch
            {
                Enabled = false;
            }
        }
        #region 方法
        /// <summary>
        /// 获取系统名称
        /// </summary>
        /// <returns>系统名称</returns>
        public static string GetSystemName()
        {
            if (Enabled)
            {
                return SystemName;
            }
            throw new Exception("系统信息无效!");
        }
        /// <summary>
        /// 获取系统名称
        /// </summary>
        /// <param name="outSystemName">返回系统名称</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemName(out string outSystemName)
        {
            // The out value is assigned first so that it is definitely assigned on the false path,
            // where callers see null rather than an empty string.
            outSystemName = null;
            if (Enabled)
            {
                outSystemName = SystemName;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统企业名称
        /// </summary>
        /// <returns>系统企业称名称</returns>
        public static string GetSystemEnterpriseName()
        {
            if (Enabled)
            {
                return SystemEnterpriseName;
            }
            throw new Exception("系统信息无效!");
        }
        /// <summary>
        /// 获取系统企业名称
        /// </summary>
        /// <param name="outEnterpriseName">返回系统企业名称</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemEnterpriseName(out string outEnterpriseName)
        {
            outEnterpriseName = null;
            if (Enabled)
            {
                outEnterpriseName = SystemEnterpriseName;
                return true;
            }
            return false;
        }
        #endregion
    }
}
