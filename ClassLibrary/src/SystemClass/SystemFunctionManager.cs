/*
 * Builds a window's interface at runtime from rows of the Globalspace.UserFunction table, where
 * each row gives a FunType, a FunParentID linking it to its parent row, a FunZOrder and optional
 * display columns. LoadFunctions stores the thread owner, whose Invoke runs every creation on its
 * UI thread, and the method owner, on which Click handler names are bound, then walks the row tree
 * depth first from a parent ID. LoadControls picks a loader by FunType; each loader creates and
 * configures one object, adds it to its parent, advances the shared progress bar and recurses into
 * the row's children. GetPublicControls then records key controls of the main form in Globalspace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data;

using ClassLibrary.UserClass;
using ClassLibrary.SystemClass;

using WeifenLuo.WinFormsUI.Docking;
using OutlookControls;

namespace ClassLibrary.SystemClass
{
    /// <summary>
    /// All loader state lives in static properties, so values set by one LoadFunctions call, such
    /// as ThreadOwner, MethodOwner and the progress counters, stay in force for every load that
    /// follows until they are replaced.
    /// </summary>
    public static class SystemFunctionManager
    {
        #region 皮肤
        /// <summary>
        /// 停靠面板皮肤
        /// </summary>
        private static DockPanelSkin DockPanelSkin
        {
            // Builds a new skin graph on every read, so each DockPanel that LoadDockControl themes
            // receives its own AutoHideStripSkin and DockPaneStripSkin objects rather than shared
            // instances.
            get
            {
                DockPanelSkin dockPanelSkin = new DockPanelSkin();

                AutoHideStripSkin autoHideStripSkin = new AutoHideStripSkin();
                DockPanelGradient autoHideDockStripGradient = new DockPanelGradient();
                // Start and end colours are the same, so the gradient paints as one flat fill; the
                // same pairing is used for each DockStripGradient in this skin.
                autoHideDockStripGradient.EndColor = Color.FromArgb(218, 234, 255);
                autoHideDockStripGradient.StartColor = Color.FromArgb(218, 234, 255);
                autoHideStripSkin.DockStripGradient = autoHideDockStripGradient;
                TabGradient autoHideTabGradient = new TabGradient();
                // Transparent start and end leave auto-hide tabs without a fill of their own, so
                // the strip fill behind them shows through and only the ControlDarkDark text is
                // drawn.
                autoHideTabGradient.EndColor = Color.Transparent;
                autoHideTabGradient.LinearGradientMode = LinearGradientMode.Vertical;
                autoHideTabGradient.StartColor = Color.Transparent;
                autoHideTabGradient.TextColor = SystemColors.ControlDarkDark;
                autoHideStripSkin.TabGradient = autoHideTabGradient;
                autoHideStripSkin.TextFont = new Font("Microsoft Sans Serif", 9F);
                dockPanelSkin.AutoHideStripSkin = autoHideStripSkin;

                // DocumentGradient covers document tabs and ToolWindowGradient covers tool window
                // captions and tabs; both are attached to the same DockPaneStripSkin before it is
                // stored on the panel skin.
                DockPaneStripSkin dockPaneStripSkin = new DockPaneStripSkin();
                DockPaneStripGradient documentGradient = new DockPaneStripGradient();
                TabGradient documentActiveTabGradient = new TabGradient();
                // Active document tabs fade vertically from the StartColor at the top to the
                // EndColor at the bottom, while inactive tabs below use a different pair, which is
                // how the selected tab is set apart.
                documentActiveTabGradient.EndColor = Color.FromArgb(175, 210, 255);
                documentActiveTabGradient.LinearGradientMode = LinearGradientMode.Vertical;
                documentActiveTabGradient.StartColor = Color.FromArgb(240, 240, 240);
                documentActiveTabGradient.TextColor = SystemColors.ControlText;
                documentGradient.ActiveTabGradient = documentActiveTabGradient;
                DockPanelGradient documentDockStripGradient = new DockPanelGradient();
                documentDockStripGradient.EndColor = Color.FromArgb(218, 234, 255);
                documentDockStripGradient.StartColor = Color.FromArgb(218, 234, 255);
                documentGradient.DockStripGradient = documentDockStripGradient;
                TabGradient documentInactiveTabGradient = new TabGradient();
                documentInactiveTabGradient.EndColor = Color.FromArgb(238, 236, 221);
                documentInactiveTabGradient.LinearGradientMode = LinearGradientMode.Vertical;
                documentInactiveTabGradient.StartColor = Color.FromArgb(253, 253, 252);
                documentInactiveTabGradient.TextColor = SystemColors.ControlText;
                documentGradient.InactiveTabGradient = documentInactiveTabGradient;
                dockPaneStripSkin.DocumentGradient = documentGradient;
                // The pane strip uses its own Font instance with the same family and size as the
                // auto-hide strip.
                dockPaneStripSkin.TextFont = new Font("Microsoft Sans Serif", 9F);

                // Active and inactive captions get separate colour pairs, so the focused tool
                // window's caption differs from the others; the inactive tab pair is transparent
                // like the auto-hide tabs.
                DockPaneStripToolWindowGradient toolWindowGradient = new DockPaneStripToolWindowGradient();
                TabGradient toolWindowActiveCaptionGradient = new TabGradient();
                toolWindowActiveCaptionGradient.EndColor = Color.FromArgb(49, 106, 197);
                toolWindowActiveCaptionGradient.LinearGradientMode = LinearGradientMode.Vertical;
                toolWindowActiveCaptionGradient.StartColor = Color.FromArgb(59, 128, 237);
                toolWindowActiveCaptionGradient.TextColor = SystemColors.ActiveCaptionText;
                toolWindowGradient.ActiveCaptionGradient = toolWindowActiveCaptionGradient;
                // No LinearGradientMode is set on this tab gradient or on the inactive tab one;
                // with equal start and end colours the direction would not change the result.
                TabGradient toolWindowActiveTabGradient = new TabGradient();
                toolWindowActiveTabGradient.EndColor = Color.FromArgb(175, 210, 255);
                toolWindowActiveTabGradient.StartColor = Color.FromArgb(175, 210, 255);
                toolWindowActiveTabGradient.TextColor = SystemColors.ControlText;
                toolWindowGradient.ActiveTabGradient = toolWindowActiveTabGradient;
                DockPanelGradient toolWindowDockStripGradient = new DockPanelGradient();
                toolWindowDockStripGradient.EndColor = Color.FromArgb(218, 234, 255);
                toolWindowDockStripGradient.StartColor = Color.FromArgb(218, 234, 255);
                toolWindowGradient.DockStripGradient = toolWindowDockStripGradient;
                TabGradient toolWindowInactiveCaptionGradient = new TabGradient();
                toolWindowInactiveCaptionGradient.EndColor = Color.FromArgb(204, 199, 186);
                toolWindowInactiveCaptionGradient.LinearGradientMode = LinearGradientMode.Vertical;
                toolWindowInactiveCaptionGradient.StartColor = Color.FromArgb(204, 199, 186);
                toolWindowInactiveCaptionGradient.TextColor = SystemColors.ControlText;
                toolWindowGradient.InactiveCaptionGradient = toolWindowInactiveCaptionGradient;
                TabGradient toolWindowInactiveTabGradient = new TabGradient();
                toolWindowInactiveTabGradient.EndColor = Color.Transparent;
                toolWindowInactiveTabGradient.StartColor = Color.Transparent;
                toolWindowInactiveTabGradient.TextColor = SystemColors.ControlDarkDark;
                toolWindowGradient.InactiveTabGradient = toolWindowInactiveTabGradient;
                dockPaneStripSkin.ToolWindowGradient = toolWindowGradient;
                dockPanelSkin.DockPaneStripSkin = dockPaneStripSkin;


                // Only AutoHideStripSkin and DockPaneStripSkin of the returned object are
                // consumed; any other part of this DockPanelSkin is left at its defaults and never
                // read.
                return dockPanelSkin;
            }
        }
        #endregion
        #region 进度条
        /// <summary>
        /// Must be assigned before loading starts: RunProgress writes ProgressBarValue after every
        /// created object, and the getters below dereference this control directly.
        /// </summary>
        public static System.Windows.Forms.ProgressBar ProgressBar { get; set; }
        public static bool ProgressBarVisible
        {
            get
            {
                // Read directly on the calling thread, unlike the setter, which passes the control
                // and property name to DelegateHelper.SetProperty.
                return ProgressBar.Visible;
            }
            set
            {
                //安全地调用控件属性
                DelegateHelper.SetProperty(ProgressBar, "Visible", value);
            }
        }
        /// <summary>
        /// ProgressBar.Value throws ArgumentOutOfRangeException for a value outside
        /// Minimum..Maximum, so ProgressBarStep times the number of loaded rows has to stay within
        /// that range.
        /// </summary>
        public static int ProgressBarValue
        {
            get
            {
                // Reads the bar's own Value, not ProgressBarCurrent, so it gives the truncated
                // integer.
                return ProgressBar.Value;
            }
            set
            {
                //安全地调用控件属性
                DelegateHelper.SetProperty(ProgressBar, "Value", value);
            }
        }
        /// <summary>
        /// Running total kept as a decimal so fractional steps add up: with ProgressBarStep 0.4,
        /// three RunProgress calls give 1.2 and a bar value of 1, the fourth gives 1.6 and still 1,
        /// the fifth gives 2.0 and 2.
        /// </summary>
        public static decimal ProgressBarCurrent { get; set; }
        /// <summary>
        /// Amount added per created object; the loaders never change it or reset
        /// ProgressBarCurrent, so the caller sets both before a load.
        /// </summary>
        public static decimal ProgressBarStep { get; set; }
        #endregion

        #region 全局控件
        /// <summary>
        /// 线程所有者。通常为登录窗体。
        /// 操作主窗体或登录窗体安全调用使用它
        /// </summary>
        public static Control ThreadOwner { get; set; }
        /// <summary>
        /// 委托方法所有者。通常为主窗体。
        /// 主窗体控制的方法必须托付给主窗体运行
        /// </summary>
        public static object MethodOwner { get; set; }
        #endregion
        #region 数据库值与NULL值
        /// <summary>
        /// DBNull值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsDBNull(object value)
        {
            // Convert.IsDBNull is true only for DBNull.Value; a null reference returns false here.
            return Convert.IsDBNull(value) ? true : false;
        }
        /// <summary>
        /// 非DBNull值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsNotDBNull(object value)
        {
            // Complement of IsDBNull, used by AllowRegist as the first filter on column values.
            return !Convert.IsDBNull(value);
        }
        /// <summary>
        /// 可否注册参数值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool AllowRegist(object value)
        {
            // Decides whether an optional column carries a value. DBNull is rejected first; null
            // becomes an empty string through Convert.ToString and fails the length test.
            // Examples: "NotSet" or " notset " give false, "   " gives false, "0" or "False" give
            // true, so a false boolean still counts as set.
            if (IsNotDBNull(value))
            {
                string s = Convert.ToString(value).Trim();
                if (s.Length > 0 && s.ToLower() != "notset")
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }
        #endregion
        /// <summary>
        /// 是否系统资源
        /// </summary>
        /// <param name="imagename"></param>
        /// <returns></returns>
        public static bool IsSystemResource(string imagename)
        {
            // Counts dots in the name: more than one marks a resource name for
            // SystemResourceManager, one or none marks a file path. "App.Images.Back.png" has
            // three and is a resource; "back.png" has one and is a file; null is treated as empty
            // and gives false.
            if (CountChar(imagename == null ? string.Empty : imagename, '.') > 1) return true;
            else return false;
        }
        /// <summary>
        /// 字符串str包含的字符c的数目
        /// </summary>
        /// <param name="str"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static int CountChar(string str, char c)
        {
            // Linear count of exact matches of c. str must not be null, since str.Length is read
            // directly; IsSystemResource substitutes an empty string for null before calling.
            int i = 0;
            for (int z = 0; z < str.Length; z++)
            {
                if (str[z] == c) i++;
            }
            return i;
        }
        /// <summary>
        /// xml属性=PropertyName=PropertyValue;注册
        /// PropertyValue值使用代码GetCodeValue求解
        /// </summary>
        /// <param name="target"></param>
        /// <param name="config"></param>
        public static void SetProperty(object target, object config)
        {
            // Applies the FunConfig column after the fixed columns, so a pair here overrides them.
            // The text is trimmed of outer ';' and split on ';', then each piece on '=':
            // "A=x;B=y;" yields name A with code x and name B with code y. Only the piece between
            // the first and second '=' becomes the code value. Nothing is done when AllowRegist
            // rejects the config.
            if (AllowRegist(config))
            {
                string[] propertyitemarray = Convert.ToString(config).Trim(';').Split(';');
                for (int i = 0; i < propertyitemarray.Length; i++)
                {
                    // A piece without '=' leaves propertyarray with one element, so reading index
                    // 1 throws IndexOutOfRangeException, which inside the loaders is reported by
                    // their catch.
                    string[] propertyarray = propertyitemarray[i].Split('=');
                    string propertyname = propertyarray[0];
                    string codevalue = propertyarray[1];

                    // GetProperty matches the public property name case-sensitively; an unknown
                    // name gives null and the SetValue call below then throws
                    // NullReferenceException.
                    PropertyInfo propertyinfo = target.GetType().GetProperty(propertyname);
                    // CSharpCodeValueHelper.GetCodeValue turns the code text into an object, and
                    // Convert.ChangeType converts it to the property type, so the result must
                    // already be that type or convertible to it through IConvertible, otherwise
                    // InvalidCastException is thrown.
                    propertyinfo.SetValue(target, Convert.ChangeType(CSharpCodeValueHelper.GetCodeValue(codevalue), propertyinfo.PropertyType), null);
                }
            }
        }
        /// <summary>
        /// 获取功能节点停止加载ToolStripSeparator分割线开始索引值
        /// </summary>
        /// <param name="ToolStripItemArray"></param>
        /// <returns></returns>
        public static int GetStopLoadToolStripSeparatorIndex(this DataRow[] ToolStripItemArray)
        {
            // Scans from the end and returns the index of the last row whose FunType is not
            // ToolStripSeparator. For [Button, Separator, Button, Separator, Separator] it returns
            // 2, so the loaders' test i < stop lets the separator at 1 through and drops those at
            // 3 and 4. An empty array or one of only separators returns 0, and then no separator
            // passes.
            for (int i = ToolStripItemArray.Length - 1; i >= 0; i--)
            {
                // Convert.ToString maps DBNull to an empty string, so a row with no FunType counts
                // as a non-separator.
                if (Convert.ToString(ToolStripItemArray[i]["FunType"]) != "ToolStripSeparator")
                {
                    return i;
                }
            }
            return 0;
        }
        /// <summary>
        /// 运行进度条
        /// </summary>
        public static void RunProgress()
        {
            // Adds the step and pushes the truncated total to the bar. The loaders call this once
            // per row after Invoke returns, whether or not creation succeeded.
            ProgressBarCurrent += ProgressBarStep;
            ProgressBarValue = (int)ProgressBarCurrent;
        }
        /// <summary>
        /// 获取公共控件
        /// </summary>
        public static void GetPublicControls()
        {
            // Scans only the main form's top-level controls and matches exact runtime types, so a
            // subclass of Panel or StatusStrip is not picked up. When several controls share a
            // type, the last one in Controls order is the one stored.
            for (int i = 0; i < Globalspace.SystemMainForm.Controls.Count; i++)
            {
                // Each control has its own try, so a failed cast on one control leaves the fields
                // already set and the scan moves on to the next control.
                try
                {
                    if (Globalspace.SystemMainForm.Controls[i].GetType() == typeof(DockPanel))
                    {
                        Globalspace.SystemDockPanel = (DockPanel)Globalspace.SystemMainForm.Controls[i];
                    }
                    else if (Globalspace.SystemMainForm.Controls[i].GetType() == typeof(MdiClient))
                    {
                        Globalspace.SystemMdiClient = (MdiClient)Globalspace.SystemMainForm.Controls[i];
                    }
                    else if (Globalspace.SystemMainForm.Controls[i].GetType() == typeof(StatusStrip))
                    {
                        Globalspace.SystemStatusStrip = (StatusStrip)Globalspace.SystemMainForm.Controls[i];
                        // The first four status strip items must be, in order, a status label, a
                        // status label, a button and a status label; if Items[1] is not a label,
                        // SystemUserInfo is already set while the three fields after it keep their
                        // previous values.
                        Globalspace.SystemUserInfo = (ToolStripStatusLabel)Globalspace.SystemStatusStrip.Items[0];

                        Globalspace.SystemNoticeText = (ToolStripStatusLabel)Globalspace.SystemStatusStrip.Items[1];
                        Globalspace.SystemNoticeButton = (ToolStripButton)Globalspace.SystemStatusStrip.Items[2];
                        Globalspace.SystemDateTimeText = (ToolStripStatusLabel)Globalspace.SystemStatusStrip.Items[3];
                    }
                    //Panel控件
                    else if (Globalspace.SystemMainForm.Controls[i].GetType() == typeof(Panel))
                    {
                        // Any top-level Panel is taken as the message area: its first child must
                        // be the Label and its second a Panel. If several Panels exist, the last
                        // one whose children cast is the one kept.
                        Globalspace.SystemMessageText = (Label)Globalspace.SystemMainForm.Controls[i].Controls[0];
                        Globalspace.SystemMessageIcon = (Panel)Globalspace.SystemMainForm.Controls[i].Controls[1];
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// 加载功能部件
        /// </summary>
        public static void LoadFunctions()
        {
            // The login form becomes the Invoke target, so every control is created on the thread
            // that owns the login form, while Click handler names resolve against the main form.
            // Rows with FunParentID '0' are the roots. Both owners are set before LoadControls
            // because every loader reads them, and GetPublicControls runs last so the globals
            // refer to the controls just created.
            ThreadOwner = Globalspace.SystemLoginForm;
            MethodOwner = Globalspace.SystemMainForm;
            LoadControls(Globalspace.SystemMainForm, "0");
            GetPublicControls();
        }
        /// <summary>
        /// 加载功能部件
        /// </summary>
        public static void LoadFunctions(Control parent, Control threadOwner, object methodOwner, object parentIDValue)
        {
            // Same sequence for an arbitrary parent: children of parentIDValue are built under
            // parent, and GetPublicControls still scans Globalspace.SystemMainForm, not parent.
            ThreadOwner = threadOwner;
            MethodOwner = methodOwner;
            LoadControls(parent, parentIDValue);
            GetPublicControls();
        }
        /// <summary>
        /// 如果有控件则加载控件
        /// </summary>
        /// <param name="Parent"></param>
        /// <param name="ParentIDValue"></param>
        private static void LoadControls(Control Parent, object ParentIDValue)
        {
            //根据父ID值获取所有功能子节点
            DataRow[] FunctionNodes = Globalspace.UserFunction.Select(string.Format("FunParentID='{0}'", ParentIDValue), "FunZOrder desc");
            //遍历每个功能
            foreach (DataRow drNode in FunctionNodes)
            {
                //获取功能项的类型
                string FunType = Convert.ToString(drNode["FunType"]);
                //以控件的类型确定怎么调用
                if (MSControlTypeList.Contains(FunType))
                {
                    // Rows come from Select with FunZOrder descending and each is appended to the
                    // parent's Controls, so the row with the highest FunZOrder ends up at index 0,
                    // the front of the z-order. Each loader finishes its whole subtree before the
                    // next sibling, so loading is depth first. A FunType found in none of the
                    // lists is skipped together with its children.
                    LoadMSControl(Parent, drNode);
                }
                else if (DockControlTypeList.Contains(FunType))
                {
                    // DockPanel and DockContent rows; their type is looked up in the docking
                    // library's assembly rather than in Windows Forms.
                    LoadDockControl(Parent, drNode);
                }
                else if (LocalControlTypeList.Contains(FunType))
                {
                    // Types from the ShellSystemData assembly, loaded from a file path at runtime.
                    LoadLocalControl(Parent, drNode);
                }
                else if (ToolStripTypeList.Contains(FunType))
                {
                    // Strip rows; LoadToolStrip also loads the strip's items, which LoadControls
                    // itself never dispatches because item types are in none of the lists checked
                    // here.
                    LoadToolStrip(Parent, drNode); ;
                }
            }
        }
        /// <summary>
        /// 加载微软控件
        /// </summary>
        /// <param name="Parent">父控件</param>
        /// <param name="drMSControl">微软控件</param>
        private static void LoadMSControl(Control Parent, DataRow drMSControl)
        {
            // Declared outside the delegate so the instance created on the UI thread is still
            // available after Invoke returns, as the parent for this row's children.
            Control MSControl = null;
            // Control.Invoke runs the delegate on the thread that owns ThreadOwner's handle and
            // blocks until it finishes, so creation and setup happen there while the recursion
            // below continues on the calling thread. ThreadOwner needs a created handle for Invoke
            // to work.
            ThreadOwner.Invoke(new DelegateHelper.VoidCallBack(() =>
            {
                try
                {
                    //获取微软控件类的类型。
                    string FullName = typeof(Form).AssemblyQualifiedName;
                    // The assembly-qualified name of Form looks like "System.Windows.Forms.Form,
                    // System.Windows.Forms, Version=…, Culture=…, PublicKeyToken=…"; cutting at
                    // the first comma keeps the assembly part, which is appended to
                    // "System.Windows.Forms." plus FunType so Type.GetType can resolve the class
                    // in that assembly.
                    string AssemblyInfo = FullName.Substring(FullName.IndexOf(","));
                    // Type.GetType returns null for an unknown name, and Activator.CreateInstance
                    // then throws, which the catch below reports; FunType must therefore be a
                    // public Windows Forms class with a public parameterless constructor.
                    Type propertyType = Type.GetType("System.Windows.Forms." + Convert.ToString(drMSControl["FunType"]) + AssemblyInfo);
                    //创建类的实例
                    MSControl = (Control)Activator.CreateInstance(propertyType);
                    //设置名称标签
                    MSControl.Name = Convert.ToString(drMSControl["FunName"]);
                    // Tag and Text are always assigned; a DBNull column becomes an empty string
                    // through Convert.ToString.
                    MSControl.Tag = Convert.ToString(drMSControl["FunTag"]);
                    MSControl.Text = Convert.ToString(drMSControl["FunText"]);
                    // FunSize is "W,H", e.g. "200,30" gives 200×30. "0,0" leaves the default size;
                    // a value with fewer than two parts or non-numeric parts throws and skips
                    // every setting after this one.
                    if (AllowRegist(drMSControl["FunSize"]))
                    {
                        string[] SizeHH = Convert.ToString(drMSControl["FunSize"]).Split(',');
                        Size size = new Size(Convert.ToInt32(SizeHH[0]), Convert.ToInt32(SizeHH[1]));
                        if (size.Width != 0 || size.Height != 0) MSControl.Size = size;
                    }
                    if (AllowRegist(drMSControl["FunFont"]))
                    {
                        // FontConverter parses the string with invariant culture, as a family name
                        // followed by size and optional style, e.g. a family name then ", 9pt,
                        // style=Bold".
                        FontConverter converter = new FontConverter();
                        Font font = (Font)converter.ConvertFromInvariantString(Convert.ToString(drMSControl["FunFont"]));
                        MSControl.Font = font;
                    }
                    // AutoSize is applied only when the created type is exactly Label; the column
                    // is ignored for the other types.
                    if (AllowRegist(drMSControl["FunAutoSize"]) && propertyType == typeof(Label))
                    {
                        ((Label)MSControl).AutoSize = Convert.ToBoolean(drMSControl["FunAutoSize"]);
                    }
                    if (AllowRegist(drMSControl["FunForeColor"]))
                    {
                        // Colours go through ColorTranslator.FromHtml, so "#RRGGBB" strings and
                        // colour names both work. The comparison uses Color equality, which also
                        // compares known-colour identity, so only a value that parses to the
                        // system colour itself is skipped; a hex string with the same ARGB is
                        // still assigned.
                        Color ForeColor = ColorTranslator.FromHtml(Convert.ToString(drMSControl["FunForeColor"]));
                        if (ForeColor != SystemColors.ControlText) MSControl.ForeColor = ForeColor;
                    }
                    if (AllowRegist(drMSControl["FunBackColor"]))
                    {
                        Color BackColor = ColorTranslator.FromHtml(Convert.ToString(drMSControl["FunBackColor"]));
                        if (BackColor != SystemColors.Control) MSControl.BackColor = BackColor;
                    }
                    // Background images are optional: any failure to resolve or load the image is
                    // swallowed and the control keeps no background image, while the other
                    // settings continue.
                    if (AllowRegist(drMSControl["FunBackgroundImage"]))
                    {
                        try
                        {
                            Image image;
                            string BackgroundImage = Convert.ToString(drMSControl["FunBackgroundImage"]);
                            // Names with more than one dot are looked up with
                            // SystemResourceManager.GetBitmap; other values are file paths made
                            // absolute by FilePathHelper.
                            if (IsSystemResource(BackgroundImage))
                            {
                                image = SystemResourceManager.GetBitmap(BackgroundImage);
                            }
                            else
                            {
                                // A relative path is resolved by FilePathHelper.GetAbsolutePath
                                // before Image.FromFile, which throws for a missing file or an
                                // unsupported format; both end in the empty catch.
                                image = Image.FromFile(FilePathHelper.GetAbsolutePath(BackgroundImage));
                            }
                            MSControl.BackgroundImage = image;
                        }
                        catch { }
                    }
                    if (AllowRegist(drMSControl["FunBackgroundImageLayout"]))
                    {
                        // Enum.Parse takes the ImageLayout member name, such as "Stretch"; for an
                        // MdiClient the layout is applied to Parent instead, so it governs the
                        // parent's background.
                        ImageLayout BackgroundImageLayout = (ImageLayout)Enum.Parse(typeof(ImageLayout), Convert.ToString(drMSControl["FunBackgroundImageLayout"]));
                        if (propertyType == typeof(MdiClient))
                        {
                            Parent.BackgroundImageLayout = BackgroundImageLayout;
                        }
                        else
                        {
                            MSControl.BackgroundImageLayout = BackgroundImageLayout;
                        }
                    }
                    if (AllowRegist(drMSControl["FunAnchor"]))
                    {
                        AnchorStyles Anchor = AnchorStyles.None;
                        string[] Anchors = Convert.ToString(drMSControl["FunAnchor"]).Split(',');
                        for (int i = 0; i < Anchors.Length; i++)
                        {
                            // FunAnchor lists member names separated by commas and the loop ORs
                            // them: "Top,Left" gives AnchorStyles.Top | AnchorStyles.Left; an
                            // unknown name makes Enum.Parse throw.
                            Anchor |= (AnchorStyles)Enum.Parse(typeof(AnchorStyles), Anchors[i]);
                        }
                        MSControl.Anchor = Anchor;
                    }
                    if (AllowRegist(drMSControl["FunDock"]))
                    {
                        DockStyle DockStyle = (DockStyle)Enum.Parse(typeof(DockStyle), Convert.ToString(drMSControl["FunDock"]));
                        // The Dock column is still parsed for every type, so a bad value throws,
                        // but it is not applied to an MdiClient.
                        if (propertyType != typeof(MdiClient))
                        {
                            MSControl.Dock = DockStyle;
                        }
                    }
                    if (AllowRegist(drMSControl["FunLocation"]))
                    {
                        string[] LocationXY = Convert.ToString(drMSControl["FunLocation"]).Split(',');
                        Point Location = new Point(Convert.ToInt32(LocationXY[0]), Convert.ToInt32(LocationXY[1]));
                        // FunLocation is "X,Y" and "0,0" is treated as unset; it is set after
                        // Dock, and a docked control's layout can override it.
                        if (Location.X != 0 || Location.Y != 0) MSControl.Location = Location;
                    }
                    if (AllowRegist(drMSControl["FunVisible"]))
                    {
                        // Visible is applied only when the column is set; an unset column leaves
                        // the control at its default visibility.
                        MSControl.Visible = Convert.ToBoolean(drMSControl["FunVisible"]);
                    }
                    if (AllowRegist(drMSControl["FunClick"]))
                    {
                        // The handler named by FunClick is bound with Delegate.CreateDelegate to
                        // the MethodOwner instance, ignoring case; it must be an instance method
                        // with the Click event's signature, otherwise ArgumentException is thrown.
                        // GetEvent returns null for a type without a public Click event, and the
                        // next step then fails.
                        EventInfo eventinfo = propertyType.GetEvent("Click");
                        Delegate handler = Delegate.CreateDelegate(eventinfo.EventHandlerType, MethodOwner, Convert.ToString(drMSControl["FunClick"]), true);
                        eventinfo.AddEventHandler(MSControl, handler);
                    }
                    //MdiClient控件不能放下控件只能放下窗体。所以挂起事件重绘
                    if (propertyType == typeof(MdiClient))
                    {
                        // The lambda captures MSControl, so each resize calls Refresh on this same
                        // MdiClient for as long as it lives.
                        MSControl.SizeChanged += new EventHandler((sender, e) => { MSControl.Refresh(); });
                    }
                    // SetProperty runs after all column settings and before the control joins its
                    // parent, so FunConfig values override columns such as Size or Dock.
                    SetProperty(MSControl, drMSControl["FunConfig"]);
                    Parent.Controls.Add(MSControl);
                    // On .NET a form whose controls gain an MdiClient becomes its MDI container;
                    // Mono's form keeps its own field for that, which is set here.
                    if (propertyType == typeof(MdiClient) && Parent is Form)
                    {
                        // GetField returns null where no such private field exists, and the
                        // null-conditional then skips SetValue.
                        typeof(Form).GetField("mdi_container", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(Parent, MSControl);
                    }
                }
                catch (Exception ex)
                {
                    // The error is shown and not rethrown, so sibling rows continue to load; a
                    // control that failed before Controls.Add is never added to Parent.
                    SystemMessageManager.ShowErrorSystemMessage("加载微软控件出错!", "加载微软控件", ex.ToString());
                }
            }));
            // Runs outside Invoke on the loading thread, once per row, even when creation failed.
            RunProgress();
            // Recurses with this row's FunID as the parent ID, so the children become children of
            // the control just built.
            LoadControls(MSControl, drMSControl["FunID"]);
        }
        /// <summary>
        /// 加载停靠控件
        /// </summary>
        /// <param name="Parent">父窗体</param>
        /// <param name="drDockControl">停靠控件</param>
        private static void LoadDockControl(Control Parent, DataRow drDockControl)
        {
            // Same flow as LoadMSControl, for docking library types; the result stays visible
            // after Invoke for the recursion at the end.
            Control DockControl = null;
            ThreadOwner.Invoke(new DelegateHelper.VoidCallBack(() =>
            {
                try
                {
                    //获取停靠控件类的类型。
                    string FullName = typeof(DockPanel).AssemblyQualifiedName;
                    // The suffix is taken from DockPanel's own assembly-qualified name, so the
                    // lookup targets whichever assembly DockPanel was loaded from.
                    string AssemblyInfo = FullName.Substring(FullName.IndexOf(","));
                    // The type name is resolved inside the assembly that contains DockPanel, so
                    // FunType must be a class in DockPanel's namespace.
                    Type propertyType = Type.GetType(typeof(DockPanel).Namespace + "." + Convert.ToString(drDockControl["FunType"]) + AssemblyInfo);
                    //创建类的实例
                    DockControl = (Control)Activator.CreateInstance(propertyType);
                    //设置名称标签
                    DockControl.Name = Convert.ToString(drDockControl["FunName"]);
                    DockControl.Tag = Convert.ToString(drDockControl["FunTag"]);
                    DockControl.Text = Convert.ToString(drDockControl["FunText"]);
                    // Size, font, colours, background image, anchor, location and visibility
                    // follow the same column formats and skip rules as in LoadMSControl.
                    if (AllowRegist(drDockControl["FunSize"]))
                    {
                        string[] SizeHH = Convert.ToString(drDockControl["FunSize"]).Split(',');
                        Size size = new Size(Convert.ToInt32(SizeHH[0]), Convert.ToInt32(SizeHH[1]));
                        if (size.Width != 0 || size.Height != 0) DockControl.Size = size;
                    }
                    if (AllowRegist(drDockControl["FunFont"]))
                    {
                        FontConverter converter = new FontConverter();
                        Font font = (Font)converter.ConvertFromInvariantString(Convert.ToString(drDockControl["FunFont"]));
                        DockControl.Font = font;
                    }
                    // AutoSize is set only for the exact DockPanel or DockContent types; the
                    // column is ignored for any other docking type.
                    if (AllowRegist(drDockControl["FunAutoSize"]))
                    {
                        if (propertyType == typeof(DockPanel))
                        {
                            ((DockPanel)DockControl).AutoSize = Convert.ToBoolean(drDockControl["FunAutoSize"]);
                        }
                        else if (propertyType == typeof(DockContent))
                        {
                            ((DockContent)DockControl).AutoSize = Convert.ToBoolean(drDockControl["FunAutoSize"]);
                        }
                    }
                    if (AllowRegist(drDockControl["FunForeColor"]))
                    {
                        Color ForeColor = ColorTranslator.FromHtml(Convert.ToString(drDockControl["FunForeColor"]));
                        if (ForeColor != SystemColors.ControlText) DockControl.ForeColor = ForeColor;
                    }
                    if (AllowRegist(drDockControl["FunBackColor"]))
                    {
                        Color BackColor = ColorTranslator.FromHtml(Convert.ToString(drDockControl["FunBackColor"]));
                        if (BackColor != SystemColors.Control) DockControl.BackColor = BackColor;
                    }
                    if (AllowRegist(drDockControl["FunBackgroundImage"]))
                    {
                        try
                        {
                            Image image;
                            string BackgroundImage = Convert.ToString(drDockControl["FunBackgroundImage"]);
                            if (IsSystemResource(BackgroundImage))
                            {
                                image = SystemResourceManager.GetBitmap(BackgroundImage);
                            }
                            else
                            {
                                image = Image.FromFile(FilePathHelper.GetAbsolutePath(BackgroundImage));
                            }
                            DockControl.BackgroundImage = image;
                        }
                        catch { }
                    }
                    if (AllowRegist(drDockControl["FunBackgroundImageLayout"]))
                    {
                        // BackgroundImageLayout is applied to the docking control itself, with no
                        // redirect to the parent.
                        ImageLayout BackgroundImageLayout = (ImageLayout)Enum.Parse(typeof(ImageLayout), Convert.ToString(drDockControl["FunBackgroundImageLayout"]));
                        DockControl.BackgroundImageLayout = BackgroundImageLayout;
                    }
                    if (AllowRegist(drDockControl["FunAnchor"]))
                    {
                        AnchorStyles Anchor = AnchorStyles.None;
                        string[] Anchors = Convert.ToString(drDockControl["FunAnchor"]).Split(',');
                        for (int i = 0; i < Anchors.Length; i++)
                        {
                            Anchor |= (AnchorStyles)Enum.Parse(typeof(AnchorStyles), Anchors[i]);
                        }
                        DockControl.Anchor = Anchor;
                    }
                    // Unlike LoadMSControl, Dock is applied to every docking type, and no
                    // MdiClient special cases exist here.
                    if (AllowRegist(drDockControl["FunDock"]))
                    {
                        DockStyle DockStyle = (DockStyle)Enum.Parse(typeof(DockStyle), Convert.ToString(drDockControl["FunDock"]));
                        DockControl.Dock = DockStyle;
                    }
                    if (AllowRegist(drDockControl["FunLocation"]))
                    {
                        string[] LocationXY = Convert.ToString(drDockControl["FunLocation"]).Split(',');
                        Point Location = new Point(Convert.ToInt32(LocationXY[0]), Convert.ToInt32(LocationXY[1]));
                        if (Location.X != 0 || Location.Y != 0) DockControl.Location = Location;
                    }
                    if (AllowRegist(drDockControl["FunVisible"]))
                    {
                        DockControl.Visible = Convert.ToBoolean(drDockControl["FunVisible"]);
                    }
                    if (AllowRegist(drDockControl["FunClick"]))
                    {
                        // Click handlers bind to MethodOwner exactly as in LoadMSControl, using
                        // the event found on the created type.
                        EventInfo eventinfo = propertyType.GetEvent("Click");
                        Delegate handler = Delegate.CreateDelegate(eventinfo.EventHandlerType, MethodOwner, Convert.ToString(drDockControl["FunClick"]), true);
                        eventinfo.AddEventHandler(DockControl, handler);
                    }
                    //设置皮肤
                    if (propertyType == typeof(DockPanel))
                    {
                        // A DockPanel shows no window without a theme. The skin belongs to the
                        // theme, which keeps the skin object it was made with, so its parts are
                        // replaced.
                        ((DockPanel)DockControl).Theme = new VS2005Theme();
                        // Reads the property once so both strip skins come from the same freshly
                        // built object.
                        DockPanelSkin skin = DockPanelSkin;
                        ((DockPanel)DockControl).Theme.Skin.AutoHideStripSkin = skin.AutoHideStripSkin;
                        ((DockPanel)DockControl).Theme.Skin.DockPaneStripSkin = skin.DockPaneStripSkin;
                    }
                    SetProperty(DockControl, drDockControl["FunConfig"]);
                    // The float size is derived after the panel is added: a panel 1000 wide and
                    // 700 high gets 600×420, since each side is multiplied by 0.6 and truncated by
                    // the int cast.
                    Parent.Controls.Add(DockControl);
                    //防止第一次打开子窗体有标题栏时卡死
                    if (propertyType == typeof(DockPanel))
                    {
                        ((DockPanel)DockControl).DefaultFloatWindowSize = new Size((int)(((DockPanel)DockControl).Size.Width * 0.6M), (int)(((DockPanel)DockControl).Size.Height * 0.6M));
                    }
                }
                catch (Exception ex)
                {
                    SystemMessageManager.ShowErrorSystemMessage("加载停靠控件出错!", "加载停靠控件", ex.ToString());
                }
            }));
            RunProgress();
            // Children of a DockPanel or DockContent row are built as its child controls through
            // the same dispatch as the roots.
            LoadControls(DockControl, drDockControl["FunID"]);
        }
        /// <summary>
        /// 加载本地控件
        /// </summary>
        /// <param name="Parent">父窗体</param>
        /// <param name="drLocalControl">局部控件</param>
        private static void LoadLocalControl(Control Parent, DataRow drLocalControl)
        {
            // Loads a control type from the ShellSystemData assembly instead of a framework
            // assembly; creation, settings and recursion otherwise follow LoadMSControl.
            Control LocalControl = null;
            ThreadOwner.Invoke(new DelegateHelper.VoidCallBack(() =>
            {
                try
                {
                    //获取类的类型
                    string TypeFullName = "ShellSystemData." + Convert.ToString(drLocalControl["FunType"]);
                    // The assembly is loaded from its file with Assembly.LoadFile and the class is
                    // looked up by full name in namespace ShellSystemData. GetType returns null
                    // for a missing class, and GetConstructor with an empty type array finds only
                    // a public parameterless constructor; either null makes the next step throw
                    // inside the try.
                    Type type = Assembly.LoadFile(FilePathHelper.GetAbsolutePath("ShellSystemData.dll")).GetType(TypeFullName);
                    //获取构造函数
                    ConstructorInfo constructor = type.GetConstructor(new Type[] { });
                    //调用构造函数
                    LocalControl = (Control)constructor.Invoke(new object[] { });
                    //设置名称标签
                    LocalControl.Name = Convert.ToString(drLocalControl["FunName"]);
                    LocalControl.Tag = Convert.ToString(drLocalControl["FunTag"]);
                    LocalControl.Text = Convert.ToString(drLocalControl["FunText"]);
                    if (AllowRegist(drLocalControl["FunSize"]))
                    {
                        string[] SizeHH = Convert.ToString(drLocalControl["FunSize"]).Split(',');
                        Size size = new Size(Convert.ToInt32(SizeHH[0]), Convert.ToInt32(SizeHH[1]));
                        if (size.Width != 0 || size.Height != 0) LocalControl.Size = size;
                    }
                    if (AllowRegist(drLocalControl["FunFont"]))
                    {
                        FontConverter converter = new FontConverter();
                        Font font = (Font)converter.ConvertFromInvariantString(Convert.ToString(drLocalControl["FunFont"]));
                        LocalControl.Font = font;
                    }
                    // AutoSize is applied when the created control is a Form or derives from one,
                    // an "is" test rather than the exact type match used in the other loaders.
                    if (AllowRegist(drLocalControl["FunAutoSize"]) && LocalControl is Form)
                    {
                        ((Form)LocalControl).AutoSize = Convert.ToBoolean(drLocalControl["FunAutoSize"]);
                    }
                    if (AllowRegist(drLocalControl["FunForeColor"]))
                    {
                        Color ForeColor = ColorTranslator.FromHtml(Convert.ToString(drLocalControl["FunForeColor"]));
                        if (ForeColor != SystemColors.ControlText) LocalControl.ForeColor = ForeColor;
                    }
                    if (AllowRegist(drLocalControl["FunBackColor"]))
                    {
                        Color BackColor = ColorTranslator.FromHtml(Convert.ToString(drLocalControl["FunBackColor"]));
                        if (BackColor != SystemColors.Control) LocalControl.BackColor = BackColor;
                    }
                    if (AllowRegist(drLocalControl["FunBackgroundImage"]))
                    {
                        try
                        {
                            Image image;
                            string BackgroundImage = Convert.ToString(drLocalControl["FunBackgroundImage"]);
                            if (IsSystemResource(BackgroundImage))
                            {
                                image = SystemResourceManager.GetBitmap(BackgroundImage);
                            }
                            else
                            {
                                image = Image.FromFile(FilePathHelper.GetAbsolutePath(BackgroundImage));
                            }
                            LocalControl.BackgroundImage = image;
                        }
                        catch { }
                    }
                    if (AllowRegist(drLocalControl["FunBackgroundImageLayout"]))
                    {
                        ImageLayout BackgroundImageLayout = (ImageLayout)Enum.Parse(typeof(ImageLayout), Convert.ToString(drLocalControl["FunBackgroundImageLayout"]));
                        LocalControl.BackgroundImageLayout = BackgroundImageLayout;
                    }
                    if (AllowRegist(drLocalControl["FunAnchor"]))
                    {
                        AnchorStyles Anchor = AnchorStyles.None;
                        string[] Anchors = Convert.ToString(drLocalControl["FunAnchor"]).Split(',');
                        for (int i = 0; i < Anchors.Length; i++)
                        {
                            Anchor |= (AnchorStyles)Enum.Parse(typeof(AnchorStyles), Anchors[i]);
                        }
                        LocalControl.Anchor = Anchor;
                    }
                    if (AllowRegist(drLocalControl["FunDock"]))
                    {
                        DockStyle DockStyle = (DockStyle)Enum.Parse(typeof(DockStyle), Convert.ToString(drLocalControl["FunDock"]));
                        LocalControl.Dock = DockStyle;
                    }
                    if (AllowRegist(drLocalControl["FunLocation"]))
                    {
                        string[] LocationXY = Convert.ToString(drLocalControl["FunLocation"]).Split(',');
                        Point Location = new Point(Convert.ToInt32(LocationXY[0]), Convert.ToInt32(LocationXY[1]));
                        if (Location.X != 0 || Location.Y != 0) LocalControl.Location = Location;
                    }
                    if (AllowRegist(drLocalControl["FunVisible"]))
                    {
                        LocalControl.Visible = Convert.ToBoolean(drLocalControl["FunVisible"]);
                    }
                    if (AllowRegist(drLocalControl["FunClick"]))
                    {
                        // The event is looked up on the type loaded from ShellSystemData, the same
                        // Type the instance was created from.
                        EventInfo eventinfo = type.GetEvent("Click");
                        Delegate handler = Delegate.CreateDelegate(eventinfo.EventHandlerType, MethodOwner, Convert.ToString(drLocalControl["FunClick"]), true);
                        eventinfo.AddEventHandler(LocalControl, handler);
                    }
                    SetProperty(LocalControl, drLocalControl["FunConfig"]);
                    // Added after FunConfig has been applied, matching the order of the other
                    // loaders.
                    Parent.Controls.Add(LocalControl);
                }
                catch (Exception ex)
                {
                    SystemMessageManager.ShowErrorSystemMessage("加载本地控件出错!", "加载微软控件", ex.ToString());
                }
            }));
            RunProgress();
            // Children of a local control row are built inside it, one level down in the tree.
            LoadControls(LocalControl, drLocalControl["FunID"]);
        }
        /// <summary>
        /// 加载工具栏控件
        /// </summary>
        /// <param name="Parent">父控件</param>
        /// <param name="drToolStrip">工具栏</param>
        private static void LoadToolStrip(Control Parent, DataRow drToolStrip)
        {
            // Creates one strip, places it on its parent according to its kind, then loads the
            // strip's child rows as nested strips or items while filtering separators.
            ToolStrip ToolStrip = null;
            ThreadOwner.Invoke(new DelegateHelper.VoidCallBack(() =>
            {
                try
                {
                    //获取微软控件类的类型。
                    string FullName = typeof(Form).AssemblyQualifiedName;
                    string AssemblyInfo = FullName.Substring(FullName.IndexOf(","));
                    // Resolved in the Windows Forms assembly like LoadMSControl; the cast to
                    // ToolStrip then requires FunType to name ToolStrip or a class derived from
                    // it.
                    Type propertyType = Type.GetType("System.Windows.Forms." + Convert.ToString(drToolStrip["FunType"]) + AssemblyInfo);
                    //创建类的实例
                    ToolStrip = (ToolStrip)Activator.CreateInstance(propertyType);
                    //设置名称标签
                    ToolStrip.Name = Convert.ToString(drToolStrip["FunName"]);
                    ToolStrip.Tag = Convert.ToString(drToolStrip["FunTag"]);
                    ToolStrip.Text = Convert.ToString(drToolStrip["FunText"]);
                    if (AllowRegist(drToolStrip["FunSize"]))
                    {
                        string[] SizeHH = Convert.ToString(drToolStrip["FunSize"]).Split(',');
                        Size size = new Size(Convert.ToInt32(SizeHH[0]), Convert.ToInt32(SizeHH[1]));
                        if (size.Width != 0 || size.Height != 0) ToolStrip.Size = size;
                    }
                    if (AllowRegist(drToolStrip["FunFont"]))
                    {
                        FontConverter converter = new FontConverter();
                        Font font = (Font)converter.ConvertFromInvariantString(Convert.ToString(drToolStrip["FunFont"]));
                        ToolStrip.Font = font;
                    }
                    if (AllowRegist(drToolStrip["FunAutoSize"]))
                    {
                        // ToolStrip.AutoSize is set for every strip type here, without the type
                        // check used for Label.
                        ToolStrip.AutoSize = Convert.ToBoolean(drToolStrip["FunAutoSize"]);
                    }
                    if (AllowRegist(drToolStrip["FunForeColor"]))
                    {
                        Color ForeColor = ColorTranslator.FromHtml(Convert.ToString(drToolStrip["FunForeColor"]));
                        if (ForeColor != SystemColors.ControlText) ToolStrip.ForeColor = ForeColor;
                    }
                    if (AllowRegist(drToolStrip["FunBackColor"]))
                    {
                        Color BackColor = ColorTranslator.FromHtml(Convert.ToString(drToolStrip["FunBackColor"]));
                        if (BackColor != SystemColors.Control) ToolStrip.BackColor = BackColor;
                    }
                    if (AllowRegist(drToolStrip["FunBackgroundImage"]))
                    {
                        try
                        {
                            Image image;
                            string BackgroundImage = Convert.ToString(drToolStrip["FunBackgroundImage"]);
                            if (IsSystemResource(BackgroundImage))
                            {
                                image = SystemResourceManager.GetBitmap(BackgroundImage);
                            }
                            else
                            {
                                image = Image.FromFile(FilePathHelper.GetAbsolutePath(BackgroundImage));
                            }
                            ToolStrip.BackgroundImage = image;
                        }
                        catch { }
                    }
                    if (AllowRegist(drToolStrip["FunBackgroundImageLayout"]))
                    {
                        ImageLayout BackgroundImageLayout = (ImageLayout)Enum.Parse(typeof(ImageLayout), Convert.ToString(drToolStrip["FunBackgroundImageLayout"]));
                        ToolStrip.BackgroundImageLayout = BackgroundImageLayout;
                    }
                    // FunImageScalingSize, "W,H" like FunSize, sets the size item images are
                    // scaled to on this strip; "0,0" keeps the default.
                    if (AllowRegist(drToolStrip["FunImageScalingSize"]))
                    {
                        string[] SizeHH = Convert.ToString(drToolStrip["FunImageScalingSize"]).Split(',');
                        Size size = new Size(Convert.ToInt32(SizeHH[0]), Convert.ToInt32(SizeHH[1]));
                        if (size.Width != 0 || size.Height != 0) ToolStrip.ImageScalingSize = size;
                    }
                    if (AllowRegist(drToolStrip["FunAnchor"]))
                    {
                        AnchorStyles Anchor = AnchorStyles.None;
                        string[] Anchors = Convert.ToString(drToolStrip["FunAnchor"]).Split(',');
                        for (int i = 0; i < Anchors.Length; i++)
                        {
                            Anchor |= (AnchorStyles)Enum.Parse(typeof(AnchorStyles), Anchors[i]);
                        }
                        ToolStrip.Anchor = Anchor;
                    }
                    if (AllowRegist(drToolStrip["FunDock"]))
                    {
                        DockStyle DockStyle = (DockStyle)Enum.Parse(typeof(DockStyle), Convert.ToString(drToolStrip["FunDock"]));
                        ToolStrip.Dock = DockStyle;
                    }
                    if (AllowRegist(drToolStrip["FunLocation"]))
                    {
                        string[] LocationXY = Convert.ToString(drToolStrip["FunLocation"]).Split(',');
                        Point Location = new Point(Convert.ToInt32(LocationXY[0]), Convert.ToInt32(LocationXY[1]));
                        if (Location.X != 0 || Location.Y != 0) ToolStrip.Location = Location;
                    }
                    if (AllowRegist(drToolStrip["FunVisible"]))
                    {
                        ToolStrip.Visible = Convert.ToBoolean(drToolStrip["FunVisible"]);
                    }
                    if (AllowRegist(drToolStrip["FunClick"]))
                    {
                        EventInfo eventinfo = propertyType.GetEvent("Click");
                        Delegate handler = Delegate.CreateDelegate(eventinfo.EventHandlerType, MethodOwner, Convert.ToString(drToolStrip["FunClick"]), true);
                        eventinfo.AddEventHandler(ToolStrip, handler);
                    }
                    // Placement depends on exact type: the first MenuStrip on a Form becomes its
                    // MainMenuStrip, while a later MenuStrip, or one under a non-Form parent,
                    // falls through and is added as an ordinary control. A ContextMenuStrip is
                    // only assigned to Parent.ContextMenuStrip and never added to Controls.
                    SetProperty(ToolStrip, drToolStrip["FunConfig"]);
                    //MainMenu只能加载到窗体才生效
                    if (Parent is Form && propertyType == typeof(MenuStrip) && ((Form)Parent).MainMenuStrip == null)
                    {
                        ((Form)Parent).Controls.Add(ToolStrip);
                        ((Form)Parent).MainMenuStrip = (MenuStrip)ToolStrip;
                    }
                    //ContextMenuStrip只能设置到Control上才生效
                    else if (propertyType == typeof(ContextMenuStrip))
                    {
                        // Assigning ContextMenuStrip makes the menu open on right-click over
                        // Parent; the strip is not a child control of Parent.
                        Parent.ContextMenuStrip = (ContextMenuStrip)ToolStrip;
                    }
                    else
                    {
                        // Every other strip, including ToolStrip and StatusStrip rows, is added as
                        // a child control after its settings.
                        Parent.Controls.Add(ToolStrip);
                    }
                }
                catch (Exception ex)
                {
                    SystemMessageManager.ShowErrorSystemMessage("加载工具栏出错!", "加载工具栏", ex.ToString());
                }
            }));
            RunProgress();
            //只加载有效项
            DataRow[] ToolStripItemArray = Globalspace.UserFunction.Select(string.Format("FunParentID='{0}'", drToolStrip["FunID"]), "FunZOrder asc");
            // Children come in ascending FunZOrder and Items.Add appends, so items appear in that
            // order. The stop index marks the last non-separator row, which drops separators at
            // the end of the strip.
            int StopLoadToolStripSeparatorIndex = ToolStripItemArray.GetStopLoadToolStripSeparatorIndex();
            // Counts items loaded since the last separator; a separator loads only when this is
            // above zero, so a separator right after another loaded separator is skipped.
            int ToolStripItemCount = 0;
            for (int i = 0; i < ToolStripItemArray.Length; i++)
            {
                DataRow ToolStripItem = ToolStripItemArray[i];
                string ToolStripItemType = Convert.ToString(ToolStripItem["FunType"]);
                //是工具栏控件
                if (ToolStripTypeList.Contains(ToolStripItemType))
                {
                    // A nested strip row recurses with this strip as its Parent and does not
                    // change the item counter.
                    LoadToolStrip(ToolStrip, ToolStripItem);
                }
                //工具栏里不允许出现两个连续分割线
                else if (ToolStripItemTypeList.Contains(ToolStripItemType))
                {
                    if (ToolStripItemType == "ToolStripSeparator")
                    {
                        // Trace for [Separator, Button, Separator, Separator, Button, Separator]:
                        // stop is 4. Index 0 is skipped (count 0), 1 loads (count 1), 2 loads
                        // (count reset to 0), 3 is skipped (count 0), 4 loads (count 1), 5 is
                        // skipped because 5 < 4 fails. Result: Button, Separator, Button.
                        if (ToolStripItemCount > 0 && i < StopLoadToolStripSeparatorIndex)
                        {
                            LoadToolStripItem(ToolStrip, ToolStripItem);
                            ToolStripItemCount = 0;
                        }
                    }
                    else
                    {
                        LoadToolStripItem(ToolStrip, ToolStripItem);
                        // The counter grows even when LoadToolStripItem's own creation fails,
                        // since that method catches its errors itself.
                        ToolStripItemCount++;
                    }
                }
            }
        }
        /// <summary>
        /// 加载工具栏项
        /// </summary>
        /// <param name="Parent">父工具栏</param>
        /// <param name="drToolStripItem">工具栏项</param>
        private static void LoadToolStripItem(ToolStrip Parent, DataRow drToolStripItem)
        {
            // Creates one item on a ToolStrip, with item-only settings such as ToolTipText,
            // DisplayStyle, Image and status-label borders; drop-down items then load their own
            // children.
            ToolStripItem ToolStripItem = null;
            ThreadOwner.Invoke(new DelegateHelper.VoidCallBack(() =>
            {
                try
                {
                    //获取微软控件类的类型。
                    string FullName = typeof(Form).AssemblyQualifiedName;
                    string AssemblyInfo = FullName.Substring(FullName.IndexOf(","));
                    // The null-conditional only guards a null reference; a DBNull FunType turns
                    // into an empty string, no type is found, and CreateInstance throws inside the
                    // try.
                    Type propertyType = Type.GetType("System.Windows.Forms." + drToolStripItem["FunType"]?.ToString() + AssemblyInfo);
                    //创建类的实例
                    ToolStripItem = (ToolStripItem)Activator.CreateInstance(propertyType);
                    //设置名称标签
                    ToolStripItem.Name = Convert.ToString(drToolStripItem["FunName"]);
                    ToolStripItem.Tag = Convert.ToString(drToolStripItem["FunTag"]);
                    ToolStripItem.Text = Convert.ToString(drToolStripItem["FunText"]);
                    // ToolTipText is always set, to an empty string when the column is DBNull.
                    ToolStripItem.ToolTipText = Convert.ToString(drToolStripItem["FunToolTipText"]);
                    if (AllowRegist(drToolStripItem["FunSize"]))
                    {
                        string[] SizeHH = Convert.ToString(drToolStripItem["FunSize"]).Split(',');
                        Size size = new Size(Convert.ToInt32(SizeHH[0]), Convert.ToInt32(SizeHH[1]));
                        if (size.Width != 0 || size.Height != 0) ToolStripItem.Size = size;
                    }
                    if (AllowRegist(drToolStripItem["FunFont"]))
                    {
                        FontConverter converter = new FontConverter();
                        Font font = (Font)converter.ConvertFromInvariantString(Convert.ToString(drToolStripItem["FunFont"]));
                        ToolStripItem.Font = font;
                    }
                    if (AllowRegist(drToolStripItem["FunAutoSize"]))
                    {
                        ToolStripItem.AutoSize = Convert.ToBoolean(drToolStripItem["FunAutoSize"]);
                    }
                    if (AllowRegist(drToolStripItem["FunForeColor"]))
                    {
                        Color ForeColor = ColorTranslator.FromHtml(Convert.ToString(drToolStripItem["FunForeColor"]));
                        if (ForeColor != SystemColors.ControlText) ToolStripItem.ForeColor = ForeColor;
                    }
                    if (AllowRegist(drToolStripItem["FunBackColor"]))
                    {
                        Color BackColor = ColorTranslator.FromHtml(Convert.ToString(drToolStripItem["FunBackColor"]));
                        if (BackColor != SystemColors.Control) ToolStripItem.BackColor = BackColor;
                    }
                    if (AllowRegist(drToolStripItem["FunBackgroundImage"]))
                    {
                        try
                        {
                            Image image;
                            string BackgroundImage = Convert.ToString(drToolStripItem["FunBackgroundImage"]);
                            if (IsSystemResource(BackgroundImage))
                            {
                                image = SystemResourceManager.GetBitmap(BackgroundImage);
                            }
                            else
                            {
                                image = Image.FromFile(FilePathHelper.GetAbsolutePath(BackgroundImage));
                            }
                            ToolStripItem.BackgroundImage = image;
                        }
                        catch { }
                    }
                    if (AllowRegist(drToolStripItem["FunBackgroundImageLayout"]))
                    {
                        ImageLayout BackgroundImageLayout = (ImageLayout)Enum.Parse(typeof(ImageLayout), Convert.ToString(drToolStripItem["FunBackgroundImageLayout"]));
                        ToolStripItem.BackgroundImageLayout = BackgroundImageLayout;
                    }
                    // DisplayStyle is set before the image, so if the image then fails to load,
                    // the catch below switches the item to Text and overrides this column.
                    if (AllowRegist(drToolStripItem["FunDisplayStyle"]))
                    {
                        ToolStripItemDisplayStyle ItemDisplayStyle = (ToolStripItemDisplayStyle)Enum.Parse(typeof(ToolStripItemDisplayStyle), Convert.ToString(drToolStripItem["FunDisplayStyle"]));
                        ToolStripItem.DisplayStyle = ItemDisplayStyle;
                    }
                    if (AllowRegist(drToolStripItem["FunImage"]))
                    {
                        try
                        {
                            Image image;
                            string Image = Convert.ToString(drToolStripItem["FunImage"]);
                            if (IsSystemResource(Image))
                            {
                                image = SystemResourceManager.GetBitmap(Image);
                            }
                            else
                            {
                                image = System.Drawing.Image.FromFile(FilePathHelper.GetAbsolutePath(Image));
                            }
                            ToolStripItem.Image = image;
                        }
                        catch
                        {
                            // Fallback when the image cannot be resolved or loaded: the item shows
                            // text only, whatever FunDisplayStyle said.
                            ToolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        }
                    }
                    if (AllowRegist(drToolStripItem["FunImageAlign"]))
                    {
                        ContentAlignment ImageAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), Convert.ToString(drToolStripItem["FunImageAlign"]));
                        ToolStripItem.ImageAlign = ImageAlign;
                    }
                    if (AllowRegist(drToolStripItem["FunImageScaling"]))
                    {
                        ToolStripItemImageScaling ImageScaling = (ToolStripItemImageScaling)Enum.Parse(typeof(ToolStripItemImageScaling), Convert.ToString(drToolStripItem["FunImageScaling"]));
                        ToolStripItem.ImageScaling = ImageScaling;
                    }
                    // Spring and BorderSides below apply only when the item is exactly a
                    // ToolStripStatusLabel; for other items these columns are ignored.
                    if (AllowRegist(drToolStripItem["FunSpring"]) && propertyType == typeof(ToolStripStatusLabel))
                    {
                        ((ToolStripStatusLabel)ToolStripItem).Spring = Convert.ToBoolean(drToolStripItem["FunSpring"]);
                    }
                    if (AllowRegist(drToolStripItem["FunTextAlign"]))
                    {
                        ToolStripItem.TextAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), Convert.ToString(drToolStripItem["FunTextAlign"]));
                    }
                    if (AllowRegist(drToolStripItem["FunBorderSides"]) && propertyType == typeof(ToolStripStatusLabel))
                    {
                        // FunBorderSides uses the same comma list as FunAnchor: "Left,Right" gives
                        // Left | Right.
                        ToolStripStatusLabelBorderSides BorderSides = ToolStripStatusLabelBorderSides.None;
                        string[] Anchors = Convert.ToString(drToolStripItem["FunBorderSides"]).Split(',');
                        for (int i = 0; i < Anchors.Length; i++)
                        {
                            BorderSides |= (ToolStripStatusLabelBorderSides)Enum.Parse(typeof(ToolStripStatusLabelBorderSides), Anchors[i]);
                        }
                        ((ToolStripStatusLabel)ToolStripItem).BorderSides = BorderSides;
                    }
                    // ToolStripItem has its own Anchor and Dock; there is no Location column for
                    // items, since the strip lays its items out.
                    if (AllowRegist(drToolStripItem["FunAnchor"]))
                    {
                        AnchorStyles Anchor = AnchorStyles.None;
                        string[] Anchors = Convert.ToString(drToolStripItem["FunAnchor"]).Split(',');
                        for (int i = 0; i < Anchors.Length; i++)
                        {
                            Anchor |= (AnchorStyles)Enum.Parse(typeof(AnchorStyles), Anchors[i]);
                        }
                        ToolStripItem.Anchor = Anchor;
                    }
                    if (AllowRegist(drToolStripItem["FunDock"]))
                    {
                        DockStyle DockStyle = (DockStyle)Enum.Parse(typeof(DockStyle), Convert.ToString(drToolStripItem["FunDock"]));
                        ToolStripItem.Dock = DockStyle;
                    }
                    if (AllowRegist(drToolStripItem["FunVisible"]))
                    {
                        ToolStripItem.Visible = Convert.ToBoolean(drToolStripItem["FunVisible"]);
                    }
                    if (AllowRegist(drToolStripItem["FunClick"]))
                    {
                        EventInfo eventinfo = propertyType.GetEvent("Click");
                        Delegate handler = Delegate.CreateDelegate(eventinfo.EventHandlerType, MethodOwner, Convert.ToString(drToolStripItem["FunClick"]), true);
                        eventinfo.AddEventHandler(ToolStripItem, handler);
                    }
                    // After FunConfig, a row with FunMdiWindowListItem true sets this menu item as
                    // the MenuStrip's MdiWindowListItem, but only when the parent is exactly a
                    // MenuStrip and the item exactly a ToolStripMenuItem.
                    SetProperty(ToolStripItem, drToolStripItem["FunConfig"]);
                    //重启后不能保留MdiWindowListItem问题:
                    //设置MenuStrip.MdiWindowListItem属性
                    if (AllowRegist(drToolStripItem["FunMdiWindowListItem"]) && Convert.ToBoolean(drToolStripItem["FunMdiWindowListItem"]) && Parent.GetType() == typeof(MenuStrip) && propertyType == typeof(ToolStripMenuItem))
                    {
                        ((MenuStrip)Parent).MdiWindowListItem = (ToolStripMenuItem)ToolStripItem;
                    }
                    // Appended, so item order follows the ascending FunZOrder used by the caller's
                    // Select.
                    Parent.Items.Add(ToolStripItem);
                }
                catch (Exception ex)
                {
                    SystemMessageManager.ShowErrorSystemMessage("工具栏加载工具项出错!", "工具栏加载工具项", ex.ToString());
                }
            }));
            // Progress advances per item as well as per control, so ProgressBarStep has to fit the
            // total row count.
            RunProgress();
            //递归:针对下拉菜单里的菜单项加载
            if (ToolStripItem is ToolStripDropDownItem)
            {
                //只加载有效项
                DataRow[] ToolStripItemArray = Globalspace.UserFunction.Select(string.Format("FunParentID='{0}'", drToolStripItem["FunID"]), "FunZOrder asc");
                // Only items derived from ToolStripDropDownItem, such as menu items and drop-down
                // or split buttons, get children; the separator rules match LoadToolStrip, while
                // nested strip rows are ignored here.
                int StopLoadToolStripSeparatorIndex = ToolStripItemArray.GetStopLoadToolStripSeparatorIndex();
                int ToolStripItemCount = 0;
                for (int i = 0; i < ToolStripItemArray.Length; i++)
                {
                    DataRow drChildItem = ToolStripItemArray[i];
                    string ToolStripItemType = Convert.ToString(drChildItem["FunType"]);
                    //工具栏里不允许出现两个连续分割线
                    if (ToolStripItemTypeList.Contains(ToolStripItemType))
                    {
                        if (ToolStripItemType == "ToolStripSeparator")
                        {
                            if (ToolStripItemCount > 0 && i < StopLoadToolStripSeparatorIndex)
                            {
                                // The cast selects the ToolStripDropDownItem overload, which adds
                                // the child to DropDownItems rather than Items.
                                LoadToolStripItem((ToolStripDropDownItem)ToolStripItem, drChildItem);
                                ToolStripItemCount = 0;
                            }
                        }
                        else
                        {
                            LoadToolStripItem((ToolStripDropDownItem)ToolStripItem, drChildItem);
                            ToolStripItemCount++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 加载菜单项,ComboBox项
        /// </summary>
        /// <param name="Parent"></param>
        /// <param name="drToolStripItem"></param>
        private static void LoadToolStripItem(ToolStripDropDownItem Parent, DataRow drToolStripItem)
        {
            // Same item setup as the ToolStrip overload, but the item joins Parent.DropDownItems
            // and no MdiWindowListItem check is made, so that flag has effect only on items placed
            // directly on a MenuStrip.
            ToolStripItem ToolStripItem = null;
            ThreadOwner.Invoke(new DelegateHelper.VoidCallBack(() =>
            {
                try
                {
                    //获取微软控件类的类型。
                    string FullName = typeof(Form).AssemblyQualifiedName;
                    string AssemblyInfo = FullName.Substring(FullName.IndexOf(","));
                    // Resolved the same way as in the ToolStrip overload; FunType must name a
                    // class derived from ToolStripItem for the cast to succeed.
                    Type propertyType = Type.GetType("System.Windows.Forms." + drToolStripItem["FunType"]?.ToString() + AssemblyInfo);
                    //创建类的实例
                    ToolStripItem = (ToolStripItem)Activator.CreateInstance(propertyType);
                    //设置名称标签
                    ToolStripItem.Name = Convert.ToString(drToolStripItem["FunName"]);
                    ToolStripItem.Tag = Convert.ToString(drToolStripItem["FunTag"]);
                    ToolStripItem.Text = Convert.ToString(drToolStripItem["FunText"]);
                    ToolStripItem.ToolTipText = Convert.ToString(drToolStripItem["FunToolTipText"]);
                    if (AllowRegist(drToolStripItem["FunSize"]))
                    {
                        string[] SizeHH = Convert.ToString(drToolStripItem["FunSize"]).Split(',');
                        Size size = new Size(Convert.ToInt32(SizeHH[0]), Convert.ToInt32(SizeHH[1]));
                        if (size.Width != 0 || size.Height != 0) ToolStripItem.Size = size;
                    }
                    if (AllowRegist(drToolStripItem["FunFont"]))
                    {
                        FontConverter converter = new FontConverter();
                        Font font = (Font)converter.ConvertFromInvariantString(Convert.ToString(drToolStripItem["FunFont"]));
                        ToolStripItem.Font = font;
                    }
                    if (AllowRegist(drToolStripItem["FunAutoSize"]))
                    {
                        ToolStripItem.AutoSize = Convert.ToBoolean(drToolStripItem["FunAutoSize"]);
                    }
                    if (AllowRegist(drToolStripItem["FunForeColor"]))
                    {
                        Color ForeColor = ColorTranslator.FromHtml(Convert.ToString(drToolStripItem["FunForeColor"]));
                        if (ForeColor != SystemColors.ControlText) ToolStripItem.ForeColor = ForeColor;
                    }
                    if (AllowRegist(drToolStripItem["FunBackColor"]))
                    {
                        Color BackColor = ColorTranslator.FromHtml(Convert.ToString(drToolStripItem["FunBackColor"]));
                        if (BackColor != SystemColors.Control) ToolStripItem.BackColor = BackColor;
                    }
                    if (AllowRegist(drToolStripItem["FunBackgroundImage"]))
                    {
                        try
                        {
                            Image image;
                            string BackgroundImage = Convert.ToString(drToolStripItem["FunBackgroundImage"]);
                            if (IsSystemResource(BackgroundImage))
                            {
                                image = SystemResourceManager.GetBitmap(BackgroundImage);
                            }
                            else
                            {
                                image = Image.FromFile(FilePathHelper.GetAbsolutePath(BackgroundImage));
                            }
                            ToolStripItem.BackgroundImage = image;
                        }
                        catch { }
                    }
                    if (AllowRegist(drToolStripItem["FunBackgroundImageLayout"]))
                    {
                        ImageLayout BackgroundImageLayout = (ImageLayout)Enum.Parse(typeof(ImageLayout), Convert.ToString(drToolStripItem["FunBackgroundImageLayout"]));
                        ToolStripItem.BackgroundImageLayout = BackgroundImageLayout;
                    }
                    if (AllowRegist(drToolStripItem["FunDisplayStyle"]))
                    {
                        ToolStripItemDisplayStyle ItemDisplayStyle = (ToolStripItemDisplayStyle)Enum.Parse(typeof(ToolStripItemDisplayStyle), Convert.ToString(drToolStripItem["FunDisplayStyle"]));
                        ToolStripItem.DisplayStyle = ItemDisplayStyle;
                    }
                    if (AllowRegist(drToolStripItem["FunImage"]))
                    {
                        try
                        {
                            Image image;
                            string Image = Convert.ToString(drToolStripItem["FunImage"]);
                            if (IsSystemResource(Image))
                            {
                                image = SystemResourceManager.GetBitmap(Image);
                            }
                            else
                            {
                                image = System.Drawing.Image.FromFile(FilePathHelper.GetAbsolutePath(Image));
                            }
                            ToolStripItem.Image = image;
                        }
                        catch
                        {
                            // On image failure the item falls back to text-only display,
                            // overriding FunDisplayStyle set above.
                            ToolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        }
                    }
                    if (AllowRegist(drToolStripItem["FunImageAlign"]))
                    {
                        ContentAlignment ImageAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), Convert.ToString(drToolStripItem["FunImageAlign"]));
                        ToolStripItem.ImageAlign = ImageAlign;
                    }
                    if (AllowRegist(drToolStripItem["FunImageScaling"]))
                    {
                        ToolStripItemImageScaling ImageScaling = (ToolStripItemImageScaling)Enum.Parse(typeof(ToolStripItemImageScaling), Convert.ToString(drToolStripItem["FunImageScaling"]));
                        ToolStripItem.ImageScaling = ImageScaling;
                    }
                    if (AllowRegist(drToolStripItem["FunSpring"]) && propertyType == typeof(ToolStripStatusLabel))
                    {
                        ((ToolStripStatusLabel)ToolStripItem).Spring = Convert.ToBoolean(drToolStripItem["FunSpring"]);
                    }
                    if (AllowRegist(drToolStripItem["FunTextAlign"]))
                    {
                        ToolStripItem.TextAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), Convert.ToString(drToolStripItem["FunTextAlign"]));
                    }
                    if (AllowRegist(drToolStripItem["FunBorderSides"]) && propertyType == typeof(ToolStripStatusLabel))
                    {
                        ToolStripStatusLabelBorderSides BorderSides = ToolStripStatusLabelBorderSides.None;
                        string[] Anchors = Convert.ToString(drToolStripItem["FunBorderSides"]).Split(',');
                        for (int i = 0; i < Anchors.Length; i++)
                        {
                            BorderSides |= (ToolStripStatusLabelBorderSides)Enum.Parse(typeof(ToolStripStatusLabelBorderSides), Anchors[i]);
                        }
                        ((ToolStripStatusLabel)ToolStripItem).BorderSides = BorderSides;
                    }
                    if (AllowRegist(drToolStripItem["FunAnchor"]))
                    {
                        AnchorStyles Anchor = AnchorStyles.None;
                        string[] Anchors = Convert.ToString(drToolStripItem["FunAnchor"]).Split(',');
                        for (int i = 0; i < Anchors.Length; i++)
                        {
                            Anchor |= (AnchorStyles)Enum.Parse(typeof(AnchorStyles), Anchors[i]);
                        }
                        ToolStripItem.Anchor = Anchor;
                    }
                    if (AllowRegist(drToolStripItem["FunDock"]))
                    {
                        DockStyle DockStyle = (DockStyle)Enum.Parse(typeof(DockStyle), Convert.ToString(drToolStripItem["FunDock"]));
                        ToolStripItem.Dock = DockStyle;
                    }
                    if (AllowRegist(drToolStripItem["FunVisible"]))
                    {
                        ToolStripItem.Visible = Convert.ToBoolean(drToolStripItem["FunVisible"]);
                    }
                    if (AllowRegist(drToolStripItem["FunClick"]))
                    {
                        EventInfo eventinfo = propertyType.GetEvent("Click");
                        Delegate handler = Delegate.CreateDelegate(eventinfo.EventHandlerType, MethodOwner, Convert.ToString(drToolStripItem["FunClick"]), true);
                        eventinfo.AddEventHandler(ToolStripItem, handler);
                    }
                    SetProperty(ToolStripItem, drToolStripItem["FunConfig"]);
                    // Adding to DropDownItems places the item in the parent's drop-down, after its
                    // earlier children.
                    Parent.DropDownItems.Add(ToolStripItem);
                }
                catch (Exception ex)
                {
                    SystemMessageManager.ShowErrorSystemMessage("下拉菜单加载工具项出错!", "下拉菜单加载工具项", ex.ToString());
                }
            }));
            RunProgress();
            //递归:针对下拉菜单里的菜单项加载
            if (ToolStripItem is ToolStripDropDownItem)
            {
                //只加载有效项
                DataRow[] ToolStripItemArray = Globalspace.UserFunction.Select(string.Format("FunParentID='{0}'", drToolStripItem["FunID"]), "FunZOrder asc");
                // Deeper levels recurse through this same overload, so a menu tree of any depth is
                // built with the same separator filtering at each level.
                int StopLoadToolStripSeparatorIndex = ToolStripItemArray.GetStopLoadToolStripSeparatorIndex();
                int ToolStripItemCount = 0;
                for (int i = 0; i < ToolStripItemArray.Length; i++)
                {
                    DataRow drChildItem = ToolStripItemArray[i];
                    string ToolStripItemType = Convert.ToString(drChildItem["FunType"]);
                    //工具栏里不允许出现两个连续分割线
                    if (ToolStripItemTypeList.Contains(ToolStripItemType))
                    {
                        if (ToolStripItemType == "ToolStripSeparator")
                        {
                            // A separator as the first child of a drop-down, or directly after
                            // another loaded separator, is skipped because the counter is zero;
                            // one after the last real item fails i < stop.
                            if (ToolStripItemCount > 0 && i < StopLoadToolStripSeparatorIndex)
                            {
                                LoadToolStripItem((ToolStripDropDownItem)ToolStripItem, drChildItem);
                                ToolStripItemCount = 0;
                            }
                        }
                        else
                        {
                            LoadToolStripItem((ToolStripDropDownItem)ToolStripItem, drChildItem);
                            ToolStripItemCount++;
                        }
                    }
                }
            }
        }

        #region 类别
        /// <summary>
        /// 微软控件类型列表
        /// </summary>
        private static List<string> MSControlTypeList = new List<string>() { "Label", "Panel", "Splitter", "MdiClient" };
        /// <summary>
        /// 停靠控件类型列表
        /// </summary>
        private static List<string> DockControlTypeList = new List<string>() { "DockPanel", "DockContent" };
        /// <summary>
        /// 本地控件类型列表
        /// </summary>
        private static List<string> LocalControlTypeList = new List<string>() { "FrmToolbox" };
        /// <summary>
        /// 工具栏类型列表
        /// </summary>
        private static List<string> ToolStripTypeList = new List<string>() { "ToolStrip", "MenuStrip", "StatusStrip", "ContextMenuStrip" };
        /// <summary>
        /// 工具栏项类型列表
        /// </summary>
        private static List<string> ToolStripItemTypeList = new List<string>() { "ToolStripButton", "ToolStripLabel", "ToolStripSeparator", "ToolStripSplitButton", "ToolStripMenuItem", "ToolStripDropDownButton", "ToolStripStatusLabel", "ToolStripComboBox", "ToolStripTextBox", "ToolStripProgressBar" };
        #endregion
    }
}
