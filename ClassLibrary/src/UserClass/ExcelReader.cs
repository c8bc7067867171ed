/*
 * Reads an Excel workbook through the Jet 4.0 OLE DB provider. The constructor only builds an
 * unopened connection. Sheets opens it, reads sheet names from the schema table, and closes it
 * again on every access. The query methods run select statements against a bracketed sheet name
 * through OledbCommandExecuter. Every read catches all exceptions and returns an empty array or
 * null instead of throwing.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// Excel读取工具
    /// </summary>
    public class ExcelReader
    {
        public ExcelReader(string filename)
        {
            // Nothing is opened here, so a bad path only shows up in a read method, where its
            // catch swallows it.
            string connectionString = String.Format("Provider = Microsoft.Jet.OLEDB.4.0 ; Data Source ={0};Extended Properties=Excel 8.0", filename);
            Connection = new OleDbConnection(connectionString);
        }

        OleDbConnection Connection { get; set; }
        /// <summary>
        /// 工作表
        /// </summary>
        public string[] Sheets
        {
            get
            {
                try
                {
                    if (Connection.State == ConnectionState.Closed)
                    {
                        Connection.Open();
                    }
                    // Jet reports sheets as tables. Names containing spaces come back wrapped in
                    // single quotes, which the Trim removes.
                    DataTable dataTable_Schema = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    string[] ss = new string[dataTable_Schema.Rows.Count];
                    for (int i = 0; i < dataTable_Schema.Rows.Count; i++)
                    {
                        ss[i] = dataTable_Schema.Rows[i]["Table_Name"].ToString().Trim('\'');
                    }
                    return ss;
                }
                catch
                {
                    return new string[] { };
                }
                finally
                {
                    // The finally block also runs after the returns above, so the connection is
                    // closed whether the read succeeded or failed.
                    Connection.Close();
                }
            }
        }

        /// <summary>
        /// 工作表
        /// </summary>
        public string[] GetSheets()
        {
            return Sheets;
        }
        /// <summary>
        /// 获得某个工作表的款标题
        /// </summary>
        /// <param name="sheet"></param>
        /// <returns></returns>
        public string[] GetSheetHeaders(string sheet)
        {
            try
            {
                // "top 1" still returns every column. The headers are the column names, which Jet
                // takes from the first sheet row by default. Any quotes are trimmed again, so a
                // name from Sheets can be passed straight back.
                DataTable dataTable = OledbCommandExecuter.ExecuteQueryOledb(
                    String.Format("select top 1 * from [{0}]", SqlFilter.FilterString(sheet.Trim('\''))), Connection);
                string[] headers = new string[dataTable.Columns.Count];
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    headers[i] = dataTable.Columns[i].ColumnName;
                }
                return headers;

            }
            catch
            {
                // Callers must check for null, since any error ends here.
                return null;
            }
        }

        /// <summary>
        /// 获取一个工作表的数据内容 
        /// </summary>
        /// <param name="sheet"></param>
        /// <returns></returns>
        public DataTable GetSheetDataContent(string sheet)
        {
            try
            {

                DataTable dataTable = OledbCommandExecuter.ExecuteQueryOledb(
                    String.Format("select * from [{0}]", SqlFilter.FilterString(sheet.Trim('\''))), Connection);
                return dataTable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取一个工作表的数据内容 
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public DataTable GetSheetDataContent(string sheet, string order)
        {
            try
            {

                DataTable dataTable = OledbCommandExecuter.ExecuteQueryOledb(
                    String.Format("select * from [{0}] order by {1}", SqlFilter.FilterString(sheet.Trim('\'')), SqlFilter.FilterString(order)), Connection);
                return dataTable;
            }
            catch
            {
                return null;
            }
        }
    }
}
