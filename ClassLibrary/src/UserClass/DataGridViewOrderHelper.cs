/*
 * Saves a DataGridView's current cell and sort state, then puts them back later. GetOrder records
 * the state into private properties and SetOrder re-applies it. Both swallow any exception, and
 * SetOrder clears the stored state when it is done, so each GetOrder should be paired with one
 * SetOrder.
 */
using System.Windows.Forms;
using SortOrder = System.Windows.Forms.SortOrder;
using Missing = System.Reflection.Missing;
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Management;
using System.Xml.Serialization;

namespace ClassLibrary.UserClass
{
    public class DataGridViewOrderHelper
    {
        #region 私有属性
        /// <summary>
        /// True when the recorded cell was on the last row, so SetOrder follows the end of the grid
        /// even if the row count changes.
        /// </summary>
        private bool IsMaxRow { get; set; }
        private int ColumnIndex { get; set; }
        private int RowIndex { get; set; }
        private DataGridViewColumn SortedColumn { get; set; }
        private SortOrder SortOrder { get; set; }
        private DataGridViewColumnSortMode SortMode { get; set; }
        #endregion

        #region 公共方法
        /// <summary>
        /// Assignment order matters: if CurrentCell is null nothing is recorded, and if the grid is
        /// unsorted SortOrder becomes None but the line reading SortedColumn.Name throws, leaving
        /// SortMode and IsMaxRow at their earlier values.
        /// </summary>
        public void GetOrder(DataGridView dgvw)//获取当前DataGridView中顺序
        {
            try
            {
                this.ColumnIndex = dgvw.CurrentCell.ColumnIndex;
                this.RowIndex = dgvw.CurrentCell.RowIndex;
                this.SortedColumn = dgvw.SortedColumn;
                this.SortOrder = dgvw.SortOrder;
                this.SortMode = dgvw.Columns[this.SortedColumn.Name].SortMode;
                this.IsMaxRow = (this.RowIndex == dgvw.Rows.Count - 1);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The current cell is restored first and sorting second, each in its own try, so a failure
        /// in one does not skip the other.
        /// </summary>
        public void SetOrder(DataGridView dgvw)//将获取到的顺序应用于DataGridView中
        {
            try
            {
                if (this.IsMaxRow)
                {
                    // For example, a caret on the last of 10 rows, replayed after a refresh to 12
                    // rows, lands on row 11 rather than row 9.
                    dgvw.CurrentCell = dgvw[this.ColumnIndex, dgvw.Rows.Count - 1];
                }
                else
                {
                    dgvw.CurrentCell = dgvw[this.ColumnIndex, this.RowIndex];
                }
            }
            catch
            {
            }
            try
            {
                if (this.SortOrder != SortOrder.None)
                {
                    if (this.SortOrder == SortOrder.Ascending)
                    {
                        // The column is looked up by name on the given grid, so a rebuilt column
                        // with the same name still gets sorted.
                        dgvw.Sort(dgvw.Columns[this.SortedColumn.Name], System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else
                    {
                        dgvw.Sort(dgvw.Columns[this.SortedColumn.Name], System.ComponentModel.ListSortDirection.Descending);
                    }
                    dgvw.Columns[this.SortedColumn.Name].SortMode = this.SortMode;
                }
            }
            catch
            {
            }

            // Resets to the defaults, so a second SetOrder without a new GetOrder moves to cell
            // [0,0] and does not sort.
            this.IsMaxRow = false;
            this.SortedColumn = null;
            this.SortOrder = SortOrder.None;
            this.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnIndex = 0;
            this.RowIndex = 0;
        }
        #endregion
    }
}
