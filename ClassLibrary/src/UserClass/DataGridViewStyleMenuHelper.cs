/*
 * Builds a "table settings" drop-down on a toolbar button for one DataGridView. It adds three menu
 * items and a separator. Each item's click calls the grid's SaveConfig, SetConfig or ResetConfig
 * method, so the menu holds no settings state of its own.
 */
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 定义Datagridview的扩展方法的帮助类
    /// </summary>
    public static class DataGridViewStyleMenuHelper
    {
        /// <summary>
        /// 设置菜单
        /// </summary>
        /// <param name="dgvw">目标Datagridview</param>
        /// <param name="menu">菜单的位置</param>
        public static void SetConfigMenu(this DataGridView dgvw, ToolStripDropDownButton menu)
        {
            ToolStripMenuItem SetValueMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem SetConfigMenuItem = new ToolStripMenuItem();
            ToolStripSeparator ToolStripSeparator = new ToolStripSeparator();
            ToolStripMenuItem ResetConfigMenuItem = new ToolStripMenuItem();


            menu.Text = "表格设置";
            menu.SetImage("Table.png");
            // Clearing first makes a repeat call on the same button replace the old items instead
            // of appending a second set.
            menu.DropDownItems.Clear();
            menu.DropDownItems.AddRange(new ToolStripItem[] { SetValueMenuItem, SetConfigMenuItem, ToolStripSeparator, ResetConfigMenuItem });

            SetValueMenuItem.Text = "保存设置";
            SetValueMenuItem.SetImage("SaveFormDesign.png");
            // Each lambda captures dgvw, so the items always act on the grid passed to this call,
            // whichever control raised the click.
            SetValueMenuItem.Click += (sender, e) =>
            {
                dgvw.SaveConfig();
            };
            SetConfigMenuItem.Text = "修改设置";
            SetConfigMenuItem.SetImage("EditInformation.png");
            SetConfigMenuItem.Click += (sender, e) =>
            {
                dgvw.SetConfig();
            };
            ResetConfigMenuItem.Text = "重置设置";
            ResetConfigMenuItem.SetImage("EditCode.png");
            ResetConfigMenuItem.Click += (sender, e) =>
            {
                dgvw.ResetConfig();
            };
        }
    }
}
