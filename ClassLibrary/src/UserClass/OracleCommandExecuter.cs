/*
 * Runs Oracle SQL text, table names or stored procedure names through System.Data.OracleClient and
 * hands back a scalar, a DataTable, a DataSet, an open OracleDataReader or an affected-row count.
 * Every method follows the same path. It gets a connection, which is either new from the shared
 * default or a given connection string, a given OracleConnection, or the one on a given
 * OracleCommand. It then creates or reuses a command, applies the shared timeout, the command type
 * and the parameters, opens the connection if it is Closed, and executes. Afterwards it clears the
 * parameters, disposes the command and, except for the reader methods, closes the connection. Each
 * operation exists as a throwing form that returns the result and as a bool form that passes the
 * result through an out parameter and turns any exception into false.
 */
using System;
using System.Data;
using System.Data.OracleClient;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// Declared static so its members can be extension methods called on a string or an
    /// OracleCommand. It keeps no per-call state; the only shared data are the two defaults below,
    /// and they are read-only in practice.
    /// </summary>
    public static class OracleCommandExecuter
    {
        /// <summary>
        /// Static field initializers run once, when the class is first used, so a later change to
        /// Globalspace.SystemSqlConnectionString is not seen here. Only the overloads that take
        /// neither an OracleConnection, an OracleCommand nor a connection string use this value.
        /// </summary>
        private static string defaultConnectionString = Globalspace.SystemSqlConnectionString;
        /// <summary>
        /// Also fixed at first use. Every method assigns this value to CommandTimeout, including
        /// those given a caller's command, so any timeout the caller set on that command is
        /// replaced.
        /// </summary>
        private static int defaultCommandTimeout = Globalspace.SystemSqlCommandTimeout;
        #region ExecuteScalar

        /// <summary>
        /// Runs strQuery as SQL text on a new connection built from the default connection string
        /// and returns ExecuteScalar's result, which is the first column of the first row. For a
        /// query returning the rows (5) and (7), the result is a boxed 5. With no rows the result
        /// is null. Called as an extension on the query string, and with no further arguments paras
        /// is an empty array, so no parameters are added.
        /// </summary>
        [Obsolete]
        public static object ExecuteScalarOracle(this string strQuery, params OracleParameter[] paras)
        {
            // Only the successful path reaches the return, so a failure never comes back as a null
            // result; it always comes back as an exception.
            object objResult = null;

            // The outer try covers setup as well as execution. A malformed connection string or a
            // failing Open lands in the catch at the end, which only rethrows, so the caller sees
            // every error.
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                // CreateCommand returns a command already bound to conn, so no separate Connection
                // assignment is needed.
                OracleCommand oracleCmd = conn.CreateCommand();
                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                // A freshly created connection is always Closed, so the check above always opens
                // it. The inner try brackets execution alone, so the finally below runs after
                // ExecuteScalar whether it returns or throws.
                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    // Passes the exception to the outer catch, which throws it again. Nothing in
                    // this method handles an error for good.
                    throw ex;
                }
                finally
                {
                    // Detaches the OracleParameter objects from this command. A parameter can
                    // belong to only one parameter collection at a time, so clearing lets the
                    // caller pass the same objects to a later call.
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    // The result is already held in objResult, so closing here does not affect the
                    // value returned below.
                    conn.Close();
                }

                // Reached only when execution succeeded, and only after the finally has cleared,
                // disposed and closed.
                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as the overload above, except the caller chooses the command type. With Text,
        /// strQuery is SQL; with StoredProcedure, it is taken as a procedure name. Passing a
        /// CommandType as the first argument after the receiver selects this overload rather than
        /// the params-only one.
        /// </summary>
        [Obsolete]
        public static object ExecuteScalarOracle(this string strQuery, CommandType cmdType, params OracleParameter[] paras)
        {
            object objResult = null;

            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();
                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // This cleanup runs even when ExecuteScalar threw, so a retry can hand the
                    // same parameter objects to another call.
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Executes a command the caller has already built, using its own CommandText and
        /// Connection. The command must carry a Connection; with none, conn is null and reading
        /// conn.State throws a NullReferenceException, which the outer catch rethrows. CommandType
        /// is forced to Text, replacing whatever the caller set. The command is disposed and its
        /// connection closed before return.
        /// </summary>
        [Obsolete]
        public static object ExecuteScalarOracle(this OracleCommand oracleCmd, params OracleParameter[] paras)
        {
            object objResult = null;

            try
            {
                // The connection belongs to the caller's command. It is opened only if it is
                // Closed, and is closed in the finally in every case, even if it was open on
                // entry.
                OracleConnection conn = oracleCmd.Connection;

                // Overwrites any timeout the caller set on this command.
                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Clear removes every parameter on the caller's command, including any the
                    // caller added before the call, not only those passed in paras.
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Like the previous command-based overload, but it keeps the caller-chosen command type
        /// instead of forcing Text. The same precondition holds: the command must have a
        /// Connection.
        /// </summary>
        [Obsolete]
        public static object ExecuteScalarOracle(this OracleCommand oracleCmd, CommandType cmdType, params OracleParameter[] paras)
        {
            object objResult = null;

            try
            {
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    // The caller's command is disposed here, so the caller should treat it as
                    // consumed once the method returns.
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs SQL text on a connection the caller supplies. If the connection is already open it
        /// is used as it is; otherwise it is opened here. Either way the finally closes it, so a
        /// caller that needs it open afterwards must reopen it.
        /// </summary>
        [Obsolete]
        public static object ExecuteScalarOracle(this string strQuery, OracleConnection oracleConn, params OracleParameter[] paras)
        {
            object objResult = null;

            try
            {
                // CreateCommand ties the new command to the caller's connection. No other
                // connection is involved.
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    // Closes the caller's connection even when it was already open before the
                    // call.
                    oracleConn.Close();
                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller's connection combined with a caller-chosen command type. Note the argument
        /// order: connection first, then CommandType, then the parameters.
        /// </summary>
        [Obsolete]
        public static object ExecuteScalarOracle(this string strQuery, OracleConnection oracleConn, CommandType cmdType, params OracleParameter[] paras)
        {
            object objResult = null;

            try
            {
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    // Runs after execution whether it succeeded or not, leaving the caller's
                    // connection Closed.
                    oracleConn.Close();
                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Opens a fresh connection from the given connection string instead of the default.
        /// Overload resolution example: strQuery.ExecuteScalarOracle(connStr) binds connStr to
        /// strConnectionString, because paras only accepts OracleParameter values.
        /// </summary>
        [Obsolete]
        public static object ExecuteScalarOracle(this string strQuery, string strConnectionString, params OracleParameter[] paras)
        {
            object objResult = null;

            try
            {
                OracleConnection conn = new OracleConnection();
                // A malformed string is rejected here or at Open. Both points are inside the outer
                // try, so the exception reaches the caller unchanged.
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller's connection string combined with a caller-chosen command type. The
        /// connection is created, used for this one call and closed in the finally.
        /// </summary>
        [Obsolete]
        public static object ExecuteScalarOracle(this string strQuery, string strConnectionString, CommandType cmdType, params OracleParameter[] paras)
        {
            object objResult = null;

            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reports success instead of throwing. It returns true with objResult holding the scalar,
        /// or false on any exception, including failures during setup. A query that returns no row
        /// still yields true with objResult null, so false and null mean different things.
        /// </summary>
        [Obsolete]
        public static bool ExecuteScalarOracle(this string strQuery, out object objResult, params OracleParameter[] paras)
        {
            // Assigned before anything that can throw, which meets the out-parameter rule. On
            // every false return objResult is null, because it is set only after ExecuteScalar
            // succeeds.
            objResult = null;

            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                    // The finally below still clears, disposes and closes before true reaches the
                    // caller.
                    return true;
                }
                catch
                {
                    // Swallows the exception. The caller learns only that execution failed, not
                    // the reason.
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                // Catches failures that happen before execution, such as a malformed connection
                // string or a failing Open, and reports them the same way as execution errors.
                return false;
            }
        }

        /// <summary>
        /// The bool form with a caller-chosen command type on the default connection. The out
        /// argument comes before the CommandType in this overload.
        /// </summary>
        [Obsolete]
        public static bool ExecuteScalarOracle(this string strQuery, out object objResult, CommandType cmdType, params OracleParameter[] paras)
        {
            objResult = null;

            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                // Any failure, from creating the connection through execution, ends here as false
                // with objResult still null.
                return false;
            }
        }

        /// <summary>
        /// The bool form for a caller-built command. If the command has no Connection, the
        /// NullReferenceException from conn.State is caught by the outer catch and becomes false.
        /// CommandType is forced to Text.
        /// </summary>
        [Obsolete]
        public static bool ExecuteScalarOracle(this OracleCommand oracleCmd, out object objResult, params OracleParameter[] paras)
        {
            objResult = null;

            try
            {
                // The command's connection is used as it is. Whatever happens, it is closed in the
                // finally once execution has started.
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();

                    return true;
                }
                catch
                {
                    // The caller's command is still disposed and its parameters cleared by the
                    // finally before this false is returned.
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                // Reached when the command has no Connection, or when Open fails.
                return false;
            }
        }

        /// <summary>
        /// Same as the previous overload, but the caller's CommandType is applied instead of Text.
        /// The out argument precedes the CommandType here.
        /// </summary>
        [Obsolete]
        public static bool ExecuteScalarOracle(this OracleCommand oracleCmd, out object objResult, CommandType cmdType, params OracleParameter[] paras)
        {
            objResult = null;

            try
            {
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    // A failed execution leaves objResult null and still closes the command's
                    // connection in the finally.
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form on a caller-supplied connection. The connection is opened if it is Closed
        /// and closed after the call, so it ends Closed whether the method returns true or false.
        /// </summary>
        [Obsolete]
        public static bool ExecuteScalarOracle(this string strQuery, OracleConnection oracleConn, out object objResult, params OracleParameter[] paras)
        {
            objResult = null;

            try
            {
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();

                    return true;
                }
                catch
                {
                    // By the time this false reaches the caller, the finally has closed the
                    // caller's connection.
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller's connection with a caller-chosen command type. Unlike the connection-string
        /// overload below, the CommandType comes before the out argument in this signature.
        /// </summary>
        [Obsolete]
        public static bool ExecuteScalarOracle(this string strQuery, OracleConnection oracleConn, CommandType cmdType, out object objResult, params OracleParameter[] paras)
        {
            objResult = null;

            try
            {
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form on a fresh connection built from strConnectionString. A malformed or
        /// unreachable connection returns false, not an exception.
        /// </summary>
        [Obsolete]
        public static bool ExecuteScalarOracle(this string strQuery, string strConnectionString, out object objResult, params OracleParameter[] paras)
        {
            objResult = null;

            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    // Execution errors become false here, after the finally has closed the one-off
                    // connection.
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The connection string, the out argument and then the CommandType, in that order. The
        /// connection is created for this call alone and closed when it ends.
        /// </summary>
        [Obsolete]
        public static bool ExecuteScalarOracle(this string strQuery, string strConnectionString, out object objResult, CommandType cmdType, params OracleParameter[] paras)
        {
            objResult = null;

            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();
                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    objResult = oracleCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Execute DataTable

        /// <summary>
        /// Runs SQL text on a new default connection and loads the rows into a new DataTable.
        /// DataTable.Load takes the first result set from the reader, and the columns come from
        /// that result. A query that matches nothing returns a table with no rows, never null.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteQueryOracle(this string strQuery, params OracleParameter[] paras)
        {
            // Created before the try, but returned only on success. On failure the exception
            // leaves instead.
            DataTable dtResult = new DataTable();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                // CloseConnection ties the connection to the reader handed to Load. The finally
                // still closes conn directly. Closing a connection that is already closed does
                // nothing, so the connection ends Closed on every path.
                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    // Any exception from ExecuteReader or from loading rows is rethrown after the
                    // finally runs.
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    // This is the close that releases the default connection, whether or not the
                    // reader closed it first.
                    conn.Close();
                }

                // Holds every row of the first result set, already detached from the database.
                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as the overload above, but the command type comes from the caller. With
        /// StoredProcedure, strQuery names a procedure, and its first result set fills the table.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteQueryOracle(this string strQuery, CommandType cmdType, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                oracleCmd.CommandType = cmdType;

                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                // Execution and loading happen together inside this try, so a failure partway
                // through loading still reaches the finally.
                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the results of a caller-built command into a DataTable. CommandType is forced to
        /// Text. The command's CommandText must already hold the SQL, and the command must have a
        /// Connection, or conn.State throws.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteQueryOracle(this OracleCommand oracleCmd, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                // The caller's timeout is replaced with the shared default.
                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    // The caller's command is disposed after loading, and its connection is closed
                    // just below.
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller-built command with a caller-chosen command type. The result goes into a new
        /// DataTable, and the command and its connection are released afterwards.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteQueryOracle(this OracleCommand oracleCmd, CommandType cmdType, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads SQL results into a DataTable over a caller-supplied connection. The connection is
        /// opened if it is Closed, and both CloseConnection and the finally close it, so it is
        /// Closed when the method returns.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteQueryOracle(this string strQuery, OracleConnection oracleConn, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                // Because of CloseConnection, the caller's connection is closed as soon as the
                // reader closes, even before the finally.
                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    // Ensures the caller's connection is Closed after the call, even when
                    // execution threw.
                    oracleConn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller's connection with a caller-chosen command type. The argument order is
        /// connection, CommandType, then the parameters.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteQueryOracle(this string strQuery, OracleConnection oracleConn, CommandType cmdType, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a one-off connection from strConnectionString and loads the query's first result
        /// set into a DataTable. The connection lives only for this call.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteQueryOracle(this string strQuery, string strConnectionString, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                OracleConnection conn = new OracleConnection();
                // A malformed string throws at this assignment or at Open. Both points are inside
                // the outer try, which rethrows.
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();
                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A one-off connection from the given string, with the caller's command type. The table is
        /// returned only on success.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteQueryOracle(this string strQuery, string strConnectionString, CommandType cmdType, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The bool form of the DataTable query on the default connection. It returns true with
        /// dtResult filled, or false on any exception. An empty table with true means the query
        /// matched nothing.
        /// </summary>
        [Obsolete]
        public static bool ExecuteQueryOracle(this string strQuery, out DataTable dtResult, params OracleParameter[] paras)
        {
            // A new empty table, never null, so the caller gets a table object even on false.
            // Check the bool, not the row count, to tell failure from no matches.
            dtResult = new DataTable();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();
                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    // The finally runs before this true is delivered, so the connection is already
                    // Closed when the caller reads dtResult.
                    return true;
                }
                catch
                {
                    // Execution or loading failed. The connection is still closed and the
                    // parameters still cleared by the finally.
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                // Catches setup failures, such as creating the connection or opening it, and
                // reports them as false.
                return false;
            }
        }

        /// <summary>
        /// Caller-chosen command type with the bool result. The CommandType comes before the out
        /// DataTable in this signature.
        /// </summary>
        [Obsolete]
        public static bool ExecuteQueryOracle(this string strQuery, CommandType cmdType, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form for a caller-built command, with CommandType forced to Text. A command
        /// without a Connection makes conn.State throw, and the outer catch turns that into false.
        /// </summary>
        [Obsolete]
        public static bool ExecuteQueryOracle(this OracleCommand oracleCmd, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    // dtResult keeps the table created at the start, and the command's connection
                    // is closed by the finally.
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller-built command with the caller's command type and a bool result. The command
        /// is disposed and its connection closed either way.
        /// </summary>
        [Obsolete]
        public static bool ExecuteQueryOracle(this OracleCommand oracleCmd, CommandType cmdType, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form over a caller-supplied connection. The connection ends Closed on both true
        /// and false once execution has started.
        /// </summary>
        [Obsolete]
        public static bool ExecuteQueryOracle(this string strQuery, OracleConnection oracleConn, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    // Closes the caller's connection even if it was open before the call.
                    oracleConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller's connection with the caller's command type. CommandType precedes the out
        /// DataTable here.
        /// </summary>
        [Obsolete]
        public static bool ExecuteQueryOracle(this string strQuery, OracleConnection oracleConn, CommandType cmdType, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form on a one-off connection from strConnectionString. An unreachable database
        /// or a malformed string returns false rather than throwing.
        /// </summary>
        [Obsolete]
        public static bool ExecuteQueryOracle(this string strQuery, string strConnectionString, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One-off connection, caller's command type and bool result. The connection exists only
        /// for this call.
        /// </summary>
        [Obsolete]
        public static bool ExecuteQueryOracle(this string strQuery, string strConnectionString, CommandType cmdType, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();
                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Execute DataSet

        /// <summary>
        /// Fills a new DataSet through an OracleDataAdapter, on a new default connection. Each
        /// result the adapter reads becomes its own table, named Table, Table1 and so on in arrival
        /// order. A single SELECT therefore gives one table named Table.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteMultiQueryOracle(this string strQuery, params OracleParameter[] paras)
        {
            // Returned only on success. Failures leave as exceptions.
            DataSet dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                // The adapter keeps the command as its SelectCommand. Nothing reaches the database
                // until Fill.
                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                // Fill leaves a connection in the state it found it. Because the code opens it
                // first, Fill leaves it open, and the finally is what closes it.
                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    // Without this close, the connection opened above would remain open, because
                    // Fill does not close a connection it did not open itself.
                    conn.Close();
                }

                // The DataSet is disconnected: its tables hold copies of the rows.
                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as above with a caller-chosen command type. With StoredProcedure, strQuery is a
        /// procedure name, and the DataSet holds whatever tables Fill produces, possibly none.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteMultiQueryOracle(this string strQuery, CommandType cmdType, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills a DataSet from a caller-built command, forcing CommandType to Text. The command
        /// must carry a Connection and its own CommandText.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteMultiQueryOracle(this OracleCommand oracleCmd, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                // Wraps the caller's command itself, so the adapter runs it with the timeout and
                // parameters set just above.
                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller-built command with the caller's command type, filled into a new DataSet. The
        /// command is disposed and its connection closed afterwards.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteMultiQueryOracle(this OracleCommand oracleCmd, CommandType cmdType, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills a DataSet using a caller-supplied connection. The connection is opened here if it
        /// is Closed, and is closed in the finally regardless of its state on entry.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteMultiQueryOracle(this string strQuery, OracleConnection oracleConn, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                // The connection is already open before Fill, so Fill neither opens nor closes it.
                // The closing happens in the finally.
                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller's connection with the caller's command type. The order is connection,
        /// CommandType, then parameters.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteMultiQueryOracle(this string strQuery, OracleConnection oracleConn, CommandType cmdType, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills a DataSet on a one-off connection built from strConnectionString. The connection
        /// is used for this call only.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteMultiQueryOracle(this string strQuery, string strConnectionString, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();
                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// One-off connection with the caller's command type. The DataSet is returned only when
        /// Fill succeeds.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteMultiQueryOracle(this string strQuery, string strConnectionString, CommandType cmdType, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The bool form of the DataSet query on the default connection: true with dsResult filled,
        /// false on any exception.
        /// </summary>
        [Obsolete]
        public static bool ExecuteMultiQueryOracle(this string strQuery, out DataSet dsResult, params OracleParameter[] paras)
        {
            // Never null, so a false return still hands back a DataSet object. Rely on the bool to
            // tell success from failure.
            dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    // The finally closes the connection before this true is returned.
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                // Setup failures, such as a bad default connection string or a failing Open, end
                // here as false.
                return false;
            }
        }

        /// <summary>
        /// Caller's command type with a bool result on the default connection. The CommandType
        /// precedes the out DataSet.
        /// </summary>
        [Obsolete]
        public static bool ExecuteMultiQueryOracle(this string strQuery, CommandType cmdType, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form for a caller-built command, with CommandType forced to Text. A command
        /// with no Connection yields false through the outer catch.
        /// </summary>
        [Obsolete]
        public static bool ExecuteMultiQueryOracle(this OracleCommand oracleCmd, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller-built command with the caller's command type. It returns false on any
        /// exception, and the command is disposed either way once execution starts.
        /// </summary>
        [Obsolete]
        public static bool ExecuteMultiQueryOracle(this OracleCommand oracleCmd, CommandType cmdType, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form on a caller-supplied connection. After execution the connection is always
        /// left Closed.
        /// </summary>
        [Obsolete]
        public static bool ExecuteMultiQueryOracle(this string strQuery, OracleConnection oracleConn, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    // Closes the caller's connection on both success and failure.
                    oracleConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller's connection and command type with a bool result. The argument order is
        /// connection, CommandType, out DataSet.
        /// </summary>
        [Obsolete]
        public static bool ExecuteMultiQueryOracle(this string strQuery, OracleConnection oracleConn, CommandType cmdType, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form on a one-off connection from strConnectionString. Connection errors become
        /// false rather than exceptions.
        /// </summary>
        [Obsolete]
        public static bool ExecuteMultiQueryOracle(this string strQuery, string strConnectionString, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One-off connection, caller's command type and bool result. dsResult holds the tables
        /// only when true is returned.
        /// </summary>
        [Obsolete]
        public static bool ExecuteMultiQueryOracle(this string strQuery, string strConnectionString, CommandType cmdType, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Execute OracleDataReader

        /// <summary>
        /// Returns an open OracleDataReader over SQL run on a new default connection. Unlike the
        /// other groups, the finally does not close the connection, because the reader still reads
        /// through it.
        /// </summary>
        [Obsolete]
        public static OracleDataReader ExecuteReaderOracle(this string strQuery, params OracleParameter[] paras)
        {
            // Returned only when ExecuteReader succeeds. A failure leaves as an exception instead.
            OracleDataReader dtrResult = null;
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                // CommandBehavior.CloseConnection hands the connection to the reader, so once the
                // reader is returned its Close is the only place the connection gets closed.
                try
                {
                    //execute query
                    dtrResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    // No reader exists on this path to close the connection, so it is closed here
                    // before rethrowing.
                    conn.Close();
                    throw ex;
                }
                finally
                {
                    // Runs on success too, after the reader has been created. It does not touch
                    // the connection, which the reader still needs.
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }

                // The caller now owns this reader and must close it; closing the reader closes the
                // connection as well.
                return dtrResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as above with the caller's command type. The connection is new, tied to the
        /// returned reader, and closed on an execution error.
        /// </summary>
        [Obsolete]
        public static OracleDataReader ExecuteReaderOracle(this string strQuery, CommandType cmdType, params OracleParameter[] paras)
        {
            OracleDataReader dtrResult = null;

            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtrResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    conn.Close();
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }

                return dtrResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a reader over a caller-built command, with CommandType forced to Text. If
        /// execution throws, this overload does not close the connection, since the connection
        /// belongs to the caller's command. The caller must close it on that path.
        /// </summary>
        [Obsolete]
        public static OracleDataReader ExecuteReaderOracle(this OracleCommand oracleCmd, params OracleParameter[] paras)
        {
            OracleDataReader dtrResult = null;

            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtrResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    // Unlike the string-based reader overloads, nothing closes the connection
                    // before this rethrow.
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }

                // On success the command's connection stays open until the caller closes the
                // returned reader.
                return dtrResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller-built command with the caller's command type. A returned reader keeps the
        /// connection open, and on an error the connection is left for the caller to close.
        /// </summary>
        [Obsolete]
        public static OracleDataReader ExecuteReaderOracle(this OracleCommand oracleCmd, CommandType cmdType, params OracleParameter[] paras)
        {
            OracleDataReader dtrResult = null;

            try
            {
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtrResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }

                return dtrResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a reader over a caller-supplied connection. The connection is opened if it is
        /// Closed, stays open for the reader, and is closed when the caller closes that reader.
        /// </summary>
        [Obsolete]
        public static OracleDataReader ExecuteReaderOracle(this string strQuery, OracleConnection oracleConn, params OracleParameter[] paras)
        {
            OracleDataReader dtrResult = null;

            try
            {
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    dtrResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    // The caller's connection is not closed on this error path. It stays in
                    // whatever state execution left it.
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }

                return dtrResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller's connection with the caller's command type. Close the returned reader to
        /// release the connection.
        /// </summary>
        [Obsolete]
        public static OracleDataReader ExecuteReaderOracle(this string strQuery, OracleConnection oracleConn, CommandType cmdType, params OracleParameter[] paras)
        {
            OracleDataReader dtrResult = null;

            try
            {
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    dtrResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }

                return dtrResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a reader on a one-off connection from strConnectionString. That connection is
        /// closed only by closing the reader, or here on an execution error.
        /// </summary>
        [Obsolete]
        public static OracleDataReader ExecuteReaderOracle(this string strQuery, string strConnectionString, params OracleParameter[] paras)
        {
            OracleDataReader dtrResult = null;
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtrResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    // The new connection has no other owner, so it is closed here when no reader
                    // was produced.
                    conn.Close();
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }

                return dtrResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// One-off connection with the caller's command type. The returned reader owns the
        /// connection through CommandBehavior.CloseConnection.
        /// </summary>
        [Obsolete]
        public static OracleDataReader ExecuteReaderOracle(this string strQuery, string strConnectionString, CommandType cmdType, params OracleParameter[] paras)
        {
            OracleDataReader dtrResult = null;
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtrResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    conn.Close();
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }

                return dtrResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The bool form of the reader on the default connection. True means drResult is an open
        /// reader the caller must close. False means drResult is null.
        /// </summary>
        [Obsolete]
        public static bool ExecuteReaderOracle(this string strQuery, out OracleDataReader drResult, params OracleParameter[] paras)
        {
            // Set first so drResult is null on every false return, because it is assigned only
            // when ExecuteReader succeeds.
            drResult = null;
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    drResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    // The finally clears the parameters and disposes the command, but leaves the
                    // connection open for the reader.
                    return true;
                }
                catch
                {
                    // No reader was produced, so the new connection is closed before returning
                    // false.
                    conn.Close();
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }
            }
            catch
            {
                // Setup failures, such as the connection string or Open, return false. The
                // connection was never handed to a reader on these paths.
                return false;
            }
        }

        /// <summary>
        /// Caller's command type with a bool result. The CommandType comes before the out reader in
        /// this signature.
        /// </summary>
        [Obsolete]
        public static bool ExecuteReaderOracle(this string strQuery, CommandType cmdType, out OracleDataReader drResult, params OracleParameter[] paras)
        {
            drResult = null;
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    drResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch
                {
                    conn.Close();
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form for a caller-built command, with CommandType forced to Text. On false the
        /// command's connection is not closed here, so the caller remains responsible for it.
        /// </summary>
        [Obsolete]
        public static bool ExecuteReaderOracle(this OracleCommand oracleCmd, out OracleDataReader drResult, params OracleParameter[] paras)
        {
            drResult = null;
            try
            {
                //check connection 
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    drResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch
                {
                    // Unlike the string-based bool reader overloads, this path does not close the
                    // connection.
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller-built command with the caller's command type and a bool result. On true, the
        /// reader holds the command's connection open.
        /// </summary>
        [Obsolete]
        public static bool ExecuteReaderOracle(this OracleCommand oracleCmd, CommandType cmdType, out OracleDataReader drResult, params OracleParameter[] paras)
        {
            drResult = null;
            try
            {
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    drResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form on a caller-supplied connection. On true the connection stays open until
        /// the reader is closed; on false it is left as it is.
        /// </summary>
        [Obsolete]
        public static bool ExecuteReaderOracle(this string strQuery, OracleConnection oracleConn, out OracleDataReader drResult, params OracleParameter[] paras)
        {
            drResult = null;
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    drResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch
                {
                    // The caller's connection is not closed on this path. Its state is whatever
                    // the failed execution left.
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller's connection, the caller's command type and a bool result. CommandType
        /// precedes the out reader here.
        /// </summary>
        [Obsolete]
        public static bool ExecuteReaderOracle(this string strQuery, OracleConnection oracleConn, CommandType cmdType, out OracleDataReader drResult, params OracleParameter[] paras)
        {
            drResult = null;
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    drResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form on a one-off connection from strConnectionString. On true the reader owns
        /// the connection; on false the connection is closed before returning.
        /// </summary>
        [Obsolete]
        public static bool ExecuteReaderOracle(this string strQuery, string strConnectionString, out OracleDataReader drResult, params OracleParameter[] paras)
        {
            drResult = null;
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    drResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch
                {
                    // Closes the one-off connection, since no reader was created to own it.
                    conn.Close();
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One-off connection, caller's command type and bool result. The out argument comes before
        /// the CommandType in this overload.
        /// </summary>
        [Obsolete]
        public static bool ExecuteReaderOracle(this string strQuery, string strConnectionString, CommandType cmdType, out OracleDataReader drResult, params OracleParameter[] paras)
        {
            drResult = null;
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strQuery;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    drResult = oracleCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch
                {
                    conn.Close();
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Execute Command, return QueryHits
        /// <summary>
        /// Runs strCommand with ExecuteNonQuery on a new default connection and returns the row
        /// count it reports. For an UPDATE that changes 3 rows, the result is 3.
        /// </summary>
        [Obsolete]
        public static int ExecuteCommandOracle(this string strCommand, params OracleParameter[] paras)
        {
            // Returned only on success. A failure leaves as an exception, never as 0.
            int intAffectedLines = 0;

            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strCommand;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                // Execution is the only step in the inner try, so the finally's cleanup follows it
                // whether it succeeds or throws.
                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    // Closes the connection after the statement has run. The count is already held
                    // in intAffectedLines.
                    conn.Close();
                }

                // The count from ExecuteNonQuery, taken after the finally has run.
                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as above with the caller's command type. With StoredProcedure, strCommand is a
        /// procedure name.
        /// </summary>
        [Obsolete]
        public static int ExecuteCommandOracle(this string strCommand, CommandType cmdType, params OracleParameter[] paras)
        {
            int intAffectedLines = 0;

            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strCommand;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs a caller-built command with ExecuteNonQuery, forcing CommandType to Text. The
        /// command needs a Connection, or conn.State throws, and it is disposed before return.
        /// </summary>
        [Obsolete]
        public static int ExecuteCommandOracle(this OracleCommand oracleCmd, params OracleParameter[] paras)
        {
            int intAffectedLines = 0;

            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    // The caller's command is consumed here. Its parameters are removed and it is
                    // disposed after executing.
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller-built command with the caller's command type. It returns the affected count,
        /// and the connection is closed afterwards.
        /// </summary>
        [Obsolete]
        public static int ExecuteCommandOracle(this OracleCommand oracleCmd, CommandType cmdType, params OracleParameter[] paras)
        {
            int intAffectedLines = 0;

            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs a statement on a caller-supplied connection. The connection is opened if it is
        /// Closed and closed in the finally, even if it was open on entry.
        /// </summary>
        [Obsolete]
        public static int ExecuteCommandOracle(this string strCommand, OracleConnection oracleConn, params OracleParameter[] paras)
        {
            int intAffectedLines = 0;

            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strCommand;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    // The caller's connection is Closed after the statement, on success and on
                    // failure.
                    oracleConn.Close();
                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller's connection with the caller's command type. The order is connection,
        /// CommandType, parameters.
        /// </summary>
        [Obsolete]
        public static int ExecuteCommandOracle(this string strCommand, OracleConnection oracleConn, CommandType cmdType, params OracleParameter[] paras)
        {
            int intAffectedLines = 0;

            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strCommand;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs a statement on a one-off connection from strConnectionString and returns the
        /// affected count.
        /// </summary>
        [Obsolete]
        public static int ExecuteCommandOracle(this string strCommand, string strConnectionString, params OracleParameter[] paras)
        {
            int intAffectedLines = 0;

            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strCommand;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// One-off connection with the caller's command type. It returns the count or throws.
        /// </summary>
        [Obsolete]
        public static int ExecuteCommandOracle(this string strCommand, string strConnectionString, CommandType cmdType, params OracleParameter[] paras)
        {
            int intAffectedLines = 0;

            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strCommand;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The bool form of the statement runner on the default connection. It returns true with
        /// the count in intAffectedLines, or false on any exception. A count of 0 with true means
        /// the statement ran but changed nothing.
        /// </summary>
        [Obsolete]
        public static bool ExecuteCommandOracle(this string strCommand, out int intAffectedLines, params OracleParameter[] paras)
        {
            // Set before anything can throw, so intAffectedLines is 0 on every false return.
            intAffectedLines = 0;

            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strCommand;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();

                    // The finally closes the connection before this true is delivered.
                    return true;
                }
                catch
                {
                    // Any execution error becomes false with the count left at 0.
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                // Failures before execution, such as creating or opening the connection, are
                // reported as false in the same way.
                return false;
            }
        }

        /// <summary>
        /// Caller's command type with a bool result. The CommandType precedes the out count here.
        /// </summary>
        [Obsolete]
        public static bool ExecuteCommandOracle(this string strCommand, CommandType cmdType, out int intAffectedLines, params OracleParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strCommand;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form for a caller-built command, with CommandType forced to Text. A missing
        /// Connection gives false through the outer catch.
        /// </summary>
        [Obsolete]
        public static bool ExecuteCommandOracle(this OracleCommand oracleCmd, out int intAffectedLines, params OracleParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                //check connection 
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller-built command with the caller's command type and a bool result. Once
        /// execution starts, the command is disposed and its connection closed.
        /// </summary>
        [Obsolete]
        public static bool ExecuteCommandOracle(this OracleCommand oracleCmd, CommandType cmdType, out int intAffectedLines, params OracleParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form over a caller-supplied connection. The connection is left Closed after
        /// execution on both true and false.
        /// </summary>
        [Obsolete]
        public static bool ExecuteCommandOracle(this string strCommand, OracleConnection oracleConn, out int intAffectedLines, params OracleParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strCommand;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller's connection, the caller's command type and a bool result. The order is
        /// connection, CommandType, out count.
        /// </summary>
        [Obsolete]
        public static bool ExecuteCommandOracle(this string strCommand, OracleConnection oracleConn, CommandType cmdType, out int intAffectedLines, params OracleParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strCommand;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form on a one-off connection from strConnectionString. Connection problems
        /// return false.
        /// </summary>
        [Obsolete]
        public static bool ExecuteCommandOracle(this string strCommand, string strConnectionString, out int intAffectedLines, params OracleParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.Text;

                //command text
                oracleCmd.CommandText = strCommand;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One-off connection, caller's command type and bool result. The count is meaningful only
        /// when true is returned.
        /// </summary>
        [Obsolete]
        public static bool ExecuteCommandOracle(this string strCommand, string strConnectionString, CommandType cmdType, out int intAffectedLines, params OracleParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strCommand;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    intAffectedLines = oracleCmd.ExecuteNonQuery();

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Execute Command, query table directly

        /// <summary>
        /// Sets CommandType.TableDirect and passes strTableName as CommandText, so the text is a
        /// table name rather than a SQL statement. The rows are loaded into a DataTable the same
        /// way ExecuteQueryOracle does.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteTableOracle(this string strTableName, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.TableDirect;

                //command text
                oracleCmd.CommandText = strTableName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                // CloseConnection plus the finally's Close leave the default connection Closed,
                // whether loading succeeds or throws.
                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller's CommandType replaces TableDirect, so with Text the value in strTableName is
        /// run as SQL despite the parameter's name.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteTableOracle(this string strTableName, CommandType cmdType, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strTableName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Forces TableDirect on a caller-built command. Its CommandText must hold the table name,
        /// and it must carry a Connection.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteTableOracle(this OracleCommand oracleCmd, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.TableDirect;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller-built command with the caller's command type. This behaves the same as the
        /// matching ExecuteQueryOracle overload.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteTableOracle(this OracleCommand oracleCmd, CommandType cmdType, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Table read over a caller-supplied connection. The connection is opened if it is Closed
        /// and is Closed again after the call.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteTableOracle(this string strTableName, OracleConnection oracleConn, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.TableDirect;

                //command text
                oracleCmd.CommandText = strTableName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller's connection with the caller's command type. The name is interpreted
        /// according to that type.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteTableOracle(this string strTableName, OracleConnection oracleConn, CommandType cmdType, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strTableName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Table read on a one-off connection from strConnectionString, used only for this call.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteTableOracle(this string strTableName, string strConnectionString, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.TableDirect;

                //command text
                oracleCmd.CommandText = strTableName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// One-off connection with the caller's command type. It returns the loaded table or
        /// throws.
        /// </summary>
        [Obsolete]
        public static DataTable ExecuteTableOracle(this string strTableName, string strConnectionString, CommandType cmdType, params OracleParameter[] paras)
        {
            DataTable dtResult = new DataTable();

            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strTableName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The bool form of the table read on the default connection: true with dtResult loaded,
        /// false on any exception.
        /// </summary>
        [Obsolete]
        public static bool ExecuteTableOracle(this string strTableName, out DataTable dtResult, params OracleParameter[] paras)
        {
            // A new empty table, so dtResult is never null, even on false.
            dtResult = new DataTable();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.TableDirect;

                //command text
                oracleCmd.CommandText = strTableName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Caller's command type with a bool result. The CommandType comes before the out table.
        /// </summary>
        [Obsolete]
        public static bool ExecuteTableOracle(this string strTableName, CommandType cmdType, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strTableName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form for a caller-built command, with TableDirect forced. A command without a
        /// Connection yields false.
        /// </summary>
        [Obsolete]
        public static bool ExecuteTableOracle(this OracleCommand oracleCmd, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.TableDirect;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller-built command with the caller's command type and a bool result. The command
        /// is disposed either way once execution starts.
        /// </summary>
        [Obsolete]
        public static bool ExecuteTableOracle(this OracleCommand oracleCmd, CommandType cmdType, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                //check connection 
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form over a caller-supplied connection. The connection ends Closed after
        /// execution.
        /// </summary>
        [Obsolete]
        public static bool ExecuteTableOracle(this string strTableName, OracleConnection oracleConn, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.TableDirect;

                //command text
                oracleCmd.CommandText = strTableName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller's connection, the caller's command type and a bool result. The order is
        /// connection, CommandType, out table.
        /// </summary>
        [Obsolete]
        public static bool ExecuteTableOracle(this string strTableName, OracleConnection oracleConn, CommandType cmdType, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strTableName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form on a one-off connection from strConnectionString. Failures to connect
        /// return false.
        /// </summary>
        [Obsolete]
        public static bool ExecuteTableOracle(this string strTableName, string strConnectionString, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.TableDirect;

                //command text
                oracleCmd.CommandText = strTableName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One-off connection, caller's command type and bool result.
        /// </summary>
        [Obsolete]
        public static bool ExecuteTableOracle(this string strTableName, string strConnectionString, CommandType cmdType, out DataTable dtResult, params OracleParameter[] paras)
        {
            dtResult = new DataTable();
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strTableName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    dtResult.Load(oracleCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Execute Stored Procedure

        /// <summary>
        /// Runs the named stored procedure through an OracleDataAdapter into a DataSet on the
        /// default connection. Values of output parameters can be read afterwards from the
        /// OracleParameter objects the caller passed, because Clear only removes them from the
        /// collection.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteProcdureOracle(this string strProcName, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.StoredProcedure;

                //command text
                oracleCmd.CommandText = strProcName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                // The adapter runs the procedure as its select command. It does nothing until
                // Fill.
                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                // The connection was opened above, so Fill leaves it open and the finally closes
                // it.
                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller's CommandType replaces StoredProcedure, so with Text the name is run as SQL.
        /// The rest matches the overload above.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteProcdureOracle(this string strProcName, CommandType cmdType, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strProcName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Forces StoredProcedure on a caller-built command whose CommandText must be the procedure
        /// name. The command needs a Connection and is disposed afterwards.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteProcdureOracle(this OracleCommand oracleCmd, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.StoredProcedure;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller-built command with the caller's command type. This behaves like the matching
        /// ExecuteMultiQueryOracle overload.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteProcdureOracle(this OracleCommand oracleCmd, CommandType cmdType, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the procedure over a caller-supplied connection. The connection is opened if it is
        /// Closed and closed in the finally, even if it was open on entry.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteProcdureOracle(this string strProcName, OracleConnection oracleConn, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.StoredProcedure;

                //command text
                oracleCmd.CommandText = strProcName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The caller's connection with the caller's command type. The order is connection,
        /// CommandType, parameters.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteProcdureOracle(this string strProcName, OracleConnection oracleConn, CommandType cmdType, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strProcName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the procedure on a one-off connection from strConnectionString. The connection is
        /// closed when the call ends.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteProcdureOracle(this string strProcName, string strConnectionString, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();
                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.StoredProcedure;

                //command text
                oracleCmd.CommandText = strProcName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// One-off connection with the caller's command type. It returns the DataSet or throws.
        /// </summary>
        [Obsolete]
        public static DataSet ExecuteProcdureOracle(this string strProcName, string strConnectionString, CommandType cmdType, params OracleParameter[] paras)
        {
            DataSet dsResult = new DataSet();
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strProcName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }

                return dsResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The bool form of the procedure call on the default connection: true with dsResult
        /// filled, false on any exception. Output parameter values are readable from the caller's
        /// parameter objects only after true.
        /// </summary>
        [Obsolete]
        public static bool ExecuteProcdureOracle(this string strProcName, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.StoredProcedure;

                //command text
                oracleCmd.CommandText = strProcName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    // The finally closes the connection before this true is returned.
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Caller's command type with a bool result. The CommandType precedes the out DataSet.
        /// </summary>
        [Obsolete]
        public static bool ExecuteProcdureOracle(this string strProcName, CommandType cmdType, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = defaultConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strProcName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form for a caller-built command, with StoredProcedure forced. A command with no
        /// Connection returns false.
        /// </summary>
        [Obsolete]
        public static bool ExecuteProcdureOracle(this OracleCommand oracleCmd, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.StoredProcedure;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller-built command with the caller's command type and a bool result.
        /// </summary>
        [Obsolete]
        public static bool ExecuteProcdureOracle(this OracleCommand oracleCmd, CommandType cmdType, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                //check connection
                OracleConnection conn = oracleCmd.Connection;

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form over a caller-supplied connection. The connection is Closed after
        /// execution, whatever the outcome.
        /// </summary>
        [Obsolete]
        public static bool ExecuteProcdureOracle(this string strProcName, OracleConnection oracleConn, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.StoredProcedure;

                //command text
                oracleCmd.CommandText = strProcName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The caller's connection, the caller's command type and a bool result. The order is
        /// connection, CommandType, out DataSet.
        /// </summary>
        [Obsolete]
        public static bool ExecuteProcdureOracle(this string strProcName, OracleConnection oracleConn, CommandType cmdType, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                //create the required type instances
                OracleCommand oracleCmd = oracleConn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strProcName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (oracleConn.State == ConnectionState.Closed)
                    oracleConn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    oracleConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The bool form on a one-off connection from strConnectionString. Connection failures
        /// return false.
        /// </summary>
        [Obsolete]
        public static bool ExecuteProcdureOracle(this string strProcName, string strConnectionString, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = CommandType.StoredProcedure;

                //command text
                oracleCmd.CommandText = strProcName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One-off connection, caller's command type and bool result. dsResult is meaningful only
        /// when true is returned.
        /// </summary>
        [Obsolete]
        public static bool ExecuteProcdureOracle(this string strProcName, string strConnectionString, CommandType cmdType, out DataSet dsResult, params OracleParameter[] paras)
        {
            dsResult = new DataSet();
            try
            {
                OracleConnection conn = new OracleConnection();
                conn.ConnectionString = strConnectionString;

                OracleCommand oracleCmd = conn.CreateCommand();

                oracleCmd.CommandTimeout = defaultCommandTimeout;

                //command type
                oracleCmd.CommandType = cmdType;

                //command text
                oracleCmd.CommandText = strProcName;

                //add parameters
                oracleCmd.Parameters.AddRange(paras);

                OracleDataAdapter oracleDataAdp = new OracleDataAdapter(oracleCmd);

                //check connection state
                if (conn.State == ConnectionState.Closed)
                    conn.Open();

                try
                {
                    //execute query
                    oracleDataAdp.Fill(dsResult);

                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oracleCmd.Parameters.Clear();
                    oracleCmd.Dispose();

                    conn.Close();
                }
            }
            catch
            {
                // Setup failures for the one-off connection end here as false, with dsResult still
                // the empty DataSet created at the start.
                return false;
            }
        }

        #endregion
    }
}
