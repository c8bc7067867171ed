/*
 * Exports a DataGridView to a file the user chooses, writing the visible rows and columns as an
 * HTML table under an .xls extension. ExportToExcelWithoutOffice collects row and column indexes
 * on the calling thread and checks the size limits. It then queues the writing to
 * Globalspace.SystemThreadPool, and the worker owns the open stream and writer and closes them in
 * its finally block. A progress bar advances once per written block. Failures before queuing and
 * inside the worker are both reported as a warning that names the chosen file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using ClassLibrary.SystemClass;
using System.Security.AccessControl;
using System.Security.Principal;

namespace ClassLibrary.UserClass
{
    public static class DataGridViewExporter
    {
        private static decimal defaultScalePixToChar = Globalspace.SystemScalePixToChar;

        private static decimal defaultScalePixToPound = Globalspace.SystemScalePixToPound;

        /// <summary>
        /// 将DataGridView的数据导出到指定Excel格式的文件
        /// </summary>
        /// <param name="dgvw">要导出的DataGridView数据源</param>
        public static void ExportToExcelWithoutOffice(this DataGridView dgvw)
        {
            // A null grid is reported, and the call ends before any dialog opens.
            if (dgvw == null)
            {
                SystemMessageManager.ShowWarningSystemMessage("导出数据终止:无数据 请确定DataGridView不为Null。");
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "导出Microsoft Office Excel 工作薄";
            saveFileDialog.DefaultExt = "xls";
            saveFileDialog.Filter = "Microsoft Office Excel 工作薄(*.xls)|*.xls|所有文件|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = false;
            saveFileDialog.CreatePrompt = false;
            saveFileDialog.OverwritePrompt = true;
            // Cancelling the dialog ends the call with nothing written.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stream fileStream = null;
                    StreamWriter fileStreamWriter = null;
                    ProgressBar progress = null;
                    fileStream = saveFileDialog.OpenFile();
                    // The writer's encoding is later written into the meta charset tag through
                    // WebName, so the declared charset matches the bytes in the file.
                    fileStreamWriter = new StreamWriter(fileStream, System.Text.Encoding.GetEncoding(0));
                    string tempStr = "";
                    int totalRows = 0;
                    List<int> visibleRows = new List<int>();
                    List<int> visibleColumns = new List<int>();
                    Dictionary<int, int> columnOrderDict = new Dictionary<int, int>();
                    // Row indexes are kept in grid order, and hidden rows are skipped.
                    for (int i = 0; i < dgvw.Rows.Count; i++)
                    {
                        if (dgvw.Rows[i].Visible)
                        {
                            visibleRows.Add(i);
                        }
                    }
                    for (int i = 0; i < dgvw.Columns.Count; i++)
                    {
                        if (dgvw.Columns[i].Visible)
                        {
                            columnOrderDict.Add(i, dgvw.Columns[i].DisplayIndex);
                        }
                    }
                    // Columns are ordered by DisplayIndex so the file matches the on-screen order:
                    // columns 0, 1 and 2 with DisplayIndex 2, 0 and 1 give visibleColumns = [1, 2,
                    // 0].
                    visibleColumns = (from a in columnOrderDict orderby a.Value select a.Key).ToList();
                    // The header line counts as a row for the limits below.
                    if (dgvw.ColumnHeadersVisible)
                    {
                        totalRows = visibleRows.Count + 1;
                    }
                    else
                    {
                        totalRows = visibleRows.Count;
                    }
                    // Each rejected case closes the writer before returning, because the worker
                    // that would otherwise close it is never queued.
                    if (totalRows < 1 || visibleColumns.Count < 1)
                    {
                        SystemMessageManager.ShowWarningSystemMessage("导出数据终止:无数据 请确定有可导出的数据。");
                        fileStreamWriter.Close();
                        return;
                    }
                    else if (totalRows > 65536)
                    {
                        // The row limit includes the header: 65536 data rows plus a visible header
                        // make 65537 and are refused, while 65535 plus the header pass.
                        SystemMessageManager.ShowWarningSystemMessage("导出数据终止:数据行数太多 请确定数据行数不超过65536。");
                        fileStreamWriter.Close();
                        return;
                    }
                    else if (visibleColumns.Count > 255)
                    {
                        // More than 255 visible columns are refused; hidden columns do not count.
                        SystemMessageManager.ShowWarningSystemMessage("导出数据终止:数据列数太多 请确定数据列数不超过255。");
                        fileStreamWriter.Close();
                        return;
                    }
                    else
                    {
                        // The second argument equals the number of Run calls below: one for the
                        // opening tags, one for the header when shown, one per row and one for the
                        // closing tags. With 10 visible rows and a header, totalRows is 11 and the
                        // bar is built with 13, matching 1 + 1 + 10 + 1 calls.
                        progress = new ProgressBar(0, totalRows + 2, 1);
                        // Everything from here runs on a pool thread, so this method returns
                        // before the file is complete. The worker, not the caller, closes the
                        // progress bar, writer and stream.
                        Globalspace.SystemThreadPool.QueueWorkItem(delegate()
                        {
                            try
                            {
                                tempStr = "<html>\r\n";
                                tempStr = tempStr + "<head>\r\n";
                                tempStr = tempStr + "    <meta http-equiv=\"Content-Type\" content=\"text/html;charset=" + fileStreamWriter.Encoding.WebName + "\">\r\n";
                                tempStr = tempStr + "</head>\r\n";
                                tempStr = tempStr + "<body>\r\n";
                                tempStr = tempStr + "    <table border=\"1\">";
                                fileStreamWriter.WriteLine(tempStr);
                                progress.Run();
                                if (dgvw.ColumnHeadersVisible)
                                {
                                    tempStr = "        <tr bgcolor=\"#C0C0C0\">\r\n";
                                    for (int i = 0; i < visibleColumns.Count; i++)
                                    {
                                        tempStr = tempStr + "            <td>";
                                        // Ampersands are replaced first so the & introduced by
                                        // &lt; and &gt; is not escaped again. A newline becomes a
                                        // <br> carrying the mso-data-placement:same-cell style, so
                                        // a multi-line text stays in one cell.
                                        tempStr = tempStr + dgvw.Columns[visibleColumns[i]].HeaderText.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\n", "<br style='mso-data-placement:same-cell;'/>");
                                        tempStr = tempStr + "</td>\r\n";
                                    }
                                    tempStr = tempStr + "        </tr>";
                                    fileStreamWriter.WriteLine(tempStr);
                                    progress.Run();
                                }
                                for (int i = 0; i < visibleRows.Count; i++)
                                {
                                    tempStr = "        <tr>\r\n";
                                    for (int j = 0; j < visibleColumns.Count; j++)
                                    {
                                        tempStr = tempStr + "            <td>";
                                        // Convert.ToString turns a null or DBNull cell into an
                                        // empty string, so empty cells export as empty td
                                        // elements; other values are written in their default
                                        // string form.
                                        tempStr = tempStr + Convert.ToString(dgvw.Rows[visibleRows[i]].Cells[visibleColumns[j]].Value).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\n", "<br style='mso-data-placement:same-cell;'/>");
                                        tempStr = tempStr + "</td>\r\n";
                                    }
                                    tempStr = tempStr + "        </tr>";
                                    fileStreamWriter.WriteLine(tempStr);
                                    progress.Run();
                                }
                                tempStr = "    </table>\r\n";
                                tempStr = tempStr + "</body>\r\n";
                                tempStr = tempStr + "</html>";
                                fileStreamWriter.WriteLine(tempStr);
                                progress.Run();
                                // Success is shown only after the closing tags are written, still
                                // on the pool thread.
                                SystemMessageManager.ShowSuccessSystemMessage("导出数据成功！");
                            }
                            catch
                            {
                                // Any exception while writing is reported with this single
                                // message, whatever its cause.
                                SystemMessageManager.ShowWarningSystemMessage("无法访问" + Path.GetFileName(saveFileDialog.FileName) + ":访问被拒绝 请确定磁盘未满或未被写保护并且文件未被使用。");
                            }
                            finally
                            {
                                try
                                {
                                    // Closes in the order progress, writer, stream; an exception
                                    // in any of them is ignored and skips the closes after it.
                                    progress.Exit();
                                    fileStreamWriter.Close();
                                    fileStream.Close();
                                }
                                catch
                                {
                                }
                            }
                        });
                    }
                }
                catch
                {
                    // Reached only for failures before the work is queued, such as OpenFile
                    // throwing; errors inside the worker are reported by its own catch.
                    SystemMessageManager.ShowWarningSystemMessage("无法访问" + Path.GetFileName(saveFileDialog.FileName) + ":访问被拒绝 请确定磁盘未满或未被写保护并且文件未被使用。");
                }
            }
        }

        /// <summary>
        /// 将DataGridView的数据由Office组件导出到Excel（隐藏显示）
        /// </summary>
        /// <param name="dgvw">要导出的DataGridView数据源</param>
        public static void ExportToExcelWithOffice(this DataGridView dgvw)
        {
            // The one-argument overloads pass visible as false.
            ExportToExcelWithOffice(dgvw, false);
        }

        /// <summary>
        /// 将DataGridView的数据由Office组件导出到Excel
        /// </summary>
        /// <param name="dgvw">要导出的DataGridView数据源</param>
        /// <param name="visible">Excel是否可见</param>
        public static void ExportToExcelWithOffice(this DataGridView dgvw, bool visible)
        {
            Console.WriteLine("No Office support");
            return;
        }

        /// <summary>
        /// 将DataGridView的数据由Office组件复制粘贴到Excel（隐藏显示）
        /// </summary>
        /// <param name="dgvw">要导出的DataGridView数据源</param>
        public static void ExportToExcelWithOfficeByClipboard(this DataGridView dgvw)
        {
            ExportToExcelWithOfficeByClipboard(dgvw, false);
        }

        /// <summary>
        /// 将DataGridView的数据由Office组件复制粘贴到Excel
        /// </summary>
        /// <param name="dgvw">要导出的DataGridView数据源</param>
        /// <param name="visible">Excel是否可见</param>
        public static void ExportToExcelWithOfficeByClipboard(this DataGridView dgvw, bool visible)
        {
            Console.WriteLine("No Office support");
            return;
        }

        private static void KillProcess(string processName)
        {
            try
            {
                System.Diagnostics.Process[] arrayProcess = System.Diagnostics.Process.GetProcessesByName(processName.ToUpper());
                for (int i = 0; i < arrayProcess.Length; i++)
                {
                    try
                    {
                        arrayProcess[i].Kill();
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
    }
}
