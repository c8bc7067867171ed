/*
 * Turns each Globalspace default into text, passes it with its key and metadata to a
 * SystemConfigReadManager reader for string, bool or int, converts the result to its final type
 * and caches it in a private property. The conversion differs by type: mail priority goes through
 * Enum.Parse, the colour through ColorTranslator HTML text, and the rounding style through a
 * yes/no bool mapped to MidpointRounding. All of this runs in the static constructor, which the
 * runtime runs once before any static member is first used, and nothing in the class reads the
 * settings again. Each setting then has a pair of getters: one throws a fixed-message Exception
 * when loading failed, and an out overload returns false and hands back the Globalspace default
 * instead.
 */
using ClassLibrary.SystemClass;
using System;
using System.Drawing;
using System.Net.Mail;
namespace ClassLibrary.ConfigManager
{
    /// <summary>
    /// Reads every system setting once, in the static constructor, and serves the cached values.
    /// All getters share one Enabled flag, so a single bad entry disables every setting at once.
    /// </summary>
    public static class SystemConfigManager
    {
        /// <summary>
        /// 使能系统配置参数
        /// </summary>
        private static bool Enabled { get; set; }
        /// <summary>
        /// 系统消息保持时间
        /// </summary>
        private static int SystemMessageHoldtime { get; set; }
        /// <summary>
        /// 系统日志:是否截屏默认参数
        /// </summary>
        private static bool SystemLogWithScreen { get; set; }
        /// <summary>
        /// 系统背景颜色
        /// </summary>
        private static Color SystemColor { get; set; }
        /// <summary>
        /// 系统邮件:使用的Smtp服务器
        /// </summary>
        private static string SystemMailSmtp { get; set; }
        /// <summary>
        /// 系统邮件:登录账号
        /// </summary>
        private static string SystemMailAccout { get; set; }
        /// <summary>
        /// 系统邮件:登陆密码
        /// </summary>
        private static string SystemMailPassword { get; set; }
        /// <summary>
        /// 系统邮件:显示昵称
        /// </summary>
        private static string SystemMailNick { get; set; }
        /// <summary>
        /// 系统邮件:发送超时时间
        /// </summary>
        private static int SystemMailTimeout { get; set; }
        /// <summary>
        /// 系统邮件:优先级
        /// </summary>
        private static MailPriority SystemMailPriority { get; set; }
        /// <summary>
        /// 系统线程:当线程终止是是否自动释放线程状态
        /// </summary>
        private static bool SystemThreadPoolDisposeOfStateObjects { get; set; }
        /// <summary>
        /// 系统线程:空闲线程超时时间
        /// </summary>
        private static int SystemThreadPoolIdleTimeout { get; set; }
        /// <summary>
        /// 系统线程:最小工作线程数
        /// </summary>
        private static int SystemThreadPoolMinWorkerThreads { get; set; }
        /// <summary>
        /// 系统线程:最大工作线程数
        /// </summary>
        private static int SystemThreadPoolMaxWorkerThreads { get; set; }
        /// <summary>
        /// 系统舍入:四舍五入-四舍六入五成双
        /// </summary>
        private static MidpointRounding SystemRoundStyle { get; set; }
        /// <summary>
        /// 系统舍入:舍入中点,出现在中点数时进位,(X-1)舍,X入/(X-1)舍,(X+1)入,X成双
        /// </summary>
        private static int SystemRoundMid { get; set; }
        /// <summary>
        /// 系统舍入:舍入小数位数,保留X位小数
        /// </summary>
        private static int SystemRoundDigit { get; set; }
        /// <summary>
        /// 系统控件:停靠控件配置文件路径
        /// </summary>
        private static string SystemDockControlsConfigFilePath { get; set; }
        /// <summary>
        /// 系统消息保持时间默认参数
        /// </summary>
        private static int defaultSystemMessageHoldtime;
        /// <summary>
        /// 系统日志:是否截屏默认参数
        /// </summary>
        private static bool defaultSystemLogWithScreen;
        /// <summary>
        /// 系统背景颜色默认参数
        /// </summary>
        private static Color defaultSystemColor;
        /// <summary>
        /// 系统邮件:使用的Smtp服务器默认参数
        /// </summary>
        private static string defaultSystemMailSmtp;
        /// <summary>
        /// 系统邮件:登录账号默认参数
        /// </summary>
        private static string defaultSystemMailAccout;
        /// <summary>
        /// 系统邮件:登陆密码默认参数
        /// </summary>
        private static string defaultSystemMailPassword;
        /// <summary>
        /// 系统邮件:显示昵称默认参数
        /// </summary>
        private static string defaultSystemMailNick;
        /// <summary>
        /// 系统邮件:发送超时时间默认参数
        /// </summary>
        private static int defaultSystemMailTimeout;
        /// <summary>
        /// 系统邮件:优先级默认参数
        /// </summary>
        private static MailPriority defaultSystemMailPriority;
        /// <summary>
        /// 系统线程:当线程终止是是否自动释放线程状态默认参数
        /// </summary>
        private static bool defaultSystemThreadPoolDisposeOfStateObjects;
        /// <summary>
        /// 系统线程:空闲线程超时时间默认参数
        /// </summary>
        private static int defaultSystemThreadPoolIdleTimeout;
        /// <summary>
        /// 系统线程:最小工作线程数默认参数
        /// </summary>
        private static int defaultSystemThreadPoolMinWorkerThreads;
        /// <summary>
        /// 系统线程:最大工作线程数默认参数
        /// </summary>
        private static int defaultSystemThreadPoolMaxWorkerThreads;
        /// <summary>
        /// 系统舍入:四舍五入-四舍六入五成双
        /// </summary>
        private static MidpointRounding defaultSystemRoundStyle;
        /// <summary>
        /// 系统舍入:舍入中点,出现在中点数时进位,(X-1)舍,X入/(X-1)舍,(X+1)入,X成双
        /// </summary>
        private static int defaultSystemRoundMid;
        /// <summary>
        /// 系统舍入:舍入小数位数,保留X位小数
        /// </summary>
        private static int defaultSystemRoundDigit;
        /// <summary>
        /// 系统控件:停靠控件配置文件路径默认参数
        /// </summary>
        private static string defaultSystemDockControlsConfigFilePath;
        /// <summary>
        /// Defaults are copied from Globalspace before the try block, so the out overloads can
        /// still return them when loading fails.
        /// </summary>
        static SystemConfigManager()
        {
            // These copies sit outside the try block, so an exception from Globalspace here is not
            // caught; the runtime then wraps it in TypeInitializationException, and every later
            // call to any getter throws that instead of the getters' own messages.
            defaultSystemMessageHoldtime = Globalspace.DefaultSystemMessageHoldtime;
            defaultSystemLogWithScreen = Globalspace.DefaultSystemLogWithScreen;
            // The default colour is kept as a Color and is turned into HTML text only when it is
            // passed to the reader, so the out overload of GetSystemColor hands it back
            // unconverted.
            defaultSystemColor = Globalspace.DefaultSystemColor;
            defaultSystemMailSmtp = Globalspace.DefaultSystemMailSmtp;
            defaultSystemMailAccout = Globalspace.DefaultSystemMailAccount;
            defaultSystemMailPassword = Globalspace.DefaultSystemMailPassword;
            defaultSystemMailNick = Globalspace.DefaultSystemMailNick;
            // Int defaults like this one become text through ToString only at the read call; the
            // int fields themselves remain the fallback values for the out overloads.
            defaultSystemMailTimeout = Globalspace.DefaultSystemMailTimeout;
            // The priority default reaches the reader through ToString, which yields the member
            // name; for example MailPriority.Normal gives "Normal", the same text that Enum.Parse
            // reads back below.
            defaultSystemMailPriority = Globalspace.DefaultSystemMailPriority;
            // Bool defaults stay bools here and are turned into yes/no text only just before their
            // read.
            defaultSystemThreadPoolDisposeOfStateObjects = Globalspace.DefaultSystemThreadPoolDisposeOfStateObjects;
            defaultSystemThreadPoolIdleTimeout = Globalspace.DefaultSystemThreadPoolIdleTimeout;
            defaultSystemThreadPoolMinWorkerThreads = Globalspace.DefaultSystemThreadPoolMinWorkerThreads;
            defaultSystemThreadPoolMaxWorkerThreads = Globalspace.DefaultSystemThreadPoolMaxWorkerThreads;
            // Only AwayFromZero is mapped to the yes text below, but this field still holds the
            // exact Globalspace value, which the out overload returns when loading failed.
            defaultSystemRoundStyle = Globalspace.DefaultSystemRoundStyle;
            defaultSystemRoundMid = Globalspace.DefaultSystemRoundMid;
            defaultSystemRoundDigit = Globalspace.DefaultSystemRoundDigit;
            defaultSystemDockControlsConfigFilePath = Globalspace.DefaultSystemDockControlsConfigFilePath;
            // The reads inside run in a fixed order; if one throws, every statement after it is
            // skipped, and the properties set earlier keep their loaded values but cannot be
            // reached because Enabled stays false.
            try
            {
                // Each ReadConfig call passes key, default text, type name, allowed range,
                // description, user id and timestamp, in that order; the reader's meaning depends
                // on this position.
                SystemConfigReadManager<string> deal = new SystemConfigReadManager<string>();
                // The string reader serves every text-typed read in this block, and its result
                // goes straight into the property with no conversion or check in this class.
                // Globalspace.UID and Globalspace.SystemDateTime are turned into text on every
                // call, so if either throws, the catch below disables every setting.
                SystemMailSmtp = deal.ReadConfig(new string[] {
                "SystemMailSmtp",
                defaultSystemMailSmtp,
                "string",
                "字符串",
                "系统邮件:Smtp服务器",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // The first array element is the key, passed with the same spelling as the
                // property it fills.
                SystemMailAccout = deal.ReadConfig(new string[] {
                "SystemMailAccout",
                defaultSystemMailAccout,
                "string",
                "字符串",
                "系统邮件:登录账号",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // The password is read as plain text like the other string settings and both
                // getters return it unchanged.
                SystemMailPassword = deal.ReadConfig(new string[] {
                "SystemMailPassword",
                defaultSystemMailPassword,
                "string",
                "字符串",
                "系统邮件:登陆密码",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // The fifth element is only a description; the value kept is whatever this call
                // returns.
                SystemMailNick = deal.ReadConfig(new string[] {
                "SystemMailNick",
                defaultSystemMailNick,
                "string",
                "字符串",
                "系统邮件:显示昵称",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // The empty initial value is replaced by the read result on the next statement, so
                // it never reaches Enum.Parse.
                string tmpSystemMailPriority = string.Empty;
                // The enum is read as text with the "enum" type name, and the conversion to
                // MailPriority happens in this class, not in the reader.
                tmpSystemMailPriority = deal.ReadConfig(new string[] {
                "SystemMailPriority",
                defaultSystemMailPriority.ToString(),
                "enum",
                "High/Low/Normal",
                "系统邮件:优先级",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // Enum.Parse is case-sensitive here; text other than High, Low or Normal throws
                // and disables the whole manager.
                SystemMailPriority = (MailPriority)Enum.Parse(typeof(MailPriority), tmpSystemMailPriority);
                // The colour round-trips through HTML text, for example Color.Red becomes "Red"
                // and a custom colour "#RRGGBB".
                SystemColor = ColorTranslator.FromHtml(deal.ReadConfig(new string[] {
                "SystemColor",
                ColorTranslator.ToHtml(defaultSystemColor),
                "string",
                "HTML颜色字符串",
                "系统颜色:系统颜色",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                }));
                // The path is cached exactly as returned; nothing in this class makes it absolute
                // or checks that the file exists.
                SystemDockControlsConfigFilePath = deal.ReadConfig(new string[] {
                "SystemDockControlsConfigFilePath",
                defaultSystemDockControlsConfigFilePath,
                "string",
                "字符串",
                "系统控件:停靠控件配置文件路径",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // A second reader typed bool: its results are assigned directly to bool
                // properties, while the defaults still go in as text.
                SystemConfigReadManager<bool> local = new SystemConfigReadManager<bool>();
                // Bool settings are stored as the text 是 or 否, so the default must be converted to
                // that text before it is passed.
                string tmpSystemLogWithScreen = (defaultSystemLogWithScreen == true) ? "是" : "否";
                // Example: with defaultSystemLogWithScreen true, the reader receives "是" as the
                // default text and the property receives a bool.
                SystemLogWithScreen = local.ReadConfig(new string[] {
                "SystemLogWithScreen",
                tmpSystemLogWithScreen,
                "bool",
                "是/否",
                "系统日志:异常时是否截屏",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // The same bool-to-text rule applies to the thread pool flag; this class only
                // caches the value and hands it to no pool.
                string tmpSystemThreadPoolDisposeOfStateObjects = (defaultSystemThreadPoolDisposeOfStateObjects == true) ? "是" : "否";
                SystemThreadPoolDisposeOfStateObjects = local.ReadConfig(new string[] {
                "SystemThreadPoolDisposeOfStateObjects",
                tmpSystemThreadPoolDisposeOfStateObjects,
                "bool",
                "是/否",
                "系统线程:是否自动释放线程状态",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // Stored as a yes/no flag: 是 maps to AwayFromZero, 否 to ToEven. Any other default
                // style is written as 否, so it reads back as ToEven.
                string tmpSystemRoundStyle = (defaultSystemRoundStyle == MidpointRounding.AwayFromZero) ? "是" : "否";
                // Round trip: a default of AwayFromZero is sent as "是", reads back true and
                // becomes AwayFromZero again; a default of ToEven is sent as "否", reads back false
                // and stays ToEven.
                SystemRoundStyle = ((local.ReadConfig(new string[] {
                "SystemRoundStyle",
                tmpSystemRoundStyle,
                "bool",
                "是/否",
                "系统舍入:是-四舍五入/否-四舍六入五成双",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                })) ? MidpointRounding.AwayFromZero : MidpointRounding.ToEven);
                // One int reader serves all six int settings below. Each default is sent through
                // ToString, and the returned int is stored with no range check in this class, so
                // the bracketed range text is the only bound written here.
                SystemConfigReadManager<int> tmpSystemConfigReadManager = new SystemConfigReadManager<int>();
                // Example: a default of 5000 is sent as "5000"; with the millisecond unit in the
                // description, the range text [0,60000] allows up to sixty seconds.
                SystemMailTimeout = tmpSystemConfigReadManager.ReadConfig(new string[] {
                "SystemMailTimeout",
                defaultSystemMailTimeout.ToString(),
                "int",
                "[0,60000]",
                "系统邮件:发送超时时间,单位为毫秒",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // The idle timeout uses the same [0,60000] millisecond range text as the mail
                // timeout.
                SystemThreadPoolIdleTimeout = tmpSystemConfigReadManager.ReadConfig(new string[] {
                "SystemThreadPoolIdleTimeout",
                defaultSystemThreadPoolIdleTimeout.ToString(),
                "int",
                "[0,60000]",
                "系统线程:空闲超时时间,单位为毫秒",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // The range text refers to the max setting, which is read after this one, so the
                // two values are not checked against each other here.
                SystemThreadPoolMinWorkerThreads = tmpSystemConfigReadManager.ReadConfig(new string[] {
                "SystemThreadPoolMinWorkerThreads",
                defaultSystemThreadPoolMinWorkerThreads.ToString(),
                "int",
                "[0,SystemThreadPoolMaxWorkerThreads]",
                "系统线程:最小工作线程数",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // The range text for the maximum names the minimum setting and a fixed upper limit
                // of 25; both values are only cached here and applied to no pool by this class.
                SystemThreadPoolMaxWorkerThreads = tmpSystemConfigReadManager.ReadConfig(new string[] {
                "SystemThreadPoolMaxWorkerThreads",
                defaultSystemThreadPoolMaxWorkerThreads.ToString(),
                "int",
                "[SystemThreadPoolMinWorkerThreads,25]",
                "系统线程:最大工作线程数",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // The range text [1,+∝) gives no upper bound, so any positive int up to
                // int.MaxValue milliseconds falls within the stated range.
                SystemMessageHoldtime = tmpSystemConfigReadManager.ReadConfig(new string[] {
                "SystemMessageHoldtime",
                defaultSystemMessageHoldtime.ToString(),
                "int",
                "[1,+∝)整数",
                "系统消息:系统消息保持时间,单位为毫秒",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // The range text [1,8] bounds this midpoint digit; no code in this class uses the
                // value beyond caching it.
                SystemRoundMid = tmpSystemConfigReadManager.ReadConfig(new string[] {
                "SystemRoundMid",
                defaultSystemRoundMid.ToString(),
                "int",
                "[1,8]整数",
                "系统舍入:(X-1)舍,X入/(X-1)舍,(X+1)入,X成双",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // Decimal rounding accepts 0 to 28 digits, so a negative value in this range could
                // fail wherever the digit is later used for rounding.
                SystemRoundDigit = tmpSystemConfigReadManager.ReadConfig(new string[] {
                "SystemRoundDigit",
                defaultSystemRoundDigit.ToString(),
                "int",
                "[-28,28]整数",
                "系统舍入:保留X位小数",
                Globalspace.UID.ToString (),
                Globalspace.SystemDateTime.ToString ()
                });
                // Set only after every read succeeds; any exception above leaves all values
                // unusable through the throwing getters.
                Enabled = true;
            }
            catch
            {
                // The bare catch takes every exception type and drops its detail, so callers later
                // see only a getter's fixed message; Enabled already starts as false, so this line
                // only restates that.
                Enabled = false;
            }
        }
        #region 方法
        /// <summary>
        /// 获取系统消息保持时间
        /// </summary>
        /// <returns>系统消息保持时间</returns>
        public static int GetSystemMessageHoldtime()
        {
            // The throwing getters read only the cached value and never retry loading, so once the
            // static constructor has disabled the class, every call throws for the rest of the
            // process.
            if (Enabled)
            {
                return SystemMessageHoldtime;
            }
            // The base Exception type is thrown with a fixed message, so callers cannot catch it
            // by a narrower type and the original load error is not attached.
            throw new Exception("系统消息配置无效!");
        }
        /// <summary>
        /// 获取系统消息保持时间
        /// </summary>
        /// <param name="outSystemMessageHoldtime">返回系统消息保持时间</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemMessageHoldtime(out int outSystemMessageHoldtime)
        {
            // The out overloads always fill the default first, so callers get a usable value even
            // when false is returned.
            outSystemMessageHoldtime = defaultSystemMessageHoldtime;
            // The out overloads test the same flag as the throwing getters, so within one process
            // they either all succeed or all fall back.
            if (Enabled)
            {
                // Example: if loading succeeded and the stored value is 3000, the caller gets 3000
                // and true; if loading failed, it gets defaultSystemMessageHoldtime and false.
                outSystemMessageHoldtime = SystemMessageHoldtime;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统日志:是否截屏
        /// </summary>
        /// <returns>系统日志:是否截屏</returns>
        public static bool GetSystemLogWithScreen()
        {
            if (Enabled)
            {
                return SystemLogWithScreen;
            }
            // The message names only this screenshot setting, unlike the shared messages of the
            // mail and thread pool groups.
            throw new Exception("系统日志异常时是否截屏无效!");
        }
        /// <summary>
        /// 获取系统日志:是否截屏
        /// </summary>
        /// <param name="outSystemLogWithScreen">返回系统日志:是否截屏</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemLogWithScreen(out bool outSystemLogWithScreen)
        {
            // In the disabled case the caller gets the Globalspace bool itself, not the yes/no
            // text used during loading.
            outSystemLogWithScreen = defaultSystemLogWithScreen;
            if (Enabled)
            {
                outSystemLogWithScreen = SystemLogWithScreen;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统背景颜色
        /// </summary>
        /// <returns>系统背景颜色</returns>
        public static Color GetSystemColor()
        {
            // When enabled, this is the colour parsed back from HTML text, which can differ in its
            // name from the default even if it has the same components.
            if (Enabled)
            {
                return SystemColor;
            }
            throw new Exception("系统背景颜色无效!");
        }
        /// <summary>
        /// 获取系统背景颜色
        /// </summary>
        /// <param name="outSystemColor">返回系统背景颜色</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemColor(out Color outSystemColor)
        {
            // Color is a struct, so the caller receives its own copy and cannot alter the cached
            // colour through it.
            outSystemColor = defaultSystemColor;
            if (Enabled)
            {
                outSystemColor = SystemColor;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统邮件:使用的Smtp服务器
        /// </summary>
        /// <returns>系统邮件:使用的Smtp服务器</returns>
        public static string GetSystemMailSmtp()
        {
            if (Enabled)
            {
                return SystemMailSmtp;
            }
            // Every mail getter throws this same message, so the text does not say which mail
            // setting was asked for.
            throw new Exception("系统邮件配置无效!");
        }
        /// <summary>
        /// 获取系统邮件:使用的Smtp服务器
        /// </summary>
        /// <param name="outSystemMailSmtp">返回系统邮件:使用的Smtp服务器</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemMailSmtp(out string outSystemMailSmtp)
        {
            // When disabled, the string handed out is the Globalspace default itself, with nothing
            // substituted if that default is null or empty.
            outSystemMailSmtp = defaultSystemMailSmtp;
            if (Enabled)
            {
                outSystemMailSmtp = SystemMailSmtp;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统邮件:登录账号
        /// </summary>
        /// <returns>系统邮件:登录账号</returns>
        public static string GetSystemMailAccout()
        {
            if (Enabled)
            {
                return SystemMailAccout;
            }
            // Shares the mail group's message, like the other mail getters.
            throw new Exception("系统邮件配置无效!");
        }
        /// <summary>
        /// 获取系统邮件:登录账号
        /// </summary>
        /// <param name="outSystemMailAccout">返回系统邮件:登录账号</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemMailAccout(out string outSystemMailAccout)
        {
            // The fallback comes from Globalspace.DefaultSystemMailAccount, copied in the static
            // constructor.
            outSystemMailAccout = defaultSystemMailAccout;
            if (Enabled)
            {
                outSystemMailAccout = SystemMailAccout;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统邮件:登陆密码
        /// </summary>
        /// <returns>系统邮件:登陆密码</returns>
        public static string GetSystemMailPassword()
        {
            if (Enabled)
            {
                return SystemMailPassword;
            }
            // Shares the mail group's message, so a failed load can't be told apart per mail
            // setting.
            throw new Exception("系统邮件配置无效!");
        }
        /// <summary>
        /// 获取系统邮件:登陆密码
        /// </summary>
        /// <param name="outSystemMailPassword">返回系统邮件:登陆密码</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemMailPassword(out string outSystemMailPassword)
        {
            // When disabled, this hands out the Globalspace default password, not an empty value.
            outSystemMailPassword = defaultSystemMailPassword;
            if (Enabled)
            {
                outSystemMailPassword = SystemMailPassword;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统邮件:显示昵称
        /// </summary>
        /// <returns>系统邮件:显示昵称</returns>
        public static string GetSystemMailNick()
        {
            if (Enabled)
            {
                return SystemMailNick;
            }
            throw new Exception("系统邮件配置无效!");
        }
        /// <summary>
        /// 获取系统邮件:显示昵称
        /// </summary>
        /// <param name="outSystemMailNick">返回系统邮件:显示昵称</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemMailNick(out string outSystemMailNick)
        {
            // The false return is the only sign that the nickname is the default rather than the
            // loaded value.
            outSystemMailNick = defaultSystemMailNick;
            if (Enabled)
            {
                outSystemMailNick = SystemMailNick;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统邮件:发送超时时间
        /// </summary>
        /// <returns>系统邮件:发送超时时间</returns>
        public static int GetSystemMailTimeout()
        {
            if (Enabled)
            {
                return SystemMailTimeout;
            }
            // The returned value is in milliseconds, as the description passed during loading
            // states.
            throw new Exception("系统邮件配置无效!");
        }
        /// <summary>
        /// 获取系统邮件:发送超时时间
        /// </summary>
        /// <param name="outSystemMailTimeout">返回系统邮件:发送超时时间</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemMailTimeout(out int outSystemMailTimeout)
        {
            // Example: with a Globalspace default of 5000 and a failed load, the caller gets 5000
            // and false.
            outSystemMailTimeout = defaultSystemMailTimeout;
            if (Enabled)
            {
                outSystemMailTimeout = SystemMailTimeout;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统邮件:优先级
        /// </summary>
        /// <returns>系统邮件:优先级</returns>
        public static MailPriority GetSystemMailPriority()
        {
            if (Enabled)
            {
                // When enabled, this is the value that Enum.Parse produced from the stored text.
                return SystemMailPriority;
            }
            throw new Exception("系统邮件配置无效!");
        }
        /// <summary>
        /// 获取系统邮件:优先级
        /// </summary>
        /// <param name="outSystemMailPriority">返回系统邮件:优先级</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemMailPriority(out MailPriority outSystemMailPriority)
        {
            // In the disabled case the enum default is returned directly, without the round trip
            // through text and Enum.Parse.
            outSystemMailPriority = defaultSystemMailPriority;
            if (Enabled)
            {
                outSystemMailPriority = SystemMailPriority;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统线程:当线程终止是是否自动释放线程状态
        /// </summary>
        /// <returns>系统线程:当线程终止是是否自动释放线程状态</returns>
        public static bool GetSystemThreadPoolDisposeOfStateObjects()
        {
            if (Enabled)
            {
                return SystemThreadPoolDisposeOfStateObjects;
            }
            // All thread pool getters throw this same message.
            throw new Exception("系统线程池配置无效!");
        }
        /// <summary>
        /// 获取系统线程:当线程终止是是否自动释放线程状态
        /// </summary>
        /// <param name="outSystemThreadPoolDisposeOfStateObjects">返回系统线程:当线程终止是是否自动释放线程状态</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemThreadPoolDisposeOfStateObjects(out bool outSystemThreadPoolDisposeOfStateObjects)
        {
            // Values from these thread pool getters are only read from the cache; this class
            // passes them to no pool.
            outSystemThreadPoolDisposeOfStateObjects = defaultSystemThreadPoolDisposeOfStateObjects;
            if (Enabled)
            {
                outSystemThreadPoolDisposeOfStateObjects = SystemThreadPoolDisposeOfStateObjects;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统线程:空闲线程超时时间
        /// </summary>
        /// <returns>系统线程:空闲线程超时时间</returns>
        public static int GetSystemThreadPoolIdleTimeout()
        {
            if (Enabled)
            {
                return SystemThreadPoolIdleTimeout;
            }
            throw new Exception("系统线程池配置无效!");
        }
        /// <summary>
        /// 获取系统线程:空闲线程超时时间
        /// </summary>
        /// <param name="outSystemThreadPoolIdleTimeout">返回系统线程:空闲线程超时时间</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemThreadPoolIdleTimeout(out int outSystemThreadPoolIdleTimeout)
        {
            // Example: with a default idle timeout of 1000 and a failed load, the caller gets 1000
            // milliseconds and false.
            outSystemThreadPoolIdleTimeout = defaultSystemThreadPoolIdleTimeout;
            if (Enabled)
            {
                outSystemThreadPoolIdleTimeout = SystemThreadPoolIdleTimeout;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统线程:最小工作线程数
        /// </summary>
        /// <returns>系统线程:最小工作线程数</returns>
        public static int GetSystemThreadPoolMinWorkerThreads()
        {
            if (Enabled)
            {
                return SystemThreadPoolMinWorkerThreads;
            }
            // As with the maximum, the value returned has not been checked against the other
            // thread count in this class.
            throw new Exception("系统线程池配置无效!");
        }
        /// <summary>
        /// 获取系统线程:最小工作线程数
        /// </summary>
        /// <param name="outSystemThreadPoolMinWorkerThreads">返回系统线程:最小工作线程数</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemThreadPoolMinWorkerThreads(out int outSystemThreadPoolMinWorkerThreads)
        {
            // If loading failed, the minimum and maximum both come from Globalspace, so they keep
            // whatever relation those defaults have.
            outSystemThreadPoolMinWorkerThreads = defaultSystemThreadPoolMinWorkerThreads;
            if (Enabled)
            {
                outSystemThreadPoolMinWorkerThreads = SystemThreadPoolMinWorkerThreads;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统线程:最大工作线程数
        /// </summary>
        /// <returns>系统线程:最大工作线程数</returns>
        public static int GetSystemThreadPoolMaxWorkerThreads()
        {
            if (Enabled)
            {
                return SystemThreadPoolMaxWorkerThreads;
            }
            throw new Exception("系统线程池配置无效!");
        }
        /// <summary>
        /// 获取系统线程:最大工作线程数
        /// </summary>
        /// <param name="outSystemThreadPoolMaxWorkerThreads">返回系统线程:最大工作线程数</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemThreadPoolMaxWorkerThreads(out int outSystemThreadPoolMaxWorkerThreads)
        {
            // Example: with a failed load, a default maximum of 25 is returned with false even if
            // the stored value differs.
            outSystemThreadPoolMaxWorkerThreads = defaultSystemThreadPoolMaxWorkerThreads;
            if (Enabled)
            {
                outSystemThreadPoolMaxWorkerThreads = SystemThreadPoolMaxWorkerThreads;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统舍入:四舍五入-四舍六入五成双
        /// </summary>
        /// <returns>系统舍入:四舍五入-四舍六入五成双</returns>
        public static MidpointRounding GetSystemRoundStyle()
        {
            // When enabled, only AwayFromZero or ToEven can come back, because loading maps a bool
            // onto these two members.
            if (Enabled)
            {
                return SystemRoundStyle;
            }
            throw new Exception("系统舍入配置无效!");
        }
        /// <summary>
        /// 获取系统舍入:四舍五入-四舍六入五成双
        /// </summary>
        /// <param name="outSystemRoundStyle">返回系统舍入:四舍五入-四舍六入五成双</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemRoundStyle(out MidpointRounding outSystemRoundStyle)
        {
            // When disabled, the raw default is returned, which may be any member the Globalspace
            // value holds, unlike the enabled path.
            outSystemRoundStyle = defaultSystemRoundStyle;
            if (Enabled)
            {
                outSystemRoundStyle = SystemRoundStyle;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统舍入:舍入中点,出现在中点数时进位,(X-1)舍,X入/(X-1)舍,(X+1)入,X成双
        /// </summary>
        /// <returns>系统舍入:舍入中点,出现在中点数时进位,(X-1)舍,X入/(X-1)舍,(X+1)入,X成双</returns>
        public static int GetSystemRoundMid()
        {
            if (Enabled)
            {
                return SystemRoundMid;
            }
            // The three rounding getters share this message.
            throw new Exception("系统舍入配置无效!");
        }
        /// <summary>
        /// 获取系统舍入:舍入中点,出现在中点数时进位,(X-1)舍,X入/(X-1)舍,(X+1)入,X成双
        /// </summary>
        /// <param name="outSystemRoundMid">返回系统舍入:舍入中点,出现在中点数时进位,(X-1)舍,X入/(X-1)舍,(X+1)入,X成双</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemRoundMid(out int outSystemRoundMid)
        {
            // The fallback midpoint comes straight from Globalspace and is not checked against the
            // [1,8] range text.
            outSystemRoundMid = defaultSystemRoundMid;
            if (Enabled)
            {
                outSystemRoundMid = SystemRoundMid;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统舍入:舍入小数位数,保留X位小数
        /// </summary>
        /// <returns>系统舍入:舍入小数位数,保留X位小数</returns>
        public static int GetSystemRoundDigit()
        {
            if (Enabled)
            {
                return SystemRoundDigit;
            }
            // Shares the rounding group's message with the style and midpoint getters.
            throw new Exception("系统舍入配置无效!");
        }
        /// <summary>
        /// 获取系统舍入:舍入小数位数,保留X位小数
        /// </summary>
        /// <param name="outSystemRoundDigit">返回系统舍入:舍入小数位数,保留X位小数</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemRoundDigit(out int outSystemRoundDigit)
        {
            // The fallback digit count comes straight from Globalspace and is not checked against
            // the [-28,28] range text.
            outSystemRoundDigit = defaultSystemRoundDigit;
            if (Enabled)
            {
                outSystemRoundDigit = SystemRoundDigit;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取系统控件:停靠控件配置文件路径
        /// </summary>
        /// <returns>系统控件:停靠控件配置文件路径</returns>
        public static string GetSystemDockControlsConfigFilePath()
        {
            if (Enabled)
            {
                return SystemDockControlsConfigFilePath;
            }
            // This message names only the dock controls path.
            throw new Exception("系统停靠控件配置文件路径无效!");
        }
        /// <summary>
        /// 获取系统控件:停靠控件配置文件路径
        /// </summary>
        /// <param name="outSystemDockControlsConfigFilePath">返回系统控件:停靠控件配置文件路径</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        public static bool GetSystemDockControlsConfigFilePath(out string outSystemDockControlsConfigFilePath)
        {
            // When disabled, the Globalspace path is returned as it stands, with no path
            // resolution applied.
            outSystemDockControlsConfigFilePath = defaultSystemDockControlsConfigFilePath;
            if (Enabled)
            {
                outSystemDockControlsConfigFilePath = SystemDockControlsConfigFilePath;
                return true;
            }
            return false;
        }
        #endregion
    }
}
