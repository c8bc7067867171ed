/*
 * Loads the system logo icon once through SystemResourceManager.GetIcon and returns it from two
 * getters. One throws when loading failed, and the other reports failure through a false result
 * and a null icon.
 */
using ClassLibrary.SystemClass;
using System;
using System.Drawing;
namespace ClassLibrary.ConfigManager
{
    /// <summary>
    /// 系统Logo管理类
    /// </summary>
    public static class SystemLogoManager
    {
        /// <summary>
        /// 使能系统Logo配置参数
        /// </summary>
        private static bool Enabled { get; set; }
        /// <summary>
        /// 系统Logo
        /// </summary>
        private static Icon SystemLogo { get; set; }
        /// <summary>
        /// 默认Logo目录地址
        /// </summary>
        private static string defaultSystemIconsLogoDirectory;
        /// <summary>
        /// 默认Logo文件名
        /// </summary>
        private static string defaultSystemLogoFileName;
        static SystemLogoManager()
        {
            defaultSystemIconsLogoDirectory = Globalspace.SystemIconsLogoDirectory;
            defaultSystemLogoFileName = Globalspace.SystemLogoFileName;
            try
            {
                // The lookup key joins the directory and the file name with a dot; for example, a
                // directory of Images and a file of Logo.ico give Images.Logo.ico. Any exception
                // from GetIcon disables the manager for the process.
                SystemLogo = SystemResourceManager.GetIcon(defaultSystemIconsLogoDirectory + "." + defaultSystemLogoFileName);
                Enabled = true;
            }
            catch
            {
                Enabled = false;
            }
        }
        #region 方法
        /// <summary>
        /// 获取系统Logo
        /// </summary>
        /// <returns>系统Logo</returns>
        public static Icon GetSystemLogo()
        {
            if (Enabled)
            {
                // Every caller gets the same Icon instance, so disposing it affects all later
                // callers.
                return SystemLogo;
            }
            throw new Exception("系统图标无效!");
        }
        /// <summary>
        /// 获取系统Logo
        /// </summary>
        /// <param name="outSystemLogo">返回系统Logo</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemLogo(out Icon outSystemLogo)
        {
            outSystemLogo = null;
            if (Enabled)
            {
                outSystemLogo = SystemLogo;
                return true;
            }
            return false;
        }
        #endregion
    }
}
