/*
 * Turns chosen DataGridView columns into check-box columns driven by mouse clicks, in two modes
 * that share one instance's state. In the multi-select mode each configured column joins a list,
 * one CellMouseDown handler per grid toggles the clicked row, and a header click checks or clears
 * the whole clicked column. In the single-select mode the Enter, CellEnter and CellMouseDown
 * handlers work together through the AllowCellEnter gate. Moving the current row leaves only that
 * row checked, while clicks inside the check column toggle rows one by one. IsAllChecked records
 * the last bulk action and decides what the next header click does; any single-row toggle resets
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// DataGridView增加任意一列的复选框或任意多列带多选框
    /// </summary>
    public class DataGridViewCheckHelper
    {
        /// <summary>
        /// Decides what the next header click in a check column does: true makes it clear the
        /// column, false makes it check it. CheckAll sets it to the value it wrote, and every
        /// single-row toggle resets it to false. So after a user ticks every row by hand, the next
        /// header click still checks rather than clears. One flag serves every column and grid
        /// configured on this instance.
        /// </summary>
        private bool IsAllChecked { get; set; }

        /// <summary>
        /// Gate read by the single-select CellEnter handler: while false, the next CellEnter only
        /// reopens it instead of moving the check. Enter closes it, and so does a check-column
        /// click on a cell that is not current, so that those focus changes leave the existing
        /// checks alone.
        /// </summary>
        private bool AllowCellEnter { get; set; }

        /// <summary>
        /// Holds only the most recently configured check column; configuring a second column on the
        /// same instance redirects the single-select handlers and the private CheckAll to that one.
        /// </summary>
        private int CheckBoxColumnIndex { get; set; }

        /// <summary>
        /// Every column configured in the multi-select mode, across all grids.
        /// </summary>
        private readonly List<DataGridViewColumn> notCancelColumns = new List<DataGridViewColumn>();

        /// <summary>
        /// Shortcut used by the setup methods and the single-select handlers; it acts on whichever
        /// column was configured last.
        /// </summary>
        private void CheckAll(DataGridView dgvw, bool check)
        {
            CheckAll(dgvw, CheckBoxColumnIndex, check);
        }

        /// <summary>
        /// 选择或反选DataGridView列的所有条目
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="checkBoxColumnIndex"></param>
        /// <param name="check"></param>
        public void CheckAll(DataGridView dgvw, int checkBoxColumnIndex, bool check)
        {
            // Writes every row of the grid, visible or not; on a grid with no rows nothing is
            // written, but IsAllChecked is still set to check.
            for (int i = 0; i < dgvw.Rows.Count; i++)
            {
                dgvw.Rows[i].Cells[checkBoxColumnIndex].Value = check;
            }
            IsAllChecked = check;
        }

        /// <summary>
        /// 选择或反选DataGridView列的所有条目
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="checkBoxColumnName">将被设置为标记列的列的名称</param>
        /// <param name="check"></param>
        public void CheckAll(DataGridView dgvw, string checkBoxColumnName, bool check)
        {
            // Resolves the name to its position and reuses the index overload, so the flag update
            // is the same for both.
            int checkBoxColumnIndex = dgvw.Columns[checkBoxColumnName].Index;
            CheckAll(dgvw, checkBoxColumnIndex, check);
        }

        /// <summary>
        /// 将DataGridView中的一列设置为复选框，多次设置则对应多列
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="column">将被设置为标记列的列的名称</param>
        public void SetCheckStyleNotCancelOtherRowCheckedOnClickUnCheckBoxColumns(DataGridView dgvw, string column)
        {
            // Leaves the existing cell values as they are and only resets IsAllChecked.
            SetCheckStyleNotCancelOtherRowCheckedOnClickUnCheckBoxColumns(dgvw, column, false);
        }

        /// <summary>
        /// 将DataGridView中的一列设置为复选框，多次设置则对应多列
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="column">将被设置为标记列的列的名称</param>
        /// <param name="checkall">是否将设置的多列默认选择</param>
        public void SetCheckStyleNotCancelOtherRowCheckedOnClickUnCheckBoxColumns(DataGridView dgvw, string column, bool checkall)
        {
            // The CellMouseDown handler is subscribed once per grid and serves every configured
            // column of that grid.
            CheckBoxColumnIndex = dgvw.Columns[column].Index;
            // The test has to run before the Add below; after it the list would already hold a
            // column of this grid, and the first call for a grid would then never subscribe.
            bool subscribed = notCancelColumns.Exists(c => c.DataGridView == dgvw);
            notCancelColumns.Add(dgvw.Columns[CheckBoxColumnIndex]);
            // The column is made narrow, frozen, fixed-width and unsortable, so it stays in view
            // while scrolling and a header click can mean check or clear all instead of sorting.
            dgvw.Columns[CheckBoxColumnIndex].HeaderText = "全选";
            dgvw.Columns[CheckBoxColumnIndex].Width = 40;
            dgvw.Columns[CheckBoxColumnIndex].Frozen = true;
            dgvw.Columns[CheckBoxColumnIndex].Resizable = DataGridViewTriState.False;
            dgvw.Columns[CheckBoxColumnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
            if (checkall)
            {
                // The private overload reads CheckBoxColumnIndex, which now points at the column
                // just configured.
                CheckAll(dgvw, true);
            }
            else
            {
                IsAllChecked = false;
            }
            if (!subscribed)
                dgvw.CellMouseDown += new DataGridViewCellMouseEventHandler(DataGridViewOnCellMouseDownNotCancelOtherRowCheckedOnClickUnCheckBoxColumns);
        }

        /// <summary>
        /// Shared by every grid that has a multi-select column; it takes the grid from sender, so
        /// one instance can serve several grids.
        /// </summary>
        private void DataGridViewOnCellMouseDownNotCancelOtherRowCheckedOnClickUnCheckBoxColumns(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Only a left click on a check column reacts; every other click is ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.ColumnIndex >= 0 && notCancelColumns.Contains(dgv.Columns[e.ColumnIndex]))
            {
                // Row index -1 is the column header. The whole clicked column flips between all
                // checked and all clear according to the shared IsAllChecked, so a header click in
                // one column sets the flag that the next header click in another column on this
                // instance starts from.
                if (e.RowIndex == -1)
                {
                    if (IsAllChecked)
                    {
                        CheckAll(dgv, e.ColumnIndex, false);
                    }
                    else
                    {
                        CheckAll(dgv, e.ColumnIndex, true);
                    }
                }
                else
                {
                    // A null or database null cell value counts as false, so an empty cell
                    // becomes checked.
                    if (!(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is DBNull) && Convert.ToBoolean(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                    {
                        // DBNull is tested first because Convert.ToBoolean throws on it; text in
                        // the cell that is not a boolean would throw out of this handler.
                        dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    }
                    else
                    {
                        dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                    }
                    // Any single-row change clears the flag, so the next header click on this
                    // instance checks everything.
                    IsAllChecked = false;
                }
            }
        }

        /// <summary>
        /// 将DataGridView中的一列设置为复选框，多次设置则对应多列
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="column">将被设置为标记列的列的名称</param>
        public void SetCheckStyleCancelOtherRowCheckedOnClickUnCheckBoxColumns(DataGridView dgvw, string column)
        {
            SetCheckStyleCancelOtherRowCheckedOnClickUnCheckBoxColumns(dgvw, column, false);
        }

        /// <summary>
        /// 将DataGridView中的一列设置为复选框，多次设置则对应多列
        /// </summary>
        /// <param name="dgvw">要设置的DataGridView</param>
        /// <param name="column">将被设置为标记列的列的名称</param>
        /// <param name="checkall">是否将设置的多列默认选择</param>
        public void SetCheckStyleCancelOtherRowCheckedOnClickUnCheckBoxColumns(DataGridView dgvw, string column, bool checkall)
        {
            CheckBoxColumnIndex = dgvw.Columns[column].Index;
            dgvw.Columns[CheckBoxColumnIndex].HeaderText = "全选";
            dgvw.Columns[CheckBoxColumnIndex].Width = 40;
            dgvw.Columns[CheckBoxColumnIndex].Frozen = true;
            dgvw.Columns[CheckBoxColumnIndex].Resizable = DataGridViewTriState.False;
            dgvw.Columns[CheckBoxColumnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
            if (checkall)
            {
                CheckAll(dgvw, true);
            }
            else
            {
                try
                {
                    // Without checkall the first row starts checked; on a grid with no rows,
                    // Rows[0] throws and the empty catch leaves the grid unchanged.
                    dgvw.Rows[0].Cells[CheckBoxColumnIndex].Value = true;
                }
                catch
                { }
                IsAllChecked = false;
            }
            // Each call adds all three handlers again, so configuring one grid twice makes each of
            // these events run its handler twice.
            dgvw.Enter += new EventHandler(DataGridViewOnEnterCancelOtherRowCheckedOnClickUnCheckBoxColumns);
            dgvw.CellEnter += new DataGridViewCellEventHandler(DataGridViewOnCellEnterCancelOtherRowCheckedOnClickUnCheckBoxColumns);
            dgvw.CellMouseDown += new DataGridViewCellMouseEventHandler(DataGridViewOnCellMouseDownCancelOtherRowCheckedOnClickUnCheckBoxColumns);
        }

        /// <summary>
        /// Makes the check follow the current row by clearing the whole column and ticking only
        /// CurrentRow. It reads nothing from e, which lets the mouse-down handler call it with
        /// null. While the gate is closed, the call is swallowed and only reopens the gate, so
        /// exactly one CellEnter is skipped.
        /// </summary>
        private void DataGridViewOnCellEnterCancelOtherRowCheckedOnClickUnCheckBoxColumns(object sender, DataGridViewCellEventArgs e)
        {
            if (AllowCellEnter)
            {
                DataGridView dgv = (DataGridView)sender;
                CheckAll(dgv, false);
                dgv.Rows[dgv.CurrentRow.Index].Cells[CheckBoxColumnIndex].Value = true;
            }
            else
            {
                AllowCellEnter = true;
            }
        }

        private void DataGridViewOnCellMouseDownCancelOtherRowCheckedOnClickUnCheckBoxColumns(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.Button == MouseButtons.Left && e.ColumnIndex == CheckBoxColumnIndex)
            {
                if (e.RowIndex == -1)
                {
                    if (IsAllChecked)
                    {
                        CheckAll(dgv, false);
                    }
                    else
                    {
                        CheckAll(dgv, true);
                    }
                }
                else
                {
                    // Clicking the cell that is already current keeps the gate open. Any other
                    // cell, or no current cell, closes it, so the next CellEnter leaves the other
                    // rows' checks in place and only the clicked row is toggled.
                    if (dgv.CurrentCell != null)
                    {
                        if (e.RowIndex == dgv.CurrentCell.RowIndex && e.ColumnIndex == dgv.CurrentCell.ColumnIndex)
                        {
                            AllowCellEnter = true;
                        }
                        else
                        {
                            AllowCellEnter = false;
                        }
                    }
                    else
                    {
                        AllowCellEnter = false;
                    }
                    // Toggles only the clicked row, reading the cell the same way as the
                    // multi-select handler: null and DBNull count as unchecked.
                    if (!(dgv.Rows[e.RowIndex].Cells[CheckBoxColumnIndex].Value is DBNull) && Convert.ToBoolean(dgv.Rows[e.RowIndex].Cells[CheckBoxColumnIndex].Value))
                    {
                        dgv.Rows[e.RowIndex].Cells[CheckBoxColumnIndex].Value = false;
                    }
                    else
                    {
                        dgv.Rows[e.RowIndex].Cells[CheckBoxColumnIndex].Value = true;
                    }
                    IsAllChecked = false;
                }
            }
            else if ((e.RowIndex >= 0) && (e.Button == MouseButtons.Left) && (dgv.CurrentCell != null))
            {
                // A left click on the cell that is already current, outside the check column,
                // re-runs the CellEnter logic directly so the single check moves to this row,
                // subject to the gate.
                if ((e.ColumnIndex == dgv.CurrentCell.ColumnIndex) && (e.RowIndex == dgv.CurrentCell.RowIndex))
                {
                    DataGridViewOnCellEnterCancelOtherRowCheckedOnClickUnCheckBoxColumns(sender, null);
                }
            }
            else
            {
                // Any other click, such as a non-left button, a left click while no cell is
                // current or a left click on another column's header, reopens the gate so the next
                // CellEnter moves the check.
                AllowCellEnter = true;
            }
        }

        private void DataGridViewOnEnterCancelOtherRowCheckedOnClickUnCheckBoxColumns(object sender, EventArgs e)
        {
            // Closing the gate when the grid gains focus makes the next CellEnter after that leave
            // the checks alone.
            AllowCellEnter = false;
        }
    }
}
