/*
 * Runs several OLE DB statements inside one transaction over a single connection and a single
 * reused OleDbCommand. Callers construct an instance, call BeginTran to open the connection, start
 * the transaction and attach both to the command, then run any Execute methods, then Commit or
 * Rollback, and finally Close. Each Execute method sets the command's type and text, appends the
 * given parameters, runs it, and in its finally block empties the parameter collection so the next
 * call starts clean. Overloads without a CommandType use Text, except ExecuteTable (TableDirect)
 * and ExecuteProcdure (StoredProcedure).
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;

namespace ClassLibrary.UserClass
{
    public class OledbTransactionExecuter
    {
        /// <summary>
        /// Static initializers run once when the type is first used, so every instance gets the
        /// values Globalspace held at that moment.
        /// </summary>
        private static string defaultConnectionString = Globalspace.SystemOledbConnectionString;
        private static int defaultCommandTimeout = Globalspace.SystemOledbCommandTimeout;
        /// <summary>
        /// One connection, transaction and command are shared by all Execute calls, so calls on one
        /// instance are not independent: each overwrites the command's type, text and parameters.
        /// </summary>
        private OleDbConnection OledbConn { get; set; }
        private OleDbTransaction OledbTran { get; set; }
        private OleDbCommand OledbCmd { get; set; }

        public OledbTransactionExecuter()
        {
            // The connection stays closed here and is opened only in BeginTran, so calling an
            // Execute method first fails because the command has no connection yet.
            this.OledbConn = new OleDbConnection(defaultConnectionString);
            this.OledbCmd = new OleDbCommand();
            this.OledbCmd.CommandTimeout = defaultCommandTimeout;
        }

        public void BeginTran()
        {
            // Opening must come before BeginTransaction, which needs an open connection; assigning
            // both to the command is what makes every later Execute run inside the transaction.
            OledbConn.Open();
            OledbTran = OledbConn.BeginTransaction();
            OledbCmd.Connection = OledbConn;
            OledbCmd.Transaction = OledbTran;
        }

        public void Commit()
        {
            // Commit and Rollback throw if BeginTran was never called, since OledbTran is still
            // null.
            OledbTran.Commit();
        }

        public void Rollback()
        {
            OledbTran.Rollback();
        }

        public void Close()
        {
            // Call this after Commit or Rollback; it releases the command and returns the
            // connection to the closed state.
            OledbCmd.Dispose();
            OledbConn.Close();
        }

        /// <summary>
        /// Commnad を実行し、最初の行の最初の列を返します。あらかじめ多く存在する列や行は無視されます。
        /// </summary>
        /// <param name="strQuery"></param>
        /// <returns></returns>
        public object ExecuteScalar(string strQuery, params OleDbParameter[] paras)
        {
            // With no rows ExecuteScalar returns null, while a NULL column value comes back as
            // DBNull.Value.
            try
            {
                OledbCmd.CommandType = CommandType.Text;
                OledbCmd.CommandText = strQuery;
                OledbCmd.Parameters.AddRange(paras);

                return OledbCmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Clearing in finally, even when execution throws, matters because an
                // OleDbParameter can belong to only one parameter collection; without it the next
                // call would pile up old parameters, and passing the same objects again would
                // throw.
                OledbCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// Same as the overload above, but the caller picks the CommandType, for example
        /// StoredProcedure to call a procedure by name.
        /// </summary>
        public object ExecuteScalar(string strQuery, CommandType cmdType, params OleDbParameter[] paras)
        {
            try
            {
                OledbCmd.CommandType = cmdType;
                OledbCmd.CommandText = strQuery;
                OledbCmd.Parameters.AddRange(paras);

                return OledbCmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// Commnad を実行し、最初のテーブルを返します。
        /// </summary>
        /// <param name="strQuery"></param>
        /// <returns></returns>
        public DataTable ExecuteQuery(string strQuery, params OleDbParameter[] paras)
        {
            try
            {
                OledbCmd.CommandType = CommandType.Text;
                OledbCmd.CommandText = strQuery;
                OledbCmd.Parameters.AddRange(paras);
                DataTable OledbTable = new DataTable();
                // DataTable.Load reads the first result set into the table; the using block then
                // closes the reader so the connection is free for the next command.
                using (OleDbDataReader reader = OledbCmd.ExecuteReader())
                {
                    OledbTable.Load(reader);
                }

                return OledbTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }

        public DataTable ExecuteQuery(string strQuery, CommandType cmdType, params OleDbParameter[] paras)
        {
            try
            {
                OledbCmd.CommandType = cmdType;
                OledbCmd.CommandText = strQuery;
                OledbCmd.Parameters.AddRange(paras);
                DataTable OledbTable = new DataTable();
                OledbTable.Load(OledbCmd.ExecuteReader());

                return OledbTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }

        public DataSet ExecuteMultiQuery(string strQuery, params OleDbParameter[] paras)
        {
            try
            {
                OledbCmd.CommandType = CommandType.Text;
                OledbCmd.CommandText = strQuery;
                OledbCmd.Parameters.AddRange(paras);
                // The adapter uses the transacted command as its SelectCommand; because the
                // connection is already open, Fill leaves it open, and each result set becomes its
                // own table, named Table, Table1 and so on.
                OleDbDataAdapter da = new OleDbDataAdapter(OledbCmd);
                DataSet ds = new DataSet();
                da.Fill(ds);

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }

        public DataSet ExecuteMultiQuery(string strQuery, CommandType cmdType, params OleDbParameter[] paras)
        {
            try
            {
                OledbCmd.CommandType = cmdType;
                OledbCmd.CommandText = strQuery;
                OledbCmd.Parameters.AddRange(paras);
                OleDbDataAdapter da = new OleDbDataAdapter(OledbCmd);
                DataSet ds = new DataSet();
                da.Fill(ds);

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// Commnadを実行し、結果を出力します
        /// </summary>
        /// <param name="strQuery"></param>
        /// <returns></returns>
        public OleDbDataReader ExecuteReader(string strQuery, params OleDbParameter[] paras)
        {
            try
            {
                OledbCmd.CommandType = CommandType.Text;
                OledbCmd.CommandText = strQuery;
                OledbCmd.Parameters.AddRange(paras);

                // The caller owns the returned reader and must close it before this instance runs
                // another command, because the same OleDbCommand is reused and it refuses to
                // execute while a reader it opened is still open.
                return OledbCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }

        public OleDbDataReader ExecuteReader(string strQuery, CommandType cmdType, params OleDbParameter[] paras)
        {
            try
            {
                OledbCmd.CommandType = cmdType;
                OledbCmd.CommandText = strQuery;
                OledbCmd.Parameters.AddRange(paras);


                return OledbCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 影響を受けた行数を出力します
        /// </summary>
        /// <param name="strCommand"></param>
        /// <returns></returns>
        public int ExecuteCommand(string strCommand, params OleDbParameter[] paras)
        {
            try
            {
                OledbCmd.CommandType = CommandType.Text;
                OledbCmd.CommandText = strCommand;
                OledbCmd.Parameters.AddRange(paras);

                // Returns the number of rows affected for INSERT, UPDATE and DELETE; for other
                // statements the provider reports -1.
                return OledbCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 影響を受けた行数を出力します
        /// </summary>
        /// <param name="strCommand"></param>
        /// <returns></returns>
        public int ExecuteCommand(string strCommand, CommandType cmdType, params OleDbParameter[] paras)
        {
            try
            {
                OledbCmd.CommandType = cmdType;
                OledbCmd.CommandText = strCommand;
                OledbCmd.Parameters.AddRange(paras);

                return OledbCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// 単一のテーブルを返す
        /// </summary>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        public DataTable ExecuteTable(string strTableName, params OleDbParameter[] paras)
        {
            try
            {
                // TableDirect treats the text as a table name and returns all of its rows and
                // columns; only providers that support it accept this type.
                OledbCmd.CommandType = CommandType.TableDirect;
                OledbCmd.CommandText = strTableName;
                OledbCmd.Parameters.AddRange(paras);
                DataTable OledbTable = new DataTable();
                OledbTable.Load(OledbCmd.ExecuteReader());

                return OledbTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// The caller's CommandType replaces TableDirect, so this behaves like the ExecuteQuery
        /// overload that takes a CommandType.
        /// </summary>
        public DataTable ExecuteTable(string strTableName, CommandType cmdType, params OleDbParameter[] paras)
        {
            try
            {
                OledbCmd.CommandType = cmdType;
                OledbCmd.CommandText = strTableName;
                OledbCmd.Parameters.AddRange(paras);
                DataTable OledbTable = new DataTable();
                OledbTable.Load(OledbCmd.ExecuteReader());

                return OledbTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// Commnad を実行し、複数のテーブルを返します。
        /// </summary>
        /// <param name="strProcName"></param>
        /// <returns></returns>
        public DataSet ExecuteProcdure(string strProcName, params OleDbParameter[] paras)
        {
            try
            {
                // The text is a procedure name, and Fill turns each result set the procedure
                // returns into a table of the DataSet. Parameters bind by position, so their order
                // must match the procedure's.
                OledbCmd.CommandType = CommandType.StoredProcedure;
                OledbCmd.CommandText = strProcName;
                OledbCmd.Parameters.AddRange(paras);
                OleDbDataAdapter da = new OleDbDataAdapter(OledbCmd);
                DataSet ds = new DataSet();
                da.Fill(ds);

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// Despite the name, the caller's CommandType replaces StoredProcedure, so this behaves
        /// like ExecuteMultiQuery with a chosen type.
        /// </summary>
        public DataSet ExecuteProcdure(string strProcName, CommandType cmdType, params OleDbParameter[] paras)
        {
            try
            {
                OledbCmd.CommandType = cmdType;
                OledbCmd.CommandText = strProcName;
                OledbCmd.Parameters.AddRange(paras);
                OleDbDataAdapter da = new OleDbDataAdapter(OledbCmd);
                DataSet ds = new DataSet();
                da.Fill(ds);

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                OledbCmd.Parameters.Clear();
            }
        }
    }
}
