/*
 * Runs a series of Oracle statements inside one transaction, over one connection and one reused
 * command. The intended order is: constructor; BeginTran, which opens the connection, starts the
 * transaction and binds the command to both; any number of Execute calls; Commit or Rollback; then
 * Close. Every Execute method takes the same steps on the shared command: set the command type and
 * text, attach the caller's parameters, run it, and clear the parameter collection in finally so
 * the next call starts empty. The methods differ only in what they return: a scalar, a DataTable,
 * a DataSet, an open reader or an affected-row count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using ThreadManagement;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// Oracle事务执行工具
    /// </summary>
    public class OracleTransactionExecuter
    {
        /// <summary>
        /// Both objects are created once in the constructor and reused by every call. The command
        /// gets its connection and transaction only in BeginTran, so an Execute call made before
        /// BeginTran has no connection to run on.
        /// </summary>
        [Obsolete] OracleConnection OracleConn { get; set; }
        /// <summary>
        /// Null until BeginTran runs. Commit and Rollback act on it directly, so they need
        /// BeginTran first.
        /// </summary>
        OracleTransaction OracleTran { get; set; }
        [Obsolete] OracleCommand OracleCmd { get; set; }

        /// <summary>
        /// Static initializers read the Globalspace values once, when the type is initialized.
        /// Changes made to those values later do not reach new instances.
        /// </summary>
        static string defaultConnectionString = Globalspace.SystemSqlConnectionString;
        /// <summary>
        /// Applied to the shared command in the constructor, so this timeout bounds every Execute
        /// call of the instance.
        /// </summary>
        static int defaultCommandTimeout = Globalspace.SystemSqlCommandTimeout;



        /// <summary>
        /// 创建一个新的实例
        /// </summary>
        [Obsolete]
        public OracleTransactionExecuter()
        {
            //新建连接
            OracleConn = new OracleConnection(defaultConnectionString);
            //新建命令
            OracleCmd = new OracleCommand();
            //默认执行超时时间设置
            OracleCmd.CommandTimeout = defaultCommandTimeout;
        }



        /// <summary>
        /// 执行事务过程开始
        /// </summary>
        [Obsolete]
        public void BeginTran()
        {
            // The connection must be open before BeginTransaction is called. Calling BeginTran a
            // second time while the connection is still open fails at Open.
            OracleConn.Open();
            OracleTran = OracleConn.BeginTransaction();
            // From here on, every Execute call runs on this connection and inside this
            // transaction, because all of them share OracleCmd.
            OracleCmd.Connection = OracleConn;
            OracleCmd.Transaction = OracleTran;
        }



        /// <summary>
        /// 提交事务
        /// </summary>
        public void Commit()
        {
            // Does not close the connection or dispose the transaction, so Close is still needed
            // afterwards.
            OracleTran.Commit();
        }



        /// <summary>
        /// 回滚事务
        /// </summary>
        public void Rollback()
        {
            // Undoes everything run through the Execute methods since BeginTran. Like Commit, it
            // leaves the connection open.
            OracleTran.Rollback();
        }



        /// <summary>
        /// 执行事务过程结束,并关闭连接
        /// </summary>
        [Obsolete]
        public void Close()
        {
            // Disposes the command and closes the connection without committing. Work that Commit
            // has not already committed is not saved by this call.
            OracleCmd.Dispose();
            OracleConn.Close();
        }



        /// <summary>
        /// 执行事务中的SqlQuery
        /// </summary>
        /// <param name="strQuery">Query语句,字段名称应与参数名称一致</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public object ExecuteScalar(string strQuery, params OracleParameter[] paras)
        {
            try
            {
                // Returns the first column of the first row. As with ADO.NET ExecuteScalar in
                // general, an empty result gives null and a NULL column gives DBNull.Value.
                OracleCmd.CommandType = CommandType.Text;
                OracleCmd.CommandText = strQuery;
                // paras is added as given; an empty params array adds nothing.
                OracleCmd.Parameters.AddRange(paras);
                return OracleCmd.ExecuteScalar();
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, so a failed statement does not leave its
                // parameters on the shared command for the next call.
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中的SqlQuery
        /// </summary>
        /// <param name="strQuery">Query语句,字段名称应与参数名称一致</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public object ExecuteScalar(string strQuery, CommandType cmdType, params OracleParameter[] paras)
        {
            try
            {
                // Same steps as the overload above, but with the caller's command type. For
                // example, CommandType.StoredProcedure makes strQuery the name of a procedure.
                OracleCmd.CommandType = cmdType;
                OracleCmd.CommandText = strQuery;
                OracleCmd.Parameters.AddRange(paras);
                return OracleCmd.ExecuteScalar();
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中的SqlQuery
        /// </summary>
        /// <param name="strQuery">Query语句,字段名称应与参数名称一致</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public DataTable ExecuteQuery(string strQuery, params OracleParameter[] paras)
        {
            try
            {
                OracleCmd.CommandType = CommandType.Text;
                OracleCmd.CommandText = strQuery;
                OracleCmd.Parameters.AddRange(paras);
                DataTable datatable = new DataTable();
                // DataTable.Load reads only the first result set from the reader.
                // ExecuteMultiQuery is the variant that keeps several result sets.
                datatable.Load(OracleCmd.ExecuteReader());
                return datatable;
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中的SqlQuery
        /// </summary>
        /// <param name="strQuery">Query语句,字段名称应与参数名称一致</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public DataTable ExecuteQuery(string strQuery, CommandType cmdType, params OracleParameter[] paras)
        {
            try
            {
                OracleCmd.CommandType = cmdType;
                OracleCmd.CommandText = strQuery;
                OracleCmd.Parameters.AddRange(paras);
                DataTable datatable = new DataTable();
                datatable.Load(OracleCmd.ExecuteReader());
                return datatable;
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中的SqlQuery
        /// </summary>
        /// <param name="strQuery">Query语句,字段名称应与参数名称一致</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public DataSet ExecuteMultiQuery(string strQuery, params OracleParameter[] paras)
        {
            try
            {
                OracleCmd.CommandType = CommandType.Text;
                OracleCmd.CommandText = strQuery;
                OracleCmd.Parameters.AddRange(paras);
                // The adapter runs the shared command, transaction included. Fill adds one table
                // per result set to the new DataSet, named Table, Table1 and so on.
                OracleDataAdapter OAdapter = new OracleDataAdapter(OracleCmd);
                DataSet DS = new DataSet();
                OAdapter.Fill(DS);
                return DS;
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中的SqlQuery
        /// </summary>
        /// <param name="strQuery">Query语句,字段名称应与参数名称一致</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public DataSet ExecuteMultiQuery(string strQuery, CommandType cmdType, params OracleParameter[] paras)
        {
            try
            {
                OracleCmd.CommandType = cmdType;
                OracleCmd.CommandText = strQuery;
                OracleCmd.Parameters.AddRange(paras);
                OracleDataAdapter OAdapter = new OracleDataAdapter(OracleCmd);
                DataSet DS = new DataSet();
                OAdapter.Fill(DS);
                return DS;
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中的SqlQuery
        /// </summary>
        /// <param name="strQuery">Query语句,字段名称应与参数名称一致</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public OracleDataReader ExecuteReader(string strQuery, params OracleParameter[] paras)
        {
            try
            {
                OracleCmd.CommandType = CommandType.Text;
                OracleCmd.CommandText = strQuery;
                OracleCmd.Parameters.AddRange(paras);
                // The reader is returned still open on the shared connection, and closing it is up
                // to the caller. The parameter collection has already been cleared by the time the
                // method returns.
                return OracleCmd.ExecuteReader();
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中的SqlQuery
        /// </summary>
        /// <param name="strQuery">Query语句,字段名称应与参数名称一致</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public OracleDataReader ExecuteReader(string strQuery, CommandType cmdType, params OracleParameter[] paras)
        {
            try
            {
                OracleCmd.CommandType = cmdType;
                OracleCmd.CommandText = strQuery;
                OracleCmd.Parameters.AddRange(paras);
                return OracleCmd.ExecuteReader();
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中的SqlCommand
        /// </summary>
        /// <param name="strCommand">Command语句</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public int ExecuteCommand(string strCommand, params OracleParameter[] paras)
        {
            try
            {
                OracleCmd.CommandType = CommandType.Text;
                OracleCmd.CommandText = strCommand;
                OracleCmd.Parameters.AddRange(paras);
                // ExecuteNonQuery returns the number of rows the statement affected, as reported
                // by the provider.
                return OracleCmd.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中的SqlCommand
        /// </summary>
        /// <param name="strCommand">Command语句</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public int ExecuteCommand(string strCommand, CommandType cmdType, params OracleParameter[] paras)
        {
            try
            {
                OracleCmd.CommandType = cmdType;
                OracleCmd.CommandText = strCommand;
                OracleCmd.Parameters.AddRange(paras);
                return OracleCmd.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中表名称的TableDirect
        /// </summary>
        /// <param name="strTableName">表格名称</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public DataTable ExecuteTable(string strTableName, params OracleParameter[] paras)
        {
            try
            {
                // The table name is wrapped in a SELECT statement that reads every row of the
                // table.
                OracleCmd.CommandType = CommandType.Text;
                // strTableName is joined into the text as it is, so it may carry further clauses
                // that use paras. For example, "T where ID = :id" gives "SELECT * FROM T where ID
                // = :id".
                OracleCmd.CommandText = "SELECT * FROM " + strTableName;
                OracleCmd.Parameters.AddRange(paras);
                DataTable datatable = new DataTable();
                datatable.Load(OracleCmd.ExecuteReader());
                return datatable;
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中表名称的TableDirect
        /// </summary>
        /// <param name="strTableName">表格名称</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public DataTable ExecuteTable(string strTableName, CommandType cmdType, params OracleParameter[] paras)
        {
            try
            {
                OracleCmd.CommandType = cmdType;
                // Unlike the overload above, no SELECT is added. strTableName becomes the whole
                // command text, and cmdType decides how it is read.
                OracleCmd.CommandText = strTableName;
                OracleCmd.Parameters.AddRange(paras);
                DataTable datatable = new DataTable();
                datatable.Load(OracleCmd.ExecuteReader());
                return datatable;
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中的SqlStoreProcdure
        /// </summary>
        /// <param name="strProcName">SqlStoreProcedure名称</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public DataSet ExecuteProcdure(string strProcName, params OracleParameter[] paras)
        {
            try
            {
                // The name is run as a stored procedure, and the adapter fills one table for each
                // result set the procedure returns.
                OracleCmd.CommandType = CommandType.StoredProcedure;
                OracleCmd.CommandText = strProcName;
                OracleCmd.Parameters.AddRange(paras);
                OracleDataAdapter adapter = new OracleDataAdapter(OracleCmd);
                DataSet DS = new DataSet();
                // Output and return-value parameters have their values written back into the
                // caller's OracleParameter objects. The caller's objects keep those values after
                // the collection is cleared in finally.
                adapter.Fill(DS);
                return DS;
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }



        /// <summary>
        /// 执行事务中的SqlStoreProcdure
        /// </summary>
        /// <param name="strProcName">SqlStoreProcedure名称</param>
        /// <param name="cmdType">命令类型</param>
        /// <param name="paras">参数数组</param>
        [Obsolete]
        public DataSet ExecuteProcdure(string strProcName, CommandType cmdType, params OracleParameter[] paras)
        {
            try
            {
                OracleCmd.CommandType = cmdType;
                // Same as the overload above, except that cmdType replaces
                // CommandType.StoredProcedure, so strProcName may also be plain query text.
                OracleCmd.CommandText = strProcName;
                OracleCmd.Parameters.AddRange(paras);
                OracleDataAdapter adapter = new OracleDataAdapter(OracleCmd);
                DataSet DS = new DataSet();
                adapter.Fill(DS);
                return DS;
            }
            catch
            {
                throw;
            }
            finally
            {
                OracleCmd.Parameters.Clear();
            }
        }
    }
}
