/*
 * Captures Application.ProductVersion once and returns it through two getters. One throws when the
 * read failed, and the other returns false with an empty string instead.
 */
using System;
using System.Windows.Forms;
namespace ClassLibrary.ConfigManager
{
    public static class SystemVersionManager
    {
        /// <summary>
        /// 使能系统版本配置参数
        /// </summary>
        private static bool Enabled { get; set; }
        /// <summary>
        /// 系统版本
        /// </summary>
        private static string SystemVersion { get; set; }
        static SystemVersionManager()
        {
            try
            {
                // The value is read only here, so later changes are not picked up. A failure is
                // remembered for the life of the process, because the static constructor does not
                // run again.
                SystemVersion = Application.ProductVersion;
                Enabled = true;
            }
            catch
            {
                Enabled = false;
            }
        }
        #region 方法
        /// <summary>
        /// 获取系统版本
        /// </summary>
        /// <returns>系统版本</returns>
        public static string GetSystemVersion()
        {
            if (Enabled)
            {
                return SystemVersion;
            }
            throw new Exception("系统版本无效!");
        }
        /// <summary>
        /// 获取系统版本
        /// </summary>
        /// <param name="outSystemVersion">返回系统版本</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemVersion(out string outSystemVersion)
        {
            outSystemVersion = string.Empty;
            if (Enabled)
            {
                outSystemVersion = SystemVersion;
                return true;
            }
            return false;
        }
        #endregion
    }
}
