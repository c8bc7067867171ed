/*
 * The main window hosts every tool window as an MDI child, relabels its menus and toolbar from a
 * language table in Globalspace, and decides on load whether the serial port setting needs the
 * device settings window. Load first calls JiaZaiYuYanBao, which copies Globalspace.YuYanBao into
 * dt and applies texts and fonts, then checks Globalspace.ChoosePort against the ports that
 * SerialPort.GetPortNames reports. The two language items close every other open form, write the
 * LANGUAGE setting, reload the table from BD_JC_YuYanBao, set the language flag and rerun the Load
 * handler, so a language switch goes through the same path as startup. Most other menu and toolbar
 * handlers create a new child window with this form as MdiParent, and the demo item toggles demo
 * values held in Globalspace.
 */
using ClassLibrary;
using ConfigManager = ClassLibrary.ConfigManager;
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ClassLibrary.UserClass;
using System.IO.Ports;
using System.Linq;

namespace CALDERA
{
    /// <summary>
    /// MDI container for all tool windows. Its Load applies the language table and decides whether
    /// to open the device settings window.
    /// </summary>
    public class CALDERAMain : Form
    {
        /// <summary>
        /// Only ShowNewForm uses this counter, for child window titles.
        /// </summary>
        private int childFormNumber = 0;
        /// <summary>
        /// Container for components that need disposal but are not controls; here it holds only the
        /// ToolTip, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip;
        private ToolStrip toolStrip;
        private StatusStrip statusStrip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// Its text gets a timestamp appended each time the language table is applied, so the
        /// status bar shows the load time after every switch.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripMenuItem tileHorizontalToolStripMenuItem;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem toolBarToolStripMenuItem;
        private ToolStripMenuItem statusBarToolStripMenuItem;
        /// <summary>
        /// Set as menuStrip.MdiWindowListItem, so WinForms appends an entry for each open child
        /// window below the fixed items of this menu.
        /// </summary>
        private ToolStripMenuItem windowsMenu;
        private ToolStripMenuItem newWindowToolStripMenuItem;
        private ToolStripMenuItem cascadeToolStripMenuItem;
        private ToolStripMenuItem tileVerticalToolStripMenuItem;
        private ToolStripMenuItem closeAllToolStripMenuItem;
        private ToolStripMenuItem arrangeIconsToolStripMenuItem;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem demoToolStripMenuItem;
        /// <summary>
        /// Shares its Click handler with MenuItemMoBanSheZhi, and after a text load it also shares
        /// that item's text and Font object.
        /// </summary>
        private ToolStripButton ToolStripButtonMoBanSheZhi;
        private ToolStripButton ToolStripButtonXinJianXiangMu;
        private ToolStripButton ToolStripButtonXiangMuGuanLi;
        /// <summary>
        /// Wired to closeToolStripMenuItem_Click, so this button closes the main window, not the
        /// active child.
        /// </summary>
        private ToolStripButton ToolStripButtonClose;
        /// <summary>
        /// Created with the components container, so Dispose releases it; no tool tip texts are
        /// assigned in this class.
        /// </summary>
        private ToolTip toolTip;
        private ToolStripMenuItem MenuXiTongGuanLi;
        private ToolStripMenuItem MenuItemShuJuKuSheZhi;
        private ToolStripMenuItem MenuXiTongSheZhi;
        private ToolStripMenuItem MenuXiangMuGuanLi;
        private ToolStripMenuItem MenuItemMoBanSheZhi;
        private ToolStripMenuItem MenuItemTongDaoSheZhi;
        private ToolStripMenuItem MenuItemSheBeiSheZhi;
        private ToolStripMenuItem MenuItemXinJianXiangMu;
        private ToolStripMenuItem MenuItemXiangMuGuanLi;
        /// <summary>
        /// Hidden by the designer (Visible is false), yet the text load still relabels it when a
        /// MenuItemCOMCeShi row exists.
        /// </summary>
        private ToolStripMenuItem MenuItemCOMCeShi;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem MenuItemZhongWen;
        private ToolStripMenuItem MenuItemYingWen;
        private ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// Hidden by the designer and absent from the text load, so it keeps its designer text in
        /// both languages.
        /// </summary>
        private ToolStripMenuItem MenuItemPingHuaQuXianDuoXiangShi;
        /// <summary>
        /// Hidden item that opens the same window as MenuItemPingHuaQuXianDuoXiangShi; it has no
        /// language key either, so its text never changes.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem MenuShuJuChuLi;
        private ToolStripMenuItem MenuItemYSTongDaoGL;
        private ToolStripMenuItem MenuItemPHTongDaoGL;
        private ToolStripMenuItem MenuItemQDTongDaoGL;
        /// <summary>
        /// Replaced by Globalspace.YuYanBao on every text load; until then it is an empty table.
        /// </summary>
        public System.Data.DataTable dt = new System.Data.DataTable();

        /// <summary>
        /// Only builds the controls; the language texts and fonts are applied later by the Load
        /// handler, so until Load runs the designer texts show.
        /// </summary>
        public CALDERAMain()
        {
            InitializeComponent();
        }

        #region 加载语言文本

        /// <summary>
        /// Applies text and font from Globalspace.YuYanBao, which needs BianHao and NeiRong
        /// columns. Keys are matched exactly and case-sensitively. A key with no row leaves the
        /// control's current text, and with duplicate keys the last row wins.
        /// </summary>
        private void JiaZaiYuYanBao()
        {
            // Reading Globalspace.YuYanBao on each call lets a table stored there by the language
            // switch take effect; a null table would throw a NullReferenceException at dt.Rows
            // below.
            dt = Globalspace.YuYanBao;
            string ziti = "宋体";
            int zihao = 10;
            // This first pass finds the font name and size before any control is touched, so they
            // apply no matter where the ZiTi and ZiHao rows sit in the table. Without those rows
            // the defaults stay: 宋体 at size 10.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                // A DBNull BianHao turns into an empty string through ToString, so such a row
                // matches no key and is skipped.
                if (dt.Rows[j]["BianHao"].ToString() == "ZiTi")
                {
                    // The loop does not stop at a match, so with several ZiTi rows the last one
                    // decides the font name.
                    ziti = dt.Rows[j]["NeiRong"].ToString();
                }
                if (dt.Rows[j]["BianHao"].ToString() == "ZiHao")
                {
                    // int.Parse throws FormatException on a non-numeric size, before any text is
                    // applied.
                    zihao = int.Parse(dt.Rows[j]["NeiRong"].ToString());
                }
            }
            // Each row is tested against all 33 keys with separate if statements rather than
            // else-if, so a table of 100 rows costs 3300 string comparisons; to relabel a new
            // control, add another block with its field name as the key.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // XiTongBiaoTi is the only key that is not a control field name; it sets the
                // window title.
                if (dt.Rows[i]["BianHao"].ToString() == "XiTongBiaoTi")
                {
                    // The window title and the form Font change only when an XiTongBiaoTi row
                    // exists; without it the designer title stays.
                    Text = dt.Rows[i]["NeiRong"].ToString();
                    // Each matching row creates a new Font. The size is in points, so ZiHao 12
                    // gives 12 pt text.
                    Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemShuJuKuSheZhi")
                {
                    MenuItemShuJuKuSheZhi.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuItemShuJuKuSheZhi.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemZhongWen")
                {
                    MenuItemZhongWen.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuItemZhongWen.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemYingWen")
                {
                    MenuItemYingWen.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuItemYingWen.Font = new System.Drawing.Font(ziti, zihao);
                }
                // A top-level key relabels only the menu header; each dropdown item below it needs
                // its own row.
                if (dt.Rows[i]["BianHao"].ToString() == "MenuXiTongGuanLi")
                {
                    MenuXiTongGuanLi.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuXiTongGuanLi.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuXiTongSheZhi")
                {
                    MenuXiTongSheZhi.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuXiTongSheZhi.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuXiangMuGuanLi")
                {
                    MenuXiangMuGuanLi.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuXiangMuGuanLi.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuShuJuChuLi")
                {
                    MenuShuJuChuLi.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuShuJuChuLi.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemYSTongDaoGL")
                {
                    MenuItemYSTongDaoGL.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuItemYSTongDaoGL.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemPHTongDaoGL")
                {
                    MenuItemPHTongDaoGL.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuItemPHTongDaoGL.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemQDTongDaoGL")
                {
                    MenuItemQDTongDaoGL.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuItemQDTongDaoGL.Font = new System.Drawing.Font(ziti, zihao);
                }
                // The designer texts for viewMenu, windowsMenu and helpMenu contain an ampersand
                // mnemonic; a table text without one drops the Alt shortcut for that menu.
                if (dt.Rows[i]["BianHao"].ToString() == "viewMenu")
                {
                    viewMenu.Text = dt.Rows[i]["NeiRong"].ToString();
                    viewMenu.Font = new System.Drawing.Font(ziti, zihao);
                }
                // Relabelling this menu does not touch the appended window list entries, which
                // take their text from each child window's title.
                if (dt.Rows[i]["BianHao"].ToString() == "windowsMenu")
                {
                    windowsMenu.Text = dt.Rows[i]["NeiRong"].ToString();
                    windowsMenu.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "helpMenu")
                {
                    helpMenu.Text = dt.Rows[i]["NeiRong"].ToString();
                    helpMenu.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "toolStripStatusLabel")
                {
                    // The time is taken once here, so the status bar shows when the texts were
                    // last loaded, not the current time.
                    toolStripStatusLabel.Text = dt.Rows[i]["NeiRong"].ToString()
                        + " "
                        + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    toolStripStatusLabel.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "closeToolStripMenuItem")
                {
                    // One key sets both the menu item and its toolbar button, and the two share
                    // one Font object. The same holds for the MoBanSheZhi, XinJianXiangMu and
                    // XiangMuGuanLi keys.
                    closeToolStripMenuItem.Text = ToolStripButtonClose.Text = dt.Rows[i]["NeiRong"].ToString();
                    closeToolStripMenuItem.Font = ToolStripButtonClose.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemCOMCeShi")
                {
                    MenuItemCOMCeShi.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuItemCOMCeShi.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemMoBanSheZhi")
                {
                    MenuItemMoBanSheZhi.Text = ToolStripButtonMoBanSheZhi.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuItemMoBanSheZhi.Font = ToolStripButtonMoBanSheZhi.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemTongDaoSheZhi")
                {
                    MenuItemTongDaoSheZhi.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuItemTongDaoSheZhi.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemSheBeiSheZhi")
                {
                    MenuItemSheBeiSheZhi.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuItemSheBeiSheZhi.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemXinJianXiangMu")
                {
                    MenuItemXinJianXiangMu.Text = ToolStripButtonXinJianXiangMu.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuItemXinJianXiangMu.Font = ToolStripButtonXinJianXiangMu.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemXiangMuGuanLi")
                {
                    MenuItemXiangMuGuanLi.Text = ToolStripButtonXiangMuGuanLi.Text = dt.Rows[i]["NeiRong"].ToString();
                    MenuItemXiangMuGuanLi.Font = ToolStripButtonXiangMuGuanLi.Font = new System.Drawing.Font(ziti, zihao);
                }
                // Only the text changes here; the Checked state and the toolbar's visibility stay
                // as they were before the reload.
                if (dt.Rows[i]["BianHao"].ToString() == "toolBarToolStripMenuItem")
                {
                    toolBarToolStripMenuItem.Text = dt.Rows[i]["NeiRong"].ToString();
                    toolBarToolStripMenuItem.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "statusBarToolStripMenuItem")
                {
                    statusBarToolStripMenuItem.Text = dt.Rows[i]["NeiRong"].ToString();
                    statusBarToolStripMenuItem.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "newWindowToolStripMenuItem")
                {
                    newWindowToolStripMenuItem.Text = dt.Rows[i]["NeiRong"].ToString();
                    newWindowToolStripMenuItem.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "cascadeToolStripMenuItem")
                {
                    cascadeToolStripMenuItem.Text = dt.Rows[i]["NeiRong"].ToString();
                    cascadeToolStripMenuItem.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "tileVerticalToolStripMenuItem")
                {
                    tileVerticalToolStripMenuItem.Text = dt.Rows[i]["NeiRong"].ToString();
                    tileVerticalToolStripMenuItem.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "tileHorizontalToolStripMenuItem")
                {
                    tileHorizontalToolStripMenuItem.Text = dt.Rows[i]["NeiRong"].ToString();
                    tileHorizontalToolStripMenuItem.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "closeAllToolStripMenuItem")
                {
                    closeAllToolStripMenuItem.Text = dt.Rows[i]["NeiRong"].ToString();
                    closeAllToolStripMenuItem.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "arrangeIconsToolStripMenuItem")
                {
                    arrangeIconsToolStripMenuItem.Text = dt.Rows[i]["NeiRong"].ToString();
                    arrangeIconsToolStripMenuItem.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "helpToolStripMenuItem")
                {
                    helpToolStripMenuItem.Text = dt.Rows[i]["NeiRong"].ToString();
                    helpToolStripMenuItem.Font = new System.Drawing.Font(ziti, zihao);
                }
                // The designer gives this item an English text, and a matching row replaces it in
                // either language.
                if (dt.Rows[i]["BianHao"].ToString() == "demoToolStripMenuItem")
                {
                    demoToolStripMenuItem.Text = dt.Rows[i]["NeiRong"].ToString();
                    demoToolStripMenuItem.Font = new System.Drawing.Font(ziti, zihao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "aboutToolStripMenuItem")
                {
                    aboutToolStripMenuItem.Text = dt.Rows[i]["NeiRong"].ToString();
                    aboutToolStripMenuItem.Font = new System.Drawing.Font(ziti, zihao);
                }
            }
        }

        #endregion 加载语言文本

        #region 打开窗体

        /// <summary>
        /// Wired to newWindowToolStripMenuItem; it creates an empty Form as an MDI child, and its
        /// title is not taken from the language table.
        /// </summary>
        private void ShowNewForm(object sender, EventArgs e)
        {
            Form childForm = new Form();
            childForm.MdiParent = this;
            // Post-increment, so the first window is titled "窗口 0". The counter never goes down,
            // so numbers are not reused after a window closes.
            childForm.Text = "窗口 " + childFormNumber++;
            childForm.Show();
        }

        /// <summary>
        /// Starts the dialog in the user's Personal folder; the filter string pairs a label with a
        /// pattern, separated by '|', giving text files and all files as the two choices.
        /// </summary>
        private void OpenFile(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
            // ShowDialog(this) makes the dialog modal to the main window, so the menus cannot be
            // used until it closes.
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Uses the same starting folder and filter as the open dialog.
        /// </summary>
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";

            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = saveFileDialog.FileName;
            }
        }

        /// <summary>
        /// Close on the MDI parent first raises FormClosing on each child, and any child that
        /// cancels keeps the whole window open.
        /// </summary>
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked when Click fires, so the bar follows the new
        /// check state.
        /// </summary>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStrip.Visible = toolBarToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Same as the toolbar toggle: Checked already holds the new state here.
        /// </summary>
        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            statusStrip.Visible = statusBarToolStripMenuItem.Checked;
        }

        #endregion 打开窗体

        #region （菜单）窗口

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // LayoutMdi arranges only this form's MDI children; forms that are not children are
            // left in place.
            LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ArrangeIcons lines up only minimized child windows along the bottom of the client
            // area; restored windows keep their positions.
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiChildren returns an array, so closing forms inside the loop does not disturb the
            // enumeration.
            foreach (Form childForm in MdiChildren)
            {
                // Close raises each child's FormClosing, so a child that cancels stays open while
                // the loop carries on with the next one.
                childForm.Close();
            }
        }

        #endregion （菜单）窗口

        #region （菜单）系统管理

        private void MenuItemShuJuKuSheZhi_Click(object sender, EventArgs e)
        {
        }

        #endregion （菜单）系统管理

        #region （菜单）系统设置
        private void MenuItemCOMCeShi_Click(object sender, EventArgs e)
        {
            // Each click creates a new instance, so several copies can be open at once. Setting
            // MdiParent requires IsMdiContainer, which InitializeComponent sets.
            COMCeShi childform = new COMCeShi();
            childform.MdiParent = this;
            childform.Show();
        }

        /// <summary>
        /// Reached from both the menu item and ToolStripButtonMoBanSheZhi; each click opens another
        /// MuBanGuanLi window.
        /// </summary>
        private void MenuItemMoBanSheZhi_Click(object sender, EventArgs e)
        {
            MuBanGuanLi childform = new MuBanGuanLi();
            childform.MdiParent = this;
            childform.Show();
        }

        /// <summary>
        /// The menu item's name and the class it opens, TongTaoSheZhi, differ in spelling; each
        /// click adds a new instance.
        /// </summary>
        private void MenuItemTongDaoSheZhi_Click(object sender, EventArgs e)
        {
            TongTaoSheZhi childform = new TongTaoSheZhi();
            childform.MdiParent = this;
            childform.Show();
        }

        /// <summary>
        /// Opens the same window class that the Load handler opens when no port is settled, so it
        /// can be reached here even when the port check passes.
        /// </summary>
        private void MenuItemSheBeiSheZhi_Click(object sender, EventArgs e)
        {
            ChuShiHuaCanShu childform = new ChuShiHuaCanShu();
            childform.MdiParent = this;
            childform.Show();
        }

        #endregion （菜单）系统设置

        #region （菜单）项目管理

        /// <summary>
        /// Shared by the menu item and ToolStripButtonXinJianXiangMu, so both open an
        /// XiangMuXinJian window.
        /// </summary>
        private void MenuItemXinJianXiangMu_Click(object sender, EventArgs e)
        {
            XiangMuXinJian childform = new XiangMuXinJian();
            childform.MdiParent = this;
            childform.Show();
        }

        /// <summary>
        /// Shared by the menu item and ToolStripButtonXiangMuGuanLi, so both open an XiangMuGuanLi
        /// window.
        /// </summary>
        private void MenuItemXiangMuGuanLi_Click(object sender, EventArgs e)
        {
            XiangMuGuanLi childform = new XiangMuGuanLi();
            childform.MdiParent = this;
            childform.Show();
        }

        #endregion（菜单）项目管理

        #region （菜单）窗口

        /// <summary>
        /// Handles both the exit menu item and ToolStripButtonClose, closing the main window.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // As with the exit menu item, a child window that cancels its FormClosing keeps the
            // main window open.
            Close();
        }

        #endregion （菜单）窗口

        #region （菜单）语言

        /// <summary>
        /// Runs on Load and again after every language switch. So each switch reapplies the texts
        /// and repeats the port check, which can open another device settings window.
        /// </summary>
        private void CALDERAMain_Load(object sender, EventArgs e)
        {
            // Texts are applied first, so a FormatException from a non-numeric ZiHao row ends this
            // handler before the port check runs.
            JiaZaiYuYanBao();
            // The device settings window opens unless a port is settled: "fix", a single
            // detected port adopted, or the configured port among several.
            bool flag1 = false;
            // ToLower lets "Auto" or "FIX" in the setting match these lowercase cases. Any other
            // value goes to default.
            switch (Globalspace.ChoosePort.ToLower())
            {
                // A null ChoosePort would throw at ToLower before any case is reached. Example:
                // with ports COM3 and COM5 present and ChuanKou set to COM5, the break leaves
                // flag1 false; with ChuanKou COM7 the window opens; with only COM4 present, COM4
                // is adopted whatever ChuanKou held. Contains compares exactly, so "com5" does not
                // match "COM5".
                case "auto":
                    // With no ports the array is empty, so neither the one-port nor the two-port
                    // test matches and the final else applies.
                    String[] array1 = SerialPort.GetPortNames();
                    // With exactly one port present, it becomes the current port without asking.
                    if (array1.Length==1) Globalspace.SetChuanKou(array1[0]);
                    else if (array1.Length>=2 && array1.Contains(Globalspace.ChuanKou)) break;
                    else flag1 = true;
                    // Reached after the one-port adoption or after flag1 is set; the match among
                    // several ports leaves the switch earlier, with flag1 still false.
                    break;
                // The configured port is not checked against the ports present, so a fixed port
                // that is absent still skips the window.
                case "fix":
                    
                    // Repeats the initial value, so a fixed setting never opens the window.
                    flag1 = false;
                    break;
                // Any value other than auto or fix, such as a misspelling like "atuo", opens the
                // device settings window.
                default:
                    flag1 = true;
                    break;
            }

            if (flag1)
            {
                // Same MDI child pattern as the device settings menu item, so a switch while one
                // is open adds another.
                ChuShiHuaCanShu childform = new ChuShiHuaCanShu();
                childform.MdiParent = this;
                childform.Show();
            }
            
        }

        /// <summary>
        /// Steps run in order: close other windows, store the setting, reload the table, set the
        /// language flag, rerun Load; an exception at any step skips the steps after it.
        /// </summary>
        private void MenuItemZhongWen_Click(object sender, EventArgs e)
        {
            try
            {
                FormCollection fc = Application.OpenForms;
                // Walks backwards because closing a form removes it from OpenForms. A forward
                // index would skip the form that slides into the closed one's slot.
                for (int i = fc.Count - 1; i >= 0; i--)
                {
                    // Matches the Name set in InitializeComponent. Renaming the form there would
                    // make this loop close the main window too.
                    if (fc[i].Name != "CALDERAMain")
                    {
                        // A form can cancel its own closing; such a form stays open and the loop
                        // still moves on to the next index.
                        fc[i].Close();
                    }
                }
                //刷新
                ConfigManager.AppSettings.changeValue("LANGUAGE", "Auto,zh");
                // Aliasing ZhongWen as NeiRong lets JiaZaiYuYanBao read either language through
                // one column name. If this query throws, the windows are already closed and the
                // LANGUAGE setting already written, but SetZhongYingWen is never reached.
                Globalspace.YuYanBao=SqlCommandExecuter.ExecuteQuery("select BianHao,MiaoShu,ZhongWen as NeiRong from BD_JC_YuYanBao");
                
                // Set after the table is loaded, so the flag changes only when the query has
                // succeeded.
                Globalspace.SetZhongYingWen("zh");
                // Called with null arguments; CALDERAMain_Load reads neither.
                CALDERAMain_Load(null, null);
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown and the exception is not rethrown, so the main window
                // stays open in whatever state the failed step left.
                SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Mirrors the Chinese switch step for step; any change to one handler likely needs the
        /// same change in the other.
        /// </summary>
        private void MenuItemYingWen_Click(object sender, EventArgs e)
        {
            try
            {
                FormCollection fc = Application.OpenForms;
                for (int i = fc.Count - 1; i >= 0; i--)
                {
                    if (fc[i].Name != "CALDERAMain")
                    {
                        fc[i].Close();
                    }
                }
                //刷新
                ConfigManager.AppSettings.changeValue("LANGUAGE", "Auto,en");
                // Same steps as the Chinese switch, reading the YingWen column instead.
                Globalspace.YuYanBao=SqlCommandExecuter.ExecuteQuery("select BianHao,MiaoShu,YingWen as NeiRong  from BD_JC_YuYanBao");
               
                
                Globalspace.SetZhongYingWen("en");
                CALDERAMain_Load(null, null);
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
            }
        }


        #endregion （菜单）语言

        #region （菜单）帮助

        /// <summary>
        /// Any non-zero DemoMode counts as on. Turning it on sets the mode to 16 and stores the
        /// demo parameters. Turning it off only resets the mode and leaves the last parameters
        /// stored. The notices are in English whatever the interface language.
        /// </summary>
        private void demoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (0==Globalspace.DemoMode)
            {
                // The message box is modal, so the demo values are written only after the user
                // closes it.
                MessageBox.Show("Demo mode enabled", "Demo mode notification",MessageBoxButtons.OK);

                Globalspace.SetDemoMode(16);

                Globalspace.SetDemoMode_Count(200);
                Globalspace.SetDemoMode_A(0.25);
                Globalspace.SetDemoMode_B(1.7);
                Globalspace.SetDemoMode_Kz(0.01);
                Globalspace.SetDemoMode_Temp(22.5);
                Globalspace.SetDemoMode_TempHb(28);
                Globalspace.SetDemoMode_Hb(2);
            }
            else
            {
                MessageBox.Show("Demo mode disabled", "Demo mode notification", MessageBoxButtons.OK);
                Globalspace.SetDemoMode(0);
            }
        }
        /// <summary>
        /// Each click opens another GuanYuWoMen window as an MDI child.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GuanYuWoMen childform = new GuanYuWoMen();
            childform.MdiParent = this;
            childform.Show();
        }

        #endregion （菜单）帮助

        #region 数据处理
        /// <summary>
        /// Hidden in the designer; each click builds its own QuXianChuLi window.
        /// </summary>
        private void MenuItemPingHuaQuXianDuoXiangShi_Click(object sender, EventArgs e)
        {
            QuXianChuLi childform = new QuXianChuLi();
            childform.MdiParent = this;
            childform.Show();
        }

        /// <summary>
        /// Opens the same window class as MenuItemPingHuaQuXianDuoXiangShi_Click, as a separate
        /// instance.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            QuXianChuLi childform = new QuXianChuLi();
            childform.MdiParent = this;
            childform.Show();
        }

        #endregion

        #region 通道管理

        /// <summary>
        /// Each of the three channel handlers here opens a new instance of its window per click,
        /// with no check for one already open.
        /// </summary>
        private void MenuItemYSTongDaoGL_Click(object sender, EventArgs e)
        {
            YSTongDaoGuanLi childform = new YSTongDaoGuanLi();
            childform.MdiParent = this;
            childform.Show();
        }

        private void MenuItemPHTongDaoGL_Click(object sender, EventArgs e)
        {
            PHTongDaoGuanLi childform = new PHTongDaoGuanLi();
            childform.MdiParent = this;
            childform.Show();
        }

        private void MenuItemQDTongDaoGL_Click(object sender, EventArgs e)
        {
            QDTongDaoGuanLi childform = new QDTongDaoGuanLi();
            childform.MdiParent = this;
            childform.Show();
        }
        #endregion

        #region 窗体设计

        /// <summary>
        /// components releases only the ToolTip; the strips in Controls are disposed by
        /// base.Dispose along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran, so the check guards a form
            // that failed during construction.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code. The toolbar buttons reuse the menu items' Click handlers, and windowsMenu
        /// is the MDI window list. The Name "CALDERAMain" set here is what the language switch skips
        /// when closing forms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALDERAMain));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.MenuXiTongGuanLi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemZhongWen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemYingWen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCOMCeShi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemShuJuKuSheZhi = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPingHuaQuXianDuoXiangShi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuXiTongSheZhi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMoBanSheZhi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTongDaoSheZhi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSheBeiSheZhi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuXiangMuGuanLi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemXinJianXiangMu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemXiangMuGuanLi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuShuJuChuLi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemYSTongDaoGL = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPHTongDaoGL = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemQDTongDaoGL = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arrangeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.demoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonMoBanSheZhi = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonXinJianXiangMu = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonXiangMuGuanLi = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuXiTongGuanLi,
            this.MenuXiTongSheZhi,
            this.MenuXiangMuGuanLi,
            this.MenuShuJuChuLi,
            this.viewMenu,
            this.windowsMenu,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.MdiWindowListItem = this.windowsMenu;
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1084, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // MenuXiTongGuanLi
            // 
            this.MenuXiTongGuanLi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemZhongWen,
            this.MenuItemYingWen,
            this.toolStripMenuItem1,
            this.MenuItemCOMCeShi,
            this.MenuItemShuJuKuSheZhi,
            this.closeToolStripMenuItem,
            this.MenuItemPingHuaQuXianDuoXiangShi});
            this.MenuXiTongGuanLi.Name = "MenuXiTongGuanLi";
            this.MenuXiTongGuanLi.Size = new System.Drawing.Size(68, 20);
            this.MenuXiTongGuanLi.Text = "系统管理";
            // 
            // MenuItemZhongWen
            // 
            this.MenuItemZhongWen.Name = "MenuItemZhongWen";
            this.MenuItemZhongWen.Size = new System.Drawing.Size(149, 22);
            this.MenuItemZhongWen.Text = "切换中文";
            this.MenuItemZhongWen.Click += new System.EventHandler(this.MenuItemZhongWen_Click);
            // 
            // MenuItemYingWen
            // 
            this.MenuItemYingWen.Name = "MenuItemYingWen";
            this.MenuItemYingWen.Size = new System.Drawing.Size(149, 22);
            this.MenuItemYingWen.Text = "切换英文";
            this.MenuItemYingWen.Click += new System.EventHandler(this.MenuItemYingWen_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem1.Text = "测试平滑曲线";
            this.toolStripMenuItem1.Visible = false;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // MenuItemCOMCeShi
            // 
            this.MenuItemCOMCeShi.Name = "MenuItemCOMCeShi";
            this.MenuItemCOMCeShi.Size = new System.Drawing.Size(149, 22);
            this.MenuItemCOMCeShi.Text = "COM测试";
            this.MenuItemCOMCeShi.Visible = false;
            this.MenuItemCOMCeShi.Click += new System.EventHandler(this.MenuItemCOMCeShi_Click);
            // 
            // MenuItemShuJuKuSheZhi
            // 
            this.MenuItemShuJuKuSheZhi.Name = "MenuItemShuJuKuSheZhi";
            this.MenuItemShuJuKuSheZhi.Size = new System.Drawing.Size(149, 22);
            this.MenuItemShuJuKuSheZhi.Text = "数据库设置";
            this.MenuItemShuJuKuSheZhi.Visible = false;
            this.MenuItemShuJuKuSheZhi.Click += new System.EventHandler(this.MenuItemShuJuKuSheZhi_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.closeToolStripMenuItem.Text = "退出";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // MenuItemPingHuaQuXianDuoXiangShi
            // 
            this.MenuItemPingHuaQuXianDuoXiangShi.Name = "MenuItemPingHuaQuXianDuoXiangShi";
            this.MenuItemPingHuaQuXianDuoXiangShi.Size = new System.Drawing.Size(149, 22);
            this.MenuItemPingHuaQuXianDuoXiangShi.Text = "平滑曲线";
            this.MenuItemPingHuaQuXianDuoXiangShi.Visible = false;
            this.MenuItemPingHuaQuXianDuoXiangShi.Click += new System.EventHandler(this.MenuItemPingHuaQuXianDuoXiangShi_Click);
            // 
            // MenuXiTongSheZhi
            // 
            this.MenuXiTongSheZhi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMoBanSheZhi,
            this.MenuItemTongDaoSheZhi,
            this.MenuItemSheBeiSheZhi});
            this.MenuXiTongSheZhi.Name = "MenuXiTongSheZhi";
            this.MenuXiTongSheZhi.Size = new System.Drawing.Size(69, 20);
            this.MenuXiTongSheZhi.Text = "系统设置";
            // 
            // MenuItemMoBanSheZhi
            // 
            this.MenuItemMoBanSheZhi.Name = "MenuItemMoBanSheZhi";
            this.MenuItemMoBanSheZhi.Size = new System.Drawing.Size(125, 22);
            this.MenuItemMoBanSheZhi.Text = "模板设置";
            this.MenuItemMoBanSheZhi.Click += new System.EventHandler(this.MenuItemMoBanSheZhi_Click);
            // 
            // MenuItemTongDaoSheZhi
            // 
            this.MenuItemTongDaoSheZhi.Name = "MenuItemTongDaoSheZhi";
            this.MenuItemTongDaoSheZhi.Size = new System.Drawing.Size(125, 22);
            this.MenuItemTongDaoSheZhi.Text = "通道设置";
            this.MenuItemTongDaoSheZhi.Click += new System.EventHandler(this.MenuItemTongDaoSheZhi_Click);
            // 
            // MenuItemSheBeiSheZhi
            // 
            this.MenuItemSheBeiSheZhi.Name = "MenuItemSheBeiSheZhi";
            this.MenuItemSheBeiSheZhi.Size = new System.Drawing.Size(125, 22);
            this.MenuItemSheBeiSheZhi.Text = "设备设置";
            this.MenuItemSheBeiSheZhi.Click += new System.EventHandler(this.MenuItemSheBeiSheZhi_Click);
            // 
            // MenuXiangMuGuanLi
            // 
            this.MenuXiangMuGuanLi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemXinJianXiangMu,
            this.MenuItemXiangMuGuanLi});
            this.MenuXiangMuGuanLi.Name = "MenuXiangMuGuanLi";
            this.MenuXiangMuGuanLi.Size = new System.Drawing.Size(68, 20);
            this.MenuXiangMuGuanLi.Text = "项目管理";
            // 
            // MenuItemXinJianXiangMu
            // 
            this.MenuItemXinJianXiangMu.Name = "MenuItemXinJianXiangMu";
            this.MenuItemXinJianXiangMu.Size = new System.Drawing.Size(123, 22);
            this.MenuItemXinJianXiangMu.Text = "新建项目";
            this.MenuItemXinJianXiangMu.Click += new System.EventHandler(this.MenuItemXinJianXiangMu_Click);
            // 
            // MenuItemXiangMuGuanLi
            // 
            this.MenuItemXiangMuGuanLi.Name = "MenuItemXiangMuGuanLi";
            this.MenuItemXiangMuGuanLi.Size = new System.Drawing.Size(123, 22);
            this.MenuItemXiangMuGuanLi.Text = "项目管理";
            this.MenuItemXiangMuGuanLi.Click += new System.EventHandler(this.MenuItemXiangMuGuanLi_Click);
            // 
            // MenuShuJuChuLi
            // 
            this.MenuShuJuChuLi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemYSTongDaoGL,
            this.MenuItemPHTongDaoGL,
            this.MenuItemQDTongDaoGL});
            this.MenuShuJuChuLi.Name = "MenuShuJuChuLi";
            this.MenuShuJuChuLi.Size = new System.Drawing.Size(68, 20);
            this.MenuShuJuChuLi.Text = "数据处理";
            // 
            // MenuItemYSTongDaoGL
            // 
            this.MenuItemYSTongDaoGL.Name = "MenuItemYSTongDaoGL";
            this.MenuItemYSTongDaoGL.Size = new System.Drawing.Size(147, 22);
            this.MenuItemYSTongDaoGL.Text = "原始通道管理";
            this.MenuItemYSTongDaoGL.Click += new System.EventHandler(this.MenuItemYSTongDaoGL_Click);
            // 
            // MenuItemPHTongDaoGL
            // 
            this.MenuItemPHTongDaoGL.Name = "MenuItemPHTongDaoGL";
            this.MenuItemPHTongDaoGL.Size = new System.Drawing.Size(147, 22);
            this.MenuItemPHTongDaoGL.Text = "平滑通道管理";
            this.MenuItemPHTongDaoGL.Click += new System.EventHandler(this.MenuItemPHTongDaoGL_Click);
            // 
            // MenuItemQDTongDaoGL
            // 
            this.MenuItemQDTongDaoGL.Name = "MenuItemQDTongDaoGL";
            this.MenuItemQDTongDaoGL.Size = new System.Drawing.Size(147, 22);
            this.MenuItemQDTongDaoGL.Text = "求导通道管理";
            this.MenuItemQDTongDaoGL.Click += new System.EventHandler(this.MenuItemQDTongDaoGL_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBarToolStripMenuItem,
            this.statusBarToolStripMenuItem});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new System.Drawing.Size(60, 20);
            this.viewMenu.Text = "视图(&V)";
            // 
            // toolBarToolStripMenuItem
            // 
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckOnClick = true;
            this.toolBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
            this.toolBarToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.toolBarToolStripMenuItem.Text = "工具栏(&T)";
            this.toolBarToolStripMenuItem.Click += new System.EventHandler(this.ToolBarToolStripMenuItem_Click);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.statusBarToolStripMenuItem.Text = "状态栏(&S)";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.StatusBarToolStripMenuItem_Click);
            // 
            // windowsMenu
            // 
            this.windowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newWindowToolStripMenuItem,
            this.cascadeToolStripMenuItem,
            this.tileVerticalToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.arrangeIconsToolStripMenuItem});
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new System.Drawing.Size(62, 20);
            this.windowsMenu.Text = "窗口(&W)";
            // 
            // newWindowToolStripMenuItem
            // 
            this.newWindowToolStripMenuItem.Name = "newWindowToolStripMenuItem";
            this.newWindowToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.newWindowToolStripMenuItem.Text = "新建窗口(&N)";
            this.newWindowToolStripMenuItem.Click += new System.EventHandler(this.ShowNewForm);
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.cascadeToolStripMenuItem.Text = "层叠(&C)";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
            // 
            // tileVerticalToolStripMenuItem
            // 
            this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
            this.tileVerticalToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.tileVerticalToolStripMenuItem.Text = "垂直平铺(&V)";
            this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.TileVerticalToolStripMenuItem_Click);
            // 
            // tileHorizontalToolStripMenuItem
            // 
            this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
            this.tileHorizontalToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.tileHorizontalToolStripMenuItem.Text = "水平平铺(&H)";
            this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.TileHorizontalToolStripMenuItem_Click);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.closeAllToolStripMenuItem.Text = "全部关闭(&L)";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // arrangeIconsToolStripMenuItem
            // 
            this.arrangeIconsToolStripMenuItem.Name = "arrangeIconsToolStripMenuItem";
            this.arrangeIconsToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.arrangeIconsToolStripMenuItem.Text = "排列图标(&A)";
            this.arrangeIconsToolStripMenuItem.Click += new System.EventHandler(this.ArrangeIconsToolStripMenuItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.demoToolStripMenuItem,
            this.toolStripSeparator8,
            this.aboutToolStripMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(60, 20);
            this.helpMenu.Text = "帮助(&H)";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem.Image")));
            this.helpToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.helpToolStripMenuItem.Text = "帮助(&H)";
            // 
            // demoToolStripMenuItem
            // 
            this.demoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("demoToolStripMenuItem.Image")));
            this.demoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.demoToolStripMenuItem.Name = "demoToolStripMenuItem";
            this.demoToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.demoToolStripMenuItem.Text = "Demonstration mode";
            this.demoToolStripMenuItem.Click += new System.EventHandler(this.demoToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(177, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem.Text = "关于(&A) ... ...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonMoBanSheZhi,
            this.ToolStripButtonXinJianXiangMu,
            this.ToolStripButtonXiangMuGuanLi,
            this.toolStripSeparator1,
            this.ToolStripButtonClose,
            this.toolStripSeparator2});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1084, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "ToolStrip";
            // 
            // ToolStripButtonMoBanSheZhi
            // 
            this.ToolStripButtonMoBanSheZhi.Image = global::CALDERA.Properties.Resources.ArrangeWindows;
            this.ToolStripButtonMoBanSheZhi.ImageTransparentColor = System.Drawing.Color.Black;
            this.ToolStripButtonMoBanSheZhi.Name = "ToolStripButtonMoBanSheZhi";
            this.ToolStripButtonMoBanSheZhi.Size = new System.Drawing.Size(76, 22);
            this.ToolStripButtonMoBanSheZhi.Text = "模板设置";
            this.ToolStripButtonMoBanSheZhi.Click += new System.EventHandler(this.MenuItemMoBanSheZhi_Click);
            // 
            // ToolStripButtonXinJianXiangMu
            // 
            this.ToolStripButtonXinJianXiangMu.Image = global::CALDERA.Properties.Resources.ChartType_Column;
            this.ToolStripButtonXinJianXiangMu.ImageTransparentColor = System.Drawing.Color.Black;
            this.ToolStripButtonXinJianXiangMu.Name = "ToolStripButtonXinJianXiangMu";
            this.ToolStripButtonXinJianXiangMu.Size = new System.Drawing.Size(76, 22);
            this.ToolStripButtonXinJianXiangMu.Text = "新建项目";
            this.ToolStripButtonXinJianXiangMu.Click += new System.EventHandler(this.MenuItemXinJianXiangMu_Click);
            // 
            // ToolStripButtonXiangMuGuanLi
            // 
            this.ToolStripButtonXiangMuGuanLi.Image = global::CALDERA.Properties.Resources.RadialChart;
            this.ToolStripButtonXiangMuGuanLi.ImageTransparentColor = System.Drawing.Color.Black;
            this.ToolStripButtonXiangMuGuanLi.Name = "ToolStripButtonXiangMuGuanLi";
            this.ToolStripButtonXiangMuGuanLi.Size = new System.Drawing.Size(76, 22);
            this.ToolStripButtonXiangMuGuanLi.Text = "项目管理";
            this.ToolStripButtonXiangMuGuanLi.Click += new System.EventHandler(this.MenuItemXiangMuGuanLi_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripButtonClose
            // 
            this.ToolStripButtonClose.Image = global::CALDERA.Properties.Resources.Close;
            this.ToolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Black;
            this.ToolStripButtonClose.Name = "ToolStripButtonClose";
            this.ToolStripButtonClose.Size = new System.Drawing.Size(51, 22);
            this.ToolStripButtonClose.Text = "退出";
            this.ToolStripButtonClose.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 604);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1084, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(32, 17);
            this.toolStripStatusLabel.Text = "状态";
            // 
            // CALDERAMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 626);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "CALDERAMain";
            this.Text = "微生物生长分析系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CALDERAMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion 窗体设计
    }
}
