/*
 * Opens, activates, closes and arranges the application's child windows in one of two document
 * modes, chosen by Globalspace.SystemDockPanel.DocumentStyle. In DockingMdi, forms are DockContent
 * shown on the shared dock panel. In SystemMdi, they are ordinary MDI children of
 * Globalspace.SystemMainForm. A window can be given either as a Form instance or as a full type
 * name; a name is resolved to an assembly file from the text before its first dot, loaded by
 * reflection and built with the constructor matching the runtime types of the extra arguments.
 * Single-instance opening depends on AllowShow matching by full type name, and the OpenNewCloseOld
 * variants call CloseOld before showing. Layout persistence pairs SaveAsXml with LoadFromXml,
 * which rebuilds each saved window through CreateWindow.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibrary.UserClass;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;

namespace ClassLibrary.SystemClass
{
    /// <summary>
    /// 系统窗口管理类
    /// </summary>
    public static class SystemWindowManager
    {
        #region Method
        #region 窗体是否允许显示
        /// <summary>
        /// 是否显示窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <returns>允许显示窗体</returns>
        public static Boolean AllowShow(this System.Windows.Forms.Form form)
        {
            // In DockingMdi mode every content on the dock panel is searched, not only documents.
            // A match on full type name means an instance of this form class is already open.
            if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
            {
                foreach (DockContent frm in Globalspace.SystemDockPanel.Contents)
                {
                    // Comparing full type names rather than references means any open instance of
                    // the same class counts as a duplicate, whatever arguments it was constructed
                    // with.
                    if (frm.GetType().FullName == form.GetType().FullName)
                    {
                        // The existing instance is brought forward and the caller's new instance
                        // is disposed. After a false result the caller must not use the form it
                        // passed in.
                        frm.Activate();
                        form.Dispose();
                        return false;
                    }
                }
                // The loop ended without a match, so no instance of this class is open and the
                // caller may go on to show the new form.
                return true;
            }
            else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                // In SystemMdi mode the MDI children of the main form are searched the same way.
                foreach (System.Windows.Forms.Form frm in Globalspace.SystemMainForm.MdiChildren)
                {
                    if (frm.GetType().FullName == form.GetType().FullName)
                    {
                        frm.Activate();
                        form.Dispose();
                        return false;
                    }
                }
                return true;
            }
            else
            {
                // Any other DocumentStyle value gives false. The Open overloads that consult this
                // method then show nothing and raise no error.
                return false;
            }
        }
        #endregion

        #region 窗体是否允许显示
        /// <summary>
        /// 是否显示窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <returns>允许显示窗体</returns>
        public static Boolean AllowShow(this System.String window)
        {
            // This twin of the method above takes the full type name, e.g. "Sales.OrderForm", and
            // compares it with ordinal, case-sensitive string equality against each open form's
            // type.
            if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
            {
                foreach (DockContent frm in Globalspace.SystemDockPanel.Contents)
                {
                    if (frm.GetType().FullName == window)
                    {
                        // Nothing has been constructed at this point, so unlike the Form overload
                        // there is nothing to dispose; the open window is only activated.
                        frm.Activate();
                        return false;
                    }
                }
                return true;
            }
            else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                foreach (System.Windows.Forms.Form frm in Globalspace.SystemMainForm.MdiChildren)
                {
                    // The search runs over the main form's MDI children, the same collection the
                    // Form overload reads.
                    if (frm.GetType().FullName == window)
                    {
                        frm.Activate();
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 是否具有窗体权限
        /// <summary>
        /// 是否具有窗体权限
        /// </summary>
        /// <param name="window">窗体</param>
        /// <returns>具有窗体权限</returns>
        public static Boolean IsHaveRight(this System.String window)
        {
            // Rights come from the Globalspace.UserFunction table. The name passes through
            // SqlFilter.FilterString, is placed in a DataTable.Select filter on column FunTag, and
            // the result is true when at least one row matches. In this file only CreateWindow
            // consults it; the Open, OpenNew, OpenNewCloseOld and OpenDialog overloads do not.
            return Globalspace.UserFunction.Select(String.Format("FunTag = '{0}'", ClassLibrary.UserClass.SqlFilter.FilterString(window))).Length > 0;
        }
        #endregion

        #region 关闭打开窗体
        /// <summary>
        /// 关闭之前打开的窗体
        /// </summary>
        /// <param name="form">窗体</param>
        public static void CloseOld(this System.Windows.Forms.Form form)
        {
            // Closes every open instance of the form's class, matched by full type name. The
            // passed form is closed as well if it has already been shown and is among them.
            if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
            {
                // The index runs from the end because closing a content can remove it from the
                // collection. Counting upward would then skip the element that moves into the
                // freed slot.
                for (int i = Globalspace.SystemDockPanel.Contents.Count() - 1; i >= 0; i--)
                {
                    DockContent frm = (DockContent)Globalspace.SystemDockPanel.Contents.ElementAt(i);
                    if (frm.GetType().FullName == form.GetType().FullName)
                    {
                        // In this mode windows are closed through DockHandler, the same route that
                        // Close, CloseAll and SwitchMode use.
                        frm.DockHandler.Close();
                    }
                }
            }
            else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                // This branch reads Globalspace.SystemMdiClient.MdiChildren, while AllowShow and
                // the name-based CloseOld read Globalspace.SystemMainForm.MdiChildren.
                for (int i = Globalspace.SystemMdiClient.MdiChildren.Count() - 1; i >= 0; i--)
                {
                    System.Windows.Forms.Form frm = Globalspace.SystemMdiClient.MdiChildren.ElementAt(i);
                    if (frm.GetType().FullName == form.GetType().FullName)
                    {
                        frm.Close();
                    }
                }
            }
        }
        #endregion

        #region 关闭打开窗体
        /// <summary>
        /// 关闭之前打开的窗体
        /// </summary>
        /// <param name="window">窗体</param>
        public static void CloseOld(this System.String window)
        {
            // This works like the Form overload but takes the full type name, so it can run before
            // any instance of the new window exists. OpenNewCloseOld(string) relies on that.
            if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
            {
                for (int i = Globalspace.SystemDockPanel.Contents.Count() - 1; i >= 0; i--)
                {
                    DockContent frm = (DockContent)Globalspace.SystemDockPanel.Contents.ElementAt(i);
                    if (frm.GetType().FullName == window)
                    {
                        frm.DockHandler.Close();
                    }
                }
            }
            else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                // Form.MdiChildren returns a fresh array, so closing forms inside this foreach
                // does not disturb the iteration.
                foreach (System.Windows.Forms.Form frm in Globalspace.SystemMainForm.MdiChildren)
                {
                    if (frm.GetType().FullName == window)
                    {
                        frm.Close();
                    }
                }
            }
        }
        #endregion

        #region 窗体激活事件
        /// <summary>
        /// 窗体激活事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        public static void Activited(Object sender, EventArgs e)
        {
            // Every open and create routine below hooks this handler to Activated, so each time a
            // form is activated its icon is reset to Globalspace.SystemLogo. Any exception, for
            // instance from a sender that is not a Form, is swallowed so activation never fails
            // here.
            try
            {
                ((Form)sender).Icon = Globalspace.SystemLogo;
            }
            catch { }
        }
        #endregion
        #endregion

        #region 打开窗体控件模式方法
        #region 设定窗体显示状态
        /// <summary>
        /// 设定窗体显示状态
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="state">窗体状态</param>
        public static void SetDockState(Window window, DockState state)
        {
            // All areas are allowed before the state is assigned, so the requested DockState lies
            // within DockAreas when it is set, whatever restrictions the window had. The window
            // stays dockable anywhere afterwards.
            window.DockAreas = DockAreas.DockBottom | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.Float | DockAreas.Document;
            window.DockState = state;
        }
        #endregion

        #region 设定窗体显示状态与区域
        /// <summary>
        /// 设定窗体显示状态与区域
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="state">窗体状态</param>
        /// <param name="areas">窗体区域</param>
        public static void SetDockStateAndAreas(Window window, DockState state, DockAreas areas)
        {
            // The order matters. First widen to all areas, then move to the new state, then narrow
            // to areas. Narrowing first could exclude the window's current state. The final areas
            // should include state.
            window.DockAreas = DockAreas.DockBottom | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.Float | DockAreas.Document;
            window.DockState = state;
            window.DockAreas = areas;
        }
        #endregion

        #region 创建窗体
        /// <summary>
        /// 创建窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <returns>主控件面板控件活动内容</returns>
        public static IDockContent CreateWindow(System.String window)
        {
            // This single-argument form matches DeserializeDockContent and is the callback
            // LoadFromXml passes to the dock panel. It checks rights and passes no constructor
            // arguments, so the type needs a parameterless constructor and must implement
            // IDockContent. A null result from the overload (no right, or a failure) is passed on
            // as null.
            return (IDockContent)CreateWindow(window, false);
        }

        /// <summary>
        /// 创建窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="args">参数</param>
        /// <param name="ignoreRight">忽略权限</param>
        /// <returns>主控件面板控件活动内容</returns>
        public static Form CreateWindow(System.String window, bool ignoreRight, params object[] args)
        {
            try
            {
                // When no FunTag row matches, null is returned without any error message, unless
                // ignoreRight is true.
                if (!ignoreRight && !IsHaveRight(window))
                {
                    return null;
                }
                // The assembly file is named after the text before the first dot.
                // "Sales.Orders.OrderForm" gives GetAbsolutePath("Sales") + ".dll", and the full
                // name is then looked up in that file. A name with no dot makes IndexOf return -1,
                // so Substring throws and the catch reports it.
                String str = FilePathHelper.GetAbsolutePath(window.Substring(0, window.IndexOf('.'))) + ".dll";
                // Assembly.LoadFile needs an absolute path, which GetAbsolutePath supplies.
                // GetType returns null if the name is not in that assembly, and the constructor
                // lookup below then throws into the catch.
                Type type = Assembly.LoadFile(str).GetType(window);
                // The constructor is chosen by the runtime type of each argument: a string and an
                // int select a (String, Int32) constructor, and empty args select the
                // parameterless one. Type.GetTypeArray throws on a null element, so null cannot be
                // passed as a constructor argument.
                Type[] types = Type.GetTypeArray(args);
                // GetConstructor returns null when no public constructor fits those types, and
                // calling Invoke on it throws. An object that is not a Form fails the cast. Both
                // cases end in the catch.
                Form frm = (Form)type.GetConstructor(types).Invoke(args);                
                
                // The form gets the same setup as in the Open routines, but it is not shown here;
                // showing is left to whoever receives the result.
                frm.Activated += new EventHandler(Activited);
                frm.ControlBox = true;
                frm.MaximizeBox = true;
                frm.MinimizeBox = true;
                frm.ShowInTaskbar = false;
                frm.BackColor = Globalspace.SystemColor;
                frm.FormBorderStyle = FormBorderStyle.Sizable;
                frm.Size = Globalspace.SystemWindowSize;
                frm.Location = Globalspace.SystemWindowLocation;
                frm.StartPosition = FormStartPosition.CenterScreen;                
                if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
                {
                    // In DockingMdi the form must derive from DockContent or the cast throws into
                    // the catch. The tab tooltip copies the caption as it stands after
                    // construction.
                    frm.Icon = Globalspace.SystemLogo;
                    ((DockContent)frm).ToolTipText = frm.Text;
                }
                else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    // In SystemMdi the form only becomes an MDI child of the main form. Unlike the
                    // Open routines, no WindowState is applied here.
                    frm.MdiParent = Globalspace.SystemMainForm;
                }                
                return frm;
            }
            catch (Exception e)
            {
                // Any failure while loading, constructing or configuring is reported through
                // ShowErrorSystemMessage with the full exception text as detail, and null is
                // returned.
                SystemMessageManager.ShowErrorSystemMessage("构造窗体失败！", "构造窗体", e.ToString());
                return null;
            }
        }
        #endregion

        #region 保存窗体配置到Xml
        /// <summary>
        /// 保存窗体配置到Xml
        /// </summary>
        public static void SaveAsXml()
        {
            // Saving is best effort: any exception, including one from writing the file, is
            // swallowed without notice.
            try
            {
                // Contents whose DockState is flagged by DockStateHelper.IsShouldNotSave are
                // closed before saving, so they are not part of the stored layout. The loop runs
                // backwards because closing can remove entries.
                for (int i = Globalspace.SystemDockPanel.Contents.Count() - 1; i >= 0; i--)
                {
                    DockContent frm = (DockContent)Globalspace.SystemDockPanel.Contents.ElementAt(i);
                    if (DockStateHelper.IsShouldNotSave(frm.DockState))
                    {
                        frm.Close();
                    }
                }
                // The path is Globalspace.SystemDockControlsConfigFilePath resolved by the same
                // helper used for assembly paths. LoadFromXml reads the same file.
                String str = FilePathHelper.GetAbsolutePath(Globalspace.SystemDockControlsConfigFilePath);
                Globalspace.SystemDockPanel.SaveAsXml(str);
            }
            catch { }
        }
        #endregion

        #region 从Xml读取窗体配置
        /// <summary>
        /// 从Xml读取窗体配置
        /// </summary>
        public static void LoadFromXml()
        {
            // A missing file means there is no saved layout, so nothing is restored and no error
            // is raised. Any other failure during restore is swallowed as well.
            try
            {
                String str = FilePathHelper.GetAbsolutePath(Globalspace.SystemDockControlsConfigFilePath);
                if (File.Exists(str))
                {
                    // The dock panel calls CreateWindow for each saved content with its stored
                    // string, which CreateWindow treats as a full type name. That path checks
                    // rights, so a window the current user has no FunTag row for comes back as
                    // null.
                    Globalspace.SystemDockPanel.LoadFromXml(str, new DeserializeDockContent(SystemWindowManager.CreateWindow));
                }
            }
            catch { }
        }
        #endregion

        #region 切换模式
        /// <summary>
        /// 切换模式
        /// </summary>
        public static void SwitchMode()
        {
            // Every open window of the current mode is closed before DocumentStyle is flipped,
            // because each close loop reads the collection of the mode being left. Nothing is
            // reopened in the new mode, and any other style value is left unchanged.
            if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
            {
                for (int i = Globalspace.SystemDockPanel.Contents.Count() - 1; i >= 0; i--)
                {
                    DockContent frm = (DockContent)Globalspace.SystemDockPanel.Contents.ElementAt(i);
                    frm.DockHandler.Close();
                }
                Globalspace.SystemDockPanel.DocumentStyle = DocumentStyle.SystemMdi;
            }
            else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                // The loop runs backwards over the MDI client's children, closing each one.
                for (int i = Globalspace.SystemMdiClient.MdiChildren.Count() - 1; i >= 0; i--)
                {
                    System.Windows.Forms.Form frm = Globalspace.SystemMdiClient.MdiChildren.ElementAt(i);
                    frm.Close();
                }
                Globalspace.SystemDockPanel.DocumentStyle = DocumentStyle.DockingMdi;
            }
        }
        #endregion

        #region 关闭窗体
        #region 关闭

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="form">窗体</param>
        public static void Close(System.Windows.Forms.Form form)
        {
            // In DockingMdi the form must be a DockContent or the cast throws. This method has no
            // catch, so that exception reaches the caller.
            if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
            {
                DockContent frm = (DockContent)form;
                frm.DockHandler.Close();
            }
            else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                form.Close();
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        public static void CloseAll()
        {
            // Every content on the dock panel is closed, whatever its DockState, walking backwards
            // because closing can remove entries.
            if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
            {
                for (int i = Globalspace.SystemDockPanel.Contents.Count() - 1; i >= 0; i--)
                {
                    DockContent frm = (DockContent)Globalspace.SystemDockPanel.Contents.ElementAt(i);
                    frm.DockHandler.Close();
                }
            }
            else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                for (int i = Globalspace.SystemMdiClient.MdiChildren.Count() - 1; i >= 0; i--)
                {
                    System.Windows.Forms.Form frm = Globalspace.SystemMdiClient.MdiChildren.ElementAt(i);
                    frm.Close();
                }
            }
        }

        /// <summary>
        /// 关闭窗体除此窗体
        /// </summary>
        /// <param name="form">窗体</param>
        public static void CloseAllExceptThis(System.Windows.Forms.Form form)
        {
            // Unlike CloseOld, this compares references. Every open window except this exact
            // instance is closed, including other instances of the same class.
            if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
            {
                for (int i = Globalspace.SystemDockPanel.Contents.Count() - 1; i >= 0; i--)
                {
                    DockContent frm = (DockContent)Globalspace.SystemDockPanel.Contents.ElementAt(i);
                    if (frm != form)
                    {
                        frm.DockHandler.Close();
                    }
                }
            }
            else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                for (int i = Globalspace.SystemMdiClient.MdiChildren.Count() - 1; i >= 0; i--)
                {
                    System.Windows.Forms.Form frm = Globalspace.SystemMdiClient.MdiChildren.ElementAt(i);
                    if (frm != form)
                    {
                        frm.Close();
                    }
                }
            }
        }
        #endregion
        #endregion

        #region 窗体状态
        /// <summary>
        /// 浮动状态
        /// </summary>
        /// <param name="window">窗体</param>
        public static void Float(Window window)
        {
            // The window floats with its areas limited to Float, so it cannot be docked again by
            // dragging until its areas are widened, for example by AnyWhere.
            SetDockStateAndAreas(window, DockState.Float, DockAreas.Float);
        }
        /// <summary>
        /// 吸附状态
        /// </summary>
        /// <param name="window">窗体</param>
        public static void Dock(Window window)
        {
            // Document is removed from the areas at the end, so a window that is currently a
            // document is first moved to Float.
            if (window.DockState == DockState.Document)
            {
                SetDockState(window, DockState.Float);
            }
            else if (DockStateHelper.IsAutoHide(window.DockState))
            {
                // An auto-hide state is replaced by whatever DockStateHelper.ReverseAutoHideState
                // returns for it, before the areas are narrowed.
                SetDockState(window, DockStateHelper.ReverseAutoHideState(window.DockState));
            }
            // The final areas are the four edges and Float, without Document. For a window already
            // docked at an edge or floating, this line is the only change.
            window.DockAreas = DockAreas.DockBottom | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.Float;
        }
        /// <summary>
        /// 主窗口状态
        /// </summary>
        /// <param name="window">窗体</param>
        public static void Document(Window window)
        {
            // The window becomes a document with its areas limited to Document, so it cannot be
            // dragged out to an edge or into a float.
            SetDockStateAndAreas(window, DockState.Document, DockAreas.Document);
        }
        /// <summary>
        /// 任意位置状态
        /// </summary>
        /// <param name="window">窗体</param>
        public static void AnyWhere(Window window)
        {
            // This only lifts the area limits; the current DockState is kept.
            window.DockAreas = DockAreas.DockBottom | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.Float | DockAreas.Document;
        }
        /// <summary>
        /// 自动隐藏状态
        /// </summary>
        /// <param name="window">窗体</param>
        public static void AutoHide(Window window)
        {
            // The new state is whatever ReverseAutoHideState returns for the current one.
            // SetDockState widens the areas before assigning it, and the next line leaves all
            // areas allowed.
            SetDockState(window, DockStateHelper.ReverseAutoHideState(window.DockState));
            window.DockAreas = DockAreas.DockBottom | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.Float | DockAreas.Document;
        }
        #endregion
        #endregion

        #region 打开窗体非模式方法
        #region 打开窗体

        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="form">窗体</param>
        public static void Open(this System.Windows.Forms.Form form)
        {
            // Default open: maximized in SystemMdi, Document state in DockingMdi, and size reset
            // to Globalspace.SystemWindowSize.
            Open(form, System.Windows.Forms.FormWindowState.Maximized, DockState.Document, true);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="resize">重置大小</param>
        public static void Open(this System.Windows.Forms.Form form, Boolean resize)
        {
            Open(form, System.Windows.Forms.FormWindowState.Maximized, DockState.Document, resize);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="dockstate">停靠状态</param>
        public static void Open(this System.Windows.Forms.Form form, DockState dockstate)
        {
            Open(form, System.Windows.Forms.FormWindowState.Maximized, dockstate, true);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        public static void Open(this System.Windows.Forms.Form form, FormWindowState formwindowstate)
        {
            Open(form, formwindowstate, DockState.Document, true);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        /// <param name="dockstate">停靠状态</param>
        /// <param name="resize">重置大小</param>
        public static void Open(this System.Windows.Forms.Form form, System.Windows.Forms.FormWindowState formwindowstate, DockState dockstate, Boolean resize)
        {
            try
            {
                // This is the single-instance gate. If this class is already open, AllowShow
                // activates the existing window and disposes form, and nothing below runs.
                if (AllowShow(form))
                {
                    // Non-modal windows get a control box, minimize and maximize boxes and a
                    // sizable border, and do not appear on the taskbar.
                    form.Activated += new EventHandler(Activited);
                    form.ControlBox = true;
                    form.MaximizeBox = true;
                    form.MinimizeBox = true;
                    form.ShowInTaskbar = false;
                    form.BackColor = Globalspace.SystemColor;
                    form.FormBorderStyle = FormBorderStyle.Sizable;
                    // With resize false, the form keeps the size it was given by its own
                    // constructor or designer.
                    if (resize)
                    {
                        form.Size = Globalspace.SystemWindowSize;
                    }
                    form.Location = Globalspace.SystemWindowLocation;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    // In DockingMdi the form is shown on the shared dock panel in dockstate, and
                    // formwindowstate is ignored. In SystemMdi the form becomes an MDI child with
                    // formwindowstate applied, and dockstate is ignored. Any other style leaves
                    // the form configured but not shown.
                    if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
                    {
                        // In this branch the form must derive from DockContent, or the casts throw
                        // into the catch below.
                        form.Icon = Globalspace.SystemLogo;
                        ((DockContent)form).ToolTipText = form.Text;
                        ((DockContent)form).Show(Globalspace.SystemDockPanel, dockstate);
                    }
                    else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                    {
                        // MdiParent is set before Show so the form opens inside the main form's
                        // client area.
                        form.MdiParent = Globalspace.SystemMainForm;
                        form.WindowState = formwindowstate;
                        form.Show();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are reported as a message and not thrown. With no return value, the
                // caller cannot tell whether the window opened.
                SystemMessageManager.ShowErrorSystemMessage("打开窗口失败！", "打开非模式窗口", e.ToString());
            }
        }
        #endregion

        #region 打开窗体

        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="args">参数</param>
        /// <param name="window">窗体</param>
        public static void Open(this System.String window, params object[] args)
        {
            // The extra values go to the window's constructor. When the first extra value is a
            // Boolean, DockState or FormWindowState, C# overload resolution binds to the matching
            // overload below and uses it as that option, not as a constructor argument.
            Open(window, System.Windows.Forms.FormWindowState.Maximized, DockState.Document, true, args);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="resize">重置大小</param>
        /// <param name="args">参数</param>
        public static void Open(this System.String window, Boolean resize, params object[] args)
        {
            Open(window, System.Windows.Forms.FormWindowState.Maximized, DockState.Document, resize, args);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="dockstate">停靠状态</param>
        /// <param name="args">参数</param>
        public static void Open(this System.String window, DockState dockstate, params object[] args)
        {
            Open(window, System.Windows.Forms.FormWindowState.Maximized, dockstate, true, args);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        /// <param name="args">参数</param>
        public static void Open(this System.String window, System.Windows.Forms.FormWindowState formwindowstate, params object[] args)
        {
            Open(window, formwindowstate, DockState.Document, true, args);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        /// <param name="dockstate">停靠状态</param>
        /// <param name="resize">重置大小</param>
        /// <param name="args">参数</param>
        public static void Open(this System.String window, System.Windows.Forms.FormWindowState formwindowstate, DockState dockstate, Boolean resize, params object[] args)
        {
            try
            {
                // The name is checked before any assembly is loaded, so an already open window is
                // simply activated and no new instance is constructed.
                if (AllowShow(window))
                {
                    // The same path rule as in CreateWindow applies: the text before the first dot
                    // plus ".dll". A name without a dot throws and is reported by the catch.
                    String str = FilePathHelper.GetAbsolutePath(window.Substring(0, window.IndexOf('.'))) + ".dll";
                    Type type = Assembly.LoadFile(str).GetType(window);
                    Type[] types = Type.GetTypeArray(args);
                    // The constructor is selected by the runtime types of args. No public match,
                    // or a null argument, throws into the catch.
                    Object obj = type.GetConstructor(types).Invoke(args);
                    Form form = (Form)obj;
                    form.Activated += new EventHandler(Activited);
                    form.ControlBox = true;
                    form.MaximizeBox = true;
                    form.MinimizeBox = true;
                    form.ShowInTaskbar = false;
                    form.BackColor = Globalspace.SystemColor;
                    form.FormBorderStyle = FormBorderStyle.Sizable;
                    if (resize)
                    {
                        form.Size = Globalspace.SystemWindowSize;
                    }
                    form.Location = Globalspace.SystemWindowLocation;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
                    {
                        form.Icon = Globalspace.SystemLogo;
                        ((DockContent)form).ToolTipText = form.Text;
                        ((DockContent)form).Show(Globalspace.SystemDockPanel, dockstate);
                    }
                    else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                    {
                        form.MdiParent = Globalspace.SystemMainForm;
                        form.WindowState = formwindowstate;
                        form.Show();
                    }
                }
            }
            catch (Exception e)
            {
                SystemMessageManager.ShowErrorSystemMessage("打开窗口失败！", "打开非模式窗口", e.ToString());
            }
        }
        #endregion

        #region 打开新窗体

        /// <summary>
        /// 打开新窗体
        /// </summary>
        /// <param name="form">窗体</param>
        public static void OpenNew(this System.Windows.Forms.Form form)
        {
            // OpenNew skips AllowShow, so repeated calls can show several instances of the same
            // class side by side.
            OpenNew(form, System.Windows.Forms.FormWindowState.Maximized, DockState.Document, true);
        }
        /// <summary>
        /// 打开新窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="resize">重置大小</param>
        public static void OpenNew(this System.Windows.Forms.Form form, Boolean resize)
        {
            OpenNew(form, System.Windows.Forms.FormWindowState.Maximized, DockState.Document, resize);
        }
        /// <summary>
        /// 打开新窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="dockstate">停靠状态</param>
        public static void OpenNew(this System.Windows.Forms.Form form, DockState dockstate)
        {
            OpenNew(form, System.Windows.Forms.FormWindowState.Maximized, dockstate, true);
        }
        /// <summary>
        /// 打开新窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        public static void OpenNew(this System.Windows.Forms.Form form, FormWindowState formwindowstate)
        {
            OpenNew(form, formwindowstate, DockState.Document, true);
        }
        /// <summary>
        /// 打开新窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        /// <param name="dockstate">停靠状态</param>
        /// <param name="resize">重置大小</param>
        public static void OpenNew(this System.Windows.Forms.Form form, System.Windows.Forms.FormWindowState formwindowstate, DockState dockstate, Boolean resize)
        {
            try
            {
                // The setup and show steps are those of Open, without the single-instance gate.
                form.Activated += new EventHandler(Activited);
                form.ControlBox = true;
                form.MaximizeBox = true;
                form.MinimizeBox = true;
                form.ShowInTaskbar = false;
                form.BackColor = Globalspace.SystemColor;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                if (resize)
                {
                    form.Size = Globalspace.SystemWindowSize;
                }
                form.Location = Globalspace.SystemWindowLocation;
                form.StartPosition = FormStartPosition.CenterScreen;
                if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
                {
                    form.Icon = Globalspace.SystemLogo;
                    ((DockContent)form).ToolTipText = form.Text;
                    ((DockContent)form).Show(Globalspace.SystemDockPanel, dockstate);
                }
                else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    form.MdiParent = Globalspace.SystemMainForm;
                    form.WindowState = formwindowstate;
                    form.Show();
                }
            }
            catch (Exception e)
            {
                SystemMessageManager.ShowErrorSystemMessage("打开窗口失败！", "打开非模式窗口", e.ToString());
            }
        }
        #endregion

        #region 打开新窗体

        /// <summary>
        /// 打开新窗体
        /// </summary>
        /// <param name="args">参数</param>
        /// <param name="window">窗体</param>
        public static void OpenNew(this System.String window, params object[] args)
        {
            OpenNew(window, System.Windows.Forms.FormWindowState.Maximized, DockState.Document, true, args);
        }
        /// <summary>
        /// 打开新窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="resize">重置大小</param>
        /// <param name="args">参数</param>
        public static void OpenNew(this System.String window, Boolean resize, params object[] args)
        {
            OpenNew(window, System.Windows.Forms.FormWindowState.Maximized, DockState.Document, resize, args);
        }
        /// <summary>
        /// 打开新窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="dockstate">停靠状态</param>
        /// <param name="args">参数</param>
        public static void OpenNew(this System.String window, DockState dockstate, params object[] args)
        {
            OpenNew(window, System.Windows.Forms.FormWindowState.Maximized, dockstate, true, args);
        }
        /// <summary>
        /// 打开新窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        /// <param name="args">参数</param>
        public static void OpenNew(this System.String window, System.Windows.Forms.FormWindowState formwindowstate, params object[] args)
        {
            OpenNew(window, formwindowstate, DockState.Document, true, args);
        }
        /// <summary>
        /// 打开新窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        /// <param name="dockstate">停靠状态</param>
        /// <param name="resize">重置大小</param>
        /// <param name="args">参数</param>
        public static void OpenNew(this System.String window, System.Windows.Forms.FormWindowState formwindowstate, DockState dockstate, Boolean resize, params object[] args)
        {
            try
            {
                // Every call loads the assembly and constructs a new instance. Neither AllowShow
                // nor IsHaveRight is consulted.
                String str = FilePathHelper.GetAbsolutePath(window.Substring(0, window.IndexOf('.'))) + ".dll";
                Type type = Assembly.LoadFile(str).GetType(window);
                Type[] types = Type.GetTypeArray(args);
                Object obj = type.GetConstructor(types).Invoke(args);
                System.Windows.Forms.Form form = (System.Windows.Forms.Form)obj;
                form.Activated += new EventHandler(Activited);
                form.ControlBox = true;
                form.MaximizeBox = true;
                form.MinimizeBox = true;
                form.ShowInTaskbar = false;
                form.BackColor = Globalspace.SystemColor;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                if (resize)
                {
                    form.Size = Globalspace.SystemWindowSize;
                }
                form.Location = Globalspace.SystemWindowLocation;
                form.StartPosition = FormStartPosition.CenterScreen;
                if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
                {
                    form.Icon = Globalspace.SystemLogo;
                    ((DockContent)form).ToolTipText = form.Text;
                    ((DockContent)form).Show(Globalspace.SystemDockPanel, dockstate);
                }
                else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    form.MdiParent = Globalspace.SystemMainForm;
                    form.WindowState = formwindowstate;
                    form.Show();
                }
            }
            catch (Exception e)
            {
                SystemMessageManager.ShowErrorSystemMessage("打开窗口失败！", "打开非模式窗口", e.ToString());
            }
        }
        #endregion

        #region 打开新窗体关闭旧窗体

        /// <summary>
        /// 打开新窗体关闭旧窗体
        /// </summary>
        /// <param name="form">窗体</param>
        public static void OpenNewCloseOld(this System.Windows.Forms.Form form)
        {
            OpenNewCloseOld(form, System.Windows.Forms.FormWindowState.Maximized, DockState.Document, true);
        }
        /// <summary>
        /// 打开新窗体关闭旧窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="resize">重置大小</param>
        public static void OpenNewCloseOld(this System.Windows.Forms.Form form, Boolean resize)
        {
            OpenNewCloseOld(form, System.Windows.Forms.FormWindowState.Maximized, DockState.Document, resize);
        }
        /// <summary>
        /// 打开新窗体关闭旧窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="dockstate">停靠状态</param>
        public static void OpenNewCloseOld(this System.Windows.Forms.Form form, DockState dockstate)
        {
            OpenNewCloseOld(form, System.Windows.Forms.FormWindowState.Maximized, dockstate, true);
        }
        /// <summary>
        /// 打开新窗体关闭旧窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        public static void OpenNewCloseOld(this System.Windows.Forms.Form form, FormWindowState formwindowstate)
        {
            OpenNewCloseOld(form, formwindowstate, DockState.Document, true);
        }
        /// <summary>
        /// 打开新窗体关闭旧窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        /// <param name="dockstate">停靠状态</param>
        /// <param name="resize">重置大小</param>
        public static void OpenNewCloseOld(this System.Windows.Forms.Form form, System.Windows.Forms.FormWindowState formwindowstate, DockState dockstate, Boolean resize)
        {
            try
            {
                // Older instances of this class are closed before the form is configured and
                // shown. If this form itself has already been shown, it matches by type and is
                // closed too.
                CloseOld(form);
                form.Activated += new EventHandler(Activited);
                form.ControlBox = true;
                form.MaximizeBox = true;
                form.MinimizeBox = true;
                form.ShowInTaskbar = false;
                form.BackColor = Globalspace.SystemColor;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                if (resize)
                {
                    form.Size = Globalspace.SystemWindowSize;
                }
                form.Location = Globalspace.SystemWindowLocation;
                form.StartPosition = FormStartPosition.CenterScreen;
                if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
                {
                    form.Icon = Globalspace.SystemLogo;
                    ((DockContent)form).ToolTipText = form.Text;
                    ((DockContent)form).Show(Globalspace.SystemDockPanel, dockstate);
                }
                else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    form.MdiParent = Globalspace.SystemMainForm;
                    form.WindowState = formwindowstate;
                    form.Show();
                }
            }
            catch (Exception e)
            {
                SystemMessageManager.ShowErrorSystemMessage("打开窗口失败！", "打开非模式窗口", e.ToString());
            }
        }
        #endregion

        #region 打开新窗体关闭旧窗体

        /// <summary>
        /// 打开新窗体关闭旧窗体
        /// </summary>
        /// <param name="args">参数</param>
        /// <param name="window">窗体</param>
        public static void OpenNewCloseOld(this System.String window, params object[] args)
        {
            OpenNewCloseOld(window, System.Windows.Forms.FormWindowState.Maximized, DockState.Document, true, args);
        }
        /// <summary>
        /// 打开新窗体关闭旧窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="resize">重置大小</param>
        /// <param name="args">参数</param>
        public static void OpenNewCloseOld(this System.String window, Boolean resize, params object[] args)
        {
            OpenNewCloseOld(window, System.Windows.Forms.FormWindowState.Maximized, DockState.Document, resize, args);
        }
        /// <summary>
        /// 打开新窗体关闭旧窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="dockstate">停靠状态</param>
        /// <param name="args">参数</param>
        public static void OpenNewCloseOld(this System.String window, DockState dockstate, params object[] args)
        {
            OpenNewCloseOld(window, System.Windows.Forms.FormWindowState.Maximized, dockstate, true, args);
        }
        /// <summary>
        /// 打开新窗体关闭旧窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        /// <param name="args">参数</param>
        public static void OpenNewCloseOld(this System.String window, System.Windows.Forms.FormWindowState formwindowstate, params object[] args)
        {
            OpenNewCloseOld(window, formwindowstate, DockState.Document, true, args);
        }
        /// <summary>
        /// 打开新窗体关闭旧窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        /// <param name="dockstate">停靠状态</param>
        /// <param name="resize">重置大小</param>
        /// <param name="args">参数</param>
        public static void OpenNewCloseOld(this System.String window, System.Windows.Forms.FormWindowState formwindowstate, DockState dockstate, Boolean resize, params object[] args)
        {
            try
            {
                // Existing windows are closed by name before the assembly is loaded. If loading or
                // construction then fails, the old windows are already gone and only the error
                // message is shown.
                CloseOld(window);
                String str = FilePathHelper.GetAbsolutePath(window.Substring(0, window.IndexOf('.'))) + ".dll";
                Type type = Assembly.LoadFile(str).GetType(window);
                Type[] types = Type.GetTypeArray(args);
                Object obj = type.GetConstructor(types).Invoke(args);
                Form form = (Form)obj;
                form.Activated += new EventHandler(Activited);
                form.ControlBox = true;
                form.MaximizeBox = true;
                form.MinimizeBox = true;
                form.ShowInTaskbar = false;
                form.BackColor = Globalspace.SystemColor;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                if (resize)
                {
                    form.Size = Globalspace.SystemWindowSize;
                }
                form.Location = Globalspace.SystemWindowLocation;
                form.StartPosition = FormStartPosition.CenterScreen;
                if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
                {
                    form.Icon = Globalspace.SystemLogo;
                    ((DockContent)form).ToolTipText = form.Text;
                    ((DockContent)form).Show(Globalspace.SystemDockPanel, dockstate);
                }
                else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    form.MdiParent = Globalspace.SystemMainForm;
                    form.WindowState = formwindowstate;
                    form.Show();
                }
            }
            catch (Exception e)
            {
                SystemMessageManager.ShowErrorSystemMessage("打开窗口失败！", "打开非模式窗口", e.ToString());
            }
        }
        #endregion
        #endregion

        #region 打开窗体模式方法
        #region 打开窗体

        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="form">窗体</param>
        public static DialogResult OpenDialog(this System.Windows.Forms.Form form)
        {
            // Default dialog: Normal window state, with the modal size and location from
            // Globalspace.
            return OpenDialog(form, System.Windows.Forms.FormWindowState.Normal, true);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="resize">重置大小</param>
        public static DialogResult OpenDialog(this System.Windows.Forms.Form form, Boolean resize)
        {
            return OpenDialog(form, System.Windows.Forms.FormWindowState.Normal, resize);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        public static DialogResult OpenDialog(this System.Windows.Forms.Form form, System.Windows.Forms.FormWindowState formwindowstate)
        {
            return OpenDialog(form, formwindowstate, true);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        /// <param name="resize">重置大小</param>
        public static DialogResult OpenDialog(this System.Windows.Forms.Form form, System.Windows.Forms.FormWindowState formwindowstate, Boolean resize)
        {
            try
            {
                // Modal chrome differs from the non-modal paths: a fixed single border with no
                // minimize or maximize box.
                form.Activated += new EventHandler(Activited);
                form.ControlBox = true;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.BackColor = Globalspace.SystemColor;
                form.FormBorderStyle = FormBorderStyle.FixedSingle;
                // With resize true, size and location come from the modal Globalspace defaults,
                // and the start position is Manual so that Location is used. With resize false,
                // the form keeps its own size and is centred on the screen.
                if (resize)
                {
                    form.Size = Globalspace.SystemWindowSizeModal;
                    form.Location = Globalspace.SystemWindowLocationModal;
                    form.StartPosition = FormStartPosition.Manual;
                }
                else
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                }
                form.WindowState = formwindowstate;
                // ShowDialog blocks until the form closes and returns its DialogResult. The form
                // is not attached to the dock panel or the MDI parent, and no single-instance
                // check is made.
                return form.ShowDialog();
            }
            catch (Exception e)
            {
                // Unlike the non-modal methods, failures are passed back to the caller instead of
                // being shown as a message.
                throw e;
            }
        }
        #endregion

        #region 打开窗体

        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="args">参数</param>
        /// <param name="window">窗体</param>
        public static DialogResult OpenDialog(this System.String window, params object[] args)
        {
            // As with Open, a leading Boolean or FormWindowState in the extra values binds to the
            // matching overload rather than to the constructor.
            return OpenDialog(window, System.Windows.Forms.FormWindowState.Normal, true, args);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="resize">重置大小</param>
        /// <param name="args">参数</param>
        public static DialogResult OpenDialog(this System.String window, Boolean resize, params object[] args)
        {
            return OpenDialog(window, System.Windows.Forms.FormWindowState.Normal, resize, args);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        /// <param name="args">参数</param>
        public static DialogResult OpenDialog(this System.String window, System.Windows.Forms.FormWindowState formwindowstate, params object[] args)
        {
            return OpenDialog(window, formwindowstate, true, args);
        }
        /// <summary>
        /// 打开窗体
        /// </summary>
        /// <param name="window">窗体</param>
        /// <param name="formwindowstate">窗体状态</param>
        /// <param name="resize">重置大小</param>
        /// <param name="args">参数</param>
        public static DialogResult OpenDialog(this System.String window, System.Windows.Forms.FormWindowState formwindowstate, Boolean resize, params object[] args)
        {
            try
            {
                // The assembly file is resolved from the name's prefix before the first dot, the
                // same way CreateWindow does it.
                String str = FilePathHelper.GetAbsolutePath(window.Substring(0, window.IndexOf('.'))) + ".dll";
                Type type = Assembly.LoadFile(str).GetType(window);
                Type[] types = Type.GetTypeArray(args);
                // A new instance is built on every call from the runtime types of args, with no
                // rights check. A failed lookup, a null argument or an object that is not a Form
                // throws, and the exception is passed to the caller.
                Object obj = type.GetConstructor(types).Invoke(args);
                Form form = (Form)obj;
                form.Activated += new EventHandler(Activited);
                form.ControlBox = true;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.BackColor = Globalspace.SystemColor;
                form.FormBorderStyle = FormBorderStyle.FixedSingle;
                if (resize)
                {
                    form.Size = Globalspace.SystemWindowSizeModal;
                    form.Location = Globalspace.SystemWindowLocationModal;
                    form.StartPosition = FormStartPosition.Manual;
                }
                else
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                }
                form.WindowState = formwindowstate;
                return form.ShowDialog();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
        #endregion
    }
}
