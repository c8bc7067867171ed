using System;

namespace ClassLibrary.ConfigManager
{
    /// <summary> 系统启动相关信息 </summary>
    public static class SystemLoginManager
    {
        #region( 类变量 )
        /// <summary>
        /// Startup defaults, copied from Globalspace by these initializers before the static
        /// constructor body runs. Nothing in this class assigns them again, and they are the
        /// fallback of every out-parameter getter.
        /// </summary>
        private static string defaultSystemLoginBackgroundImagePath = Globalspace.DefaultSystemLoginBackgroundImagePath; // 背景图像路径
        private static string defaultSystemLoginProductLogoPath = Globalspace.DefaultSystemLoginProductLogoPath; // 产品标志路径
        private static string defaultSystemLoginCompanyLogoPath = Globalspace.DefaultSystemLoginCompanyLogoPath; // 公司标志路径
        private static string defaultSystemLoginProductName = Globalspace.DefaultSystemLoginProductName; // 产品名称
        private static string defaultSystemLoginCompanyName = Globalspace.DefaultSystemLoginCompanyName; // 公司名称
        private static string defaultSystemLoginPlatformName = Globalspace.DefaultSystemLoginPlatformName; // 平台名称
        private static string defaultSystemLoginButtonLoginBackgroundImagePath = Globalspace.DefaultSystemLoginButtonLoginBackgroundImagePath; // 按钮 - 登录 - 图片路径
        private static string defaultSystemLoginButtonExitBackgroundImagePath = Globalspace.DefaultSystemLoginButtonExitBackgroundImagePath; // 按钮 - 退出 - 图片路径
        private static string defaultSystemLoginButtonLoginText = Globalspace.DefaultSystemLoginButtonLoginText; // 按钮 - 登录 - 文字
        private static string defaultSystemLoginButtonExitText = Globalspace.DefaultSystemLoginButtonExitText; // 按钮 - 退出 - 文字
        private static string defaultSystemLoginLabelUserNameText = Globalspace.DefaultSystemLoginLabelUserNameText; // 标签 - 用户名 - 文字
        private static string defaultSystemLoginLabelPasswordText = Globalspace.DefaultSystemLoginLabelPasswordText; // 标签 - 密码 - 文字
        private static string defaultSystemLoginCopyright = Globalspace.DefaultSystemLoginCopyright; // 版权信息
        private static string defaultSystemLoginContacts = Globalspace.DefaultSystemLoginContacts; // 联系方式
        #endregion

        #region( 类属性 )
        /// <summary>
        /// Gate checked by every getter; it is set true at the end of the static constructor, and
        /// false only if that constructor's copying throws.
        /// </summary>
        private static bool Enabled { get; set; } // 系统参数有效性标示
        /// <summary>
        /// Current values; they start equal to the defaults and change only through the matching
        /// Set methods.
        /// </summary>
        private static string SystemLoginBackgroundImagePath { get; set; } // 背景图像路径
        private static string SystemLoginProductLogoPath { get; set; } // 产品标志路径
        private static string SystemLoginCompanyLogoPath { get; set; } // 公司标志路径
        private static string SystemLoginProductName { get; set; } // 产品名称
        private static string SystemLoginCompanyName { get; set; } // 公司名称
        private static string SystemLoginPlatformName { get; set; } // 平台名称
        private static string SystemLoginButtonLoginBackgroundImagePath { get; set; } // 按钮 - 登录 - 图片路径
        private static string SystemLoginButtonExitBackgroundImagePath { get; set; } // 按钮 - 退出 - 图片路径
        private static string SystemLoginButtonLoginText { get; set; } // 按钮 - 登录 - 文字
        private static string SystemLoginButtonExitText { get; set; } // 按钮 - 退出 - 文字
        private static string SystemLoginLabelUserNameText { get; set; } // 标签 - 用户名 - 文字
        private static string SystemLoginLabelPasswordText { get; set; } // 标签 - 密码 - 文字
        private static string SystemLoginCopyright { get; set; } // 版权信息
        private static string SystemLoginContacts { get; set; } // 联系方式
        #endregion

        #region( 类构造方法 )
        /// <summary>
        /// Copies each default into its current-value property and then sets Enabled. The field
        /// initializers above have already run, so an exception raised while reading Globalspace
        /// happens outside this try and never reaches the catch.
        /// </summary>
        static SystemLoginManager()
        {
            try
            {
                SystemLoginManager.SystemLoginBackgroundImagePath = defaultSystemLoginBackgroundImagePath;
                SystemLoginManager.SystemLoginProductLogoPath = defaultSystemLoginProductLogoPath;
                SystemLoginManager.SystemLoginCompanyLogoPath = defaultSystemLoginCompanyLogoPath;
                SystemLoginManager.SystemLoginProductName = defaultSystemLoginProductName;
                SystemLoginManager.SystemLoginCompanyName = defaultSystemLoginCompanyName;
                SystemLoginManager.SystemLoginPlatformName = defaultSystemLoginPlatformName;
                SystemLoginManager.SystemLoginButtonLoginBackgroundImagePath = defaultSystemLoginButtonLoginBackgroundImagePath;
                SystemLoginManager.SystemLoginButtonExitBackgroundImagePath = defaultSystemLoginButtonExitBackgroundImagePath;
                SystemLoginManager.SystemLoginButtonLoginText = defaultSystemLoginButtonLoginText;
                SystemLoginManager.SystemLoginButtonExitText = defaultSystemLoginButtonExitText;
                SystemLoginManager.SystemLoginLabelUserNameText = defaultSystemLoginLabelUserNameText;
                SystemLoginManager.SystemLoginLabelPasswordText = defaultSystemLoginLabelPasswordText;
                SystemLoginManager.SystemLoginCopyright = defaultSystemLoginCopyright;
                SystemLoginManager.SystemLoginContacts = defaultSystemLoginContacts;
                // Assigned last, so it becomes true only when all fourteen copies above have
                // completed.
                SystemLoginManager.Enabled = true;
            }
            catch
            {
                SystemLoginManager.Enabled = false;
            }
        }
        #endregion

        #region( 类方法 )
        /// <summary>
        /// Returns the current value, which may be null if null was set. When Enabled is false it
        /// throws a plain Exception rather than returning a default.
        /// </summary>
        public static string GetSystemLoginBackgroundImagePath()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginBackgroundImagePath;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// Try-style getter: the out value is first set to the startup default, then replaced by
        /// the current value when Enabled is true. For example, after
        /// SetSystemLoginBackgroundImagePath(p) it yields p and true; with Enabled false it yields
        /// the default and false, ignoring p.
        /// </summary>
        public static bool GetSystemLoginBackgroundImagePath(out string outSystemLoginBackgroundImagePath)
        {
            outSystemLoginBackgroundImagePath = defaultSystemLoginBackgroundImagePath;
            
            if (SystemLoginManager.Enabled)
            {
                outSystemLoginBackgroundImagePath = SystemLoginManager.SystemLoginBackgroundImagePath;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Stores the argument as given, null or empty included, without checking Enabled; the
        /// value is seen through the getters only while Enabled is true.
        /// </summary>
        public static bool SetSystemLoginBackgroundImagePath(string inSystemLoginBackgroundImagePath)
        {
            try
            {
                SystemLoginManager.SystemLoginBackgroundImagePath = inSystemLoginBackgroundImagePath;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Throws when Enabled is false; otherwise returns the product logo path last set, or its
        /// startup default.
        /// </summary>
        public static string GetSystemLoginProductLogoPath()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginProductLogoPath;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// Returns false with the startup default when Enabled is false, never a value set later.
        /// </summary>
        public static bool GetSystemLoginProductLogoPath(out string outSystemLoginProductLogoPath)
        {
            outSystemLoginProductLogoPath = defaultSystemLoginProductLogoPath;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginProductLogoPath = SystemLoginManager.SystemLoginProductLogoPath;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Replaces the product logo path for every later caller of either getter while Enabled is
        /// true.
        /// </summary>
        public static bool SetSystemLoginProductLogoPath(string inSystemLoginProductLogoPath)
        {
            try
            {
                SystemLoginManager.SystemLoginProductLogoPath = inSystemLoginProductLogoPath;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same gate as the other getters: returns the company logo path, or throws when Enabled is
        /// false.
        /// </summary>
        public static string GetSystemLoginCompanyLogoPath()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginCompanyLogoPath;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// The out value always receives a string: the startup company logo path when disabled, the
        /// current one when enabled.
        /// </summary>
        public static bool GetSystemLoginCompanyLogoPath(out string outSystemLoginCompanyLogoPath)
        {
            outSystemLoginCompanyLogoPath = defaultSystemLoginCompanyLogoPath;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginCompanyLogoPath = SystemLoginManager.SystemLoginCompanyLogoPath;
                return true;
            }

            return false;
        }
        /// <summary>
        /// The path is not validated; the value is stored exactly as passed.
        /// </summary>
        public static bool SetSystemLoginCompanyLogoPath(string inSystemLoginCompanyLogoPath)
        {
            try
            {
                SystemLoginManager.SystemLoginCompanyLogoPath = inSystemLoginCompanyLogoPath;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Product name read path; callers get an exception rather than a default when Enabled is
        /// false.
        /// </summary>
        public static string GetSystemLoginProductName()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginProductName;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// Example: if the product name was set to "A", this yields "A" and true while enabled, or
        /// the startup default and false otherwise.
        /// </summary>
        public static bool GetSystemLoginProductName(out string outSystemLoginProductName)
        {
            outSystemLoginProductName = defaultSystemLoginProductName;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginProductName = SystemLoginManager.SystemLoginProductName;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Replaces only the product name; the startup copy in defaultSystemLoginProductName is
        /// left as it was.
        /// </summary>
        public static bool SetSystemLoginProductName(string inSystemLoginProductName)
        {
            try
            {
                SystemLoginManager.SystemLoginProductName = inSystemLoginProductName;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Company name getter; it throws rather than falling back to the default.
        /// </summary>
        public static string GetSystemLoginCompanyName()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginCompanyName;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// This form never throws; the bool result tells whether the company name came from the
        /// current value (true) or the startup default (false).
        /// </summary>
        public static bool GetSystemLoginCompanyName(out string outSystemLoginCompanyName)
        {
            outSystemLoginCompanyName = defaultSystemLoginCompanyName;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginCompanyName = SystemLoginManager.SystemLoginCompanyName;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Last call wins: the company name holds whichever value was set most recently.
        /// </summary>
        public static bool SetSystemLoginCompanyName(string inSystemLoginCompanyName)
        {
            try
            {
                SystemLoginManager.SystemLoginCompanyName = inSystemLoginCompanyName;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Platform name, gated by Enabled like the other getters.
        /// </summary>
        public static string GetSystemLoginPlatformName()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginPlatformName;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// The out value starts as the platform name captured from Globalspace at type
        /// initialization.
        /// </summary>
        public static bool GetSystemLoginPlatformName(out string outSystemLoginPlatformName)
        {
            outSystemLoginPlatformName = defaultSystemLoginPlatformName;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginPlatformName = SystemLoginManager.SystemLoginPlatformName;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Updates the platform name seen by all later readers of this type.
        /// </summary>
        public static bool SetSystemLoginPlatformName(string inSystemLoginPlatformName)
        {
            try
            {
                SystemLoginManager.SystemLoginPlatformName = inSystemLoginPlatformName;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Login button image path; throws when Enabled is false.
        /// </summary>
        public static string GetSystemLoginButtonLoginBackgroundImagePath()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginButtonLoginBackgroundImagePath;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// Returns the current login button image path and true, or the startup default and false.
        /// </summary>
        public static bool GetSystemLoginButtonLoginBackgroundImagePath(out string outSystemLoginButtonLoginBackgroundImagePath)
        {
            outSystemLoginButtonLoginBackgroundImagePath = defaultSystemLoginButtonLoginBackgroundImagePath;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginButtonLoginBackgroundImagePath = SystemLoginManager.SystemLoginButtonLoginBackgroundImagePath;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true after storing the login button image path.
        /// </summary>
        public static bool SetSystemLoginButtonLoginBackgroundImagePath(string inSystemLoginButtonLoginBackgroundImagePath)
        {
            try
            {
                SystemLoginManager.SystemLoginButtonLoginBackgroundImagePath = inSystemLoginButtonLoginBackgroundImagePath;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Exit button image path; throws when Enabled is false.
        /// </summary>
        public static string GetSystemLoginButtonExitBackgroundImagePath()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginButtonExitBackgroundImagePath;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// Falls back to the startup exit button image path when Enabled is false.
        /// </summary>
        public static bool GetSystemLoginButtonExitBackgroundImagePath(out string outSystemLoginButtonExitBackgroundImagePath)
        {
            outSystemLoginButtonExitBackgroundImagePath = defaultSystemLoginButtonExitBackgroundImagePath;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginButtonExitBackgroundImagePath = SystemLoginManager.SystemLoginButtonExitBackgroundImagePath;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Sets the exit button image path independently of the login button path.
        /// </summary>
        public static bool SetSystemLoginButtonExitBackgroundImagePath(string inSystemLoginButtonExitBackgroundImagePath)
        {
            try
            {
                SystemLoginManager.SystemLoginButtonExitBackgroundImagePath = inSystemLoginButtonExitBackgroundImagePath;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Login button text, or an exception when Enabled is false.
        /// </summary>
        public static string GetSystemLoginButtonLoginText()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginButtonLoginText;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// Yields the current login button text and true, or the startup default and false.
        /// </summary>
        public static bool GetSystemLoginButtonLoginText(out string outSystemLoginButtonLoginText)
        {
            outSystemLoginButtonLoginText = defaultSystemLoginButtonLoginText;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginButtonLoginText = SystemLoginManager.SystemLoginButtonLoginText;
                return true;
            }

            return false;
        }
        /// <summary>
        /// An empty string is stored as is and returned by later reads; it is not replaced by the
        /// default.
        /// </summary>
        public static bool SetSystemLoginButtonLoginText(string inSystemLoginButtonLoginText)
        {
            try
            {
                SystemLoginManager.SystemLoginButtonLoginText = inSystemLoginButtonLoginText;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Exit button text, behind the same Enabled gate as the login button text.
        /// </summary>
        public static string GetSystemLoginButtonExitText()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginButtonExitText;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// Default-first out getter for the exit button text.
        /// </summary>
        public static bool GetSystemLoginButtonExitText(out string outSystemLoginButtonExitText)
        {
            outSystemLoginButtonExitText = defaultSystemLoginButtonExitText;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginButtonExitText = SystemLoginManager.SystemLoginButtonExitText;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Stores the exit button text; the true it returns does not depend on Enabled.
        /// </summary>
        public static bool SetSystemLoginButtonExitText(string inSystemLoginButtonExitText)
        {
            try
            {
                SystemLoginManager.SystemLoginButtonExitText = inSystemLoginButtonExitText;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// User-name label text; throws when Enabled is false.
        /// </summary>
        public static string GetSystemLoginLabelUserNameText()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginLabelUserNameText;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// Out getter for the user-name label text, with the same fallback to the startup default.
        /// </summary>
        public static bool GetSystemLoginLabelUserNameText(out string outSystemLoginLabelUserNameText)
        {
            outSystemLoginLabelUserNameText = defaultSystemLoginLabelUserNameText;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginLabelUserNameText = SystemLoginManager.SystemLoginLabelUserNameText;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Replaces the user-name label text for later reads.
        /// </summary>
        public static bool SetSystemLoginLabelUserNameText(string inSystemLoginLabelUserNameText)
        {
            try
            {
                SystemLoginManager.SystemLoginLabelUserNameText = inSystemLoginLabelUserNameText;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Password label text; throws when Enabled is false.
        /// </summary>
        public static string GetSystemLoginLabelPasswordText()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginLabelPasswordText;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// Out getter for the password label text; a false result means the startup default was
        /// returned.
        /// </summary>
        public static bool GetSystemLoginLabelPasswordText(out string outSystemLoginLabelPasswordText)
        {
            outSystemLoginLabelPasswordText = defaultSystemLoginLabelPasswordText;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginLabelPasswordText = SystemLoginManager.SystemLoginLabelPasswordText;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Replaces the password label text; the startup copy stays as it was captured.
        /// </summary>
        public static bool SetSystemLoginLabelPasswordText(string inSystemLoginLabelPasswordText)
        {
            try
            {
                SystemLoginManager.SystemLoginLabelPasswordText = inSystemLoginLabelPasswordText;
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static string GetSystemLoginCopyright()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginCopyright;
            throw new Exception("系统登录设置无效!");
        }
        public static bool GetSystemLoginCopyright(out string outSystemLoginCopyright)
        {
            outSystemLoginCopyright = defaultSystemLoginCopyright;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginCopyright = SystemLoginManager.SystemLoginCopyright;
                return true;
            }

            return false;
        }
        public static bool SetSystemLoginCopyright(string inSystemLoginCopyright)
        {
            try
            {
                SystemLoginManager.SystemLoginCopyright = inSystemLoginCopyright;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Contacts text; throws when Enabled is false.
        /// </summary>
        public static string GetSystemLoginContacts()
        {
            if (SystemLoginManager.Enabled)
                return SystemLoginManager.SystemLoginContacts;
            throw new Exception("系统登录设置无效!");
        }
        /// <summary>
        /// Out getter for the contacts text; it returns the startup default and false while
        /// disabled.
        /// </summary>
        public static bool GetSystemLoginContacts(out string outSystemLoginContacts)
        {
            outSystemLoginContacts = defaultSystemLoginContacts;

            if (SystemLoginManager.Enabled)
            {
                outSystemLoginContacts = SystemLoginManager.SystemLoginContacts;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Stores the contacts text and returns true after storing it, whether or not Enabled is
        /// set.
        /// </summary>
        public static bool SetSystemLoginContacts(string inSystemLoginContacts)
        {
            try
            {
                SystemLoginManager.SystemLoginContacts = inSystemLoginContacts;
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
