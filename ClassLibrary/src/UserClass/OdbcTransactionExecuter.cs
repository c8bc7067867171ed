/*
 * Runs SQL text, stored procedures and whole-table reads over one ODBC connection and one reusable
 * command, inside a transaction. The connection string and timeout are copied from Globalspace
 * into static fields. The expected order is construct, BeginTran, any number of Execute calls,
 * Commit or Rollback, then Close. BeginTran is the only method that gives the command its
 * connection, so it must come before any Execute call. Every Execute method sets the command type
 * and text on the shared command, attaches the caller's parameters, runs the command, and clears
 * the parameters in finally so that the next call starts with an empty collection.
 */
using System;
using System.Data;
using System.Data.Odbc;
using ThreadManagement;
using ClassLibrary.UserClass;

namespace ClassLibrary.UserClass
{
    public class OdbcTransactionExecuter
    {
        /// <summary>
        /// Static initializers run once for the type, so later changes to these Globalspace values
        /// are not seen by new instances.
        /// </summary>
        private static string defaultConnectionString = Globalspace.SystemOledbConnectionString;
        private static int defaultCommandTimeout = Globalspace.SystemSqlCommandTimeout;

        /// <summary>
        /// Every call on an instance works through these same three objects, and nothing here locks
        /// them, so calls on one instance have to run one at a time.
        /// </summary>
        private OdbcConnection OdbcConn { get; set; }
        private OdbcTransaction OdbcTran { get; set; }
        private OdbcCommand OdbcCmd { get; set; }

        #region INITIALIZATION
        /// <summary>
        /// The connection starts closed and is not yet attached to the command.
        /// </summary>
        public OdbcTransactionExecuter()
        {
            OdbcConn = new OdbcConnection(defaultConnectionString);
            OdbcCmd = new OdbcCommand();
            OdbcCmd.CommandTimeout = defaultCommandTimeout;
        }
        #endregion

        #region TRANSACTION
        public void BeginTran()
        {
            // Open must come before BeginTransaction; after a Commit or Rollback the connection is
            // still open and is reused. Both the connection and the transaction are attached to
            // the command, so every later Execute joins the transaction.
            if (OdbcConn.State != ConnectionState.Open) OdbcConn.Open();
            OdbcTran = OdbcConn.BeginTransaction();
            OdbcCmd.Connection = OdbcConn;
            OdbcCmd.Transaction = OdbcTran;
        }

        public void Commit()
        {
            // Commit and Rollback act on the transaction from the latest BeginTran; before any
            // BeginTran, OdbcTran is null.
            OdbcTran.Commit();
        }

        public void Rollback()
        {
            OdbcTran.Rollback();
        }

        /// <summary>
        /// The command is disposed before the connection is closed; Close does not commit or roll
        /// back, so the transaction should be settled first.
        /// </summary>
        public void Close()
        {
            OdbcCmd.Dispose();
            OdbcConn.Close();
        }

        #endregion

        #region EXECUTE
        public object ExecuteScalar(string strQuery, params OdbcParameter[] paras)
        {
            try
            {
                OdbcCmd.CommandType = CommandType.Text;
                OdbcCmd.CommandText = strQuery;
                // ODBC binds parameters by position to ? markers, not by name, so the array order
                // must match the markers in strQuery. An OdbcParameter can belong to only one
                // parameter collection at a time, and clearing it in finally lets the same objects
                // be passed again.
                OdbcCmd.Parameters.AddRange(paras);
                return OdbcCmd.ExecuteScalar();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// Same as the overload above except that the caller picks the CommandType; every Execute
        /// method comes in this pair.
        /// </summary>
        public object ExecuteScalar(string strQuery, CommandType cmdType, params OdbcParameter[] paras)
        {
            try
            {
                OdbcCmd.CommandType = cmdType;
                OdbcCmd.CommandText = strQuery;
                OdbcCmd.Parameters.AddRange(paras);
                return OdbcCmd.ExecuteScalar();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        public DataTable ExecuteQuery(string strQuery, params OdbcParameter[] paras)
        {
            try
            {
                OdbcCmd.CommandType = CommandType.Text;
                OdbcCmd.CommandText = strQuery;
                OdbcCmd.Parameters.AddRange(paras);
                DataTable dt = new DataTable();
                // DataTable.Load takes only the first result set; ExecuteMultiQuery keeps all of
                // them.
                dt.Load(OdbcCmd.ExecuteReader());
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        public DataTable ExecuteQuery(string strQuery, CommandType cmdType, params OdbcParameter[] paras)
        {
            try
            {
                OdbcCmd.CommandType = cmdType;
                OdbcCmd.CommandText = strQuery;
                OdbcCmd.Parameters.AddRange(paras);
                DataTable dt = new DataTable();
                dt.Load(OdbcCmd.ExecuteReader());
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        public DataSet ExecuteMultiQuery(string strQuery, params OdbcParameter[] paras)
        {
            try
            {
                OdbcCmd.CommandType = CommandType.Text;
                OdbcCmd.CommandText = strQuery;
                OdbcCmd.Parameters.AddRange(paras);
                OdbcDataAdapter da = new OdbcDataAdapter(OdbcCmd);
                DataSet ds = new DataSet();
                // Fill adds one table per result set, named Table, Table1, and so on. The
                // connection is already open from BeginTran, and Fill leaves it open.
                da.Fill(ds);
                return ds;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        public DataSet ExecuteMultiQuery(string strQuery, CommandType cmdType, params OdbcParameter[] paras)
        {
            try
            {
                OdbcCmd.CommandType = cmdType;
                OdbcCmd.CommandText = strQuery;
                OdbcCmd.Parameters.AddRange(paras);
                OdbcDataAdapter da = new OdbcDataAdapter(OdbcCmd);
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        public OdbcDataReader ExecuteReader(string strQuery, params OdbcParameter[] paras)
        {
            try
            {
                OdbcCmd.CommandType = CommandType.Text;
                OdbcCmd.CommandText = strQuery;
                OdbcCmd.Parameters.AddRange(paras);
                // The caller gets a live reader and is responsible for disposing it; until then
                // the shared command and connection remain in use by that reader.
                return OdbcCmd.ExecuteReader();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        public OdbcDataReader ExecuteReader(string strQuery, CommandType cmdType, params OdbcParameter[] paras)
        {
            try
            {
                OdbcCmd.CommandType = cmdType;
                OdbcCmd.CommandText = strQuery;
                OdbcCmd.Parameters.AddRange(paras);
                return OdbcCmd.ExecuteReader();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        public int ExecuteCommand(string strCommand, params OdbcParameter[] paras)
        {
            try
            {
                OdbcCmd.CommandType = CommandType.Text;
                OdbcCmd.CommandText = strCommand;
                OdbcCmd.Parameters.AddRange(paras);
                // ExecuteNonQuery returns the number of rows affected, or -1 for statements such
                // as DDL that do not report a row count.
                return OdbcCmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        public int ExecuteCommand(string strCommand, CommandType cmdType, params OdbcParameter[] paras)
        {
            try
            {
                OdbcCmd.CommandType = cmdType;
                OdbcCmd.CommandText = strCommand;
                OdbcCmd.Parameters.AddRange(paras);
                return OdbcCmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        public DataTable ExecuteTable(string strTableName, params OdbcParameter[] paras)
        {
            try
            {
                // ODBC has no TableDirect: the table is read by a select of all its rows.
                OdbcCmd.CommandType = CommandType.Text;
                // The name goes into the SQL text exactly as given, so "Orders" becomes "select *
                // from Orders"; paras are bound only if that text contains ? markers.
                OdbcCmd.CommandText = "select * from " + strTableName;
                OdbcCmd.Parameters.AddRange(paras);
                DataTable dt = new DataTable();
                dt.Load(OdbcCmd.ExecuteReader());
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        public DataTable ExecuteTable(string strTableName, CommandType cmdType, params OdbcParameter[] paras)
        {
            try
            {
                OdbcCmd.CommandType = cmdType;
                // Here strTableName is the whole command text, so with CommandType.Text it must be
                // a complete statement rather than a bare table name.
                OdbcCmd.CommandText = strTableName;
                OdbcCmd.Parameters.AddRange(paras);
                DataTable dt = new DataTable();
                dt.Load(OdbcCmd.ExecuteReader());
                return dt;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        public DataSet ExecuteProcdure(string strProcName, params OdbcParameter[] paras)
        {
            try
            {
                // With StoredProcedure the ODBC provider wraps the name in a call escape sized to
                // the parameter count, so "MyProc" with two parameters is run as {call
                // MyProc(?,?)}.
                OdbcCmd.CommandType = CommandType.StoredProcedure;
                OdbcCmd.CommandText = strProcName;
                OdbcCmd.Parameters.AddRange(paras);
                OdbcDataAdapter da = new OdbcDataAdapter(OdbcCmd);
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        public DataSet ExecuteProcdure(string strProcName, CommandType cmdType, params OdbcParameter[] paras)
        {
            try
            {
                OdbcCmd.CommandType = cmdType;
                OdbcCmd.CommandText = strProcName;
                OdbcCmd.Parameters.AddRange(paras);
                // The adapter reuses the shared command, so the results come from the same
                // connection and transaction as the other Execute calls.
                OdbcDataAdapter da = new OdbcDataAdapter(OdbcCmd);
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                OdbcCmd.Parameters.Clear();
            }
        }

        #endregion
    }
}
