/*
 * Sets a shared look and behaviour on WinForms grids. Every SetGridStyle overload funnels into its
 * three-parameter form, which sets colours, fonts and fixed header sizes, single full-row
 * selection, row editing limits and per-column read-only flags. When row headers are visible it
 * also attaches PaintRowNo to RowPostPaint, which draws 1-based row numbers in the header.
 * SetGridStyleNoLogin does the same with an 11-point font instead of 9-point.
 */
using System.Windows.Forms;
using System.Drawing;
using Missing = System.Reflection.Missing;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Management;
using System.Xml.Serialization;

namespace ClassLibrary.UserClass
{
    public static class DataGridViewStyleHelper
    {
        #region 公共方法
        //自动添加行序号
        public static void PaintRowNo(object sender, DataGridViewRowPostPaintEventArgs e)//显示行序号
        {
            // The box starts at the row's left edge, which lies in the row header, and is 4 pixels
            // narrower than the header, so the right-aligned number keeps a small gap from the
            // header border; with the 50-pixel header set below, the box is 46 pixels wide.
            Rectangle headerBounds = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, ((DataGridView)sender).RowHeadersWidth - 4, e.RowBounds.Height);
            // RowIndex is zero-based, so row 0 is drawn as "1". The header font and colour are
            // reused so the number matches the header style.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), ((DataGridView)sender).RowHeadersDefaultCellStyle.Font, headerBounds, ((DataGridView)sender).RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        //给表格定义样式
        public static void SetGridStyle(this DataGridView dgvw, params string[] ColumnNames)//给表格定义样式
        {
            // Passes AutoGenerateColumns false and ReadOnly true, so with no column names the
            // whole grid becomes read-only.
            SetGridStyle(dgvw, false, true, ColumnNames);
        }
        public static void SetGridStyle(this DataGridView dgvw, bool ReadOnly, params string[] ColumnNames)//给表格定义样式
        {
            // Only ReadOnly is caller-chosen here; AutoGenerateColumns is fixed to false.
            SetGridStyle(dgvw, false, ReadOnly, ColumnNames);
        }
        public static void SetGridStyle(this DataGridView dgvw, bool AutoGenerateColumns, bool ReadOnly, params string[] ColumnNames)//给表格定义样式
        {
            // The number painter is only needed when row headers are shown, since it draws inside
            // the header area.
            if (dgvw.RowHeadersVisible)
            {
                dgvw.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(PaintRowNo);
            }
            DataGridViewCellStyle ColumnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle RowHeaderStyle = new DataGridViewCellStyle();

            // With false, binding a DataSource creates no columns, so the grid shows only columns
            // defined beforehand.
            dgvw.AutoGenerateColumns = AutoGenerateColumns;
            dgvw.AllowUserToResizeRows = false;
            dgvw.AllowUserToAddRows = false;
            dgvw.AllowUserToDeleteRows = false;
            // Users may not add, delete or resize rows, but may drag columns into a new order.
            dgvw.AllowUserToOrderColumns = true;
            dgvw.BackgroundColor = Color.White;
            dgvw.GridColor = Color.FromArgb(191, 219, 255);
            dgvw.BorderStyle = BorderStyle.Fixed3D;

            //DataGridViewColumnHeadersStyle
            ColumnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColumnHeaderStyle.BackColor = Color.FromArgb(191, 219, 255);
            ColumnHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ColumnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            ColumnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            ColumnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            ColumnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvw.ColumnHeadersDefaultCellStyle = ColumnHeaderStyle;
            dgvw.ColumnHeadersHeight = 25;
            dgvw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // Turning header visual styles off lets the custom header BackColor and font above
            // show instead of the system theme.
            dgvw.EnableHeadersVisualStyles = false;
            dgvw.MultiSelect = false;

            // The ReadOnly argument is used only when no names are passed; with names, each
            // column's own flag is set and the grid-wide flag is left unchanged.
            if (ColumnNames.Length == 0)
            {
                dgvw.ReadOnly = ReadOnly;
            }
            else
            {
                // A column ends editable only if its name is in the list. For names {"A","B"},
                // column "B" is set read-only at j=0, then made editable at j=1 and the loop
                // breaks; column "C" stays read-only.
                for (int i = 0; i < dgvw.Columns.Count; i++)
                {
                    for (int j = 0; j < ColumnNames.Length; j++)
                    {
                        if (dgvw.Columns[i].Name != ColumnNames[j])
                        {
                            dgvw.Columns[i].ReadOnly = true;
                        }
                        else
                        {
                            dgvw.Columns[i].ReadOnly = false;
                            break;
                        }
                    }
                }
            }

            //SetRowHeader
            RowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowHeaderStyle.BackColor = Color.FromArgb(191, 219, 255);
            RowHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            RowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            RowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            RowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            RowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvw.RowHeadersDefaultCellStyle = RowHeaderStyle;
            // The 50-pixel header width cannot be resized, which keeps the space PaintRowNo draws
            // into fixed.
            dgvw.RowHeadersWidth = 50;
            dgvw.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvw.RowTemplate.Height = 23;
            // Together with MultiSelect off, exactly one whole row is selected at a time.
            dgvw.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Tab moves focus to the next control instead of the next cell.
            dgvw.StandardTab = true;
            dgvw.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            // Every other row gets a light background, applied on top of the default cell style.
            dgvw.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
        }

        //给表格定义样式
        public static void SetGridStyleNoLogin(this DataGridView dgvw, params string[] ColumnNames)//给表格定义样式
        {
            // Uses the same defaults as the one-argument SetGridStyle: AutoGenerateColumns false,
            // ReadOnly true.
            SetGridStyleNoLogin(dgvw, false, true, ColumnNames);
        }
        /// <summary>
        /// This matches the three-parameter SetGridStyle step for step, except that column headers,
        /// row headers and cells use an 11-point font instead of 9-point.
        /// </summary>
        public static void SetGridStyleNoLogin(this DataGridView dgvw, bool AutoGenerateColumns, bool ReadOnly, params string[] ColumnNames)//给表格定义样式
        {
            if (dgvw.RowHeadersVisible)
            {
                dgvw.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(PaintRowNo);
            }
            DataGridViewCellStyle ColumnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle RowHeaderStyle = new DataGridViewCellStyle();

            dgvw.AutoGenerateColumns = AutoGenerateColumns;
            dgvw.AllowUserToResizeRows = false;
            dgvw.AllowUserToAddRows = false;
            dgvw.AllowUserToDeleteRows = false;
            dgvw.AllowUserToOrderColumns = true;
            dgvw.BackgroundColor = Color.White;
            dgvw.GridColor = Color.FromArgb(191, 219, 255);
            dgvw.BorderStyle = BorderStyle.Fixed3D;

            //DataGridViewColumnHeadersStyle
            ColumnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColumnHeaderStyle.BackColor = Color.FromArgb(191, 219, 255);
            ColumnHeaderStyle.Font = new Font("宋体", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ColumnHeaderStyle.ForeColor = SystemColors.WindowText;
            ColumnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            ColumnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            ColumnHeaderStyle.WrapMode = DataGridViewTriState.True;
            dgvw.ColumnHeadersDefaultCellStyle = ColumnHeaderStyle;
            dgvw.ColumnHeadersHeight = 25;
            dgvw.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            dgvw.EnableHeadersVisualStyles = false;
            dgvw.MultiSelect = false;

            // As in SetGridStyle, ReadOnly applies to the whole grid only when the name list is
            // empty.
            if (ColumnNames.Length == 0)
            {
                dgvw.ReadOnly = ReadOnly;
            }
            else
            {
                // A column stays editable only if its name appears in ColumnNames; every other
                // column becomes read-only.
                for (int i = 0; i < dgvw.Columns.Count; i++)
                {
                    for (int j = 0; j < ColumnNames.Length; j++)
                    {
                        if (dgvw.Columns[i].Name != ColumnNames[j])
                        {
                            dgvw.Columns[i].ReadOnly = true;
                        }
                        else
                        {
                            dgvw.Columns[i].ReadOnly = false;
                            break;
                        }
                    }
                }
            }

            //SetRowHeader
            RowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowHeaderStyle.BackColor = Color.FromArgb(191, 219, 255);
            RowHeaderStyle.Font = new Font("宋体", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            RowHeaderStyle.ForeColor = SystemColors.WindowText;
            RowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            RowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            RowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dgvw.RowHeadersDefaultCellStyle = RowHeaderStyle;
            dgvw.RowHeadersWidth = 50;
            dgvw.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvw.RowTemplate.Height = 23;
            dgvw.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvw.StandardTab = true;
            // The larger cell font does not change RowTemplate.Height, which stays at 23 pixels.
            dgvw.Font = new Font("宋体", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dgvw.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
        }
        #endregion
    }
}
