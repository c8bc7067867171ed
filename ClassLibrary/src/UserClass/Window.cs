/*
 * Window is a DockContent that adds keyboard helpers and a tab context menu for switching how the
 * window is docked. At load it numbers the TabIndex of every nested control in the order given by
 * a VerticalLine key, and it renumbers whenever controls are added or removed. When TabOnEnter is
 * on, pressing Enter in a control sends a Tab so focus moves on. Controls and types in the NoEnter
 * lists lose TabStop during numbering, and those in the NoLeave lists keep focus on Enter. Both
 * the menu items and DockStateChanged go through the private WindowMenuState setter, which asks
 * SystemWindowManager to change the mode and refreshes each item's Enabled and Checked marks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.ComponentModel;
using System.Windows.Forms;

using ClassLibrary.SystemClass;

using WeifenLuo.WinFormsUI.Docking;

namespace ClassLibrary.UserClass
{
    [Designer(typeof(WindowDesigner))]
    public class Window : DockContent
    {
        #region 基础窗体

        /// <summary>
        /// Win32 key-down message ids. Keys pressed together with Alt arrive as WM_SYSKEYDOWN, so
        /// ProcessCmdKey accepts both.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;

        /// <summary>
        /// 当用户按 Escape 键时，是否关闭窗口。
        /// </summary>
        [
        Category("行为"),
        Description("当用户按 Escape 键时，是否关闭窗口。"),
        Browsable(true),
        DefaultValue(false)
        ]
        public bool CloseOnEscape
        {
            get
            {
                return _closeOnEscape;
            }
            set
            {
                _closeOnEscape = value;
            }
        }
        /// <summary>
        /// ProcessCmdKey reads this field directly on every key-down message.
        /// </summary>
        private bool _closeOnEscape = false;

        /// <summary>
        /// 当用户按 Enter 键时，是否根据 TabIndex 切换焦点。
        /// </summary>
        [
        Category("行为"),
        Description("当用户按 Enter 键时，是否根据 TabIndex 切换焦点。"),
        Browsable(true),
        DefaultValue(false)
        ]
        public bool TabOnEnter
        {
            get
            {
                return _tabOnEnter;
            }
            set
            {
                // The change check stops handlers from being attached twice: SetTabOnEnter only
                // uses +=, so running it on a tree that is already hooked would make one Enter
                // press send two Tabs.
                if (value != _tabOnEnter)
                {
                    _tabOnEnter = value;

                    // True walks the whole control tree from the window and hooks KeyDown and
                    // ControlAdded; false walks the current tree and unhooks them.
                    if (_tabOnEnter == true)
                    {
                        SetTabOnEnter(this);
                    }
                    else
                    {
                        UnSetTabOnEnter(this);
                    }
                }
            }
        }
        private bool _tabOnEnter = false;

        /// <summary>
        /// 当用户设置该属性时，重置 Window 中所有控件的 TabIndex。
        /// </summary>
        [
        Category("行为"),
        Description("当用户设置该属性时，重置 Window 中所有控件的 TabIndex。"),
        Browsable(true),
        DefaultValue(false),
        DesignOnly(true),
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public bool TabOnReset
        {
            get
            {
                return _tabOnReset;
            }
            set
            {
                // Both true and false trigger ResetTabIndex, so in the property grid this property
                // works as a button. Because it is hidden from serialization, its value is never
                // written into the form's code.
                _tabOnReset = value;

                ResetTabIndex();
            }
        }
        private bool _tabOnReset = false;

        /// <summary>
        /// 当用户按 Enter 键时，不获取焦点的控件列表。
        /// </summary>
        [
        Category("行为"),
        Description("当用户按 Enter 键时，不获取焦点的控件列表。"),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public List<Control> NoEnterControlList
        {
            get
            {
                // The list is created on first read, so callers can Add to it without a null
                // check. ResetTabIndex, SetTabIndex and ControlOnKeyDown read the field itself and
                // treat null as an empty list.
                if (_noEnterControlList == null)
                {
                    _noEnterControlList = new List<Control>();
                }

                return _noEnterControlList;
            }
            set
            {
                _noEnterControlList = value;
            }
        }
        private List<Control> _noEnterControlList;

        /// <summary>
        /// 当用户按 Enter 键时，不获取焦点的类型列表。
        /// </summary>
        [
        Category("行为"),
        Description("当用户按 Enter 键时，不获取焦点的类型列表。"),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public List<Type> NoEnterTypeList
        {
            get
            {
                // The backing field is static, so replacing or editing this list affects every
                // Window instance, not only this one. Setting it to null makes Contains throw the
                // next time tab numbering runs.
                return _noEenterTypeList;
            }
            set
            {
                _noEenterTypeList = value;
            }
        }

        /// <summary>
        /// 当用户按 Enter 键时，不失去焦点的控件列表。
        /// </summary>
        [
        Category("行为"),
        Description("当用户按 Enter 键时，不失去焦点的控件列表。"),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public List<Control> NoLeaveControlList
        {
            get
            {
                // Created lazily like NoEnterControlList. ControlOnKeyDown reads the field and
                // treats null as empty.
                if (_noLeaveControlList == null)
                {
                    _noLeaveControlList = new List<Control>();
                }

                return _noLeaveControlList;
            }
            set
            {
                _noLeaveControlList = value;
            }
        }
        private List<Control> _noLeaveControlList;

        /// <summary>
        /// 当用户按 Enter 键时，不失去焦点的类型列表。
        /// </summary>
        [
        Category("行为"),
        Description("当用户按 Enter 键时，不失去焦点的类型列表。"),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public List<Type> NoLeaveTypeList
        {
            get
            {
                // Also static: the list is shared by every Window and is read by ControlOnKeyDown
                // on each Enter press.
                return _noLeaveTypeList;
            }
            set
            {
                _noLeaveTypeList = value;
            }
        }

        /// <summary>
        /// 获取一个值，用以指示控件当前是否处于设计时。如果处于设计时，则为 true；否则为 false。
        /// </summary>
        [
        Category("行为"),
        Description("获取一个值，用以指示控件当前是否处于设计时。如果处于设计时，则为 true；否则为 false。"),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        protected bool DesignTime
        {
            get
            {
                // The getter returns false, so OnLoad runs SetTabIndex in every case.
                return false;
            }
        }

        /// <summary>
        /// 菜单类。
        /// </summary>
        [
        DesignTimeVisible(false)
        ]
        private class MenuStrip : ContextMenu
        {
        }
        /// <summary>
        /// Defaults for NoEnterTypeList. A Button, LinkLabel or SplitContainer, or any subclass of
        /// them, has its TabStop cleared during numbering but still receives a TabIndex.
        /// </summary>
        private static List<Type> _noEenterTypeList = new List<Type>()
        {
            typeof(Button),
            typeof(LinkLabel),
            typeof(SplitContainer)
        };

        /// <summary>
        /// Default for NoLeaveTypeList: pressing Enter in a RichTextBox, or in a subclass of it,
        /// sends no Tab.
        /// </summary>
        private static List<Type> _noLeaveTypeList = new List<Type>()
        {
            typeof(RichTextBox)
        };

        /// <summary>
        /// The context menu and its items are built once in the constructor. The WindowMenuState
        /// setter uses the five mode items again to update their Enabled and Checked marks.
        /// </summary>
        private MenuStrip WindowMenu
        {
            get;
            set;
        }

        private MenuItem WindowMenuItemClose
        {
            get;
            set;
        }

        private MenuItem WindowMenuItemCloseAll
        {
            get;
            set;
        }

        private MenuItem WindowMenuItemCloseAllExceptThis
        {
            get;
            set;
        }

        private MenuItem WindowMenuItemSeparator
        {
            get;
            set;
        }

        private MenuItem WindowMenuItemFloat
        {
            get;
            set;
        }

        private MenuItem WindowMenuItemDock
        {
            get;
            set;
        }

        private MenuItem WindowMenuItemDocument
        {
            get;
            set;
        }

        private MenuItem WindowMenuItemAnyWhere
        {
            get;
            set;
        }

        private MenuItem WindowMenuItemAutoHide
        {
            get;
            set;
        }

        /// <summary>
        /// Its default value is MenuState.Float, the first enum member. The constructor never runs
        /// the setter, so the items keep their MenuItem defaults (enabled, unchecked) until the
        /// first DockStateChanged.
        /// </summary>
        private MenuState windowMenuState;

        private MenuState WindowMenuState
        {
            get
            {
                return windowMenuState;
            }
            set
            {
                // The handler is detached while the setter runs, so a DockStateChanged raised by
                // the SystemWindowManager calls below cannot re-enter WindowOnDockStateChanged,
                // which assigns this same property. It is reattached at the end.
                DockStateChanged -= WindowOnDockStateChanged;

                windowMenuState = value;

                if (windowMenuState == MenuState.Float)
                {
                    // Float mode: AutoHide is disabled and only Float is checked.
                    SystemWindowManager.Float(this);

                    WindowMenuItemFloat.Enabled = true;
                    WindowMenuItemDock.Enabled = true;
                    WindowMenuItemDocument.Enabled = true;
                    WindowMenuItemAnyWhere.Enabled = true;
                    WindowMenuItemAutoHide.Enabled = false;

                    WindowMenuItemFloat.Checked = true;
                    WindowMenuItemDock.Checked = false;
                    WindowMenuItemDocument.Checked = false;
                    WindowMenuItemAnyWhere.Checked = false;
                    WindowMenuItemAutoHide.Checked = false;
                }
                else if (windowMenuState == MenuState.Dock)
                {
                    SystemWindowManager.Dock(this);

                    WindowMenuItemFloat.Enabled = true;
                    WindowMenuItemDock.Enabled = true;
                    WindowMenuItemDocument.Enabled = true;
                    WindowMenuItemAnyWhere.Enabled = true;
                    // AutoHide is offered only when DockStateHelper.IsDock reports the DockState
                    // that results from the call above.
                    if (DockStateHelper.IsDock(DockState))
                    {
                        WindowMenuItemAutoHide.Enabled = true;
                    }
                    else
                    {
                        WindowMenuItemAutoHide.Enabled = false;
                    }

                    WindowMenuItemFloat.Checked = false;
                    WindowMenuItemDock.Checked = true;
                    WindowMenuItemDocument.Checked = false;
                    WindowMenuItemAnyWhere.Checked = false;
                    WindowMenuItemAutoHide.Checked = false;
                }
                else if (windowMenuState == MenuState.Document)
                {
                    SystemWindowManager.Document(this);

                    WindowMenuItemFloat.Enabled = true;
                    WindowMenuItemDock.Enabled = true;
                    WindowMenuItemDocument.Enabled = true;
                    WindowMenuItemAnyWhere.Enabled = true;
                    WindowMenuItemAutoHide.Enabled = false;

                    WindowMenuItemFloat.Checked = false;
                    WindowMenuItemDock.Checked = false;
                    WindowMenuItemDocument.Checked = true;
                    WindowMenuItemAnyWhere.Checked = false;
                    WindowMenuItemAutoHide.Checked = false;
                }
                else if (windowMenuState == MenuState.AnyWhere)
                {
                    SystemWindowManager.AnyWhere(this);

                    // The marks depend on the resulting DockState. AutoHide is disabled when the
                    // window is floating or a document and enabled when it is docked. In any other
                    // state the items keep their previous marks, while the field still holds
                    // AnyWhere.
                    if (DockState == DockState.Float || DockState == DockState.Document)
                    {
                        WindowMenuItemFloat.Enabled = true;
                        WindowMenuItemDock.Enabled = true;
                        WindowMenuItemDocument.Enabled = true;
                        WindowMenuItemAnyWhere.Enabled = true;
                        WindowMenuItemAutoHide.Enabled = false;

                        WindowMenuItemFloat.Checked = false;
                        WindowMenuItemDock.Checked = false;
                        WindowMenuItemDocument.Checked = false;
                        WindowMenuItemAnyWhere.Checked = true;
                        WindowMenuItemAutoHide.Checked = false;
                    }
                    else if (DockStateHelper.IsDock(DockState))
                    {
                        WindowMenuItemFloat.Enabled = true;
                        WindowMenuItemDock.Enabled = true;
                        WindowMenuItemDocument.Enabled = true;
                        WindowMenuItemAnyWhere.Enabled = true;
                        WindowMenuItemAutoHide.Enabled = true;

                        WindowMenuItemFloat.Checked = false;
                        WindowMenuItemDock.Checked = false;
                        WindowMenuItemDocument.Checked = false;
                        WindowMenuItemAnyWhere.Checked = true;
                        WindowMenuItemAutoHide.Checked = false;
                    }
                }
                else if (windowMenuState == MenuState.AutoHide)
                {
                    SystemWindowManager.AutoHide(this);

                    // If the window really ended up auto-hidden, every mode item except AutoHide
                    // is disabled and AutoHide is checked.
                    if (DockStateHelper.IsAutoHide(DockState))
                    {
                        WindowMenuItemFloat.Enabled = false;
                        WindowMenuItemDock.Enabled = false;
                        WindowMenuItemDocument.Enabled = false;
                        WindowMenuItemAnyWhere.Enabled = false;
                        WindowMenuItemAutoHide.Enabled = true;

                        WindowMenuItemFloat.Checked = false;
                        WindowMenuItemDock.Checked = false;
                        WindowMenuItemDocument.Checked = false;
                        WindowMenuItemAnyWhere.Checked = false;
                        WindowMenuItemAutoHide.Checked = true;

                        windowMenuState = MenuState.AutoHide;
                    }
                    else if (DockStateHelper.IsDock(DockState))
                    {
                        WindowMenuItemFloat.Enabled = true;
                        WindowMenuItemDock.Enabled = true;
                        WindowMenuItemDocument.Enabled = true;
                        WindowMenuItemAnyWhere.Enabled = true;
                        WindowMenuItemAutoHide.Enabled = true;

                        WindowMenuItemFloat.Checked = false;
                        WindowMenuItemDock.Checked = false;
                        WindowMenuItemDocument.Checked = false;
                        WindowMenuItemAnyWhere.Checked = true;
                        WindowMenuItemAutoHide.Checked = false;

                        windowMenuState = MenuState.AnyWhere;
                    }
                }

                DockStateChanged += WindowOnDockStateChanged;
            }
        }

        /// <summary>
        /// Modes chosen from the menu. AnyWhere and AutoHide can both be active while the window is
        /// docked, which is why the chosen mode is stored apart from DockState.
        /// </summary>
        private enum MenuState
        {
            Float,
            Dock,
            Document,
            AnyWhere,
            AutoHide
        }

        /// <summary>
        /// 初始化窗口。
        /// </summary>
        public Window()
        {
            // Builds the tab context menu: three close commands, a separator, then five mode
            // items, each of which only assigns WindowMenuState.
            WindowMenu = new MenuStrip();

            WindowMenuItemClose = new MenuItem();
            WindowMenuItemCloseAll = new MenuItem();
            WindowMenuItemCloseAllExceptThis = new MenuItem();
            WindowMenuItemSeparator = new MenuItem();
            WindowMenuItemFloat = new MenuItem();
            WindowMenuItemDock = new MenuItem();
            WindowMenuItemDocument = new MenuItem();
            WindowMenuItemAnyWhere = new MenuItem();
            WindowMenuItemAutoHide = new MenuItem();

            WindowMenuItemClose.Text = "关闭(&C)";
            WindowMenuItemClose.Shortcut = Shortcut.CtrlF4;
            // The click calls Window's own Close below, which hides Form.Close.
            WindowMenuItemClose.Click += (sender, e) =>
            {
                Close();
            };

            WindowMenuItemCloseAll.Text = "全部关闭(&A)";
            WindowMenuItemCloseAll.Click += (sender, e) =>
            {
                SystemWindowManager.CloseAll();
            };

            WindowMenuItemCloseAllExceptThis.Text = "除此之外全部关闭(&E)";
            WindowMenuItemCloseAllExceptThis.Click += (sender, e) =>
            {
                SystemWindowManager.CloseAllExceptThis(this);
            };

            // A MenuItem whose Text is "-" is drawn as a separator line.
            WindowMenuItemSeparator.Text = "-";

            WindowMenuItemFloat.Text = "浮动(&F)";
            WindowMenuItemFloat.Click += (sender, e) =>
            {
                WindowMenuState = MenuState.Float;
            };

            WindowMenuItemDock.Text = "可停靠(&K)";
            WindowMenuItemDock.Click += (sender, e) =>
            {
                WindowMenuState = MenuState.Dock;
            };

            WindowMenuItemDocument.Text = "选项卡式文档(&T)";
            WindowMenuItemDocument.Click += (sender, e) =>
            {
                WindowMenuState = MenuState.Document;
            };

            WindowMenuItemAnyWhere.Text = "任意停靠(&L)";
            WindowMenuItemAnyWhere.Click += (sender, e) =>
            {
                WindowMenuState = MenuState.AnyWhere;
            };

            WindowMenuItemAutoHide.Text = "自动隐藏(&H)";
            WindowMenuItemAutoHide.Click += (sender, e) =>
            {
                WindowMenuState = MenuState.AutoHide;
            };

            WindowMenu.MenuItems.AddRange(new MenuItem[]
            {
                WindowMenuItemClose,
                WindowMenuItemCloseAll,
                WindowMenuItemCloseAllExceptThis,
                WindowMenuItemSeparator,
                WindowMenuItemFloat,
                WindowMenuItemDock,
                WindowMenuItemDocument,
                WindowMenuItemAnyWhere,
                WindowMenuItemAutoHide
            });

            // Sets this menu as DockContent's tab context menu.
            TabPageContextMenu = WindowMenu;

            // Attached last because the handler assigns WindowMenuState, and its setter uses the
            // menu items created above.
            DockStateChanged += WindowOnDockStateChanged;
        }

        /// <summary>
        /// 引发 Load 事件。
        /// </summary>
        /// <param name="e">包含事件数据的 EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs at load, when the controls built in the constructor are in place. SetTabIndex
            // also hooks ControlAdded and ControlRemoved, so later changes to the tree get
            // renumbered.
            if (DesignTime == false)
            {
                SetTabIndex(this);
            }
        }

        /// <summary>
        /// 在处理 Windows 消息之前预处理该消息。
        /// </summary>
        /// <param name="msg">要处理的 Windows Message</param>
        /// <param name="keyData">表示按键的 Keys 值之一</param>
        /// <returns>如果筛选器中断了 Message，则为 true；否则为 false。</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                // Escape closes the window, but the message still goes on to base.ProcessCmdKey,
                // so the return value always comes from the base class.
                if (keyData == Keys.Escape && _closeOnEscape == true)
                {
                    Close();
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 关闭窗口。
        /// </summary>
        public new void Close()
        {
            // How the window closes depends on the shared dock panel's DocumentStyle: DockingMdi
            // closes through DockHandler, SystemMdi through Form.Close, and any other style leaves
            // the window open. Globalspace.SystemDockPanel must be set before this is called.
            if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.DockingMdi)
            {
                DockHandler.Close();
            }
            else if (Globalspace.SystemDockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                base.Close();
            }
        }

        /// <summary>
        /// 重置窗口中所有子控件的 TabIndex。
        /// </summary>
        public void ResetTabIndex()
        {
            // Same numbering as SetTabIndex, but it hooks no events. TabOnReset and the designer's
            // smart tag call it.
            ResetTabIndex(this);
        }

        /// <summary>
        /// 递归地重置控件中所有子控件的 TabIndex。
        /// </summary>
        private void ResetTabIndex(Control control)
        {
            if (control == null)
            {
                return;
            }

            // Children are sorted by a VerticalLine key built from each control, and each child
            // gets its position in that order as its TabIndex. With three children the first gets
            // 0, the next 1 and the last 2, and numbering starts again at 0 inside every
            // container.
            var sequ = control.Controls.Cast<Control>().ToList().OrderBy(a => new VerticalLine(a));

            for (int i = 0; i < sequ.Count(); i++)
            {
                Control c = sequ.ElementAt(i);

                // A control that is in NoEnterControlList, or whose type matches the type list,
                // has TabStop set to false through reflection on its runtime type. Tab, and
                // therefore the Tab that Enter sends, then skips it.
                if ((_noEnterControlList != null && _noEnterControlList.Contains(c)) ||
                    Contains(_noEenterTypeList, c))
                {
                    c.GetType().GetProperty("TabStop").SetValue(c, false, null);
                }

                c.TabIndex = i;

                ResetTabIndex(c);
            }
        }

        /// <summary>
        /// 递归地设置控件中所有子控件的 TabIndex。
        /// </summary>
        private void SetTabIndex(Control control)
        {
            if (control == null)
            {
                return;
            }

            // Removing each handler before adding it keeps one handler per container, even though
            // SetTabIndex runs again on the same containers every time a child is added or
            // removed.
            control.ControlAdded -= ControlOnSetTabIndex;
            control.ControlAdded += ControlOnSetTabIndex;
            control.ControlRemoved -= ControlOnSetTabIndex;
            control.ControlRemoved += ControlOnSetTabIndex;

            var sequ = control.Controls.Cast<Control>().ToList().OrderBy(a => new VerticalLine(a));

            for (int i = 0; i < sequ.Count(); i++)
            {
                Control c = sequ.ElementAt(i);

                // Same TabStop rule as in ResetTabIndex.
                if ((_noEnterControlList != null && _noEnterControlList.Contains(c)) ||
                    Contains(_noEenterTypeList, c))
                {
                    c.GetType().GetProperty("TabStop").SetValue(c, false, null);
                }

                c.TabIndex = i;

                SetTabIndex(c);
            }
        }

        /// <summary>
        /// 递归地设置控件中所有子控件的 KeyDown 事件回调。
        /// </summary>
        private void SetTabOnEnter(Control control)
        {
            if (control == null)
            {
                return;
            }

            // Every control in the tree gets the KeyDown handler, containers included. The
            // ControlAdded handler extends this to controls added later.
            control.KeyDown += ControlOnKeyDown;
            control.ControlAdded += ControlOnSetTabOnEnter;

            foreach (Control c in control.Controls)
            {
                SetTabOnEnter(c);
            }
        }

        /// <summary>
        /// 递归地移除控件中所有子控件的 KeyDown 事件回调。
        /// </summary>
        private void UnSetTabOnEnter(Control control)
        {
            if (control == null)
            {
                return;
            }

            // Walks the current tree and removes the same two handlers. Using -= on a control that
            // never had them does nothing.
            control.KeyDown -= ControlOnKeyDown;
            control.ControlAdded -= ControlOnSetTabOnEnter;

            foreach (Control c in control.Controls)
            {
                UnSetTabOnEnter(c);
            }
        }

        /// <summary>
        /// 控件 KeyDown 的回调函数。
        /// </summary>
        private void ControlOnKeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is acted on here. SendKeys.Send("{Tab}") queues a Tab keystroke, so focus
            // moves to the next TabStop control in TabIndex order. A control listed in
            // NoLeaveControlList, or of a type in NoLeaveTypeList, gets no Tab, and a null
            // NoLeaveControlList counts as empty.
            if (e.KeyValue == 13) //13是回车的键值
            {
                Control c = (Control)sender;

                if ((_noLeaveControlList == null || _noLeaveControlList.Contains(c) == false) &&
                    Contains(_noLeaveTypeList, c) == false)
                {
                    SendKeys.Send("{Tab}");
                }
            }
        }

        /// <summary>
        /// 控件 ControlAdded 的回调函数。
        /// </summary>
        private void ControlOnSetTabIndex(object sender, ControlEventArgs e)
        {
            // Renumbers the whole subtree of the changed control's parent. If Parent is null,
            // SetTabIndex returns at its null guard.
            SetTabIndex(e.Control.Parent);
        }

        /// <summary>
        /// 控件 ControlAdded 的回调函数。
        /// </summary>
        private void ControlOnSetTabOnEnter(object sender, ControlEventArgs e)
        {
            // Hooks the newly added control and every control already inside it.
            SetTabOnEnter(e.Control);
        }

        /// <summary>
        /// 自身 DockStateChanged 的回调函数。
        /// </summary>
        private void WindowOnDockStateChanged(object sender, EventArgs e)
        {
            // Picks a mode from the new DockState and the current mode, then assigns it so the
            // setter refreshes the marks. Example: a window in Dock mode that becomes auto-hidden
            // moves to AutoHide, and when it returns to a docked state from AutoHide it becomes
            // AnyWhere, not Dock.
            if (DockStateHelper.IsFloat(DockState))
            {
                // Floating: Float, Dock and AnyWhere are kept, and Document or AutoHide become
                // Float.
                if (WindowMenuState == MenuState.Float)
                {
                    WindowMenuState = MenuState.Float;
                }
                else if (windowMenuState == MenuState.Dock)
                {
                    WindowMenuState = MenuState.Dock;
                }
                else if (WindowMenuState == MenuState.AnyWhere)
                {
                    WindowMenuState = MenuState.AnyWhere;
                }
                else
                {
                    WindowMenuState = MenuState.Float;
                }
            }
            else if (DockStateHelper.IsDock(DockState))
            {
                // Docked: Dock and AnyWhere are kept, AutoHide becomes AnyWhere, and Float or
                // Document become Dock.
                if (WindowMenuState == MenuState.Dock)
                {
                    WindowMenuState = MenuState.Dock;
                }
                else if (WindowMenuState == MenuState.AutoHide)
                {
                    WindowMenuState = MenuState.AnyWhere;
                }
                else if (WindowMenuState == MenuState.AnyWhere)
                {
                    WindowMenuState = MenuState.AnyWhere;
                }
                else
                {
                    WindowMenuState = MenuState.Dock;
                }
            }
            else if (DockState == DockState.Document)
            {
                // Document: AnyWhere is kept, and any other mode becomes Document.
                if (WindowMenuState == MenuState.Document)
                {
                    WindowMenuState = MenuState.Document;
                }
                else if (WindowMenuState == MenuState.AnyWhere)
                {
                    WindowMenuState = MenuState.AnyWhere;
                }
                else
                {
                    WindowMenuState = MenuState.Document;
                }
            }
            else if (DockStateHelper.IsAutoHide(DockState))
            {
                WindowMenuState = MenuState.AutoHide;
            }
            else
            {
                // Any other DockState, such as Hidden, falls back to AnyWhere.
                WindowMenuState = MenuState.AnyWhere;
            }
        }

        /// <summary>
        /// Returns true when the control's runtime type equals a listed type or derives from it;
        /// for example, a class derived from Button matches typeof(Button). An empty list gives
        /// false, and a null list throws in the foreach.
        /// </summary>
        private static bool Contains(List<Type> typeList, Control control)
        {
            foreach (Type t in typeList)
            {
                Type c = control.GetType();

                if (c == t || c.IsSubclassOf(t))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
    }
}
