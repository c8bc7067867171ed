/*
 * Wraps OLE DB execution in extension methods on a SQL string, table or procedure name, or a
 * prepared OleDbCommand, returning a scalar, a DataTable, a DataSet, an open reader or an
 * affected-row count. Each method follows one path: take a connection (built from a connection
 * string, passed in by the caller or carried by the command), set the static timeout and a command
 * type on the command, append the caller's parameters, open the connection only if Closed,
 * execute, then clear the parameters, dispose the command and close the connection in a finally.
 * Reader methods skip that last Close and hand the connection to the returned reader through
 * CommandBehavior.CloseConnection. Overloads with an out argument catch every exception and return
 * false, while the rest pass exceptions on. The only shared state is the two static fields, read
 * once from Globalspace.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace ClassLibrary.UserClass
{
    //OleDb_ADO.NET_Execute_Extension_CS
    public static class OledbCommandExecuter
    {
        /// <summary>
        /// Extension methods that run OLE DB work in eight shapes per result kind. The SQL or name
        /// can run on the default connection, on a caller-built command, on a caller-owned
        /// connection or on a given connection string, each with a fixed or caller-chosen command
        /// type. Every overload sets its own timeout and opens the connection only when it is
        /// Closed. On exit it clears the parameters and disposes the command. It also closes the
        /// connection, except the reader overloads. This field is read once at type initialization,
        /// so later changes to Globalspace.SystemOledbConnectionString are not seen by this class.
        /// </summary>
        private static string defaultConnectionString = Globalspace.SystemOledbConnectionString;

        /// <summary>
        /// Timeout in seconds applied to every command here. It replaces whatever a caller-built
        /// command already had. Zero lets the provider wait without limit, and a negative value
        /// makes the CommandTimeout setter throw. It is captured once, like the connection string
        /// above.
        /// </summary>
        private static int defaultCommandTimeout = Globalspace.SystemOledbCommandTimeout;

        /// <summary>
        /// Runs SQL text on a new connection built from the default connection string and returns
        /// the first column of the first row. The result is null when no row comes back and
        /// DBNull.Value when that column is NULL. Every failure reaches the caller as an exception.
        /// </summary>
        public static object ExecuteScalarOledb(this string strQuery, params OleDbParameter[] paras)
        {
            // objResult keeps null only if ExecuteScalar returns it. Every failure leaves as an
            // exception, so a null result means the statement ran and produced no row.
            object objResult = null;

            try
            {
                // This connection exists only for this call; it is created here and closed in the
                // finally below.
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                // CreateCommand sets the command's Connection to oledbConn, so the single Open
                // below is all the command needs. No Transaction is attached.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                // ExecuteScalar reads CommandTimeout when it runs. With a field value of 30, a
                // statement still running after 30 seconds ends in an exception, which the catches
                // below pass on.
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                // Extension methods accept a null receiver, so a null strQuery can arrive here
                // too. The setter takes it, and the failure only appears when the command
                // executes.
                oleCmd.CommandText = strQuery;
                // OLE DB binds text-command parameters by position, not by name. For "SELECT A
                // FROM T WHERE B = ? AND C = ?", paras[0] fills the first ? and paras[1] the
                // second, whatever their ParameterName. Calling with no parameters gives an empty
                // array, which adds nothing. An explicit null array makes AddRange throw.
                oleCmd.Parameters.AddRange(paras);

                // A new connection is always Closed here. The check matters where the caller
                // supplies the connection: it is opened only when Closed and otherwise used in
                // whatever state it is in.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // For "SELECT COUNT(*) FROM T" the result is a boxed number and never null,
                    // because COUNT always yields one row. For "SELECT Name FROM T WHERE Id = ?"
                    // with no match it is null, and with a NULL Name it is DBNull.Value.
                    // Convert.ToInt32 turns null into 0 but throws InvalidCastException on
                    // DBNull.Value, so a caller converting the result must test for both.
                    objResult = oleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    // The finally below runs before this exception leaves the method. The caller
                    // therefore sees it only after the parameters are cleared, the command
                    // disposed and the connection closed.
                    throw ex;
                }
                finally
                {
                    // An OleDbParameter can belong to only one parameter collection at a time.
                    // Clearing detaches the caller's parameter objects so the same instances can
                    // be passed to a later call. Their Value, including any output value, stays on
                    // the objects.
                    oleCmd.Parameters.Clear();
                    // Disposing a command leaves its connection open, which is why the Close on
                    // the next line is still needed.
                    oleCmd.Dispose();
                    oledbConn.Close();
                }


                // The finally has already closed the connection when this line runs. The returned
                // value is a plain object and does not depend on the connection.
                return objResult;
            }
            catch (Exception ex)
            {
                // This catch receives setup failures, such as a failing Open, and the exception
                // rethrown from the inner catch. In both cases the same exception object is passed
                // on.
                throw ex;
            }
        }

        /// <summary>
        /// Same as the overload above, but the caller chooses the command type, e.g.
        /// CommandType.StoredProcedure with the procedure name passed as strQuery.
        /// </summary>
        public static object ExecuteScalarOledb(this string strQuery, CommandType cmdType, params OleDbParameter[] paras)
        {
            object objResult = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how CommandText is read: SQL for Text, a procedure name for
                // StoredProcedure, a table name for TableDirect. A mismatch, such as a SELECT sent
                // as StoredProcedure, is not detected here and fails when the command executes.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                // With StoredProcedure the parameters still bind by position, so paras must follow
                // the order the procedure declares. Giving them matching names does not reorder
                // them.
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // For a procedure this is the first column of the first row of its first
                    // result set. Values it hands back through output parameters arrive on those
                    // parameter objects instead.
                    objResult = oleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Clear runs before Dispose, while the command is still whole. The caller's
                    // parameter objects are then free for another command even though this one is
                    // discarded.
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The inner try is entered only after the Open above, so this Close always has
                    // an open connection to release.
                    oledbConn.Close();
                }


                return objResult;
            }
            catch (Exception ex)
            {
                // Setup errors also reach the caller through this catch, such as a connection
                // string the setter rejects.
                throw ex;
            }
        }

        /// <summary>
        /// Runs a command the caller has built, using its own CommandText and Connection. Its
        /// CommandType is forced to Text and its timeout replaced. The command must already have a
        /// connection, or the State check throws. On exit the command is disposed and its
        /// connection closed, so neither can be counted on afterwards.
        /// </summary>
        public static object ExecuteScalarOledb(this OleDbCommand oledbCmd, params OleDbParameter[] paras)
        {
            // This null is returned only when ExecuteScalar itself gives null. A command that
            // cannot run leaves through an exception instead.
            object objResult = null;

            try
            {
                // oledbConn is a second reference to the caller's connection object. Opening and
                // closing it here changes the very object that the caller's command, and any other
                // code holding it, sees.
                OleDbConnection oledbConn = oledbCmd.Connection;

                // The caller's own CommandTimeout is overwritten, so a command that needs a
                // different limit cannot get it through this overload.
                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // A command prepared as StoredProcedure or TableDirect runs as SQL text instead,
                // so its CommandText must already be a valid statement.
                oledbCmd.CommandType = CommandType.Text;
                // paras are appended after any parameters already on the command, so positional
                // binding counts those first. With one parameter already present, paras[0] fills
                // the second ?.
                oledbCmd.Parameters.AddRange(paras);

                // A connection the caller already opened is used as it is and still closed in the
                // finally. A Broken connection is not Closed either, so it is not reopened here
                // and the execute below fails on it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // This overload never sets CommandText; it comes from the caller. A command
                    // with no CommandText fails at this call.
                    objResult = oledbCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    // The finally below has cleared every parameter on the command before this
                    // leaves. The failed command's parameter list cannot be inspected afterwards.
                    throw ex;
                }
                finally
                {
                    // Clear removes every parameter on the command, including any the caller added
                    // before the call.
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // This closes the command's connection even if the caller had it open before
                    // the call.
                    oledbConn.Close();
                }


                // The caller's connection is Closed by now, even if it was Open on entry.
                return objResult;
            }
            catch (Exception ex)
            {
                // A command with no Connection also ends up here, as a NullReferenceException,
                // because State is read inside this try.
                throw ex;
            }
        }

        /// <summary>
        /// Caller-built command with a caller-chosen command type; otherwise as the overload above,
        /// including disposal of the command and closing of its connection.
        /// </summary>
        public static object ExecuteScalarOledb(this OleDbCommand oledbCmd, CommandType cmdType, params OleDbParameter[] paras)
        {
            object objResult = null;

            try
            {
                // Nothing here sets Connection or CommandText; both must already be on oledbCmd.
                // Only the type, timeout and parameters change.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // Unlike the overload above, the caller's choice of type is applied. An example is
                // StoredProcedure when CommandText already names a procedure.
                oledbCmd.CommandType = cmdType;
                // If an OleDbParameter is already on oledbCmd, or the same object appears twice in
                // paras, AddRange throws ArgumentException, since one collection cannot hold an
                // object twice. To bind one value to two ? markers, pass two parameter objects.
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Only the first column of the first row is returned; any further rows or
                    // columns the command produces are discarded.
                    objResult = oledbCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Parameters the caller attached before the call are removed as well, so they
                    // cannot be read back through oledbCmd.Parameters afterwards. The parameter
                    // objects themselves keep their values.
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    oledbConn.Close();
                }


                // This line runs only after ExecuteScalar succeeded, and the caller's connection
                // is Closed by then.
                return objResult;
            }
            catch (Exception ex)
            {
                // Failures in the State check, in Open or in execution all pass through this
                // catch.
                throw ex;
            }
        }



        /// <summary>
        /// Runs SQL text on a connection the caller owns. The connection is opened if Closed and
        /// closed again on exit whatever its state on entry. A caller that keeps it for several
        /// calls gets it back Closed each time.
        /// </summary>
        public static object ExecuteScalarOledb(this string strQuery, OleDbConnection oledbConn, params OleDbParameter[] paras)
        {
            object objResult = null;

            try
            {
                // The command gets no Transaction, so the connection must not have a pending local
                // transaction; OLE DB refuses to execute a command without one in that case.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                // This timeout covers execution only. How long Open waits is set by the
                // connection's own ConnectionTimeout, which comes from its connection string.
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // Only Closed triggers Open. A caller connection that arrives Open is used as it
                // is. One that is Broken is not reopened, and the execute below then fails on it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The connection serves this whole call, so no other thread may run a command
                    // on it at the same time.
                    objResult = oleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The caller's connection is closed here even if it arrived Open. A following
                    // call through any of these overloads reopens it, because it is then Closed.
                    oledbConn.Close();
                }


                return objResult;
            }
            catch (Exception ex)
            {
                // Failures from CreateCommand and Open pass on here, as does the rethrown
                // execution error.
                throw ex;
            }
        }

        /// <summary>
        /// Caller-owned connection with a caller-chosen command type. The connection is closed on
        /// exit, as in the overload above.
        /// </summary>
        public static object ExecuteScalarOledb(this string strQuery, OleDbConnection oledbConn, CommandType cmdType, params OleDbParameter[] paras)
        {
            object objResult = null;

            try
            {
                // The new command shares only the connection with other commands. Its type,
                // timeout, text and parameters are all set on the lines that follow.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // For example, with cmdType StoredProcedure and strQuery naming a procedure, the
                // result is the first cell of the first result set that procedure produces.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // This runs on the caller's connection, which was opened above if it arrived
                    // Closed.
                    objResult = oleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // Because this Close sits in the finally, the caller's connection comes back
                    // Closed whether the call succeeds or fails.
                    oledbConn.Close();
                }


                return objResult;
            }
            catch (Exception ex)
            {
                // Errors from opening the caller's connection also leave through here.
                throw ex;
            }
        }




        /// <summary>
        /// Runs SQL text on a new connection built from strConnectionString instead of the default
        /// one. A malformed string makes the ConnectionString setter throw before anything runs.
        /// </summary>
        public static object ExecuteScalarOledb(this string strQuery, string strConnectionString, params OleDbParameter[] paras)
        {
            object objResult = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // strConnectionString replaces the default entirely. Because it is a string, a
                // call such as "...".ExecuteScalarOledb(someString) binds to this overload rather
                // than the params one, so a second string argument is always taken as a connection
                // string.
                oledbConn.ConnectionString = strConnectionString;
                // The command is tied to the connection built on the line above, so
                // strConnectionString alone decides which data source runs strQuery.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // The connection was built a few lines up and is still Closed, so this always
                // opens it. Open is the point where a wrong provider or an unreachable data source
                // first fails.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    objResult = oleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This Close is reached whether ExecuteScalar succeeded or threw, so the
                    // connection built from strConnectionString never outlives this call.
                    oledbConn.Close();
                }


                return objResult;
            }
            catch (Exception ex)
            {
                // The exception from a malformed string also leaves through here. The setter
                // raises it before any command exists.
                throw ex;
            }
        }

        /// <summary>
        /// Own connection string and caller-chosen command type; the connection exists only for
        /// this call.
        /// </summary>
        public static object ExecuteScalarOledb(this string strQuery, string strConnectionString, CommandType cmdType, params OleDbParameter[] paras)
        {
            object objResult = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // This runs a procedure against a data source other than the default one, with
                // cmdType StoredProcedure and strQuery holding the procedure's name.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    objResult = oleCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    // The caller receives this exception only after the finally has released the
                    // command and the connection.
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // Nothing outside this method refers to this connection, so closing it here
                    // ends its use.
                    oledbConn.Close();
                }


                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Flag variant of the scalar call on the default connection. Any exception becomes false
        /// and its cause is not passed on; that covers building the command, opening and executing.
        /// objResult is null on failure, which looks the same as a query that found no row, so only
        /// the flag tells them apart.
        /// </summary>
        public static bool ExecuteScalarOledb(this string strQuery, out object objResult, params OleDbParameter[] paras)
        {
            // An out parameter must be assigned before any return. This null is what every false
            // path leaves in objResult.
            objResult = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // This Open sits inside the outer try, so an unreachable data source becomes false
                // rather than an exception.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // A successful call can still leave objResult null, when no row came back, or
                    // DBNull.Value, for a NULL cell. Both come with true.
                    objResult = oleCmd.ExecuteScalar();
                    // The finally below runs after this return, so the parameters are cleared and
                    // the connection closed before the caller sees the result.
                    return true;
                }
                catch
                {
                    // The exception and its message are discarded. A caller that needs the cause
                    // must use the throwing overload of the same shape.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This Close runs on the true path as well as the false one, after the return
                    // value has been fixed.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Failures before the inner try land here, such as a malformed connection string
                // or a failing Open.
                return false;
            }
        }

        /// <summary>
        /// Flag variant with a caller-chosen command type on the default connection. It returns
        /// false on any failure, and objResult is then null.
        /// </summary>
        public static bool ExecuteScalarOledb(this string strQuery, out object objResult, CommandType cmdType, params OleDbParameter[] paras)
        {
            // This is set before the outer try, so objResult is defined even when the connection
            // string setter fails.
            objResult = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType is applied as given. A mismatch between it and strQuery only appears at
                // execution, as false.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On success objResult takes whatever ExecuteScalar gives, including null when
                    // nothing came back.
                    objResult = oleCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    // Only execution failures land here. The connection is open at that point, and
                    // the finally closes it.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup failures end here, such as a rejected connection string or a failing Open.
                // The inner finally has not run for them.
                return false;
            }
        }

        /// <summary>
        /// Flag variant on a caller-built command whose type is forced to Text. A command with no
        /// connection returns false instead of throwing. The command is disposed and its connection
        /// closed on either outcome.
        /// </summary>
        public static bool ExecuteScalarOledb(this OleDbCommand oledbCmd, out object objResult, params OleDbParameter[] paras)
        {
            // objResult stays null on every false path, including a command that has no
            // Connection.
            objResult = null;

            try
            {
                // A missing Connection only shows up at the State check below, where it is caught
                // and turned into false. The flag does not tell it apart from a database error.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // The caller's CommandType is replaced with Text. The change stays on the command
                // object, which is disposed afterwards anyway.
                oledbCmd.CommandType = CommandType.Text;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // This runs whatever CommandText the caller set; this overload supplies none.
                    objResult = oledbCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    // Execution failures return false, but the finally below still clears the
                    // parameters, disposes the command and closes the connection.
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // This closes the caller's connection on both outcomes, even if it was Open
                    // before the call.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors from AddRange also return false here, such as a parameter that already
                // belongs to another collection.
                return false;
            }
        }

        /// <summary>
        /// Caller-built command and caller-chosen type with a flag result. The command is disposed
        /// and its connection closed whether the call succeeds or not.
        /// </summary>
        public static bool ExecuteScalarOledb(this OleDbCommand oledbCmd, out object objResult, CommandType cmdType, params OleDbParameter[] paras)
        {
            objResult = null;

            try
            {
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType StoredProcedure, the caller's CommandText must be a bare procedure
                // name.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // objResult is assigned only when ExecuteScalar returns. A throw leaves it at
                    // the null set above.
                    objResult = oledbCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    // The command is already open on its connection here, so the finally still has
                    // work to do before false reaches the caller.
                    return false;
                }
                finally
                {
                    // Parameters the caller added before the call are removed here as well as
                    // paras, on true and on false.
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    oledbConn.Close();
                }
            }
            catch
            {
                // A Connection of null lands here. It fails at the State check, before the inner
                // try.
                return false;
            }
        }

        /// <summary>
        /// Flag variant on a caller-owned connection. The connection is closed on exit even on
        /// success, whatever its state on entry.
        /// </summary>
        public static bool ExecuteScalarOledb(this string strQuery, OleDbConnection oledbConn, out object objResult, params OleDbParameter[] paras)
        {
            objResult = null;

            try
            {
                // If oledbConn is null, CreateCommand throws here. The outer catch turns that into
                // false as well.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // A caller connection that arrives Open is reused as it is. A Broken one is left
                // Broken, and the execute below then returns false through the inner catch.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // true with a null objResult means the statement ran on the caller's
                    // connection and returned no row.
                    objResult = oleCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    // The cause is dropped. The caller's connection is still closed by the finally
                    // before false is returned.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // Because the caller's connection is closed on both outcomes, a caller that
                    // keeps using it must reopen it or go through another overload here.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup failures return false without reaching the inner finally, such as a null
                // connection or a failing Open.
                return false;
            }
        }

        /// <summary>
        /// Caller-owned connection and chosen command type with a flag result. objResult is null
        /// whenever false comes back.
        /// </summary>
        public static bool ExecuteScalarOledb(this string strQuery, OleDbConnection oledbConn, CommandType cmdType, out object objResult, params OleDbParameter[] paras)
        {
            objResult = null;

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how strQuery is read. For example, StoredProcedure with a
                // procedure name returns the first cell of that procedure's first result set.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // With StoredProcedure, output parameter values are readable on the caller's
                    // objects only when this returns true.
                    objResult = oleCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    // Any execution error becomes false, including a timeout after
                    // defaultCommandTimeout seconds.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The caller's connection is released here whatever the result.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors raised before the inner try, such as from CreateCommand or Open, also
                // become false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a new connection built from strConnectionString. A malformed string
        /// turns into false rather than an exception.
        /// </summary>
        public static bool ExecuteScalarOledb(this string strQuery, string strConnectionString, out object objResult, params OleDbParameter[] paras)
        {
            objResult = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // Nothing has been built yet when this setter rejects a string, so this false path
                // has nothing to release.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // The connection is new and always Closed here, so this always opens it. Failing
                // to reach the data source also yields false.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // strConnectionString only picks the data source. The result semantics match
                    // the default-connection flag overload.
                    objResult = oleCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    // An execution failure is reported only as false. The connection built from
                    // strConnectionString is still closed below.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This connection belongs only to this call and is closed on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors from the setter and from Open end here and yield false.
                return false;
            }
        }

        /// <summary>
        /// Own connection string, caller-chosen command type and a flag result. The connection
        /// exists only for this call.
        /// </summary>
        public static bool ExecuteScalarOledb(this string strQuery, string strConnectionString, CommandType cmdType, out object objResult, params OleDbParameter[] paras)
        {
            objResult = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // Because strConnectionString is a string and comes before cmdType, this overload
                // cannot be confused with the one that takes an OleDbConnection.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, objResult holds the first cell of the first result set, or null if
                    // there was none.
                    objResult = oleCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    // The inner catch returns false for any execution error, and the finally still
                    // runs before the method exits.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is released on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // The outer catch covers the setup steps above the inner try.
                return false;
            }
        }


        /// <summary>
        /// Runs SQL text on the default connection and loads the first result set into a new
        /// DataTable. Later result sets are not loaded; ExecuteMultiQueryOledb returns all of them.
        /// A query with no rows yields an empty table that still has its columns.
        /// </summary>
        public static DataTable ExecuteQueryOledb(this string strQuery, params OleDbParameter[] paras)
        {
            // The table is created before anything can fail, but the throwing path hands it back
            // only after a successful Load. A failure never returns a half-filled table.
            DataTable dtTable = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // CommandBehavior.CloseConnection makes closing the reader close the
                    // connection as well. The Close in the finally still releases it on any path
                    // where the reader is left open.
                    dtTable.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    // The finally below runs before this leaves, so the connection is closed even
                    // when Load stopped part-way.
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // Load may already have closed the reader and, through CloseConnection, the
                    // connection. Close on a connection that is already Closed raises no error.
                    oledbConn.Close();
                }


                // Load accepts each row as it adds it, so every row here has RowState Unchanged.
                // An adapter Update would find nothing to save until rows are edited.
                return dtTable;
            }
            catch (Exception ex)
            {
                // Setup failures and the rethrown Load error both reach the caller through this
                // catch.
                throw ex;
            }
        }

        /// <summary>
        /// As above with a caller-chosen command type. Only the first result set is loaded even
        /// when a procedure returns several.
        /// </summary>
        public static DataTable ExecuteQueryOledb(this string strQuery, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType TableDirect this gives the same result as ExecuteTableOledb, with
                // strQuery as the table name.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Load takes its columns from the reader's schema. For "SELECT Id, Name FROM
                    // T" over an integer Id and a text Name, dtTable gets an Int32 column and a
                    // String column, then one row per record.
                    dtTable.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // On the failure path no finished reader has closed the connection, so this
                    // Close releases it.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // Errors from building the connection or opening it pass on here unchanged in
                // type.
                throw ex;
            }
        }

        /// <summary>
        /// Loads the first result set of a caller-built command, with its type forced to Text. The
        /// command is disposed and its connection closed on exit.
        /// </summary>
        public static DataTable ExecuteQueryOledb(this OleDbCommand oledbCmd, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                // The connection comes from the caller's command, so
                // CommandBehavior.CloseConnection below ties the reader to the caller's connection
                // object.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // The caller's CommandType is replaced by Text before execution, so a command set
                // up for a procedure runs its CommandText as SQL here.
                oledbCmd.CommandType = CommandType.Text;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // This loads the first result set of whatever CommandText the caller set; this
                    // overload supplies no text.
                    dtTable.Load(oledbCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is Closed on return, even if it was Open before the
                    // call.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // A command without a Connection ends here, as a NullReferenceException from the
                // State check.
                throw ex;
            }
        }

        /// <summary>
        /// Caller-built command with a caller-chosen type; first result set only. The command is
        /// spent afterwards.
        /// </summary>
        public static DataTable ExecuteQueryOledb(this OleDbCommand oledbCmd, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                // Connection and CommandText both come from the caller. Only the type, timeout and
                // parameters are changed here.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With StoredProcedure, the first result set the procedure produces is loaded and
                // any later ones are dropped.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The columns and rows come from the caller's command as it was prepared,
                    // apart from the type and timeout set above.
                    dtTable.Load(oledbCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    oledbConn.Close();
                }


                // The caller's command is disposed by now, and only the table remains for use.
                return dtTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Loads the first result set using a caller-owned connection, which is closed on exit even
        /// if it was open on entry.
        /// </summary>
        public static DataTable ExecuteQueryOledb(this string strQuery, OleDbConnection oledbConn, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                // A null oledbConn fails here, before any command exists, and the outer catch
                // passes that on.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // The caller's connection is opened only when Closed. One already Open is used
                // without reopening, and a Broken one goes to execution as it is.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Load reads to the end of the first result set before returning, so a large
                    // result is held in memory in full.
                    dtTable.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This runs after Load on both paths. The reader may already have closed the
                    // caller's connection, and a second Close raises no error.
                    oledbConn.Close();
                }


                // The returned table holds no link to the caller's connection, so it stays usable
                // after that connection is Closed.
                return dtTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Caller-owned connection and chosen command type. The connection comes back Closed and
        /// only the first result set is loaded.
        /// </summary>
        public static DataTable ExecuteQueryOledb(this string strQuery, OleDbConnection oledbConn, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType StoredProcedure, strQuery is the procedure name, and the procedure
                // runs on the caller's connection.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Rows come from the caller's data source. A result with no rows still defines
                    // the columns of dtTable.
                    dtTable.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The caller's connection is closed here on both outcomes, whatever its state
                    // on entry.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // Errors from opening the caller's connection reach the caller here as well.
                throw ex;
            }
        }




        /// <summary>
        /// Loads the first result set through a new connection built from strConnectionString. It
        /// is closed before the table is returned.
        /// </summary>
        public static DataTable ExecuteQueryOledb(this string strQuery, string strConnectionString, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // Because strConnectionString is a string, a call with a string second argument
                // binds here rather than to the params overload, so that argument is always read
                // as a connection string.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // The connection is new and still Closed, so this always opens it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The reader and the connection it closes both belong to this call alone.
                    dtTable.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This connection is reachable only inside this method, so closing it here
                    // ends its use.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // The setter's rejection of a malformed string reaches the caller through this
                // catch.
                throw ex;
            }
        }

        /// <summary>
        /// Own connection string and caller-chosen type; the table holds the first result set only.
        /// </summary>
        public static DataTable ExecuteQueryOledb(this string strQuery, string strConnectionString, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType picks how strQuery is read. For example, TableDirect reads a whole named
                // table from the other data source.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Only the first result set is kept, whatever cmdType produces.
                    dtTable.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The connection is released before the table is returned, or before an error
                    // leaves.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // Failures from the setter, from Open and from Load all pass through here.
                throw ex;
            }
        }



        /// <summary>
        /// Flag variant of the table load. dtResult is never null: it starts as an empty table, and
        /// on false it may already hold rows read before the failure. Check the flag before using
        /// it.
        /// </summary>
        public static bool ExecuteQueryOledb(this string strQuery, out DataTable dtResult, params OleDbParameter[] paras)
        {
            // A new table is assigned first, so the out value is never null, even when the outer
            // catch returns false before any command exists.
            dtResult = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // Open sits inside the outer try, so a data source that cannot be reached gives
                // false with dtResult still empty.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    dtResult.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    // The finally runs after this return value is decided, so the connection is
                    // closed before the caller receives true.
                    return true;
                }
                catch
                {
                    // The exception is discarded, so a caller cannot tell a syntax error from a
                    // lost connection. Use ExecuteQueryOledb without out when the cause matters.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup errors become false here, and the new, empty dtResult comes back with
                // them.
                return false;
            }
        }

        /// <summary>
        /// Flag variant with a caller-chosen command type on the default connection. An empty
        /// dtResult after true means no rows, not a failure.
        /// </summary>
        public static bool ExecuteQueryOledb(this string strQuery, CommandType cmdType, out DataTable dtResult, params OleDbParameter[] paras)
        {
            // In this family cmdType comes before the out argument, unlike the scalar flag
            // overloads, where it follows it.
            dtResult = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand cmdOle = oledbConn.CreateCommand();
                cmdOle.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                cmdOle.CommandType = cmdType;
                cmdOle.CommandText = strQuery;
                cmdOle.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // With cmdType StoredProcedure, only the first result set the procedure
                    // produces is loaded into dtResult.
                    dtResult.Load(cmdOle.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    // Execution failures return false, and the finally still clears the
                    // parameters, disposes the command and closes the connection.
                    return false;
                }
                finally
                {
                    cmdOle.Parameters.Clear();
                    cmdOle.Dispose();
                    // Close runs on both outcomes. If the reader has already closed the
                    // connection, it does nothing.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Failures before the inner try end here, such as a rejected connection string or
                // a failing Open.
                return false;
            }
        }

        /// <summary>
        /// Flag variant on a caller-built command forced to Text. A command without a connection
        /// returns false, and the command is disposed on either outcome.
        /// </summary>
        public static bool ExecuteQueryOledb(this OleDbCommand oledbCmd, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                // A command without a Connection throws at the State check below. The outer catch
                // turns that into false with dtResult still empty.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // The caller's CommandType is overwritten with Text, so CommandText must be SQL.
                oledbCmd.CommandType = CommandType.Text;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Load reads the caller's command's first result set into the table created
                    // above.
                    dtResult.Load(oledbCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is closed whether Load succeeded or not.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup errors return false, such as a parameter that belongs to another
                // collection and is rejected by AddRange.
                return false;
            }
        }

        /// <summary>
        /// Caller-built command with a caller-chosen type and a flag result. Its connection is
        /// closed on exit.
        /// </summary>
        public static bool ExecuteQueryOledb(this OleDbCommand oledbCmd, CommandType cmdType, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // The caller's cmdType is applied to its own command. With TableDirect, the
                // CommandText must be a table name.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, dtResult holds every row of the first result set.
                    dtResult.Load(oledbCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    // A failure during Load still leaves the caller's command disposed and its
                    // connection closed, the same as success.
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors from the State check or Open end here as false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a caller-owned connection. The connection is closed on exit whatever the
        /// result.
        /// </summary>
        public static bool ExecuteQueryOledb(this string strQuery, OleDbConnection oledbConn, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                // A null oledbConn fails here and returns false with an empty dtResult.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // The caller's connection is opened only when Closed. A Broken one is not
                // reopened, and Load then returns false through the inner catch.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The first result set of strQuery is read on the caller's connection into
                    // dtResult.
                    dtResult.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The caller's connection comes back Closed on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup failures on the caller's connection become false here.
                return false;
            }
        }

        /// <summary>
        /// Caller-owned connection, chosen command type, flag result. dtResult may be partly filled
        /// when false comes back.
        /// </summary>
        public static bool ExecuteQueryOledb(this string strQuery, OleDbConnection oledbConn, CommandType cmdType, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                // The parameters are appended in paras order and bound by position, whatever
                // cmdType is.
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // With cmdType StoredProcedure, only the first result set the procedure
                    // produces reaches dtResult.
                    dtResult.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This closes the caller's connection even after a failure.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors from CreateCommand, AddRange or Open end here as false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a new connection from strConnectionString. A bad string gives false with
        /// an empty dtResult.
        /// </summary>
        public static bool ExecuteQueryOledb(this string strQuery, string strConnectionString, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // Nothing needs releasing when this setter rejects the string, because no
                // connection is open yet.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // The connection is new and Closed here, so this always opens it, and an
                // unreachable source returns false.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The rows come from the data source named by strConnectionString rather than
                    // the default one.
                    dtResult.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This connection is private to the call and released on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setter and Open failures return false with the empty dtResult assigned at the
                // top.
                return false;
            }
        }

        /// <summary>
        /// Own connection string, chosen command type, flag result. Only the first result set is
        /// loaded.
        /// </summary>
        public static bool ExecuteQueryOledb(this string strQuery, string strConnectionString, CommandType cmdType, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how strQuery is read against the data source in
                // strConnectionString.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, dtResult holds the first result set, and an empty table there means
                    // no rows.
                    dtResult.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is released whatever the result.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Any failure before the inner try yields false.
                return false;
            }
        }


        /// <summary>
        /// Fills a DataSet with one table per result set, named Table, Table1, Table2 and so on.
        /// For a batch of two SELECTs on a provider that returns both, the second lands in Table1.
        /// A query with no rows still adds a table with its columns.
        /// </summary>
        public static DataSet ExecuteMultiQueryOledb(this string strQuery, params OleDbParameter[] paras)
        {
            // A fresh DataSet is made for each call, so results of earlier calls are never merged
            // into it.
            DataSet dsTables = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // The adapter only holds the command; it does not touch the connection until Fill.
                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                // Fill leaves a connection open if it finds it open, and opens and closes it
                // itself otherwise. Because it is opened here first, the Close in the finally is
                // what releases it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Fill creates one table per result set, with columns taken from each set's
                    // schema. Unnamed columns get generated names: "SELECT COUNT(*) FROM T" yields
                    // one table with a single column named Column1. Fill returns the number of
                    // rows added, and this code does not keep it.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    // The finally runs first, so the connection is closed before the caller sees
                    // the exception.
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // Fill left the connection open because it found it open, so this is the Close
                    // that releases it.
                    oledbConn.Close();
                }


                // A statement that returns no result set, such as a bare UPDATE, leaves dsTables
                // with no tables at all, so dsTables.Tables[0] would throw.
                return dsTables;
            }
            catch (Exception ex)
            {
                // Setup and Fill failures reach the caller through this catch.
                throw ex;
            }
        }

        /// <summary>
        /// As above with a caller-chosen command type. With CommandType.StoredProcedure this
        /// matches ExecuteProcdureOledb.
        /// </summary>
        public static DataSet ExecuteMultiQueryOledb(this string strQuery, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With StoredProcedure, every result set the procedure returns becomes a table.
                // With TableDirect, the DataSet gets a single table of the named table's rows.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // The adapter only has a select command. No insert, update or delete commands are
                // set, so it cannot write changes back.
                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Rows arrive with RowState Unchanged, because the adapter accepts them as it
                    // fills.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The connection is released whether Fill completed or threw.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // Errors from the setter, Open or Fill pass through here.
                throw ex;
            }
        }

        /// <summary>
        /// Fills a DataSet from a caller-built command forced to Text. The command is disposed and
        /// its connection closed on exit.
        /// </summary>
        public static DataSet ExecuteMultiQueryOledb(this OleDbCommand oledbCmd, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                // The connection comes from the caller's command and must be set before the call.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // The caller's CommandType is replaced by Text, so a batch of SQL statements in
                // CommandText yields one table per result set it produces.
                oledbCmd.CommandType = CommandType.Text;
                oledbCmd.Parameters.AddRange(paras);

                // The adapter runs the caller's command as its select command, including any
                // parameters it already carried.
                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oledbCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // When two columns in one result share a name, such as two Id columns from a
                    // join, Fill keeps the first as Id and names the second Id1.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is Closed after this, even if it was Open on entry.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // A command with no Connection ends up here, through the State check.
                throw ex;
            }
        }

        /// <summary>
        /// Caller-built command with a caller-chosen type; every result set becomes a table in the
        /// returned DataSet.
        /// </summary>
        public static DataSet ExecuteMultiQueryOledb(this OleDbCommand oledbCmd, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                // Only the type, timeout and parameters of the caller's command change. Its
                // CommandText is used as it is.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType StoredProcedure and CommandText naming a procedure, each result set
                // the procedure produces becomes its own table.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oledbCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The tables are named in the order the result sets arrive, so the second
                    // result is always dsTables.Tables[1].
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is closed on both outcomes.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // Failures from the State check, Open or Fill reach the caller here.
                throw ex;
            }
        }



        /// <summary>
        /// Fills a DataSet using a caller-owned connection. Because it is opened before Fill, it is
        /// closed only by the finally, and it comes back Closed even if it was open on entry.
        /// </summary>
        public static DataSet ExecuteMultiQueryOledb(this string strQuery, OleDbConnection oledbConn, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                // A null oledbConn fails here, and the outer catch passes that on.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                // A Broken caller connection is not Closed, so it is not reopened here, and Fill
                // then fails on it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The rows are read through the caller's connection, and none of the tables
                    // keeps a link to it afterwards.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This closes the caller's connection, which stays Closed until something
                    // opens it again.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // Errors from CreateCommand, Open or Fill all pass through here.
                throw ex;
            }
        }

        /// <summary>
        /// Caller-owned connection and chosen command type; the connection is closed on exit.
        /// </summary>
        public static DataSet ExecuteMultiQueryOledb(this string strQuery, OleDbConnection oledbConn, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                // The parameters follow any order cmdType expects. For a procedure, that is its
                // declared parameter order.
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Every result set cmdType produces on the caller's connection becomes a
                    // table.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The caller's connection comes back Closed whether Fill succeeded or not.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // Setup errors on the caller's connection reach the caller here.
                throw ex;
            }
        }



        /// <summary>
        /// Fills a DataSet through a new connection built from strConnectionString, closed before
        /// returning.
        /// </summary>
        public static DataSet ExecuteMultiQueryOledb(this string strQuery, string strConnectionString, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // A string second argument binds to this overload rather than the params one, so
                // it is always read as a connection string.
                oledbConn.ConnectionString = strConnectionString;

                // The command is tied to the connection built just above, so every result comes
                // from the strConnectionString data source.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Fill reads every result set from the other data source into the DataSet.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This connection exists only for this call and is released here.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // The setter's exception for a malformed string leaves through here.
                throw ex;
            }
        }

        /// <summary>
        /// Own connection string and caller-chosen command type; one table per result set.
        /// </summary>
        public static DataSet ExecuteMultiQueryOledb(this string strQuery, string strConnectionString, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType applies to the data source in strConnectionString, such as
                // StoredProcedure for a procedure defined there.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Each result set becomes a table named by position: Table, Table1 and so on.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is closed on both outcomes.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // Failures from the setter, Open or Fill reach the caller here.
                throw ex;
            }
        }


        /// <summary>
        /// Flag variant of the DataSet fill. dsResult is never null, and on false it may already
        /// contain tables filled before the failure, so check the flag first.
        /// </summary>
        public static bool ExecuteMultiQueryOledb(this string strQuery, out DataSet dsResult, params OleDbParameter[] paras)
        {
            // The DataSet is assigned first, so dsResult is never null, whatever path returns
            // false.
            dsResult = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // The adapter is built before Open. If Open fails, the outer catch returns false
                // without Fill ever running.
                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, dsResult holds one table per result set, or none for a statement
                    // that returns no rows at all.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    // The cause of the failure is discarded. The finally still clears, disposes
                    // and closes.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup failures become false here, such as a failing Open.
                return false;
            }
        }

        /// <summary>
        /// Flag variant with a caller-chosen command type on the default connection. Any exception
        /// becomes false.
        /// </summary>
        public static bool ExecuteMultiQueryOledb(this string strQuery, CommandType cmdType, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType is applied as given, and a mismatch between it and strQuery becomes
                // false at Fill.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // With StoredProcedure, every result set the procedure returns becomes a table
                    // in dsResult.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    // Fill errors return false, and the finally below still runs.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors before the inner try end here as false.
                return false;
            }
        }

        /// <summary>
        /// Flag variant on a caller-built command forced to Text. A command with no connection
        /// returns false.
        /// </summary>
        public static bool ExecuteMultiQueryOledb(this OleDbCommand oledbCmd, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                // A missing Connection throws at the State check below, and the outer catch turns
                // that into false.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // The caller's CommandType is forced to Text, so CommandText must be SQL.
                oledbCmd.CommandType = CommandType.Text;
                oledbCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oledbCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Fill reads every result set of the caller's command into dsResult.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // This closes the caller's connection on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors from AddRange or the State check return false here.
                return false;
            }
        }

        /// <summary>
        /// Caller-built command, chosen type, flag result. The command is disposed on either
        /// outcome.
        /// </summary>
        public static bool ExecuteMultiQueryOledb(this OleDbCommand oledbCmd, CommandType cmdType, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType StoredProcedure, the caller's CommandText must name the procedure.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oledbCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, output parameter values are readable on the caller's parameter
                    // objects.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is Closed after the call, whichever way it ends.
                    oledbConn.Close();
                }
            }
            catch
            {
                // A command with no Connection ends here as false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a caller-owned connection, which is closed on exit whatever the result.
        /// </summary>
        public static bool ExecuteMultiQueryOledb(this string strQuery, OleDbConnection oledbConn, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                // A null oledbConn fails here and yields false with dsResult empty.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                // A Broken caller connection is not Closed, so it is not reopened here, and Fill
                // then returns false through the inner catch.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Fill reads every result set over the caller's connection into dsResult.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The caller's connection comes back Closed whatever the result.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup failures on the caller's connection become false.
                return false;
            }
        }

        /// <summary>
        /// Caller-owned connection, chosen command type, flag result. dsResult may be partly filled
        /// on false.
        /// </summary>
        public static bool ExecuteMultiQueryOledb(this string strQuery, OleDbConnection oledbConn, CommandType cmdType, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                // The parameters are appended in paras order and bound by position.
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // cmdType decides what the caller's connection runs. Each result set becomes a
                    // table in dsResult.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // Closing happens on both outcomes, so a caller that keeps oledbConn must
                    // reopen it or pass it back here.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors from CreateCommand, Open or AddRange yield false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a new connection from strConnectionString. A malformed string gives
        /// false with an empty dsResult.
        /// </summary>
        public static bool ExecuteMultiQueryOledb(this string strQuery, string strConnectionString, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // Nothing needs releasing if this setter rejects the string, because no connection
                // is open yet.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                // The connection is new and Closed, so this always opens it, and a failure yields
                // false.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The tables come from the data source named by strConnectionString.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This connection is private to the call and released on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setter and Open failures become false here.
                return false;
            }
        }

        /// <summary>
        /// Own connection string, chosen command type, flag result, one table per result set.
        /// </summary>
        public static bool ExecuteMultiQueryOledb(this string strQuery, string strConnectionString, CommandType cmdType, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                // cmdType decides how strQuery is read against the data source in
                // strConnectionString.
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, dsResult holds one table per result set from that data source.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is closed whatever the result.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup failures yield false.
                return false;
            }
        }


        /// <summary>
        /// Returns an open reader over SQL text on the default connection. The connection stays
        /// open until the caller closes or disposes the reader. Through
        /// CommandBehavior.CloseConnection, that also closes the connection, so a reader that is
        /// never closed keeps its connection.
        /// </summary>
        public static OleDbDataReader ExecuteReaderOledb(this string strQuery, params OleDbParameter[] paras)
        {
            // This stays null unless ExecuteReader succeeds. Failures leave as exceptions, so a
            // returned reader is never null.
            OleDbDataReader oleDr = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // The connection is new and still Closed, so this always opens it, and it stays
                // open after the method returns.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The reader starts before the first row. The caller advances with Read, which
                    // returns false once the rows are used up. Only the returned reader can close
                    // this connection, through CommandBehavior.CloseConnection.
                    oleDr = oleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    // No reader exists on this path to close the connection later, so it is closed
                    // here before the exception leaves.
                    oledbConn.Close();
                    throw ex;
                }
                finally
                {
                    // The connection is deliberately not closed here, because the returned reader
                    // still reads through it.
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                }


                // Typical use: using (OleDbDataReader dr = sql.ExecuteReaderOledb()) { while
                // (dr.Read()) { ... } }. Leaving the block disposes the reader, which closes the
                // connection even when the loop throws.
                return oleDr;
            }
            catch (Exception ex)
            {
                // Setup errors, including a failing Open, reach the caller here. No reader exists
                // on those paths.
                throw ex;
            }
        }

        /// <summary>
        /// Open reader with a caller-chosen command type on the default connection. The caller must
        /// close the reader to release the connection.
        /// </summary>
        public static OleDbDataReader ExecuteReaderOledb(this string strQuery, CommandType cmdType, params OleDbParameter[] paras)
        {
            OleDbDataReader oleDr = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType StoredProcedure, the reader streams the procedure's result sets.
                // NextResult moves to the next set.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The connection opened above now belongs to the returned reader.
                    oleDr = oleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    // The reader was never created, so the connection is closed here. Otherwise
                    // nothing would hold it.
                    oledbConn.Close();
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                }


                // The caller must close this reader. That is the only way the connection opened
                // above gets closed.
                return oleDr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Open reader over a caller-built command forced to Text. The command's connection stays
        /// open until the reader is closed, and closing the reader closes it.
        /// </summary>
        public static OleDbDataReader ExecuteReaderOledb(this OleDbCommand oledbCmd, params OleDbParameter[] paras)
        {
            OleDbDataReader oleDr = null;

            try
            {
                // The connection comes from the caller's command, so the returned reader will
                // close the caller's own connection object.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // The caller's CommandType is forced to Text, so CommandText must be SQL.
                oledbCmd.CommandType = CommandType.Text;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // This executes the caller's CommandText and hands back a reader bound to the
                    // caller's connection.
                    oleDr = oledbCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    // The finally does not close the caller's connection. It stays open for the
                    // reader until the reader is closed.
                    oledbCmd.Dispose();
                }


                // Closing this reader also closes the connection that oledbCmd carried.
                return oleDr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Caller-built command with a caller-chosen type. The returned reader holds the command's
        /// connection open until it is closed.
        /// </summary>
        public static OleDbDataReader ExecuteReaderOledb(this OleDbCommand oledbCmd, CommandType cmdType, params OleDbParameter[] paras)
        {
            OleDbDataReader oleDr = null;

            try
            {
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType StoredProcedure, the caller's CommandText must be the procedure
                // name, and the reader streams its result sets.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The reader takes over the caller's connection until the reader is closed.
                    oleDr = oledbCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                }


                // The command is disposed, but the returned reader stays readable over the open
                // connection.
                return oleDr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Open reader on a caller-owned connection. The connection is left open and tied to the
        /// reader, so closing the reader also closes the connection the caller passed in.
        /// </summary>
        public static OleDbDataReader ExecuteReaderOledb(this string strQuery, OleDbConnection oledbConn, params OleDbParameter[] paras)
        {
            OleDbDataReader oleDr = null;

            try
            {
                // If oledbConn is null, this fails before any command exists, and the outer catch
                // passes that on.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // A caller connection that is already Open is used as it is, yet the reader still
                // closes it when the reader closes.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The reader reads through the caller's connection. Running another command on
                    // that connection while the reader is open is not part of this call's
                    // contract.
                    oleDr = oleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                }


                // After this returns, the caller's connection stays open until this reader is
                // closed.
                return oleDr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Caller-owned connection and chosen command type. Closing the returned reader closes that
        /// connection.
        /// </summary>
        public static OleDbDataReader ExecuteReaderOledb(this string strQuery, OleDbConnection oledbConn, CommandType cmdType, params OleDbParameter[] paras)
        {
            OleDbDataReader oleDr = null;

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                // The parameters are appended in paras order and bound by position, whatever
                // cmdType is.
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // With StoredProcedure, the reader moves through the procedure's result sets,
                    // one per NextResult.
                    oleDr = oleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                }


                // Closing this reader closes the caller's connection as well.
                return oleDr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




        /// <summary>
        /// Open reader on a new connection built from strConnectionString. The reader is the only
        /// way to close that connection, since nothing else here keeps a reference to it.
        /// </summary>
        public static OleDbDataReader ExecuteReaderOledb(this string strQuery, string strConnectionString, params OleDbParameter[] paras)
        {
            OleDbDataReader oleDr = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // A string second argument binds to this overload, so it is always read as a
                // connection string.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // The connection is new and Closed, so this always opens it, and the returned
                // reader becomes its only holder.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    oleDr = oleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    // No reader took ownership, so this connection would otherwise stay open with
                    // nothing able to close it.
                    oledbConn.Close();
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                }


                // Closing this reader is the only way to close the connection built from
                // strConnectionString.
                return oleDr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Own connection string and caller-chosen type. Closing the reader is what releases the
        /// connection.
        /// </summary>
        public static OleDbDataReader ExecuteReaderOledb(this string strQuery, string strConnectionString, CommandType cmdType, params OleDbParameter[] paras)
        {
            OleDbDataReader oleDr = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how strQuery is read against the data source in
                // strConnectionString.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The connection built for this call now belongs to the reader.
                    oleDr = oleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception ex)
                {
                    // This releases the per-call connection when no reader was produced.
                    oledbConn.Close();
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                }


                return oleDr;
            }
            catch (Exception ex)
            {
                // Setter and Open failures reach the caller here, and no connection is left open
                // on those paths.
                throw ex;
            }
        }



        /// <summary>
        /// Flag variant returning a reader in drResult. drResult is null when false comes back.
        /// After true, the caller must close drResult to release the connection.
        /// </summary>
        public static bool ExecuteReaderOledb(this string strQuery, out OleDbDataReader drResult, params OleDbParameter[] paras)
        {
            // drResult is null on every false path, so after false there is nothing to close.
            drResult = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // Open sits inside the outer try, so an unreachable source becomes false with
                // drResult null.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Typical use: if (sql.ExecuteReaderOledb(out dr)) { using (dr) { while
                    // (dr.Read()) { ... } } }. Disposing dr closes the connection.
                    drResult = oleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    // No reader owns the connection on this path, so it is closed here before
                    // false is returned.
                    oledbConn.Close();
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                }
            }
            catch
            {
                // Setup errors end here as false with drResult null.
                return false;
            }
        }

        /// <summary>
        /// Flag variant with a caller-chosen command type on the default connection. After true,
        /// closing drResult closes the connection.
        /// </summary>
        public static bool ExecuteReaderOledb(this string strQuery, CommandType cmdType, out OleDbDataReader drResult, params OleDbParameter[] paras)
        {
            drResult = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType is applied as given, and a mismatch with strQuery becomes false at
                // ExecuteReader.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, the connection stays open inside drResult until the caller closes
                    // it.
                    drResult = oleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    // The connection is released here because no reader was produced.
                    oledbConn.Close();
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                }
            }
            catch
            {
                // Failures before the inner try return false.
                return false;
            }
        }

        /// <summary>
        /// Flag variant over a caller-built command forced to Text. A command with no connection
        /// returns false with drResult null.
        /// </summary>
        public static bool ExecuteReaderOledb(this OleDbCommand oledbCmd, out OleDbDataReader drResult, params OleDbParameter[] paras)
        {
            drResult = null;

            try
            {
                // A command without a Connection throws at the State check below, and the outer
                // catch turns that into false with drResult null.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // The caller's CommandType is forced to Text.
                oledbCmd.CommandType = CommandType.Text;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, drResult holds the caller's connection open until drResult is
                    // closed.
                    drResult = oledbCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                }
            }
            catch
            {
                // Errors from AddRange or the State check yield false.
                return false;
            }
        }

        /// <summary>
        /// Caller-built command, chosen type, flag result. After true, the command's connection
        /// stays open until drResult is closed.
        /// </summary>
        public static bool ExecuteReaderOledb(this OleDbCommand oledbCmd, CommandType cmdType, out OleDbDataReader drResult, params OleDbParameter[] paras)
        {
            drResult = null;

            try
            {
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType StoredProcedure, the caller's CommandText must be the procedure
                // name.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, the caller must close drResult to close the command's connection.
                    drResult = oledbCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                }
            }
            catch
            {
                // A command with no Connection ends here as false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a caller-owned connection. After true, that connection is tied to
        /// drResult and closes with it.
        /// </summary>
        public static bool ExecuteReaderOledb(this string strQuery, OleDbConnection oledbConn, out OleDbDataReader drResult, params OleDbParameter[] paras)
        {
            drResult = null;

            try
            {
                // A null oledbConn fails here and returns false with drResult null.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // A caller connection that arrives Open is used as it is. On true, closing
                // drResult closes it anyway.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, the caller's connection belongs to drResult until drResult is
                    // closed.
                    drResult = oleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                }
            }
            catch
            {
                // Setup failures on the caller's connection become false.
                return false;
            }
        }

        /// <summary>
        /// Caller-owned connection, chosen command type, flag result. drResult is null on false.
        /// </summary>
        public static bool ExecuteReaderOledb(this string strQuery, OleDbConnection oledbConn, CommandType cmdType, out OleDbDataReader drResult, params OleDbParameter[] paras)
        {
            drResult = null;

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                // The parameters bind by position in paras order.
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // With StoredProcedure, drResult streams the procedure's result sets over the
                    // caller's connection.
                    drResult = oleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                }
            }
            catch
            {
                // Errors from CreateCommand, AddRange or Open yield false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a new connection from strConnectionString. After true, closing drResult
        /// closes that connection.
        /// </summary>
        public static bool ExecuteReaderOledb(this string strQuery, string strConnectionString, out OleDbDataReader drResult, params OleDbParameter[] paras)
        {
            drResult = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // Nothing needs releasing when this setter rejects the string, because no
                // connection is open yet.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                // The connection is new and Closed, so this always opens it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, drResult is the only holder of this connection and must be closed
                    // to release it.
                    drResult = oleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    // The per-call connection is released here because no reader took it.
                    oledbConn.Close();
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                }
            }
            catch
            {
                // Setter and Open failures yield false with drResult null.
                return false;
            }
        }

        /// <summary>
        /// Own connection string, chosen command type, flag result returning an open reader.
        /// </summary>
        public static bool ExecuteReaderOledb(this string strQuery, string strConnectionString, CommandType cmdType, out OleDbDataReader drResult, params OleDbParameter[] paras)
        {
            drResult = null;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how strQuery is read against the data source in
                // strConnectionString.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strQuery;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, the connection stays open until drResult is closed.
                    drResult = oleCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    // This closes the per-call connection when no reader was produced.
                    oledbConn.Close();
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                }
            }
            catch
            {
                // Setup failures become false.
                return false;
            }
        }


        /// <summary>
        /// Runs a statement on the default connection and returns ExecuteNonQuery's count. That is
        /// rows affected for INSERT, UPDATE and DELETE and -1 for other statements, so a DDL
        /// statement returning -1 is not a failure. Exceptions propagate.
        /// </summary>
        public static int ExecuteCommandOledb(this string strCommand, params OleDbParameter[] paras)
        {
            // ret is returned only after ExecuteNonQuery has set it. On failure an exception
            // leaves instead, so any count from this overload is a real one.
            int ret = 0;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                // Text commands take ? markers for parameters rather than named markers. For
                // "UPDATE T SET A = ? WHERE B = ?", paras[0] supplies A and paras[1] supplies B.
                oleCmd.CommandText = strCommand;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // For that UPDATE matching three rows, the result is 3. If it matches none,
                    // the result is 0.
                    ret = oleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The connection is released whether the statement succeeded or failed.
                    oledbConn.Close();
                }


                return ret;
            }
            catch (Exception ex)
            {
                // Setup failures and the rethrown execution error reach the caller here.
                throw ex;
            }
        }

        /// <summary>
        /// As above with a caller-chosen command type. For a stored procedure the count is whatever
        /// the provider reports for it.
        /// </summary>
        public static int ExecuteCommandOledb(this string strCommand, CommandType cmdType, params OleDbParameter[] paras)
        {
            int ret = 0;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With StoredProcedure, output and return-value parameters in paras receive their
                // values when execution completes.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strCommand;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The count is what the provider reports for the whole command. A
                    // multi-statement procedure may report -1 or a total.
                    ret = oleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is closed on both outcomes.
                    oledbConn.Close();
                }


                return ret;
            }
            catch (Exception ex)
            {
                // Errors from the setter or Open pass through here.
                throw ex;
            }
        }

        /// <summary>
        /// Runs a caller-built command forced to Text and returns the affected-row count. The
        /// command is disposed and its connection closed on exit.
        /// </summary>
        public static int ExecuteCommandOledb(this OleDbCommand oledbCmd, params OleDbParameter[] paras)
        {
            int ret = 0;

            try
            {
                // The statement runs on the caller's command's connection, which must be set
                // before the call.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // The caller's CommandType is forced to Text, so CommandText must be a SQL
                // statement.
                oledbCmd.CommandType = CommandType.Text;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // For a DELETE that removes two rows, the result is 2.
                    ret = oledbCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is Closed afterwards, even if it was Open on entry.
                    oledbConn.Close();
                }


                return ret;
            }
            catch (Exception ex)
            {
                // A command with no Connection ends here, through the State check.
                throw ex;
            }
        }

        /// <summary>
        /// Caller-built command with a caller-chosen type; returns the affected-row count.
        /// </summary>
        public static int ExecuteCommandOledb(this OleDbCommand oledbCmd, CommandType cmdType, params OleDbParameter[] paras)
        {
            int ret = 0;

            try
            {
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType StoredProcedure, the caller's CommandText must be the procedure
                // name, and output parameters are set after the call.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The result is the provider's count for the command as the caller prepared
                    // it.
                    ret = oledbCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is closed on both outcomes.
                    oledbConn.Close();
                }


                return ret;
            }
            catch (Exception ex)
            {
                // Failures from AddRange, the State check, Open or execution reach the caller
                // here.
                throw ex;
            }
        }



        /// <summary>
        /// Runs a statement on a caller-owned connection, which is closed on exit even if it was
        /// open on entry. With no Transaction set on the command, each statement commits on its
        /// own.
        /// </summary>
        public static int ExecuteCommandOledb(this string strCommand, OleDbConnection oledbConn, params OleDbParameter[] paras)
        {
            int ret = 0;

            try
            {
                // A null oledbConn fails here before any command exists.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strCommand;
                oleCmd.Parameters.AddRange(paras);

                // A Broken caller connection is not reopened here, and ExecuteNonQuery then fails
                // on it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // For "INSERT INTO T (A) VALUES (?)" with one parameter, the result is 1.
                    ret = oleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This closes the caller's connection even if it arrived Open.
                    oledbConn.Close();
                }


                return ret;
            }
            catch (Exception ex)
            {
                // Errors from opening the caller's connection pass on here.
                throw ex;
            }
        }

        /// <summary>
        /// Caller-owned connection and chosen command type; the connection comes back Closed.
        /// </summary>
        public static int ExecuteCommandOledb(this string strCommand, OleDbConnection oledbConn, CommandType cmdType, params OleDbParameter[] paras)
        {
            int ret = 0;

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strCommand;
                // The parameters are appended in paras order and bound by position.
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // With StoredProcedure, the count is whatever the provider reports for the
                    // procedure on the caller's connection.
                    ret = oleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The caller's connection is released whatever the result.
                    oledbConn.Close();
                }


                return ret;
            }
            catch (Exception ex)
            {
                // Setup errors on the caller's connection reach the caller here.
                throw ex;
            }
        }




        /// <summary>
        /// Runs a statement on a new connection built from strConnectionString and returns the
        /// affected-row count.
        /// </summary>
        public static int ExecuteCommandOledb(this string strCommand, string strConnectionString, params OleDbParameter[] paras)
        {
            int ret = 0;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // A string second argument binds to this overload rather than the params one, so
                // it is always read as a connection string.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strCommand;
                oleCmd.Parameters.AddRange(paras);

                // The connection is new and Closed, so this always opens it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The statement changes data in the source named by strConnectionString, not
                    // the default one.
                    ret = oleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This connection is private to the call and closed on both outcomes.
                    oledbConn.Close();
                }


                return ret;
            }
            catch (Exception ex)
            {
                // The setter's exception for a malformed string reaches the caller here.
                throw ex;
            }
        }

        /// <summary>
        /// Own connection string and caller-chosen command type; returns the affected-row count.
        /// </summary>
        public static int ExecuteCommandOledb(this string strCommand, string strConnectionString, CommandType cmdType, params OleDbParameter[] paras)
        {
            int ret = 0;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how strCommand is read against the data source in
                // strConnectionString.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strCommand;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The result is the provider's affected-row count for that data source.
                    ret = oleCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is released whatever the result.
                    oledbConn.Close();
                }


                return ret;
            }
            catch (Exception ex)
            {
                // Failures from the setter, Open or execution pass through here.
                throw ex;
            }
        }


        /// <summary>
        /// Flag variant of the statement call. intAffectedLines is 0 on failure, which is also a
        /// valid count for an UPDATE that matched no rows, so only the flag tells them apart.
        /// </summary>
        public static bool ExecuteCommandOledb(this string strCommand, out int intAffectedLines, params OleDbParameter[] paras)
        {
            // 0 is the out value on every false path.
            intAffectedLines = 0;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strCommand;
                oleCmd.Parameters.AddRange(paras);

                // Open sits inside the outer try, so an unreachable source becomes false.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // true with 0 means the statement ran and matched no rows. true with -1 comes
                    // from a statement that reports no row count, such as DDL.
                    intAffectedLines = oleCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    // The cause of the error is discarded, so a caller cannot tell a constraint
                    // violation from a lost connection.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup errors become false with intAffectedLines 0.
                return false;
            }
        }

        /// <summary>
        /// Flag variant with a caller-chosen command type on the default connection. Any exception
        /// becomes false with intAffectedLines 0.
        /// </summary>
        public static bool ExecuteCommandOledb(this string strCommand, CommandType cmdType, out int intAffectedLines, params OleDbParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType is applied as given, and a mismatch with strCommand becomes false at
                // execution.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strCommand;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // With StoredProcedure, the count is whatever the provider reports for the
                    // procedure.
                    intAffectedLines = oleCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    // Execution failures return false, and the finally still releases everything.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors before the inner try yield false.
                return false;
            }
        }

        /// <summary>
        /// Flag variant on a caller-built command forced to Text. A command with no connection
        /// returns false.
        /// </summary>
        public static bool ExecuteCommandOledb(this OleDbCommand oledbCmd, out int intAffectedLines, params OleDbParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                // A command without a Connection throws at the State check below, and the outer
                // catch turns that into false.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // The caller's CommandType is forced to Text.
                oledbCmd.CommandType = CommandType.Text;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, intAffectedLines holds the count for the caller's CommandText.
                    intAffectedLines = oledbCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is closed on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors from AddRange or the State check yield false.
                return false;
            }
        }

        /// <summary>
        /// Caller-built command, chosen type, flag result. The command is disposed on either
        /// outcome.
        /// </summary>
        public static bool ExecuteCommandOledb(this OleDbCommand oledbCmd, CommandType cmdType, out int intAffectedLines, params OleDbParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType StoredProcedure, the caller's CommandText must name the procedure.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, output parameter values are readable on the caller's parameter
                    // objects.
                    intAffectedLines = oledbCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection comes back Closed whatever the result.
                    oledbConn.Close();
                }
            }
            catch
            {
                // A command with no Connection ends here as false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a caller-owned connection, which is closed on exit whatever the result.
        /// </summary>
        public static bool ExecuteCommandOledb(this string strCommand, OleDbConnection oledbConn, out int intAffectedLines, params OleDbParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                // A null oledbConn fails here and yields false.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strCommand;
                oleCmd.Parameters.AddRange(paras);

                // A Broken caller connection is not reopened here, so execution returns false
                // through the inner catch.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // No Transaction is set, so a count returned with true reflects a change that
                    // has already been committed.
                    intAffectedLines = oleCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This closes the caller's connection even after success.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup failures on the caller's connection become false.
                return false;
            }
        }

        /// <summary>
        /// Caller-owned connection, chosen command type, flag result; intAffectedLines is 0 on
        /// false.
        /// </summary>
        public static bool ExecuteCommandOledb(this string strCommand, OleDbConnection oledbConn, CommandType cmdType, out int intAffectedLines, params OleDbParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strCommand;
                // The parameters bind by position in paras order.
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, the count is what the provider reports for cmdType's command on the
                    // caller's connection.
                    intAffectedLines = oleCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The caller's connection is released on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors from CreateCommand, AddRange or Open become false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a new connection from strConnectionString. A malformed string gives
        /// false.
        /// </summary>
        public static bool ExecuteCommandOledb(this string strCommand, string strConnectionString, out int intAffectedLines, params OleDbParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // Nothing needs releasing when this setter rejects the string, because no
                // connection is open yet.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.Text;
                oleCmd.CommandText = strCommand;
                oleCmd.Parameters.AddRange(paras);

                // The connection is new and Closed, so this always opens it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The statement runs against the data source in strConnectionString.
                    intAffectedLines = oleCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is closed on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setter and Open failures yield false with intAffectedLines 0.
                return false;
            }
        }

        /// <summary>
        /// Own connection string, chosen command type, flag result with the affected-row count.
        /// </summary>
        public static bool ExecuteCommandOledb(this string strCommand, string strConnectionString, CommandType cmdType, out int intAffectedLines, params OleDbParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how strCommand is read against the data source in
                // strConnectionString.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strCommand;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, intAffectedLines holds the provider's count, which is -1 for
                    // statements that report none.
                    intAffectedLines = oleCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is released whatever the result.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup failures become false.
                return false;
            }
        }



        /// <summary>
        /// Reads a whole table by name with CommandType.TableDirect, so strTableName is the table's
        /// name, not SQL text. The OLE DB provider must support TableDirect, or execution fails.
        /// Only the first result set is loaded.
        /// </summary>
        public static DataTable ExecuteTableOledb(this string strTableName, params OleDbParameter[] paras)
        {
            // The table is handed back only after a successful Load. Failures leave as exceptions.
            DataTable dtTable = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // TableDirect makes the provider return every row and column of the named table,
                // as SELECT * on that table would.
                oleCmd.CommandType = CommandType.TableDirect;
                // strTableName is passed to the provider as a name, not parsed as SQL. A name with
                // spaces or other special characters may need the provider's quoting characters.
                oleCmd.CommandText = strTableName;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Every row of the named table is read into memory before this returns.
                    dtTable.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // Load may already have closed the reader and the connection. A second Close
                    // raises no error.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // A provider that does not support TableDirect produces an exception, which
                // reaches the caller here.
                throw ex;
            }
        }

        /// <summary>
        /// With cmdType supplied this overload behaves like ExecuteQueryOledb. strTableName is then
        /// read as whatever that type expects, such as SQL text for CommandType.Text.
        /// </summary>
        public static DataTable ExecuteTableOledb(this string strTableName, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType Text, strTableName is executed as SQL. With StoredProcedure, it
                // names a procedure.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strTableName;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Only the first result set is loaded, whatever cmdType produces.
                    dtTable.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is released on both outcomes.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // Failures from the setter, Open or Load pass through here.
                throw ex;
            }
        }

        /// <summary>
        /// The caller-built command's type is forced to TableDirect, so its CommandText must be a
        /// table name. The command is disposed and its connection closed on exit.
        /// </summary>
        public static DataTable ExecuteTableOledb(this OleDbCommand oledbCmd, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                // The command's own Connection and CommandText are used. CommandText must be a
                // table name.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // Any type the caller set is replaced, so a SQL statement in CommandText fails
                // here.
                oledbCmd.CommandType = CommandType.TableDirect;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The whole named table is read through the caller's connection.
                    dtTable.Load(oledbCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is Closed afterwards, even if it was Open on entry.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // A command with no Connection ends here, through the State check.
                throw ex;
            }
        }

        /// <summary>
        /// Caller-built command with a caller-chosen type. With anything other than TableDirect,
        /// this is the same as the matching ExecuteQueryOledb overload.
        /// </summary>
        public static DataTable ExecuteTableOledb(this OleDbCommand oledbCmd, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType Text, the caller's CommandText runs as SQL. With TableDirect, it
                // names the table.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Only the first result set is loaded into dtTable.
                    dtTable.Load(oledbCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is closed on both outcomes.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // Errors from the State check, Open or Load reach the caller here.
                throw ex;
            }
        }



        /// <summary>
        /// Reads a named table through a caller-owned connection, which is closed on exit even if
        /// it was open on entry.
        /// </summary>
        public static DataTable ExecuteTableOledb(this string strTableName, OleDbConnection oledbConn, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                // A null oledbConn fails here before any command exists.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.TableDirect;
                oleCmd.CommandText = strTableName;
                oleCmd.Parameters.AddRange(paras);

                // A Broken caller connection is not reopened here, and Load then fails on it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Every row of the named table is read over the caller's connection.
                    dtTable.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This closes the caller's connection even if it arrived Open.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // Errors from opening the caller's connection pass on here.
                throw ex;
            }
        }

        /// <summary>
        /// Caller-owned connection and chosen command type; the connection comes back Closed.
        /// </summary>
        public static DataTable ExecuteTableOledb(this string strTableName, OleDbConnection oledbConn, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strTableName;
                // The parameters are appended in paras order and bound by position.
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Only the first result set that cmdType produces on the caller's connection
                    // is loaded.
                    dtTable.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The caller's connection is released whatever the result.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // Setup errors on the caller's connection reach the caller here.
                throw ex;
            }
        }




        /// <summary>
        /// Reads a named table through a new connection built from strConnectionString.
        /// </summary>
        public static DataTable ExecuteTableOledb(this string strTableName, string strConnectionString, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // A string second argument binds to this overload, so it is always read as a
                // connection string.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.TableDirect;
                oleCmd.CommandText = strTableName;
                oleCmd.Parameters.AddRange(paras);

                // The connection is new and Closed, so this always opens it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The named table is read from the data source in strConnectionString.
                    dtTable.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This connection is private to the call and closed on both outcomes.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // The setter's exception for a malformed string reaches the caller here.
                throw ex;
            }
        }

        /// <summary>
        /// Own connection string and caller-chosen type; strTableName must match what that type
        /// expects.
        /// </summary>
        public static DataTable ExecuteTableOledb(this string strTableName, string strConnectionString, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataTable dtTable = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how strTableName is read against the data source in
                // strConnectionString.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strTableName;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Only the first result set reaches dtTable.
                    dtTable.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is released whatever the result.
                    oledbConn.Close();
                }


                return dtTable;
            }
            catch (Exception ex)
            {
                // Failures from the setter, Open or Load pass through here.
                throw ex;
            }
        }



        /// <summary>
        /// Flag variant of the table read. dtResult is never null and may hold rows read before a
        /// failure, so check the flag first.
        /// </summary>
        public static bool ExecuteTableOledb(this string strTableName, out DataTable dtResult, params OleDbParameter[] paras)
        {
            // A new table is assigned first, so dtResult is never null, even on a setup failure.
            dtResult = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.TableDirect;
                oleCmd.CommandText = strTableName;
                oleCmd.Parameters.AddRange(paras);

                // Open sits inside the outer try, so an unreachable source becomes false.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // A provider without TableDirect support makes this throw, and the inner catch
                    // turns that into false.
                    dtResult.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    // The cause is discarded, so an unknown table name and a lost connection both
                    // look like false.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup errors yield false with an empty dtResult.
                return false;
            }
        }

        /// <summary>
        /// Flag variant with a caller-chosen command type on the default connection. Any exception
        /// becomes false.
        /// </summary>
        public static bool ExecuteTableOledb(this string strTableName, CommandType cmdType, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType Text, strTableName runs as SQL. With TableDirect, it names the
                // table.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strTableName;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, dtResult holds the first result set that cmdType produced.
                    dtResult.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    // Load failures return false, and the finally still releases everything.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors before the inner try yield false.
                return false;
            }
        }

        /// <summary>
        /// Flag variant on a caller-built command forced to TableDirect. A command with no
        /// connection returns false.
        /// </summary>
        public static bool ExecuteTableOledb(this OleDbCommand oledbCmd, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                // A command without a Connection throws at the State check below, and the outer
                // catch turns that into false.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // Any type the caller set is replaced, so CommandText must be a table name.
                oledbCmd.CommandType = CommandType.TableDirect;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, dtResult holds every row of the named table.
                    dtResult.Load(oledbCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is closed on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors from AddRange or the State check yield false.
                return false;
            }
        }

        /// <summary>
        /// Caller-built command, chosen type, flag result. The command is disposed on either
        /// outcome.
        /// </summary>
        public static bool ExecuteTableOledb(this OleDbCommand oledbCmd, CommandType cmdType, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how the caller's CommandText is read, such as SQL for Text.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, dtResult holds the first result set.
                    dtResult.Load(oledbCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection comes back Closed whatever the result.
                    oledbConn.Close();
                }
            }
            catch
            {
                // A command with no Connection ends here as false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a caller-owned connection, which is closed on exit whatever the result.
        /// </summary>
        public static bool ExecuteTableOledb(this string strTableName, OleDbConnection oledbConn, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                // A null oledbConn fails here and yields false.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.TableDirect;
                oleCmd.CommandText = strTableName;
                oleCmd.Parameters.AddRange(paras);

                // A Broken caller connection is not reopened here, and Load then returns false
                // through the inner catch.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The named table is read over the caller's connection.
                    dtResult.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This closes the caller's connection even after success.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup failures on the caller's connection become false.
                return false;
            }
        }

        /// <summary>
        /// Caller-owned connection, chosen command type, flag result.
        /// </summary>
        public static bool ExecuteTableOledb(this string strTableName, OleDbConnection oledbConn, CommandType cmdType, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strTableName;
                // The parameters bind by position in paras order.
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Only the first result set that cmdType produces on the caller's connection
                    // reaches dtResult.
                    dtResult.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The caller's connection is released on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors from CreateCommand, AddRange or Open become false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a new connection from strConnectionString, reading the named table.
        /// </summary>
        public static bool ExecuteTableOledb(this string strTableName, string strConnectionString, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // Nothing needs releasing when this setter rejects the string, because no
                // connection is open yet.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.TableDirect;
                oleCmd.CommandText = strTableName;
                oleCmd.Parameters.AddRange(paras);

                // The connection is new and Closed, so this always opens it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The named table is read from the data source in strConnectionString.
                    dtResult.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is closed on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setter and Open failures yield false with an empty dtResult.
                return false;
            }
        }

        /// <summary>
        /// Own connection string, chosen command type, flag result.
        /// </summary>
        public static bool ExecuteTableOledb(this string strTableName, string strConnectionString, CommandType cmdType, out DataTable dtResult, params OleDbParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how strTableName is read against the data source in
                // strConnectionString.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strTableName;
                oleCmd.Parameters.AddRange(paras);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, dtResult holds the first result set, and an empty table means no
                    // rows.
                    dtResult.Load(oleCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is released whatever the result.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup failures become false.
                return false;
            }
        }


        /// <summary>
        /// Runs a stored procedure by name on the default connection and returns every result set
        /// in a DataSet, one table per set. Parameters bind in the order of paras. Output and
        /// return values stay readable on the caller's parameter objects after the call.
        /// </summary>
        public static DataSet ExecuteProcdureOledb(this string strProcName, params OleDbParameter[] paras)
        {
            // A fresh DataSet is made for each call, so tables from an earlier procedure run never
            // mix in.
            DataSet dsTables = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With StoredProcedure the provider builds the call from the name and the
                // parameter list, so strProcName must be the bare procedure name, not an EXEC or
                // CALL statement.
                oleCmd.CommandType = CommandType.StoredProcedure;
                oleCmd.CommandText = strProcName;
                // Binding is by position. When a ReturnValue parameter is used, it goes first in
                // paras, followed by the procedure's parameters in their declared order.
                oleCmd.Parameters.AddRange(paras);

                // Fill reads every result set, so output parameters are available once it returns.
                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // A procedure that returns no result set leaves dsTables with no tables, while
                    // its output parameters still receive their values.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The connection is released whether the procedure succeeded or failed.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // Errors from the setter, Open or Fill, including an unknown procedure name, reach
                // the caller here.
                throw ex;
            }
        }

        /// <summary>
        /// With cmdType supplied this is the same as ExecuteMultiQueryOledb; the StoredProcedure
        /// default applies only to the overloads without it.
        /// </summary>
        public static DataSet ExecuteProcdureOledb(this string strProcName, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType Text, strProcName runs as SQL, so it can also be a statement that
                // calls a procedure.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strProcName;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Every result set becomes a table, named in arrival order.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is closed on both outcomes.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // Failures from Open or Fill pass through here.
                throw ex;
            }
        }

        /// <summary>
        /// The caller-built command's type is forced to StoredProcedure, so its CommandText must be
        /// a procedure name. The command is disposed and its connection closed on exit.
        /// </summary>
        public static DataSet ExecuteProcdureOledb(this OleDbCommand oledbCmd, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                // The command's own Connection and CommandText are used. CommandText must be a
                // procedure name.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // Any type the caller set is replaced, so a SQL statement in CommandText fails
                // here.
                oledbCmd.CommandType = CommandType.StoredProcedure;
                oledbCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oledbCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Every result set of the procedure becomes a table, and output values land on
                    // the parameter objects.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is Closed afterwards, even if it was Open on entry.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // A command with no Connection ends here, through the State check.
                throw ex;
            }
        }

        /// <summary>
        /// Caller-built command with a caller-chosen type. This is the same as the matching
        /// ExecuteMultiQueryOledb overload.
        /// </summary>
        public static DataSet ExecuteProcdureOledb(this OleDbCommand oledbCmd, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how the caller's CommandText is read. With StoredProcedure, this
                // matches the overload above.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oledbCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Each result set becomes a table in dsTables.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is closed on both outcomes.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // Errors from the State check, Open or Fill reach the caller here.
                throw ex;
            }
        }



        /// <summary>
        /// Runs a procedure on a caller-owned connection, which is closed on exit even if it was
        /// open on entry.
        /// </summary>
        public static DataSet ExecuteProcdureOledb(this string strProcName, OleDbConnection oledbConn, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                // A null oledbConn fails here before any command exists.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.StoredProcedure;
                oleCmd.CommandText = strProcName;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                // A Broken caller connection is not reopened here, and Fill then fails on it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The procedure runs on the caller's connection, and all its result sets are
                    // read before this returns.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This closes the caller's connection even if it arrived Open.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // Errors from opening the caller's connection pass on here.
                throw ex;
            }
        }

        /// <summary>
        /// Caller-owned connection and chosen command type; the connection comes back Closed.
        /// </summary>
        public static DataSet ExecuteProcdureOledb(this string strProcName, OleDbConnection oledbConn, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strProcName;
                // The parameters are appended in paras order and bound by position.
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Every result set cmdType produces on the caller's connection becomes a
                    // table.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The caller's connection is released whatever the result.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // Setup errors on the caller's connection reach the caller here.
                throw ex;
            }
        }



        /// <summary>
        /// Runs a procedure on a new connection built from strConnectionString and returns all its
        /// result sets.
        /// </summary>
        public static DataSet ExecuteProcdureOledb(this string strProcName, string strConnectionString, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // A string second argument binds to this overload, so it is always read as a
                // connection string.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.StoredProcedure;
                oleCmd.CommandText = strProcName;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                // The connection is new and Closed, so this always opens it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The procedure defined in the data source named by strConnectionString runs
                    // here.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This connection is private to the call and closed on both outcomes.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // The setter's exception for a malformed string reaches the caller here.
                throw ex;
            }
        }

        /// <summary>
        /// Own connection string and caller-chosen command type; one table per result set.
        /// </summary>
        public static DataSet ExecuteProcdureOledb(this string strProcName, string strConnectionString, CommandType cmdType, params OleDbParameter[] paras)
        {
            DataSet dsTables = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how strProcName is read against the data source in
                // strConnectionString.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strProcName;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // Every result set becomes a table, named by position.
                    oleAdp.Fill(dsTables);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is released whatever the result.
                    oledbConn.Close();
                }


                return dsTables;
            }
            catch (Exception ex)
            {
                // Failures from the setter, Open or Fill pass through here.
                throw ex;
            }
        }


        /// <summary>
        /// Flag variant of the procedure call. dsResult is never null and may contain tables filled
        /// before a failure. Output parameter values should be read only after true.
        /// </summary>
        public static bool ExecuteProcdureOledb(this string strProcName, out DataSet dsResult, params OleDbParameter[] paras)
        {
            // The DataSet is assigned first, so dsResult is never null, even on a setup failure.
            dsResult = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.StoredProcedure;
                oleCmd.CommandText = strProcName;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                // Open sits inside the outer try, so an unreachable source becomes false.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // An unknown procedure name or a mismatched parameter list throws here, and
                    // the inner catch turns that into false.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    // The cause is discarded, so a caller cannot tell a missing procedure from a
                    // lost connection.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup errors yield false with an empty dsResult.
                return false;
            }
        }

        /// <summary>
        /// Flag variant with a caller-chosen command type on the default connection. Any exception
        /// becomes false.
        /// </summary>
        public static bool ExecuteProcdureOledb(this string strProcName, CommandType cmdType, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = OledbCommandExecuter.defaultConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // With cmdType Text, strProcName runs as SQL rather than as a procedure name.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strProcName;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, dsResult holds one table per result set.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    // Fill failures return false, and the finally still releases everything.
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors before the inner try yield false.
                return false;
            }
        }

        /// <summary>
        /// Flag variant on a caller-built command forced to StoredProcedure. A command with no
        /// connection returns false.
        /// </summary>
        public static bool ExecuteProcdureOledb(this OleDbCommand oledbCmd, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                // A command without a Connection throws at the State check below, and the outer
                // catch turns that into false.
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // Any type the caller set is replaced, so CommandText must be the procedure name.
                oledbCmd.CommandType = CommandType.StoredProcedure;
                oledbCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oledbCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, every result set is in dsResult, and output values are on the
                    // parameter objects.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection is closed on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors from AddRange or the State check yield false.
                return false;
            }
        }

        /// <summary>
        /// Caller-built command, chosen type, flag result. The command is disposed on either
        /// outcome.
        /// </summary>
        public static bool ExecuteProcdureOledb(this OleDbCommand oledbCmd, CommandType cmdType, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OleDbConnection oledbConn = oledbCmd.Connection;

                oledbCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how the caller's CommandText is read.
                oledbCmd.CommandType = cmdType;
                oledbCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oledbCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, each result set is a table in dsResult.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oledbCmd.Parameters.Clear();
                    oledbCmd.Dispose();
                    // The caller's connection comes back Closed whatever the result.
                    oledbConn.Close();
                }
            }
            catch
            {
                // A command with no Connection ends here as false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a caller-owned connection, which is closed on exit whatever the result.
        /// </summary>
        public static bool ExecuteProcdureOledb(this string strProcName, OleDbConnection oledbConn, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                // A null oledbConn fails here and yields false.
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.StoredProcedure;
                oleCmd.CommandText = strProcName;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                // A Broken caller connection is not reopened here, and Fill then returns false
                // through the inner catch.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The procedure runs on the caller's connection, and every result set lands in
                    // dsResult.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // This closes the caller's connection even after success.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup failures on the caller's connection become false.
                return false;
            }
        }

        /// <summary>
        /// Caller-owned connection, chosen command type, flag result.
        /// </summary>
        public static bool ExecuteProcdureOledb(this string strProcName, OleDbConnection oledbConn, CommandType cmdType, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strProcName;
                // The parameters bind by position in paras order.
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, dsResult holds every result set that cmdType produced on the
                    // caller's connection.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The caller's connection is released on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Errors from CreateCommand, AddRange or Open become false.
                return false;
            }
        }



        /// <summary>
        /// Flag variant on a new connection from strConnectionString. A malformed string gives
        /// false with an empty dsResult.
        /// </summary>
        public static bool ExecuteProcdureOledb(this string strProcName, string strConnectionString, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                // Nothing needs releasing when this setter rejects the string, because no
                // connection is open yet.
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                oleCmd.CommandType = CommandType.StoredProcedure;
                oleCmd.CommandText = strProcName;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                // The connection is new and Closed, so this always opens it.
                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // The procedure defined in the data source named by strConnectionString runs
                    // here.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is closed on both outcomes.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setter and Open failures yield false.
                return false;
            }
        }

        /// <summary>
        /// Own connection string, chosen command type, flag result with one table per result set.
        /// </summary>
        public static bool ExecuteProcdureOledb(this string strProcName, string strConnectionString, CommandType cmdType, out DataSet dsResult, params OleDbParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OleDbConnection oledbConn = new OleDbConnection();
                oledbConn.ConnectionString = strConnectionString;
                OleDbCommand oleCmd = oledbConn.CreateCommand();
                oleCmd.CommandTimeout = OledbCommandExecuter.defaultCommandTimeout;
                // cmdType decides how strProcName is read against the data source in
                // strConnectionString.
                oleCmd.CommandType = cmdType;
                oleCmd.CommandText = strProcName;
                oleCmd.Parameters.AddRange(paras);

                OleDbDataAdapter oleAdp = new OleDbDataAdapter(oleCmd);

                if (oledbConn.State == ConnectionState.Closed)
                    oledbConn.Open();

                try
                {
                    // On true, dsResult holds one table per result set from that data source.
                    oleAdp.Fill(dsResult);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    oleCmd.Parameters.Clear();
                    oleCmd.Dispose();
                    // The per-call connection is released whatever the result.
                    oledbConn.Close();
                }
            }
            catch
            {
                // Setup failures become false with the empty dsResult assigned at the top.
                return false;
            }
        }
    }
}
