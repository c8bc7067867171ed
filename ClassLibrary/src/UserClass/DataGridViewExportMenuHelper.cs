/*
 * Fills a ToolStripDropDownButton with Excel export commands for one grid: two clipboard entries,
 * two Office export entries and a quick export, split into three groups by separators. Each
 * entry's Click runs the matching DataGridViewExporter extension on the grid held in its closure,
 * passing true or false as the visible flag where the method takes one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassLibrary.SystemClass;

namespace ClassLibrary.UserClass
{
    public static class DataGridViewExportMenuHelper
    {
        /// <summary>
        /// 添加导出Excel菜单方法
        /// </summary>
        /// <param name="dgvw">要导出的DataGridView数据源</param>
        /// <param name="menu">设置到DropDownButton按钮</param>
        public static void SetExportMenu(this DataGridView dgvw, ToolStripDropDownButton menu)
        {
            ToolStripMenuItem excelOfficeVisibleSetMenu = new ToolStripMenuItem();
            ToolStripMenuItem excelOfficeVisibleMenu = new ToolStripMenuItem();
            ToolStripSeparator sep1 = new ToolStripSeparator();
            ToolStripMenuItem excelOfficeCopyInvisibleSetMenu = new ToolStripMenuItem();
            ToolStripMenuItem excelOfficeCopyVisibleSetMenu = new ToolStripMenuItem();
            ToolStripSeparator sep2 = new ToolStripSeparator();
            ToolStripMenuItem excelSetMenu = new ToolStripMenuItem();
            menu.Text = "导出Excel";
            ToolStripItemStyleHelper.SetImage(menu, "Excel1.png");
            // Existing drop-down items are cleared first, so calling this again on the same button
            // replaces the menu instead of appending a second copy.
            menu.DropDownItems.Clear();
            // Items appear in this order: the two clipboard items, a separator, the two Office
            // export items, a separator, then the quick export.
            menu.DropDownItems.AddRange(new ToolStripItem[] { excelOfficeCopyInvisibleSetMenu, excelOfficeCopyVisibleSetMenu, sep1, excelOfficeVisibleSetMenu, excelOfficeVisibleMenu, sep2, excelSetMenu });
            excelOfficeCopyInvisibleSetMenu.Text = "隐藏粘贴";
            ToolStripItemStyleHelper.SetImage(excelOfficeCopyInvisibleSetMenu, "Excel5.png");
            // The closure holds dgvw, so this item keeps exporting the grid passed here for as
            // long as the item exists.
            excelOfficeCopyInvisibleSetMenu.Click += delegate(object sender, EventArgs e) { dgvw.ExportToExcelWithOfficeByClipboard(false); };
            excelOfficeCopyVisibleSetMenu.Text = "显示粘贴";
            ToolStripItemStyleHelper.SetImage(excelOfficeCopyVisibleSetMenu, "Excel4.png");
            excelOfficeCopyVisibleSetMenu.Click += delegate(object sender, EventArgs e) { dgvw.ExportToExcelWithOfficeByClipboard(true); };
            excelOfficeVisibleSetMenu.Text = "隐藏导出";
            ToolStripItemStyleHelper.SetImage(excelOfficeVisibleSetMenu, "Excel5.png");
            excelOfficeVisibleSetMenu.Click += delegate(object sender, EventArgs e) { dgvw.ExportToExcelWithOffice(false); };
            excelOfficeVisibleMenu.Text = "显示导出";
            ToolStripItemStyleHelper.SetImage(excelOfficeVisibleMenu, "Excel4.png");
            excelOfficeVisibleMenu.Click += delegate(object sender, EventArgs e) { dgvw.ExportToExcelWithOffice(true); };
            excelSetMenu.Text = "快速导出";
            ToolStripItemStyleHelper.SetImage(excelSetMenu, "Excel6.png");
            // Quick export is the only entry without a visible flag; it writes a file chosen
            // through a save dialog.
            excelSetMenu.Click += delegate(object sender, EventArgs e) { dgvw.ExportToExcelWithoutOffice(); };
        }
    }
}
