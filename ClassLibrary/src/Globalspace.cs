using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using ClassLibrary.ConfigManager;
using WeifenLuo.WinFormsUI.Docking;

namespace ClassLibrary
{
    /// <summary>
    /// The values shared by the library, the program and the controls. Fixed values come first,
    /// so the managers that copy them in their static constructors always find them set; values
    /// from configuration are read through those managers when first asked for; the program and
    /// the login set the runtime state.
    /// </summary>
    public static class Globalspace
    {
        #region 默认值
        /// <summary>
        /// These const values are copied into every assembly that uses them when it is compiled, so
        /// a change here needs those assemblies rebuilt as well.
        /// </summary>
        public const int DefaultSystemMessageHoldtime = 3000;
        public const bool DefaultSystemLogWithScreen = false;
        /// <summary>
        /// A Color cannot be const, so this is a static readonly field set when the class is first
        /// initialised.
        /// </summary>
        public static readonly Color DefaultSystemColor = Color.FromArgb(218, 234, 255);
        public const string DefaultSystemMailSmtp = "127.0.0.1";
        public const string DefaultSystemMailAccount = "caldera@localhost";
        public const string DefaultSystemMailPassword = "";
        public const string DefaultSystemMailNick = "";
        public const int DefaultSystemMailTimeout = 30000;
        public const MailPriority DefaultSystemMailPriority = MailPriority.Normal;
        public const bool DefaultSystemThreadPoolDisposeOfStateObjects = false;
        public const int DefaultSystemThreadPoolIdleTimeout = 60000;
        public const int DefaultSystemThreadPoolMinWorkerThreads = 0;
        public const int DefaultSystemThreadPoolMaxWorkerThreads = 25;
        /// <summary>
        /// AwayFromZero sends a midpoint away from zero, so 2.5 rounds to 3 and -2.5 to -3, where
        /// the default ToEven would give 2 and -2.
        /// </summary>
        public const MidpointRounding DefaultSystemRoundStyle = MidpointRounding.AwayFromZero;
        public const int DefaultSystemRoundMid = 5;
        public const int DefaultSystemRoundDigit = 2;
        public const string DefaultSystemDockControlsConfigFilePath = "DockPanel.config";
        public const string DefaultSystemName = "CALDERA";
        public const string DefaultSystemEnterpriseName = "CALDERA";
        public const string DefaultSystemLoginBackgroundImagePath = "";
        public const string DefaultSystemLoginProductLogoPath = "";
        public const string DefaultSystemLoginCompanyLogoPath = "";
        public const string DefaultSystemLoginProductName = "CALDERA";
        public const string DefaultSystemLoginCompanyName = "CALDERA";
        public const string DefaultSystemLoginPlatformName = "CALDERA";
        public const string DefaultSystemLoginButtonLoginBackgroundImagePath = "";
        public const string DefaultSystemLoginButtonExitBackgroundImagePath = "";
        public const string DefaultSystemLoginButtonLoginText = "登录";
        public const string DefaultSystemLoginButtonExitText = "退出";
        public const string DefaultSystemLoginLabelUserNameText = "用户名";
        public const string DefaultSystemLoginLabelPasswordText = "密码";
        public const string DefaultSystemLoginCopyright = "";
        public const string DefaultSystemLoginContacts = "";
        #endregion

        #region 固定值
        public const string SystemConfigTableName = "MD_Sys_Config";
        /// <summary>
        /// readonly fixes only the array reference; its elements, like the items of
        /// SystemFontsExtension, can still be changed by any caller.
        /// </summary>
        public static readonly string[] SystemConfigTableStruct = { "ConfigName", "ConfigValue", "ConfigType", "ConfigRange", "ConfigDesc", "UID", "ConfigTime" };
        public static readonly byte[] SystemDESIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF, 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
        public const string SystemDESKEY = "CALDERA!";
        public const string SystemResourceAssemblyFilePath = "SystemResource.dll";
        public const string SystemResourceAssemblyNamespace = "SystemResource";
        public const string SystemIconsLogoDirectory = "Icon.Logo";
        public const string SystemLogoFileName = "Logo.ico";
        public const string SystemImagesActionDirectory = "Image.action";
        public const string SystemFontsDirectory = "Fonts";
        public static readonly List<string> SystemFontsExtension = new List<string> { ".ttf", ".ttc", ".otf", ".fon" };
        public const int SystemSqlCommandTimeout = 30;
        public const int SystemOledbCommandTimeout = 30;
        public const int SystemReportLinesPerPage = 60;
        public const int SystemReportBytesPerLine = 80;
        public const decimal SystemScalePixToChar = 7M;
        public const decimal SystemScalePixToPound = 0.75M;
        /// <summary>
        /// Main and modal windows get separate sizes and locations; Point.Empty below is (0, 0).
        /// </summary>
        public static readonly Size SystemWindowSize = new Size(1024, 768);
        public static readonly Size SystemWindowSizeModal = new Size(800, 600);
        public static readonly Point SystemWindowLocation = Point.Empty;
        public static readonly Point SystemWindowLocationModal = new Point(100, 80);
        /// <summary>
        /// These thread-pool values are the defaults above under another name, so changing a
        /// default changes both.
        /// </summary>
        public const bool SystemThreadPoolDisposeOfStateObjects = DefaultSystemThreadPoolDisposeOfStateObjects;
        public const int SystemThreadPoolIdleTimeout = DefaultSystemThreadPoolIdleTimeout;
        public const int SystemThreadPoolMinWorkerThreads = DefaultSystemThreadPoolMinWorkerThreads;
        public const int SystemThreadPoolMaxWorkerThreads = DefaultSystemThreadPoolMaxWorkerThreads;
        public const string Administrator = "admin";
        /// <summary>
        /// Unlike the rest of this region this is a mutable static field, so any code may reassign
        /// it and later readers see the new name.
        /// </summary>
        public static string commonDB = "CALDERA";
        #endregion

        #region 配置值
        /// <summary>
        /// A loop that reads this property calls the manager on every pass; copy the value to a
        /// local when it is needed repeatedly.
        /// </summary>
        public static string SystemSqlConnectionString { get { string value; SystemSqlConnectionStringManager.GetSystemSqlConnectionString(out value); return value; } }
        public static string SystemOledbConnectionString { get { string value; SystemOledbConnectionStringManager.GetSystemOledbConnectionString(out value); return value; } }
        public static Color SystemColor { get { Color value; SystemConfigManager.GetSystemColor(out value); return value; } }
        public static string SystemDockControlsConfigFilePath { get { string value; SystemConfigManager.GetSystemDockControlsConfigFilePath(out value); return value; } }
        public static string SystemMailSmtp { get { string value; SystemConfigManager.GetSystemMailSmtp(out value); return value; } }
        public static string SystemMailAccout { get { string value; SystemConfigManager.GetSystemMailAccout(out value); return value; } }
        public static string SystemMailPassword { get { string value; SystemConfigManager.GetSystemMailPassword(out value); return value; } }
        public static string SystemMailNick { get { string value; SystemConfigManager.GetSystemMailNick(out value); return value; } }
        public static int SystemMailTimeout { get { int value; SystemConfigManager.GetSystemMailTimeout(out value); return value; } }
        public static MailPriority SystemMailPriority { get { MailPriority value; SystemConfigManager.GetSystemMailPriority(out value); return value; } }
        public static MidpointRounding SystemRoundStyle { get { MidpointRounding value; SystemConfigManager.GetSystemRoundStyle(out value); return value; } }
        public static int SystemRoundMid { get { int value; SystemConfigManager.GetSystemRoundMid(out value); return value; } }
        public static int SystemRoundDigit { get { int value; SystemConfigManager.GetSystemRoundDigit(out value); return value; } }
        public static Icon SystemLogo { get { Icon value; SystemLogoManager.GetSystemLogo(out value); return value; } }
        public static Dictionary<string, FontFamily> SystemFonts { get { return SystemFontManager.GetSystemFonts(); } }
        public static ThreadManagement.ThreadPool SystemThreadPool { get { ThreadManagement.ThreadPool value; SystemThreadPoolManager.GetSystemThreadPool(out value); return value; } }
        /// <summary>
        /// Not a stored value: each read returns the current local time from DateTime.Now, so two
        /// reads can differ.
        /// </summary>
        public static DateTime SystemDateTime { get { return DateTime.Now; } }
        /// <summary>串口配置(SERIALPORT)的第index个字段</summary>
        private static string SerialPortSetting(int index)
        {
            // The SERIALPORT setting is split on commas without trimming; when the setting is
            // absent, Auto,COM1 is used, giving Auto at index 0 and COM1 at index 1.
            string[] fields = (ConfigurationManager.AppSettings["SERIALPORT"] ?? "Auto,COM1").Split(',');
            // A missing index yields an empty string rather than throwing: a setting of just Auto
            // makes index 1 empty, and one of Manual, COM3 gives a second field with a leading
            // space.
            return fields.Length > index ? fields[index] : "";
        }
        public static string ChoosePort { get { return SerialPortSetting(0); } }
        private static string chuanKou;
        /// <summary>
        /// An override from SetChuanKou wins over the configuration; passing null to it sends reads
        /// back to the configured port.
        /// </summary>
        public static string ChuanKou { get { return chuanKou ?? SerialPortSetting(1); } }
        public static void SetChuanKou(string value) { chuanKou = value; }
        #endregion

        #region 运行状态
        /// <summary>
        /// Null until the program loads it; forms such as XuanZeMuBan read it row by row through
        /// its BianHao and NeiRong columns.
        /// </summary>
        public static DataTable YuYanBao;
        /// <summary>
        /// The runtime values below have private setters, so outside code changes them only through
        /// the matching Set methods, which store the value without any check.
        /// </summary>
        public static string ZhongYingWen { get; private set; }
        public static void SetZhongYingWen(string value) { ZhongYingWen = value; }
        public static string DefaultTemp { get; private set; }
        public static void SetDefaultTemp(string value) { DefaultTemp = value; }
        public static string MaxChan { get; private set; }
        public static void SetMaxChan(string value) { MaxChan = value; }
        public static string MaxHb { get; private set; }
        public static void SetMaxHb(string value) { MaxHb = value; }
        public static int DemoMode { get; private set; }
        public static void SetDemoMode(int value) { DemoMode = value; }
        public static int DemoMode_Count { get; private set; }
        public static void SetDemoMode_Count(int value) { DemoMode_Count = value; }
        public static double DemoMode_A { get; private set; }
        public static void SetDemoMode_A(double value) { DemoMode_A = value; }
        public static double DemoMode_B { get; private set; }
        public static void SetDemoMode_B(double value) { DemoMode_B = value; }
        public static double DemoMode_Kz { get; private set; }
        public static void SetDemoMode_Kz(double value) { DemoMode_Kz = value; }
        public static double DemoMode_Temp { get; private set; }
        public static void SetDemoMode_Temp(double value) { DemoMode_Temp = value; }
        public static double DemoMode_TempHb { get; private set; }
        public static void SetDemoMode_TempHb(double value) { DemoMode_TempHb = value; }
        public static int DemoMode_Hb { get; private set; }
        public static void SetDemoMode_Hb(int value) { DemoMode_Hb = value; }
        public static double DemoMode_t { get; private set; }
        public static void SetDemoMode_t(double value) { DemoMode_t = value; }

        /// <summary>
        /// These references to the main window, login window and their controls are null until
        /// those forms assign them, so a reader must cope with null before then.
        /// </summary>
        public static Form SystemMainForm;
        public static Form SystemLoginForm;
        /// <summary>
        /// UID and UserID are plain fields, zero and null until assigned.
        /// </summary>
        public static int UID;
        public static string UserID;
        public static DataTable UserFunction;
        public static DockPanel SystemDockPanel;
        public static MdiClient SystemMdiClient;
        public static StatusStrip SystemStatusStrip;
        public static ToolStripStatusLabel SystemUserInfo;
        public static ToolStripStatusLabel SystemNoticeText;
        public static ToolStripButton SystemNoticeButton;
        public static ToolStripStatusLabel SystemDateTimeText;
        public static Label SystemMessageText;
        public static Panel SystemMessageIcon;
        #endregion
    }
}
