/*
 * Runs a series of SQL calls inside one local transaction on a single connection, reusing one
 * SqlCommand object for every call. The call order is: construct, BeginTran, any number of Execute
 * calls, then Commit or Rollback, and finally Close. Every Execute method sets the command type
 * and text, attaches the caller's parameters, runs the command, and clears the parameter
 * collection in finally. The next call therefore starts with an empty collection, and the same
 * SqlParameter objects can be added again. The connection string and timeout come from static
 * fields read from Globalspace once, when the type is first used.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 带事务SQL执行器
    /// </summary>
    public class SqlTransactionExecuter
    {
        /// <summary>
        /// 默认SQLCONNECTION字符串
        /// </summary>
        private static string defaultConnectionString = Globalspace.SystemSqlConnectionString;

        /// <summary>
        /// 默认SQL查询时间(S)
        /// </summary>
        private static int defaultCommandTimeout = Globalspace.SystemSqlCommandTimeout;

        #region Fields And Properties.

        /// <summary>
        /// SqlConnection连接
        /// </summary>
        private SqlConnection SqlConn { get; set; }

        /// <summary>
        /// SqlTransaction连接
        /// </summary>
        private SqlTransaction SqlTran { get; set; }

        /// <summary>
        /// SqlCommand连接
        /// </summary>
        private SqlCommand SqlCmd { get; set; }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlTransactionExecuter()
        {
            // Only the connection object is created here; it is opened in BeginTran, so the
            // constructor does not touch the database.
            SqlConn = new SqlConnection(defaultConnectionString);
            SqlCmd = new SqlCommand();
            // This timeout applies to every command run through this instance, because the same
            // SqlCmd is reused throughout.
            SqlCmd.CommandTimeout = defaultCommandTimeout;
        }

        #region SqlTransaction Methods

        /// <summary>
        /// 启动SQL事务
        /// </summary>
        public void BeginTran()
        {
            //启动数据库
            SqlConn.Open();

            //启动事务.
            SqlTran = SqlConn.BeginTransaction();

            //将SqlCommand和SqlTransaction绑定
            SqlCmd.Connection = SqlConn;
            // SqlClient rejects a command run on a connection that has a pending local transaction
            // unless the command carries that transaction. Binding it once here covers every later
            // Execute call.
            SqlCmd.Transaction = SqlTran;
        }

        /// <summary>
        ///	提交一个已经有效的SQL事务.
        /// </summary>
        public void Commit()
        {
            // Commit only works after BeginTran has set SqlTran; called before that, SqlTran is
            // null and a NullReferenceException is thrown.
            SqlTran.Commit();
        }

        /// <summary>
        ///	当发生错误，撤消所有的事务.
        /// </summary>
        public void Rollback()
        {
            // Undoes everything sent through SqlCmd since BeginTran; like Commit, it needs
            // BeginTran to have run first.
            SqlTran.Rollback();
        }

        /// <summary>
        /// 关闭所有已打开的链接
        /// </summary>
        public void Close()
        {
            // The command is disposed and the connection closed, but the transaction object is
            // left as it is, so Close belongs after Commit or Rollback.
            SqlCmd.Dispose();
            SqlConn.Close();
        }

        #endregion

        #region 执行查询

        /// <summary>
        /// 执行计算查询
        /// </summary>
        /// <param name="strQuery">查询语句</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public object ExecuteScalar(string strQuery, params SqlParameter[] paras)
        {
            try
            {
                // The statement is sent as plain text, so strQuery must be a complete SQL
                // statement.
                SqlCmd.CommandType = CommandType.Text;
                SqlCmd.CommandText = strQuery;
                SqlCmd.Parameters.AddRange(paras);
                // Returns the first column of the first row, or null when the result set has no
                // rows.
                return SqlCmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // A SqlParameter can belong to only one SqlParameterCollection at a time. Clearing
                // here, even after an exception, lets the same parameter objects be passed to the
                // next call or to another command.
                SqlCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 执行计算查询
        /// </summary>
        /// <param name="strQuery">查询语句</param>
        /// <param name="cmdType">类型</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public object ExecuteScalar(string strQuery, CommandType cmdType, params SqlParameter[] paras)
        {
            try
            {
                // The caller's cmdType decides whether strQuery is read as statement text or as a
                // stored procedure name.
                SqlCmd.CommandType = cmdType;
                SqlCmd.CommandText = strQuery;
                SqlCmd.Parameters.AddRange(paras);
                return SqlCmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 用于执行查询
        /// </summary>
        /// <param name="strQuery">查询语句</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public DataTable ExecuteQuery(string strQuery, params SqlParameter[] paras)
        {
            try
            {
                SqlCmd.CommandType = CommandType.Text;
                SqlCmd.CommandText = strQuery;
                SqlCmd.Parameters.AddRange(paras);

                DataTable dt = new DataTable();
                // Load reads the whole result set into memory before returning, so the reader is
                // used up before the parameters are cleared.
                dt.Load(SqlCmd.ExecuteReader());
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 用于执行查询
        /// </summary>
        /// <param name="strQuery">查询语句</param>
        /// <param name="cmdType">类型</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public DataTable ExecuteQuery(string strQuery, CommandType cmdType, params SqlParameter[] paras)
        {
            try
            {
                SqlCmd.CommandType = cmdType;
                SqlCmd.CommandText = strQuery;
                SqlCmd.Parameters.AddRange(paras);

                DataTable dt = new DataTable();
                // Same as the text-only overload, except that strQuery is interpreted according to
                // cmdType.
                dt.Load(SqlCmd.ExecuteReader());
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 用于执行可以返回多个查询结果的查询
        /// </summary>
        /// <param name="strQuery">查询语句</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public DataSet ExecuteMultiQuery(string strQuery, params SqlParameter[] paras)
        {
            try
            {
                SqlCmd.CommandType = CommandType.Text;
                SqlCmd.CommandText = strQuery;
                SqlCmd.Parameters.AddRange(paras);

                // The adapter reuses SqlCmd with its connection and transaction. Fill leaves an
                // already open connection open, so the query stays inside the transaction.
                SqlDataAdapter dataAdapter = new SqlDataAdapter(SqlCmd);
                DataSet dtSet = new DataSet();
                // Each result set the query returns becomes one DataTable in the DataSet, in the
                // order the server sends them.
                dataAdapter.Fill(dtSet);
                return dtSet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 用于执行可以返回多个查询结果的查询
        /// </summary>
        /// <param name="strQuery">查询语句</param>
        /// <param name="cmdType">类型</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public DataSet ExecuteMultiQuery(string strQuery, CommandType cmdType, params SqlParameter[] paras)
        {
            try
            {
                SqlCmd.CommandType = cmdType;
                SqlCmd.CommandText = strQuery;
                SqlCmd.Parameters.AddRange(paras);

                SqlDataAdapter dataAdapter = new SqlDataAdapter(SqlCmd);
                DataSet dtSet = new DataSet();
                dataAdapter.Fill(dtSet);
                return dtSet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 用于执行查询
        /// </summary>
        /// <param name="strQuery">查询语句</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public SqlDataReader ExecuteReader(string strQuery, params SqlParameter[] paras)
        {
            try
            {
                SqlCmd.CommandType = CommandType.Text;
                SqlCmd.CommandText = strQuery;
                SqlCmd.Parameters.AddRange(paras);

                // The reader is returned still open, while the finally block clears the parameters
                // right away. The caller has to close the reader before the next Execute call on
                // this connection.
                return SqlCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 用于执行查询
        /// </summary>
        /// <param name="strQuery">查询语句</param>
        /// <param name="cmdType">类型</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public SqlDataReader ExecuteReader(string strQuery, CommandType cmdType, params SqlParameter[] paras)
        {
            try
            {
                SqlCmd.CommandType = cmdType;
                SqlCmd.CommandText = strQuery;
                SqlCmd.Parameters.AddRange(paras);

                return SqlCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }

        #endregion

        #region 执行命令

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="strCommand">命令语句</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public int ExecuteCommand(string strCommand, params SqlParameter[] paras)
        {
            try
            {
                SqlCmd.CommandType = CommandType.Text;
                SqlCmd.CommandText = strCommand;
                SqlCmd.Parameters.AddRange(paras);

                // Returns the number of rows affected, or -1 for statements that do not report a
                // row count.
                return SqlCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="strCommand">命令语句</param>
        /// <param name="cmdType">类型</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public int ExecuteCommand(string strCommand, CommandType cmdType, params SqlParameter[] paras)
        {
            try
            {
                SqlCmd.CommandType = cmdType;
                SqlCmd.CommandText = strCommand;
                SqlCmd.Parameters.AddRange(paras);

                return SqlCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }

        #endregion

        #region 执行表或调用存储过程

        /// <summary>
        /// 表语句
        /// </summary>
        /// <param name="strTableName">表名</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public DataTable ExecuteTable(string strTableName, params SqlParameter[] paras)
        {
            try
            {
                SqlCmd.CommandType = CommandType.Text;
                // The table name is joined into the statement text, so "Orders" gives SELECT *
                // FROM Orders; the name must be a valid table reference.
                SqlCmd.CommandText = "SELECT * FROM " + strTableName;
                SqlCmd.Parameters.AddRange(paras);

                DataTable dt = new DataTable();
                dt.Load(SqlCmd.ExecuteReader());
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 表语句
        /// </summary>
        /// <param name="strTableName">表名</param>
        /// <param name="cmdType">类型</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public DataTable ExecuteTable(string strTableName, CommandType cmdType, params SqlParameter[] paras)
        {
            try
            {
                SqlCmd.CommandType = cmdType;
                // Unlike the other overload, the text is used as given with no SELECT prefix, so
                // with CommandType.Text the caller passes a full statement.
                SqlCmd.CommandText = strTableName;
                SqlCmd.Parameters.AddRange(paras);

                DataTable dt = new DataTable();
                dt.Load(SqlCmd.ExecuteReader());
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 调用存储过程
        /// </summary>
        /// <param name="strProcName">存储过程名</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public DataSet ExecuteProcdure(string strProcName, params SqlParameter[] paras)
        {
            try
            {
                // Parameter names have to match the procedure's declared parameters, because
                // SqlClient binds them by name for stored procedures.
                SqlCmd.CommandType = CommandType.StoredProcedure;
                SqlCmd.CommandText = strProcName;
                SqlCmd.Parameters.AddRange(paras);

                SqlDataAdapter dataAdapter = new SqlDataAdapter(SqlCmd);
                DataSet dtSet = new DataSet();
                dataAdapter.Fill(dtSet);
                return dtSet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 调用存储过程查询
        /// </summary>
        /// <param name="strProcName">存储过程名</param>
        /// <param name="cmdType">类型</param>
        /// <param name="paras">参数集</param>
        /// <returns></returns>
        public DataSet ExecuteProcdure(string strProcName, CommandType cmdType, params SqlParameter[] paras)
        {
            try
            {
                SqlCmd.CommandType = cmdType;
                SqlCmd.CommandText = strProcName;
                SqlCmd.Parameters.AddRange(paras);

                // All result sets of the procedure land in the DataSet, one table each, through
                // the same transaction-bound command.
                SqlDataAdapter dataAdapter = new SqlDataAdapter(SqlCmd);
                DataSet dtSet = new DataSet();
                dataAdapter.Fill(dtSet);
                return dtSet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                SqlCmd.Parameters.Clear();
            }
        }
        #endregion
    }
}
