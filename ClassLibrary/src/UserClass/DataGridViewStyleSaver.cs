/*
 * Stores and restores column layouts for a DataGridView, per user, per form type and per grid
 * name. Each layout is one MD_Sys_Grid row holding the frozen count and fill mode, plus one
 * MD_Sys_Grid_Column row per column. SaveConfig deletes the old rows and inserts the current
 * layout in one transaction, then calls ApplyConfig to reload it. ResetConfig only deletes, and
 * SetConfig opens a settings dialog and reloads on OK. Alignment is stored as text through the
 * ConvertAlignmentToChinese and ConvertChineseToAlignment pair.
 */
using System.Windows.Forms;
using Missing = System.Reflection.Missing;
using System;
using System.Linq;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Management;
using System.Xml.Serialization;
using System.Data;

namespace ClassLibrary.UserClass
{
    internal static class DataGridViewStyleSaver
    {
        /// <summary>
        /// Static field initializers run before the static constructor, so Globalspace.UID is read
        /// once, when the class is first used; a later change to it is not seen here.
        /// </summary>
        private static int defaultUID=Globalspace.UID;

        #region 私有属性
        /// <summary>
        /// The user key used for every query and for the create-user columns written by SaveConfig.
        /// </summary>
        private static int UID { get; set; }
        #endregion

        #region 构造函数
        static DataGridViewStyleSaver()
        {
            UID = defaultUID;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Applies a stored layout only when exactly one header row matches and the stored column
        /// count equals the grid's; otherwise it changes nothing. Any exception, such as a grid
        /// with no parent form or a stored name missing from the grid, shows a warning; changes
        /// made before the failure stay.
        /// </summary>
        public static void ApplyConfig(this DataGridView dgvw)//应用窗口
        {
            try
            {
                // The form's full type name, with the grid's Name, forms the lookup key, so grids
                // with the same name on different form types keep separate layouts.
                Form ParentForm = dgvw.FindForm();
                string cmdText = @"select * from MD_Sys_Grid where UID=@UID and GridForm=@FORM and GridName=@DGVW";
                SqlParameterBuilder pb = new SqlParameterBuilder();
                pb.AddParameter("@UID", SqlDbType.Int, UID);
                pb.AddParameter("@FORM", SqlDbType.VarChar, 50, ParentForm.GetType().FullName);
                pb.AddParameter("@DGVW", SqlDbType.VarChar, 50, dgvw.Name);
                DataTable dtb = SqlCommandExecuter.ExecuteQuery(cmdText, pb.Parameters);
                if (dtb.Rows.Count == 1)
                {
                    // Ordering puts visible columns first and then by saved display index, so the
                    // loop position i becomes each column's new DisplayIndex and hidden columns
                    // end up after all visible ones.
                    string cmdText2 = @"select * from MD_Sys_Grid_Column where GridID=@GridID order by ColumnVisible desc,ColumnDisplayIndex asc";
                    SqlParameterBuilder pb2 = new SqlParameterBuilder();
                    pb2.AddParameter("@GridID", SqlDbType.Int, dtb.Rows[0]["GridID"]);
                    DataTable dtb2 = SqlCommandExecuter.ExecuteQuery(cmdText2, pb2.Parameters);
                    if (dgvw.ColumnCount == dtb2.Rows.Count)
                    {
                        // All frozen flags are cleared first, so only the stored frozen position
                        // is set below.
                        for (int i = 0; i < dtb2.Rows.Count; i++)
                        {
                            dgvw.Columns[i].Frozen = false;
                        }
                        for (int i = 0; i < dtb2.Rows.Count; i++)
                        {
                            DataRow dr = dtb2.Rows[i];
                            dgvw.Columns[Convert.ToString(dr["ColumnName"])].HeaderText = Convert.ToString(dr["ColumnText"]);
                            dgvw.Columns[Convert.ToString(dr["ColumnName"])].Visible = Convert.ToBoolean(dr["ColumnVisible"]);
                            dgvw.Columns[Convert.ToString(dr["ColumnName"])].DisplayIndex = i;
                            dgvw.Columns[Convert.ToString(dr["ColumnName"])].DefaultCellStyle.Alignment = Convert.ToString(dr["ColumnAlignment"]).ConvertChineseToAlignment();
                            dgvw.Columns[Convert.ToString(dr["ColumnName"])].DefaultCellStyle.Format = Convert.ToString(dr["ColumnFormat"]);
                            // For example, GridFrozenCount 2 freezes the column placed at i = 1; a
                            // count of 0 matches no i, so no column is frozen.
                            if (i == Convert.ToInt32(dtb.Rows[0]["GridFrozenCount"]) - 1)
                            {
                                dgvw.Columns[Convert.ToString(dr["ColumnName"])].Frozen = true;
                            }
                            // The fill flag is read on every row. ColumnWidth means a FillWeight
                            // in fill mode and a pixel width otherwise, matching how SaveConfig
                            // wrote it.
                            if ((bool)dtb.Rows[0]["GridFill"])
                            {
                                dgvw.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                                dgvw.Columns[Convert.ToString(dr["ColumnName"])].FillWeight = Convert.ToSingle(dr["ColumnWidth"]);
                            }
                            else
                            {
                                dgvw.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                                dgvw.Columns[Convert.ToString(dr["ColumnName"])].Width = Convert.ToInt32(dr["ColumnWidth"]);
                            }
                        }
                    }
                }
            }
            catch
            {
                SystemClass.SystemMessageManager.ShowWarningSystemMessage("应用表格格式失败,请重新设置并保存!");
            }
        }
        /// <summary>
        /// The grid's form is read before the transaction starts. The layout is always reapplied at
        /// the end, even after a failed save, so the grid reflects whatever is stored.
        /// </summary>
        public static void SaveConfig(this DataGridView dgvw)//保存窗口
        {
            Form ParentForm = dgvw.FindForm();
            SqlTransactionExecuter TranCmdExec = new SqlTransactionExecuter();
            TranCmdExec.BeginTran();
            try
            {
                string cmdText;
                SqlParameterBuilder pb;
                #region 删除原格式
                // More than one row may match; each one found is deleted with its column rows
                // before the new layout is inserted.
                cmdText = @"select GridID from MD_Sys_Grid where UID=@GUID and GridForm=@FORM and GridName=@DGVW";

                pb = new SqlParameterBuilder();
                pb.AddParameter("@GUID", SqlDbType.Int, UID);
                pb.AddParameter("@FORM", SqlDbType.VarChar, 50, ParentForm.GetType().FullName);
                pb.AddParameter("@DGVW", SqlDbType.VarChar, 50, dgvw.Name);
                DataTable dtb = TranCmdExec.ExecuteQuery(cmdText, pb.Parameters);
                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    SqlBuilder sb = new SqlBuilder();
                    // Both deletes go in one command with the same @GridID, removing the header
                    // row and its column rows together.
                    sb.Append("delete MD_Sys_Grid where GridID=@GridID");
                    sb.Append("delete MD_Sys_Grid_Column where GridID=@GridID");

                    pb = new SqlParameterBuilder();
                    pb.AddParameter("@GridID", SqlDbType.Int, dtb.Rows[i]["GridID"]);
                    TranCmdExec.ExecuteCommand(sb.Sql, pb.Parameters);
                }

                #endregion

                #region 添加新格式
                SqlBuilder sb1 = new SqlBuilder();
                sb1.Append(@"insert into MD_Sys_Grid (UID, GridForm, GridName, GridFrozenCount, GridFill, GridNote, GridCreateUID, GridCreateDate)");
                sb1.Append(@"                  values(@UID,@GridForm,@GridName,@GridFrozenCount,@GridFill,@GridNote,@GridCreateUID,getdate())");
                // The insert and the identity select run as one batch, so ExecuteScalar returns
                // the new GridID used for the column rows.
                sb1.Append(@"select @@identity");

                SqlParameterBuilder pb1 = new SqlParameterBuilder();
                pb1.AddParameter("@UID", SqlDbType.Int, UID);
                pb1.AddParameter("@GridForm", SqlDbType.VarChar, 50, ParentForm.GetType().FullName);
                pb1.AddParameter("@GridName", SqlDbType.VarChar, 50, dgvw.Name);
                // Stores how many columns are frozen; ApplyConfig turns that count back into the
                // one column at position count - 1.
                pb1.AddParameter("@GridFrozenCount", SqlDbType.Int, dgvw.GetFrozenCount());
                pb1.AddParameter("@GridFill", SqlDbType.Bit, dgvw.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill);
                pb1.AddParameter("@GridNote", SqlDbType.VarChar, 50, null);
                pb1.AddParameter("@GridCreateUID", SqlDbType.Int, UID);
                int GridID = Convert.ToInt32(TranCmdExec.ExecuteScalar(sb1.Sql, pb1.Parameters));
                // Columns are written in collection order, and each keeps its own DisplayIndex,
                // which ApplyConfig uses to sort them.
                for (int i = 0; i < dgvw.Columns.Count; i++)
                {
                    DataGridViewColumn col = dgvw.Columns[i];
                    SqlBuilder sb2 = new SqlBuilder();
                    sb2.Append(@"insert into MD_Sys_Grid_Column(GridID, ColumnName, ColumnText, ColumnVisible, ColumnWidth, ColumnDisplayIndex, ColumnAlignment, ColumnFormat, ColumnNote, ColumnCreateUID, ColumnCreateDate)");
                    sb2.Append(@"                        values(@GridID,@ColumnName,@ColumnText,@ColumnVisible,@ColumnWidth,@ColumnDisplayIndex,@ColumnAlignment,@ColumnFormat,@ColumnNote,@ColumnCreateUID,getdate())");

                    SqlParameterBuilder pb2 = new SqlParameterBuilder();
                    pb2.AddParameter("@GridID", SqlDbType.Int, GridID);
                    pb2.AddParameter("@ColumnName", SqlDbType.VarChar, 50, col.Name);
                    pb2.AddParameter("@ColumnText", SqlDbType.VarChar, 50, col.HeaderText);
                    pb2.AddParameter("@ColumnVisible", SqlDbType.Bit, col.Visible);
                    if (dgvw.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill)
                    {
                        // FillWeight is a float and is truncated to fit the int column, so 33.7 is
                        // stored as 33.
                        pb2.AddParameter("@ColumnWidth", SqlDbType.Int, (int)col.FillWeight);
                    }
                    else
                    {
                        pb2.AddParameter("@ColumnWidth", SqlDbType.Int, col.Width);
                    }
                    pb2.AddParameter("@ColumnDisplayIndex", SqlDbType.Int, col.DisplayIndex);
                    // Only the three Middle alignments survive a round trip; any other value, such
                    // as TopLeft, is saved as "默认" and reads back as NotSet.
                    pb2.AddParameter("@ColumnAlignment", SqlDbType.VarChar, 50, col.DefaultCellStyle.Alignment.ConvertAlignmentToChinese());
                    pb2.AddParameter("@ColumnFormat", SqlDbType.VarChar, 50, col.DefaultCellStyle.Format);
                    pb2.AddParameter("@ColumnNote", SqlDbType.VarChar, 50, null);
                    pb2.AddParameter("@ColumnCreateUID", SqlDbType.Int, UID);

                    TranCmdExec.ExecuteCommand(sb2.Sql, pb2.Parameters);
                }
                #endregion

                TranCmdExec.Commit();
                SystemClass.SystemMessageManager.ShowSuccessSystemMessage("设置保存成功!");
            }
            catch (Exception ex)
            {
                // Any failure rolls back the deletes too, so the previous layout is kept. The full
                // exception text goes to the error message.
                TranCmdExec.Rollback();
                SystemClass.SystemMessageManager.ShowErrorSystemMessage("设置保存失败!", "保存表格列设置", ex.ToString());
            }
            finally
            {
                TranCmdExec.Close();
            }
            ApplyConfig(dgvw);
        }
        /// <summary>
        /// The dialog gets the user key, form and grid. The stored layout is reloaded only when the
        /// dialog returns OK.
        /// </summary>
        public static void SetConfig(this DataGridView dgvw)//设置窗口
        {
            Form ParentForm = dgvw.FindForm();
            if (SystemClass.SystemWindowManager.OpenDialog(new DataGridViewStyleSetter(UID, ParentForm, dgvw), false) == DialogResult.OK)
            {
                ApplyConfig(dgvw);
            }
        }
        /// <summary>
        /// Deletes the stored layout without touching the open grid. The success message asks the
        /// user to reopen the window, since the grid's current look is not reset here.
        /// </summary>
        public static void ResetConfig(this DataGridView dgvw)//重置窗口
        {
            Form ParentForm = dgvw.FindForm();
            SqlTransactionExecuter TranCmdExec = new SqlTransactionExecuter();
            TranCmdExec.BeginTran();
            try
            {
                SqlBuilder sb;
                SqlParameterBuilder pb;

                #region 删除原格式
                // This uses the same key and the same two-table delete as SaveConfig, inside its
                // own transaction.
                string cmdText = @"select * from MD_Sys_Grid where UID=@UID and GridForm=@FORM and GridName=@DGVW";

                pb = new SqlParameterBuilder();
                pb.AddParameter("@UID", SqlDbType.Int, UID);
                pb.AddParameter("@FORM", SqlDbType.VarChar, 50, ParentForm.GetType().FullName);
                pb.AddParameter("@DGVW", SqlDbType.VarChar, 50, dgvw.Name);
                DataTable dtb = TranCmdExec.ExecuteQuery(cmdText, pb.Parameters);
                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    sb = new SqlBuilder();
                    sb.Append("delete MD_Sys_Grid where GridID=@GridID");
                    sb.Append("delete MD_Sys_Grid_Column where GridID=@GridID");

                    pb = new SqlParameterBuilder();
                    pb.AddParameter("@GridID", SqlDbType.Int, dtb.Rows[i]["GridID"]);
                    TranCmdExec.ExecuteCommand(sb.Sql, pb.Parameters);
                }

                #endregion

                TranCmdExec.Commit();
                SystemClass.SystemMessageManager.ShowSuccessSystemMessage("设置重置成功,请重新打开窗口!");
            }
            catch (Exception ex)
            {
                TranCmdExec.Rollback();
                SystemClass.SystemMessageManager.ShowErrorSystemMessage("设置重置失败!", "重置表格列设置", ex.ToString());
            }
            finally
            {
                TranCmdExec.Close();
            }
        }
        /// <summary>
        /// Counts frozen columns anywhere in the collection, not only a leading run.
        /// </summary>
        public static int GetFrozenCount(this DataGridView dgvw)//返回冻结列的个数
        {
            int result = 0;

            for (int i = 0; i < dgvw.Columns.Count; i++)
            {
                if (dgvw.Columns[i].Frozen)
                {
                    result++;
                }
            }

            return result;
        }        
        /// <summary>
        /// MiddleLeft, MiddleCenter and MiddleRight map to their own labels; every other alignment,
        /// including NotSet, maps to "默认".
        /// </summary>
        public static string ConvertAlignmentToChinese(this DataGridViewContentAlignment alignment)//将DataGridViewConentAlignment转换为中文
        {
            switch (alignment)
            {
                case DataGridViewContentAlignment.MiddleLeft: return "居左";
                case DataGridViewContentAlignment.MiddleCenter: return "居中";
                case DataGridViewContentAlignment.MiddleRight: return "居右";
                default: return "默认";
            }
        }
        /// <summary>
        /// Both "默认" and any unknown text, including null, give NotSet, which leaves the column on
        /// the grid's default alignment.
        /// </summary>
        public static DataGridViewContentAlignment ConvertChineseToAlignment(this string chinese)//将中文转换为DataGridViewConentAlignment
        {
            switch (chinese)
            {
                case "默认": return DataGridViewContentAlignment.NotSet;
                case "居左": return DataGridViewContentAlignment.MiddleLeft;
                case "居中": return DataGridViewContentAlignment.MiddleCenter;
                case "居右": return DataGridViewContentAlignment.MiddleRight;
                default: return DataGridViewContentAlignment.NotSet;
            }
        }
        #endregion
    }
}
