/*
 * Runs SQL, stored procedures and whole-table reads over ODBC, through extension methods on a
 * query string or on a caller-built OdbcCommand. The results come back as a scalar, a DataTable, a
 * DataSet, an OdbcDataReader or an affected-row count. Each method builds or takes one command and
 * applies the shared static timeout and a command type. It then attaches the caller's positional
 * parameters, opens the connection if it is closed, and executes. A finally block then detaches
 * the parameters, disposes the command and, except in the reader methods, closes the connection.
 * The overloads differ only in where the connection comes from: the static default string, a
 * caller string, a caller connection or the command's own Connection. Every operation has a
 * rethrowing form and a bool form with an out result.
 */
using System;
using System.Data;
using System.Data.Odbc;


namespace ClassLibrary.UserClass
{
    /// <summary>
    /// Extension methods on string and OdbcCommand. Every overload builds or takes one command,
    /// runs it once and disposes it. All but the reader forms close the connection before
    /// returning. The object, DataTable, DataSet, reader and int forms rethrow failures, while the
    /// bool forms turn every failure into false.
    /// </summary>
    public static class OdbcCommandExecuter
    {
        /// <summary>
        /// A static initializer runs once, on first use of the class. A later change to
        /// Globalspace.SystemOledbConnectionString is therefore not seen by the overloads that use
        /// this default.
        /// </summary>
        static string defaultConnectionString = Globalspace.SystemOledbConnectionString;
        /// <summary>
        /// Read once, like the connection string. CommandTimeout is in seconds: 0 waits without
        /// limit, and a negative value makes the CommandTimeout setter throw.
        /// </summary>
        static int defaultCommandTimeout = Globalspace.SystemSqlCommandTimeout;        

        public static object ExecuteScalarOdbc(this string strQuery, params OdbcParameter[] paras)
        {           
            // Stays null until ExecuteScalar answers. Failures throw rather than return, so a null
            // coming back from this method means the statement ran and produced no rows.
            object obj = null;

            try
            {
                // The class keeps no connection of its own. Every call builds a new OdbcConnection
                // here, so concurrent calls never share a connection object.
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                // CreateCommand returns a command already bound to odbcConn, so no separate
                // assignment of the Connection property is needed before executing.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                // Taken from the static field, so every call in the process uses the same timeout.
                // A per-call timeout is only possible by changing the field's source before the
                // class is first used.
                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                // ODBC binds parameters by position, not by name, so the order of paras must match
                // the order of the ? markers in the text. Leaving paras out gives an empty array.
                // Passing null, or a parameter already held by another collection, makes AddRange
                // throw.
                odbcCmd.Parameters.AddRange(paras);


                // The connection was just created and is always Closed here, so this always opens
                // it.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                // The inner try/finally makes cleanup run both when the nested call returns and
                // when it throws. The outer catch only sees an exception after that cleanup has
                // finished.
                try
                {
                    try
                    {
                        // Binds to the ExecuteScalarOdbc(OdbcCommand, params) overload with an
                        // empty parameter array, because no out or CommandType argument is passed.
                        // The parameters added above stay on the command, and that overload
                        // disposes the command and closes the connection before this finally runs.
                        obj = ExecuteScalarOdbc(odbcCmd);
                    }
                    catch (Exception ex) { throw ex; }

                }
                finally
                {
                    // A parameter object can belong to only one OdbcParameterCollection. Clearing
                    // detaches the caller's parameters so the same objects can be passed to a
                    // later call.
                    odbcCmd.Parameters.Clear();

                    // The nested overload already disposed this command and closed the connection.
                    // The repeated Dispose here, and the Close below on a closed connection,
                    // change nothing.
                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // Reached only after ExecuteScalar completed, so the value returned, null
                // included, always comes from a finished statement.
                return obj;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the first overload, with cmdType set on the command. The connection is new,
        /// built from the default connection string, and any exception is rethrown.
        /// </summary>
        public static object ExecuteScalarOdbc(this string strQuery, CommandType cmdType, params OdbcParameter[] paras)
        {
            object obj = null;

            // Any exception inside, from the connection string, AddRange, Open or ExecuteScalar,
            // is caught below and thrown again to the caller.
            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType tells the driver how to read CommandText: Text runs it as SQL, and
                // StoredProcedure treats it as a procedure name. ExecuteScalar is called directly
                // below, because the command overload would set CommandType back to Text.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // Anything that fails before this line leaves the new connection unopened, so the
                // outer catch has nothing to release.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Runs on the command built here with cmdType intact. Only the first
                        // column of the first row comes back.
                        obj = odbcCmd.ExecuteScalar();
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // The connection is closed by now. The scalar is already materialized and needs no
                // open connection.
                return obj;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Runs a command the caller built, which must already have CommandText and a Connection.
        /// The default timeout and CommandType.Text replace the caller's settings. The command is
        /// disposed and its connection closed before returning, so this call ends the caller's use
        /// of both.
        /// </summary>
        public static object ExecuteScalarOdbc(this OdbcCommand odbcCmd, params OdbcParameter[] paras)
        {
            // Assigned only by ExecuteScalar. A thrown exception leaves the method before this
            // value is used.
            object obj = null;

            try
            {
                // A command without a connection leaves this null, and the State check below then
                // throws a NullReferenceException, which is rethrown to the caller.
                OdbcConnection odbcConn = odbcCmd.Connection;

                // Both this and the next setting overwrite what the caller configured. For
                // example, a command built with CommandTimeout 120 runs here with the shared
                // default instead.
                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                // Parameters the caller added earlier stay in the collection, and paras are
                // appended after them. The combined order must match the ? markers in CommandText.
                odbcCmd.Parameters.AddRange(paras);

                // When the caller's connection is already open, Open is skipped, but the finally
                // below still closes it.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                // The nested try runs ExecuteScalar, and the finally cleans up whether it returned
                // or threw.
                try
                {
                    try
                    {
                        // ExecuteScalar gives null when the result has no rows and DBNull.Value
                        // when the first cell is SQL NULL, so callers must test for both before
                        // converting.
                        obj = odbcCmd.ExecuteScalar();
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }
                
                // Returned after the finally has disposed the caller's command, so the caller must
                // not run that command object again.
                return obj;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the overload above, but sets cmdType. The caller's CommandTimeout is still
        /// replaced by the default, and the command is disposed on return.
        /// </summary>
        public static object ExecuteScalarOdbc(this OdbcCommand odbcCmd, CommandType cmdType, params OdbcParameter[] paras)
        {
            object obj = null;

            try
            {
                // Because this is an extension method, a null odbcCmd still enters the body. It
                // fails at this property access with a NullReferenceException, which is rethrown.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // Replaces any CommandType the caller set. Passing the same value the caller used
                // keeps it.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);

                // A command whose connection is already open runs on it as it is. Either way, that
                // connection is closed in the finally below.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Only the first column of the first row is returned and the rest is
                        // discarded. For example, select max(id), min(id) from a table gives only
                        // the maximum.
                        obj = odbcCmd.ExecuteScalar();
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // The command has been disposed and its connection closed. Only the scalar leaves
                // this method.
                return obj;
            }
            catch (Exception ex) { throw ex; }
        }



        /// <summary>
        /// 直接传入 OdbcConnection 时，不用再指定 CommandType
        /// </summary>
        /// <param name="strQuery"></param>
        /// <param name="odbcConn"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static object ExecuteScalarOdbc(this string strQuery, OdbcConnection odbcConn, params OdbcParameter[] paras)
        {
            // Uses the caller's connection for one statement. It is closed, not disposed, in the
            // finally, so it can be opened again. A connection passed in open comes back closed,
            // and a null connection throws at CreateCommand.
            object obj = null;

            try
            {
                // The command is tied to the caller's connection and uses that connection's own
                // ConnectionString. The static default string plays no part here.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // Text matches the nested command overload called below, which sets CommandType to
                // Text again in any case.
                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // A connection passed in Closed is opened here. One passed in Open is used as is,
                // and the finally closes it in both cases.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The command overload disposes odbcCmd and closes the caller's connection
                        // before returning, so the Clear, Dispose and Close in the finally find
                        // both already released.
                        obj = ExecuteScalarOdbc(odbcCmd);
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // This closes the caller's connection even when it arrived open. Work that
                    // needs it open afterwards must open it again.
                    odbcConn.Close();
                }

                return obj;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// 直接传入 OdbcConnection 时，不用再指定 CommandType
        /// </summary>
        /// <param name="strQuery"></param>
        /// <param name="odbcConn"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static object ExecuteScalarOdbc(this string strQuery, OdbcConnection odbcConn, CommandType cmdType, params OdbcParameter[] paras)
        {
            // Same as the overload above, with cmdType set. The caller's connection is likewise
            // left closed and not disposed.
            object obj = null;

            try
            {
                // A null odbcConn fails here with a NullReferenceException, which the outer catch
                // rethrows. No command exists at that point, so nothing needs cleanup.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // Kept through execution, because ExecuteScalar is called directly rather than
                // through the command overload that resets the type.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // Open sits outside the inner try. A failed Open skips the finally and reaches the
                // outer catch with the caller's connection untouched.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // With StoredProcedure, CommandText is a procedure name, and the scalar is
                        // the first column of the first row of the procedure's first result.
                        obj = odbcCmd.ExecuteScalar();
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                return obj;
            }
            catch (Exception ex) { throw ex; }
        }



        /// <summary>
        /// Builds a new connection from strConnectionString for this call only. A second string
        /// argument always binds to this overload rather than to the params array.
        /// </summary>
        public static object ExecuteScalarOdbc(this string strQuery, string strConnectionString, params OdbcParameter[] paras)
        {
            object obj = null;

            // Every failure, from parsing strConnectionString to running the statement, is
            // rethrown from the catch that ends this method.
            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // Setting ConnectionString only parses it and does not connect. A malformed string
                // can throw here, and an unreachable data source throws at Open. Both are
                // rethrown.
                odbcConn.ConnectionString = strConnectionString;

                // The command is bound to the connection built above from the caller's string, not
                // to the default one.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The nested command overload resets CommandType to Text, which matches
                        // the value set above, and it closes the connection before the finally
                        // runs.
                        obj = ExecuteScalarOdbc(odbcCmd);
                    }
                    catch (Exception ex) { throw ex; }

                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // Only a completed ExecuteScalar reaches this line. The value may still be null or
                // DBNull.Value.
                return obj;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the connection-string overload above, with cmdType set on the command before
        /// execution.
        /// </summary>
        public static object ExecuteScalarOdbc(this string strQuery, string strConnectionString, CommandType cmdType, params OdbcParameter[] paras)
        {
            object obj = null;

            try
            {
                // Each call builds and closes its own connection. Two calls with the same
                // strConnectionString use two separate OdbcConnection objects.
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // Set before CommandText. The two settings are independent, so their order does
                // not change what runs.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Run directly so that cmdType stays in effect. The command overload would
                        // reset it to Text.
                        obj = odbcCmd.ExecuteScalar();
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // Returned after the finally has closed the connection built from
                // strConnectionString.
                return obj;
            }
            catch (Exception ex) { throw ex; }
        }




        /// <summary>
        /// Returns true with the scalar in objResult. On any failure, including a failed Open, it
        /// returns false with objResult null. The exception is dropped, so the caller never sees
        /// its cause.
        /// </summary>
        public static bool ExecuteScalarOdbc(this string strQuery, out object objResult, params OdbcParameter[] paras)
        {
            // Set first because C# requires an out parameter to be assigned on every return path,
            // including the two catch blocks below.
            objResult = null;

            try
            {
                // Connection failures surface at Open below, not here, and the outer catch turns
                // them into false as well.
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                // A null paras array makes AddRange throw. That is caught by the outer catch and
                // reported as false.
                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // The nested call rethrows on failure, and this catch turns that into false.
                    objResult = ExecuteScalarOdbc(odbcCmd);
                    // Returned from inside the try, but the finally still runs before control
                    // leaves. The connection is closed by the time the caller sees true.
                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // Runs after the return value is chosen, on both the true path and the false
                    // path.
                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when building the command or opening the connection fails, for example
                // on an invalid connection string.
                return false;
            }
        }


        /// <summary>
        /// Bool form of the cmdType overload on the default connection string. Failure gives false
        /// and a null objResult.
        /// </summary>
        public static bool ExecuteScalarOdbc(this string strQuery, CommandType cmdType, out object objResult, params OdbcParameter[] paras)
        {
            // Reset before anything else, so false always comes with objResult null rather than a
            // value from an earlier call.
            objResult = null;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // A StoredProcedure type with a procedure name in strQuery gives the first column
                // of the procedure's first row.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // A statement that yields no rows still returns true here, with objResult
                    // null. True means the statement ran, not that a value was found.
                    objResult = odbcCmd.ExecuteScalar();
                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // Runs even when ExecuteScalar threw and the catch chose false, so no
                    // connection stays open after a failed statement.
                    odbcConn.Close();
                }

            }
            catch
            {
                // Covers failures before the inner try, such as a bad connection string, a null
                // paras array or a failed Open.
                return false;
            }
        }


        /// <summary>
        /// Bool form for a caller-built command. A null command, or a command without a connection,
        /// ends in false rather than an exception. Either way the command is disposed and its
        /// connection closed.
        /// </summary>
        public static bool ExecuteScalarOdbc(this OdbcCommand odbcCmd, out object objResult, params OdbcParameter[] paras)
        {
            objResult = null;

            try
            {
                // A null odbcCmd reaches this line through the extension call and fails with a
                // NullReferenceException. The outer catch turns it into false, so nothing is
                // disposed in that case.
                OdbcConnection odbcConn = odbcCmd.Connection;

                // Replaces the caller's timeout and, on the next line, its command type. For
                // example, a stored-procedure command is run here as Text.
                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.Parameters.AddRange(paras);


                // A missing Connection leaves odbcConn null, and this State check then throws,
                // which the outer catch reports as false.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // The nested overload disposes odbcCmd and closes its connection, then the
                    // finally here repeats Clear, Dispose and Close on objects already released.
                    objResult = ExecuteScalarOdbc(odbcCmd);
                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached for failures before execution. The caller's command is not disposed on
                // this path, because the finally above was never entered.
                return false;
            }
        }


        /// <summary>
        /// Same as the command overload above, with cmdType set. On false, objResult is null.
        /// </summary>
        public static bool ExecuteScalarOdbc(this OdbcCommand odbcCmd, CommandType cmdType, out object objResult, params OdbcParameter[] paras)
        {
            objResult = null;

            try
            {
                // Read from the caller's command. Which data source is queried is decided by
                // whoever built the command.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // Overwrites the caller's CommandType with cmdType, for example StoredProcedure
                // when CommandText holds a procedure name.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // DBNull.Value from a SQL NULL cell counts as success and returns true. Only
                    // an exception produces false.
                    objResult = odbcCmd.ExecuteScalar();
                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // Closes the caller's connection even when it was already open before this
                    // call.
                    odbcConn.Close();
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Bool form on the caller's connection. A null connection ends in false, and the
        /// connection is closed afterwards even if it arrived open.
        /// </summary>
        public static bool ExecuteScalarOdbc(this string strQuery, OdbcConnection odbcConn, out object objResult, params OdbcParameter[] paras)
        {
            objResult = null;

            try
            {
                // A null odbcConn throws here, and the outer catch turns that into false with
                // objResult still null.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // Open outside the inner try means a failed Open never reaches the finally, and
                // the method returns false from the outer catch.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // This nested call disposes the command and closes the caller's connection.
                    // The finally below then finds both already released.
                    objResult = ExecuteScalarOdbc(odbcCmd);
                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // The caller's connection object survives this call and can be opened again,
                    // because it is closed, not disposed.
                    odbcConn.Close();
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set. The caller's connection is closed in the
        /// finally, not disposed.
        /// </summary>
        public static bool ExecuteScalarOdbc(this string strQuery, OdbcConnection odbcConn, CommandType cmdType, out object objResult, params OdbcParameter[] paras)
        {
            objResult = null;

            try
            {
                // The command shares the caller's connection. Several calls with the same
                // connection each open and close it again in turn.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Called directly, so cmdType stays in effect. A StoredProcedure type runs
                    // strQuery as a procedure name.
                    objResult = odbcCmd.ExecuteScalar();
                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Any earlier failure, including a null odbcConn, lands here and returns false.
                return false;
            }
        }


        /// <summary>
        /// Bool form on a new connection from strConnectionString. An invalid connection string
        /// ends in false rather than an exception.
        /// </summary>
        public static bool ExecuteScalarOdbc(this string strQuery, string strConnectionString, out object objResult, params OdbcParameter[] paras)
        {
            objResult = null;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // An invalid string either throws in this setter or at Open. In both cases the
                // outer catch returns false and hides the cause.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // The nested overload runs the statement as Text and throws on error. The
                    // catch below turns that into false.
                    objResult = ExecuteScalarOdbc(odbcCmd);
                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // Closes the connection built from strConnectionString after a success, a
                    // failed statement, or either path through the nested call.
                    odbcConn.Close();
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set. Any failure leaves objResult null and
        /// returns false.
        /// </summary>
        public static bool ExecuteScalarOdbc(this string strQuery, string strConnectionString, CommandType cmdType, out object objResult, params OdbcParameter[] paras)
        {
            objResult = null;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                // The command belongs to the connection created just above from the caller's
                // string.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // True with a null objResult means the statement returned no rows. False means
                    // it or the connection failed.
                    objResult = odbcCmd.ExecuteScalar();
                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when strConnectionString, paras or Open fails before execution starts.
                return false;
            }
        }



        /// <summary>
        /// Runs strQuery on a new default connection and loads the rows into a new DataTable.
        /// Exceptions are rethrown.
        /// </summary>
        public static DataTable ExecuteQueryOdbc(this string strQuery, params OdbcParameter[] paras)
        {
            // Created before the try and filled in place by Load, so the returned table is the
            // object the reader was loaded into.
            DataTable dt = new DataTable();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                // Text commands bind these in order to the ? markers. For select * from T where a
                // = ? and b = ?, paras[0] binds to a and paras[1] to b.
                odbcCmd.Parameters.AddRange(paras);


                // Failures before this line leave the new connection unopened. The outer catch
                // only rethrows.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // With CloseConnection, closing the reader also closes the connection.
                        // DataTable.Load consumes only the first result set, so rows from later
                        // statements in a batch are not returned here.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // Still needed when ExecuteReader throws, because then no reader exists to
                    // close the connection.
                    odbcConn.Close();
                }

                // Returned only after a completed Load. An empty result gives a table with its
                // columns and no rows.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set on the command. The table holds only the
        /// first result set.
        /// </summary>
        public static DataTable ExecuteQueryOdbc(this string strQuery, CommandType cmdType, params OdbcParameter[] paras)
        {
            // A new table per call, so a failed call never hands back rows from an earlier one.
            DataTable dt = new DataTable();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strQuery is a procedure name and the table holds the
                // procedure's first result set.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The table's columns are created from the reader's schema, so column
                        // names follow the statement's select list or the procedure's output.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // The connection is closed before the caller receives the table. The rows live
                // only in memory.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Loads a caller-built command into a DataTable. The command needs CommandText and a
        /// Connection, and its timeout and command type are replaced. On return the command is
        /// disposed and its connection closed.
        /// </summary>
        public static DataTable ExecuteQueryOdbc(this OdbcCommand odbcCmd, params OdbcParameter[] paras)
        {
            DataTable dt = new DataTable();

            try
            {
                // Taken from the caller's command, so the data source is whatever that command was
                // bound to. The static default string is not used.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                // Appended after any parameters the caller already added. The combined list must
                // line up with the ? markers.
                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The command's own CommandText is run unchanged. Only its timeout and
                        // CommandType were replaced above.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // The caller's command is disposed by now and must not be executed again.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same as the overload above, with cmdType set. A command without a connection throws at
        /// the State check.
        /// </summary>
        public static DataTable ExecuteQueryOdbc(this OdbcCommand odbcCmd, CommandType cmdType, params OdbcParameter[] paras)
        {
            DataTable dt = new DataTable();

            try
            {
                // A null command throws a NullReferenceException here. It is rethrown before any
                // cleanup, because the finally has not been entered.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // Replaces the caller's CommandType, so the command runs as cmdType whatever it
                // was built with.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Reads only the first result set of the command's output into the table.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                return dt;
            }
            catch (Exception ex) { throw ex; }
        }



        /// <summary>
        /// Loads rows over the caller's connection. The connection is closed, not disposed, so it
        /// can be reopened; one passed in open comes back closed.
        /// </summary>
        public static DataTable ExecuteQueryOdbc(this string strQuery, OdbcConnection odbcConn, params OdbcParameter[] paras)
        {
            DataTable dt = new DataTable();

            try
            {
                // Bound to the caller's connection. Its ConnectionString decides the data source,
                // not the static default.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // An open connection skips Open here but still ends closed, since the finally's
                // Close runs whatever state it arrived in.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The reader is created with CloseConnection, so reaching the end of it
                        // can close the caller's connection before the finally does.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // The connection object is closed but still usable. The caller may open it again
                // for later work.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set. The caller's connection ends closed.
        /// </summary>
        public static DataTable ExecuteQueryOdbc(this string strQuery, OdbcConnection odbcConn, CommandType cmdType, params OdbcParameter[] paras)
        {
            DataTable dt = new DataTable();

            try
            {
                // A null odbcConn throws here and is rethrown. No command was created, so nothing
                // needs cleanup.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strQuery holds the procedure name and the table receives
                // its first result set.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Run on the caller's connection with cmdType in effect. Only the first
                        // result set is loaded.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // Returned after the caller's connection has been closed.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }



        /// <summary>
        /// Loads rows over a new connection built from strConnectionString. Exceptions, including a
        /// failed Open, are rethrown.
        /// </summary>
        public static DataTable ExecuteQueryOdbc(this string strQuery, string strConnectionString, params OdbcParameter[] paras)
        {
            DataTable dt = new DataTable();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // Only parsed here. Reaching the data source is tested at Open below, and both
                // failures are rethrown.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // A failed Open skips the inner finally. The new connection never opened, so
                // nothing is left to close.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    try
                    {
                        // The connection from strConnectionString stays open only while Load
                        // reads, then the reader and the finally close it.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }
                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // The connection built for this call has been closed, and the table holds the
                // loaded rows.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set on the command.
        /// </summary>
        public static DataTable ExecuteQueryOdbc(this string strQuery, string strConnectionString, CommandType cmdType, params OdbcParameter[] paras)
        {
            DataTable dt = new DataTable();

            try
            {
                // A connection of its own per call, built from the caller's string and closed
                // before returning.
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // StoredProcedure makes strQuery a procedure name. Text makes it a full SQL
                // statement.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // With cmdType set, the first result set of the statement or procedure
                        // becomes the table's rows.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                return dt;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Bool form: returns true with the rows in dtResult. On false, dtResult is the table
        /// created here, never null, and the exception is dropped.
        /// </summary>
        public static bool ExecuteQueryOdbc(this string strQuery, out DataTable dtResult, params OdbcParameter[] paras)
        {
            // Created before the try so the out value is never null, even when false is returned.
            dtResult = new DataTable();

            // Any exception in the block, from the connection to Load, ends in false. The caller
            // never sees its type or message.
            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                // Positional binding applies here too. Passing the parameters in a different order
                // than the ? markers binds the wrong values without an error.
                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Success covers an empty result as well: true comes with a table that has the
                    // result's columns but no rows.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    // The finally runs before this value reaches the caller, so the connection is
                    // closed by then.
                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached for failures before the inner try, such as a bad connection string or a
                // failed Open. The table created above is returned empty.
                return false;
            }
        }


        /// <summary>
        /// Bool form of the cmdType query on the default connection string. Check the return value
        /// before using dtResult.
        /// </summary>
        public static bool ExecuteQueryOdbc(this string strQuery, CommandType cmdType, out DataTable dtResult, params OdbcParameter[] paras)
        {
            // Created first so the out parameter is assigned on every path, including both catch
            // blocks.
            dtResult = new DataTable();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // StoredProcedure here makes strQuery a procedure name whose first result set
                // fills dtResult.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Only the first result set is loaded, so a procedure with several results
                    // returns true with just the first in dtResult.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Covers failures in setting up or opening the connection. dtResult remains the
                // table created at the start.
                return false;
            }
        }


        /// <summary>
        /// Bool form for a caller-built command. A null command or a missing connection ends in
        /// false, and the command is disposed in every case.
        /// </summary>
        public static bool ExecuteQueryOdbc(this OdbcCommand odbcCmd, out DataTable dtResult, params OdbcParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                // A null odbcCmd throws here through the extension call, and the outer catch
                // reports false without disposing anything.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // The caller's CommandType is replaced with Text, so a command built as a stored
                // procedure call runs here as SQL text.
                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Runs the caller's CommandText unchanged on the caller's connection and fills
                    // dtResult from the first result set.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // The caller's connection ends closed, and on this path the command has been
                    // disposed too.
                    odbcConn.Close();
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Same as the command overload above, with cmdType set. dtResult is never null.
        /// </summary>
        public static bool ExecuteQueryOdbc(this OdbcCommand odbcCmd, CommandType cmdType, out DataTable dtResult, params OdbcParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                // The connection comes from the command. A command with no Connection makes the
                // State check below throw, which ends in false.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // With cmdType set, the first result set of the caller's statement or
                    // procedure fills dtResult.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Failures before execution reach this catch. dtResult stays the empty table.
                return false;
            }
        }


        /// <summary>
        /// Bool form on the caller's connection. A null connection ends in false, and the
        /// connection comes back closed.
        /// </summary>
        public static bool ExecuteQueryOdbc(this string strQuery, OdbcConnection odbcConn, out DataTable dtResult, params OdbcParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                // A null odbcConn throws at this call, and the outer catch turns it into false.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // An already open connection is used as is. The finally closes it whatever state
                // it came in with.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Loading over the caller's connection. The reader's CloseConnection behaviour
                    // can close it before the finally does.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // Closed on both the true path and the false path, so the caller must reopen
                    // it for any further use.
                    odbcConn.Close();
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set. The caller's connection is closed but not
        /// disposed.
        /// </summary>
        public static bool ExecuteQueryOdbc(this string strQuery, OdbcConnection odbcConn, CommandType cmdType, out DataTable dtResult, params OdbcParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                // The command runs on the caller's connection and its data source, not the static
                // default.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // cmdType stays in effect for this execution. A StoredProcedure type fills
                    // dtResult from the procedure's first result.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when odbcConn is null, paras is null or Open fails.
                return false;
            }
        }


        /// <summary>
        /// Bool form on a new connection from strConnectionString. A failed Open returns false.
        /// </summary>
        public static bool ExecuteQueryOdbc(this string strQuery, string strConnectionString, out DataTable dtResult, params OdbcParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // A malformed strConnectionString makes this setter or Open throw. Either way the
                // method returns false without the cause.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Rows from the first result set of strQuery fill dtResult over the connection
                    // built for this call.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // Closes the connection built from strConnectionString, whether Load succeeded
                    // or not.
                    odbcConn.Close();
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteQueryOdbc(this string strQuery, string strConnectionString, CommandType cmdType, out DataTable dtResult, params OdbcParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // The connection is built for this call alone and closed in the finally once the
                // inner try is entered.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // With cmdType, strQuery may be a procedure name. The first result set fills
                    // dtResult.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Failures before execution return false. dtResult is the empty table created at
                // the start.
                return false;
            }
        }



        /// <summary>
        /// 多表查询
        /// </summary>
        /// <param name="strQuery"></param>
        /// <returns></returns>
        public static DataSet ExecuteMultiQueryOdbc(this string strQuery, params OdbcParameter[] paras)
        {
            // Fills a DataSet with every result set of strQuery, on a new connection from the
            // default string. Exceptions are rethrown.
            DataSet ds = new DataSet();

            // Failures anywhere in setup or Fill are rethrown by the catch at the end of this
            // method.
            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                // Bound by position to the ? markers across the whole batch. In a two-statement
                // batch, the markers of the first statement take the first parameters.
                odbcCmd.Parameters.AddRange(paras);


                // The adapter uses odbcCmd as its SelectCommand and only reads. No insert, update
                // or delete commands are set on it.
                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                // Opened before Fill, so Fill leaves the connection as it found it, and closing
                // stays with the finally below.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Fill adds one DataTable per result set, named Table, Table1, Table2 and
                        // so on. A batch of two SELECT statements yields ds.Tables["Table"] and
                        // ds.Tables["Table1"]. Fill finds the connection already open and leaves
                        // it open, so the finally closes it.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // An empty DataSet means the statement produced no result sets, for example a
                // batch of only updates.
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }




        /// <summary>
        /// 多表查询-CommandType
        /// </summary>
        /// <param name="strQuery"></param>
        /// <returns></returns>
        public static DataSet ExecuteMultiQueryOdbc(this string strQuery,CommandType cmdType, params OdbcParameter[] paras)
        {
            // Same as the overload above, with cmdType set. Table names still follow the Table,
            // Table1 order of the result sets.
            DataSet ds = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strQuery is a procedure name, and each result set the
                // procedure returns becomes one table.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // The adapter only reads through odbcCmd. The command is disposed in the finally,
                // so the adapter is not reused after this call.
                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Result sets arrive in order, so the first becomes Table and the second
                        // Table1, whatever cmdType is.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }
                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                return ds;
            }
            catch (Exception ex) { throw ex; }
        }



        /// <summary>
        /// Fills a DataSet from a caller-built command, which must carry CommandText and a
        /// Connection. The command is disposed and its connection closed on return.
        /// </summary>
        public static DataSet ExecuteMultiQueryOdbc(this OdbcCommand odbcCmd, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                // A null odbcCmd fails here with a NullReferenceException, rethrown before any
                // cleanup runs.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // The caller's CommandType is replaced with Text, so a command built for a stored
                // procedure runs here as SQL text.
                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Runs the caller's CommandText and adds a table for each result set it
                        // produces.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // The caller's command has been disposed and its connection closed. Only the
                // DataSet stays usable.
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the command overload above, with cmdType set. The caller's timeout is replaced
        /// by the default.
        /// </summary>
        public static DataSet ExecuteMultiQueryOdbc(this OdbcCommand odbcCmd,CommandType cmdType, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                // The connection comes from the caller's command. A command without one throws at
                // the State check below.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // Keeps cmdType for the whole Fill, so a StoredProcedure command fills one table
                // per result of the procedure.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Fills tables Table, Table1 and so on from the command's output, in
                        // result order.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                return ds;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Fills a DataSet over the caller's connection. The connection is closed, not disposed,
        /// even if it arrived open.
        /// </summary>
        public static DataSet ExecuteMultiQueryOdbc(this string strQuery, OdbcConnection odbcConn, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                // A null odbcConn throws here and the exception is rethrown. No command exists yet
                // to dispose.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                // Open is skipped for a connection already open, but the finally still closes it,
                // so the caller gets it back closed.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Fill uses the open caller connection for every result set in the batch
                        // before returning.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // The caller's connection is closed but not disposed, so it can be opened again.
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Fills over the caller's connection with cmdType. The Text assignment just before cmdType
        /// is replaced by it.
        /// </summary>
        public static DataSet ExecuteMultiQueryOdbc(this string strQuery, OdbcConnection odbcConn, CommandType cmdType, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                // The command shares the caller's connection and its data source.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                // This is the type in effect for Fill. A StoredProcedure value turns strQuery into
                // a procedure name.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Each result set of the statement or procedure becomes one table, named
                        // in result order.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                return ds;
            }
            catch (Exception ex) { throw ex; }
        }



        /// <summary>
        /// Fills a DataSet over a new connection from strConnectionString. Exceptions are rethrown.
        /// </summary>
        public static DataSet ExecuteMultiQueryOdbc(this string strQuery, string strConnectionString, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // Parsed here without connecting. Reaching the data source is tested at Open
                // below.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // Reads only. No update, insert or delete commands are set on this adapter.
                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Every result set of strQuery becomes a table in ds, over the connection
                        // built from strConnectionString.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // The connection built for this call has been closed. The DataSet holds all rows
                // in memory.
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static DataSet ExecuteMultiQueryOdbc(this string strQuery, string strConnectionString, CommandType cmdType, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strQuery names a procedure whose result sets fill ds.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Fill runs on the open connection, and the finally below closes it.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                return ds;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Bool form: true with every result set in dsResult. On false, dsResult is the DataSet
        /// created here, never null, and the cause is dropped.
        /// </summary>
        public static bool ExecuteMultiQueryOdbc(this string strQuery, out DataSet dsResult, params OdbcParameter[] paras)
        {
            // Created first so the out value is assigned on every path, including both catch
            // blocks below.
            dsResult = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                // A failed Open skips the inner finally and lands in the outer catch, which
                // returns false.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // A batch of two selects returns true with dsResult.Tables["Table"] and
                    // dsResult.Tables["Table1"] filled.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false. dsResult is the empty DataSet created at the start.
                return false;
            }
        }


        /// <summary>
        /// Bool form of the cmdType overload on the default connection string.
        /// </summary>
        public static bool ExecuteMultiQueryOdbc(this string strQuery, CommandType cmdType, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strQuery is a procedure name, and its result sets fill
                // dsResult in order.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Only an exception produces false. A statement with no result sets returns
                    // true with no tables.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Failures before execution return false without exposing the cause.
                return false;
            }
        }


        /// <summary>
        /// Bool form for a caller-built command. A null command or a missing connection ends in
        /// false, and the command is disposed in every case.
        /// </summary>
        public static bool ExecuteMultiQueryOdbc(this OdbcCommand odbcCmd, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                // A null odbcCmd fails here through the extension call. The outer catch turns it
                // into false without disposing.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // The caller's CommandType is replaced with Text before the adapter runs the
                // command.
                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Fills dsResult from the caller's CommandText, one table per result set.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // Closes the caller's connection, which also ends any other use the caller had
                    // for it.
                    odbcConn.Close();
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Same as the command overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteMultiQueryOdbc(this OdbcCommand odbcCmd, CommandType cmdType, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                // The command's own connection is used. A null connection makes the State check
                // below throw, giving false.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces the caller's setting and stays in effect during Fill.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Each result set of the caller's command becomes one table in dsResult.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when the command or its connection is missing, paras is null, or Open
                // fails.
                return false;
            }
        }


        /// <summary>
        /// 直接传入 OdbcConnection 时，不用再指定 CommandType
        /// </summary>
        /// <param name="strQuery"></param>
        /// <param name="odbcConn"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static bool ExecuteMultiQueryOdbc(this string strQuery, OdbcConnection odbcConn, out DataSet dsResult, params OdbcParameter[] paras)
        {
            // Bool form over the caller's connection. A null connection ends in false, and the
            // connection comes back closed.
            dsResult = new DataSet();

            try
            {
                // A null odbcConn throws here, and the outer catch returns false.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                // The caller's connection is used whether it arrives open or closed, and the
                // finally closes it either way.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Fill reads every result set over the caller's connection before the finally
                    // closes it.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Failures before execution return false. dsResult is the DataSet created at the
                // start.
                return false;
            }
        }


        /// <summary>
        /// 直接传入 OdbcConnection 时，不用再指定 CommandType
        /// </summary>
        /// <param name="strQuery"></param>
        /// <param name="odbcConn"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static bool ExecuteMultiQueryOdbc(this string strQuery, OdbcConnection odbcConn,CommandType cmdType, out DataSet dsResult, params OdbcParameter[] paras)
        {
            // Same as the overload above, with cmdType. The caller's connection is closed in the
            // finally, not disposed.
            dsResult = new DataSet();

            try
            {
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strQuery is a procedure name.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Each result set, in order, becomes a table named Table, Table1 and so on.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // Closes the caller's connection on both outcomes. The connection object stays
                    // reusable.
                    odbcConn.Close();
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Bool form over a new connection from strConnectionString. A failed Open returns false.
        /// </summary>
        public static bool ExecuteMultiQueryOdbc(this string strQuery, string strConnectionString, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // Malformed strings throw here or at Open, and either ends in false.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Fills dsResult over the connection created for this call.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    // Closes the connection built from strConnectionString on success and on
                    // failure of Fill.
                    odbcConn.Close();
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteMultiQueryOdbc(this string strQuery, string strConnectionString, CommandType cmdType, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType governs how strQuery is read: as SQL text or as a procedure name.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // The result sets of the statement or procedure fill dsResult in order.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when setup or Open fails. dsResult is the empty DataSet.
                return false;
            }
        }

        /// <summary>
        /// ExecuteReader方法
        /// </summary>
        /// <param name="strQuery">
        /// CommandType规定为:CommandType.Text
        /// </param>
        /// <returns>OdbcDataReader</returns>
        public static OdbcDataReader ExecuteReaderOdbc(this string strQuery, params OdbcParameter[] paras)
        {
            // The returned reader keeps its connection open. The caller must close or dispose the
            // reader, and through CommandBehavior.CloseConnection that also closes the connection.
            // Exceptions are rethrown.
            OdbcDataReader returnValue = null;

            // Rethrows failures from setup, Open and ExecuteReader. A failed ExecuteReader closes
            // the connection first.
            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // The connection opened here stays open after this method returns. Only the
                // returned reader can close it.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // A failed ExecuteReader leaves no reader to close the connection, so the
                    // catch below closes it before rethrowing.
                    try
                    {
                        // CloseConnection ties the connection's lifetime to the reader, since
                        // nothing else in this method closes it.
                        returnValue = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    }
                    catch (Exception ex) { odbcConn.Close(); throw ex; }
                }
                finally
                {
                    // The connection is not closed here because the returned reader still reads
                    // through it.
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }



                // Starts null, but every path that leaves it null throws. Callers receive an open
                // reader or an exception.
                return returnValue;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// ExecuteReader方法
        /// </summary>
        /// <param name="strQuery">
        /// CommandType任意
        /// </param>
        /// <returns>OdbcDataReader</returns>
        public static OdbcDataReader ExecuteReaderOdbc(this string strQuery,CommandType cmdType, params OdbcParameter[] paras)
        {
            // Same as the overload above, with cmdType. The connection stays open until the caller
            // closes the returned reader.
            OdbcDataReader returnValue = null;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strQuery names a procedure, and the reader walks its
                // result sets.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Without a reader, nothing would close the connection on failure, so the
                        // catch below closes it before rethrowing.
                        returnValue = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    }
                    catch (Exception ex) { odbcConn.Close(); throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    // Disposes the command, but the connection is left open for the reader that is
                    // returned.
                    odbcCmd.Dispose();
                }



                // The caller owns the reader from here. Leaving it open keeps the connection built
                // from the default string open as well.
                return returnValue;
            }
            catch (Exception ex) { throw ex; }
        }



        /// <summary>
        /// ExecuteReader方法
        /// </summary>
        /// <returns>
        /// CommandType规定为:CommandType.Text
        /// </returns>
        public static OdbcDataReader ExecuteReaderOdbc(this OdbcCommand odbcCmd, params OdbcParameter[] paras)
        {
            // Runs a caller-built command as a reader. The command is disposed here, but its
            // connection stays open until the returned reader is closed.
            OdbcDataReader returnValue = null;

            try
            {
                // A null odbcCmd fails here with a NullReferenceException, which is rethrown.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // The caller's CommandType is replaced with Text before the reader is created.
                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.Parameters.AddRange(paras);

                // The connection opened here, or one the caller opened before, stays open for the
                // returned reader.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The reader takes ownership of the caller's connection. Closing the
                        // reader closes that connection.
                        returnValue = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }



                // The caller must close this reader to release the connection. The command itself
                // is already disposed.
                return returnValue;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// ExecuteReader方法
        /// </summary>
        /// <returns>
        /// CommandType任意
        /// </returns>
        public static OdbcDataReader ExecuteReaderOdbc(this OdbcCommand odbcCmd, CommandType cmdType, params OdbcParameter[] paras)
        {
            // Same as the command overload above, with cmdType set. The caller's timeout is
            // replaced by the default.
            OdbcDataReader returnValue = null;

            try
            {
                // The connection comes from the caller's command. A command without one throws at
                // the State check below.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces the caller's setting, so a StoredProcedure value runs
                // CommandText as a procedure name.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);

                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The reader closes the command's connection when it is closed.
                        returnValue = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }


                // Ownership of the open connection passes to the caller through this reader.
                return returnValue;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 直接传入 odbcConn 时，不用再指定 CommandType
        /// </summary>
        /// <param name="strQuery"></param>
        /// <param name="odbcConn"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static OdbcDataReader ExecuteReaderOdbc(this string strQuery, OdbcConnection odbcConn, params OdbcParameter[] paras)
        {
            // Reads over the caller's connection. It stays open while the reader is in use and
            // closes when the reader is closed, because of CloseConnection.
            OdbcDataReader returnValue = null;

            try
            {
                // A null odbcConn throws here and is rethrown. No command exists to dispose.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);

                // An open caller connection is used as it is, and the reader closes it when the
                // reader is closed.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // After this call the caller's connection stays open until the returned
                        // reader is closed.
                        returnValue = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }


                // Closing the returned reader closes the caller's connection too, even if it was
                // open before the call.
                return returnValue;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// 直接传入 odbcConn 时，不用再指定 CommandType
        /// </summary>
        /// <param name="strQuery"></param>
        /// <param name="odbcConn"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static OdbcDataReader ExecuteReaderOdbc(this string strQuery, OdbcConnection odbcConn,CommandType cmdType, params OdbcParameter[] paras)
        {
            // Same as the overload above, with cmdType set. Closing the reader closes the caller's
            // connection.
            OdbcDataReader returnValue = null;

            try
            {
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strQuery is a procedure name, and the reader returns its
                // result sets.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);

                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The caller's connection stays open while the reader is in use.
                        returnValue = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }


                // The reader holds the caller's connection open until it is closed.
                return returnValue;
            }
            catch (Exception ex) { throw ex; }
        }




        /// <summary>
        /// Reads over a new connection from strConnectionString. That connection is released only
        /// when the caller closes the reader.
        /// </summary>
        public static OdbcDataReader ExecuteReaderOdbc(this string strQuery, string strConnectionString, params OdbcParameter[] paras)
        {
            OdbcDataReader returnValue = null;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // Parsed here only. A string that cannot reach the data source throws at Open,
                // which is rethrown.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // The connection opened here is closed only by the returned reader, or by the
                // catch below if ExecuteReader fails.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // A failed ExecuteReader leaves no reader, so the catch closes the
                        // connection itself before rethrowing.
                        returnValue = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    }
                    catch (Exception ex) { odbcConn.Close(); throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }



                // The caller must close this reader to release the connection built from
                // strConnectionString.
                return returnValue;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static OdbcDataReader ExecuteReaderOdbc(this string strQuery, string strConnectionString, CommandType cmdType, params OdbcParameter[] paras)
        {
            OdbcDataReader returnValue = null;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strQuery names a procedure whose result sets the reader
                // walks.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The catch closes the connection on failure, because no reader exists to
                        // do it.
                        returnValue = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    }
                    catch (Exception ex) { odbcConn.Close(); throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }



                // The connection stays open until the caller closes the reader.
                return returnValue;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Bool form: true with an open reader in drResult, false with drResult null. After true,
        /// closing drResult closes the connection.
        /// </summary>
        public static bool ExecuteReaderOdbc(this string strQuery, out OdbcDataReader drResult, params OdbcParameter[] paras)
        {
            // Set first so false always comes with a null reader, and so the out parameter is
            // assigned on every path.
            drResult = null;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // A failed Open never reaches the inner catch, so it returns false from the outer
                // catch with nothing opened.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // CloseConnection again makes the reader the only thing that closes this
                    // connection.
                    drResult = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    // True hands the caller an open reader and, through it, the open connection.
                    return true;
                }
                catch { odbcConn.Close(); return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }

            }
            catch
            {
                // Reached when setup or Open fails. drResult stays null.
                return false;
            }
        }


        /// <summary>
        /// Bool form with cmdType on the default connection string. The caller must close drResult
        /// after true.
        /// </summary>
        public static bool ExecuteReaderOdbc(this string strQuery, CommandType cmdType,out OdbcDataReader drResult, params OdbcParameter[] paras)
        {
            drResult = null;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strQuery is a procedure name.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // On success, the connection stays open until drResult is closed.
                    drResult = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    // The finally disposes the command but leaves the connection to the reader.
                    return true;
                }
                catch { odbcConn.Close(); return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }

            }
            catch
            {
                // Setup and Open failures return false with drResult null.
                return false;
            }
        }


        /// <summary>
        /// Bool form for a caller-built command. A null command or a missing connection returns
        /// false, and the command is disposed either way.
        /// </summary>
        public static bool ExecuteReaderOdbc(this OdbcCommand odbcCmd, out OdbcDataReader drResult, params OdbcParameter[] paras)
        {
            drResult = null;

            try
            {
                // A null odbcCmd throws here through the extension call, and the outer catch
                // returns false.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // The caller's CommandType is replaced with Text.
                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // On success, the reader owns the caller's connection and closes it when
                    // closed.
                    drResult = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }

            }
            catch
            {
                // Reached when the command or its connection is missing, or when Open fails.
                return false;
            }
        }


        /// <summary>
        /// Same as the command overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteReaderOdbc(this OdbcCommand odbcCmd, CommandType cmdType, out OdbcDataReader drResult, params OdbcParameter[] paras)
        {
            drResult = null;

            try
            {
                // The command's own connection is used. A command without one fails at the State
                // check and returns false.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces whatever type the caller set on the command.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // With true, drResult holds the caller's connection open until it is closed.
                    drResult = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }

            }
            catch
            {
                // Setup failures return false with drResult null.
                return false;
            }
        }


        /// <summary>
        /// Bool form over the caller's connection. After true, the connection stays open until
        /// drResult is closed.
        /// </summary>
        public static bool ExecuteReaderOdbc(this string strQuery, OdbcConnection odbcConn, out OdbcDataReader drResult, params OdbcParameter[] paras)
        {
            drResult = null;

            try
            {
                // A null odbcConn throws here and the outer catch returns false.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // The caller's connection, open or not, ends up owned by the reader on success.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Closing drResult later also closes the caller's connection, through
                    // CloseConnection.
                    drResult = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }

            }
            catch
            {
                // Reached on setup failures. drResult stays null.
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteReaderOdbc(this string strQuery, OdbcConnection odbcConn, CommandType cmdType, out OdbcDataReader drResult, params OdbcParameter[] paras)
        {
            drResult = null;

            try
            {
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strQuery names a procedure.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // The reader over the caller's connection closes that connection when it is
                    // closed.
                    drResult = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }

            }
            catch
            {
                // Setup failures return false and leave drResult null.
                return false;
            }
        }


        /// <summary>
        /// Bool form over a new connection from strConnectionString. After true, closing drResult
        /// closes that connection.
        /// </summary>
        public static bool ExecuteReaderOdbc(this string strQuery, string strConnectionString, out OdbcDataReader drResult, params OdbcParameter[] paras)
        {
            drResult = null;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // An invalid string makes this setter or Open throw, and the method returns false.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                // The connection opened here stays open after true until drResult is closed.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // On failure, the inner catch closes this connection, since no reader exists.
                    drResult = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch { odbcConn.Close(); return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }

            }
            catch
            {
                // Setup failures return false with drResult null.
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteReaderOdbc(this string strQuery, string strConnectionString, CommandType cmdType, out OdbcDataReader drResult, params OdbcParameter[] paras)
        {
            drResult = null;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strQuery is a procedure name.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strQuery;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // True leaves the connection from strConnectionString open under drResult.
                    drResult = odbcCmd.ExecuteReader(CommandBehavior.CloseConnection);

                    return true;
                }
                catch { odbcConn.Close(); return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();
                }

            }
            catch
            {
                // Reached when setup or Open fails. drResult stays null.
                return false;
            }
        }


        /// <summary>
        /// 插入、修改、删除记录
        /// </summary>
        /// <param name="strCommand"></param>
        /// <returns></returns>
        public static int ExecuteCommandOdbc(this string strCommand, params OdbcParameter[] paras)
        {
            // Returns the ExecuteNonQuery count on a new default connection. Exceptions are
            // rethrown.
            int intLines = 0;

            // Failures in setup, Open or ExecuteNonQuery are all rethrown by the catch at the end.
            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strCommand;

                // For a command such as update T set x = ? where id = ?, paras[0] supplies x and
                // paras[1] supplies id.
                odbcCmd.Parameters.AddRange(paras);


                // A failed Open skips the inner finally. The new connection never opened and needs
                // no Close.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // ExecuteNonQuery returns the rows changed by INSERT, UPDATE or DELETE.
                        // Drivers report -1 where no count applies, for example for a SELECT.
                        intLines = odbcCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex) { throw ex; }

                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }



                // For example, an update matching two rows returns 2. An update matching none
                // returns 0 without an exception.
                return intLines;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// 插入、修改、删除记录
        /// </summary>
        /// <param name="strCommand">string</param>
        /// <param name="cmdType">CommandType</param>
        /// <returns>int</returns>
        public static int ExecuteCommandOdbc(this string strCommand, CommandType cmdType, params OdbcParameter[] paras)
        {
            // Same as the overload above, with cmdType set. It can run a stored procedure by name
            // when cmdType is StoredProcedure.
            int intLines = 0;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strCommand names a procedure, and the count reflects what
                // the driver reports for it.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strCommand;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The count is whatever ExecuteNonQuery reports for the whole statement or
                        // procedure.
                        intLines = odbcCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex) { throw ex; }

                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }



                // Returned after the connection is closed. The changes have already been sent to
                // the data source.
                return intLines;
            }
            catch (Exception ex) { throw ex; }
        }



        /// <summary>
        /// Runs a caller-built command for its row count. The command needs CommandText and a
        /// Connection, and is disposed with its connection closed on return.
        /// </summary>
        public static int ExecuteCommandOdbc(this OdbcCommand odbcCmd, params OdbcParameter[] paras)
        {
            int intLines = 0;

            try
            {
                // A null odbcCmd fails here with a NullReferenceException, rethrown before any
                // cleanup.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // Appended after the caller's own parameters. The full list must line up with the
                // ? markers.
                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Runs the caller's CommandText as Text, since the type was replaced
                        // above.
                        intLines = odbcCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }



                // The caller's command is disposed and its connection closed by the time the count
                // is returned.
                return intLines;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the command overload above, with cmdType set.
        /// </summary>
        public static int ExecuteCommandOdbc(this OdbcCommand odbcCmd, CommandType cmdType, params OdbcParameter[] paras)
        {
            int intLines = 0;

            try
            {
                // The connection comes from the command. A command without one throws at the State
                // check below.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces the caller's setting, for example StoredProcedure to run
                // CommandText as a procedure.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The count reported by the driver for the command under cmdType.
                        intLines = odbcCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }



                return intLines;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Runs over the caller's connection. The connection is closed, not disposed, even if it
        /// arrived open.
        /// </summary>
        public static int ExecuteCommandOdbc(this string strCommand, OdbcConnection odbcConn, params OdbcParameter[] paras)
        {
            int intLines = 0;

            try
            {
                // A null odbcConn throws here and is rethrown. No command was created.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strCommand;

                odbcCmd.Parameters.AddRange(paras);


                // An open caller connection is used as it is. The finally closes it either way.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Runs on the caller's connection and returns the driver's affected-row
                        // count.
                        intLines = odbcCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }



                // The caller's connection is closed, not disposed, so it can be reopened.
                return intLines;
            }
            catch (Exception ex) { throw ex; }
        }



        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static int ExecuteCommandOdbc(this string strCommand, OdbcConnection odbcConn, CommandType cmdType, params OdbcParameter[] paras)
        {
            int intLines = 0;

            try
            {
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strCommand is a procedure name.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strCommand;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The driver's count for the statement or procedure on the caller's
                        // connection.
                        intLines = odbcCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }



                // The caller's connection comes back closed.
                return intLines;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Runs over a new connection from strConnectionString. Exceptions are rethrown.
        /// </summary>
        public static int ExecuteCommandOdbc(this string strCommand, string strConnectionString, params OdbcParameter[] paras)
        {
            int intLines = 0;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // A malformed string throws here or at Open, and the exception is rethrown.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strCommand;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Runs over the connection built from strConnectionString for this call
                        // alone.
                        intLines = odbcCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }



                // Returned after that connection is closed.
                return intLines;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static int ExecuteCommandOdbc(this string strCommand, string strConnectionString, CommandType cmdType, params OdbcParameter[] paras)
        {
            int intLines = 0;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strCommand names a procedure.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strCommand;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The count reported for the command under cmdType.
                        intLines = odbcCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex) { throw ex; }                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }



                // The connection built for this call is closed before the count is returned.
                return intLines;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Bool form: true with the count in intAffectedLines. On false, the count is 0 and the
        /// exception is dropped.
        /// </summary>
        public static bool ExecuteCommandOdbc(this string strCommand,out int intAffectedLines,params OdbcParameter[] paras)
        {
            // A failure leaves 0 here, but a statement that changed no rows also gives 0. Only the
            // return value tells the two apart.
            intAffectedLines = 0;

            // Any failure from setup to execution ends in false. The exception itself is dropped.
            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strCommand;

                odbcCmd.Parameters.AddRange(paras);


                // A failed Open bypasses the inner finally and returns false from the outer catch.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // For example, deleting three rows returns true with intAffectedLines 3.
                    intAffectedLines = odbcCmd.ExecuteNonQuery();

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false, with the count left at 0.
                return false;
            }
        }

        /// <summary>
        /// Bool form with cmdType on the default connection string.
        /// </summary>
        public static bool ExecuteCommandOdbc(this string strCommand, CommandType cmdType, out int intAffectedLines, params OdbcParameter[] paras)
        {
            // Reset first, so false always comes with 0 and the out parameter is assigned on every
            // path.
            intAffectedLines = 0;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strCommand names a procedure.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strCommand;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Only an exception produces false. A statement changing no rows returns true
                    // with 0.
                    intAffectedLines = odbcCmd.ExecuteNonQuery();

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached for setup or Open failures.
                return false;
            }
        }


        /// <summary>
        /// Bool form for a caller-built command. A null command or a missing connection ends in
        /// false.
        /// </summary>
        public static bool ExecuteCommandOdbc(this OdbcCommand odbcCmd, out int intAffectedLines, params OdbcParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                // A null odbcCmd throws here through the extension call, and the outer catch
                // returns false.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // The caller's CommandType is replaced with Text.
                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Runs the caller's CommandText and reports the driver's count.
                    intAffectedLines = odbcCmd.ExecuteNonQuery();

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when the command or its connection is missing, or Open fails.
                return false;
            }
        }


        /// <summary>
        /// Same as the command overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteCommandOdbc(this OdbcCommand odbcCmd, CommandType cmdType, out int intAffectedLines, params OdbcParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                // The command's own connection is used. A null one fails at the State check below
                // and gives false.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces the caller's setting.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // The count for the command under cmdType.
                    intAffectedLines = odbcCmd.ExecuteNonQuery();

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false, with the count at 0.
                return false;
            }
        }


        /// <summary>
        /// Bool form over the caller's connection. The connection comes back closed.
        /// </summary>
        public static bool ExecuteCommandOdbc(this string strCommand, OdbcConnection odbcConn, out int intAffectedLines, params OdbcParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                // A null odbcConn throws here and the outer catch returns false.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strCommand;

                odbcCmd.Parameters.AddRange(paras);


                // An open connection is used as it is and still ends closed.
                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Runs on the caller's connection and returns its count through the out
                    // parameter.
                    intAffectedLines = odbcCmd.ExecuteNonQuery();

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when odbcConn or paras is null, or Open fails.
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteCommandOdbc(this string strCommand, OdbcConnection odbcConn, CommandType cmdType, out int intAffectedLines, params OdbcParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strCommand names a procedure.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strCommand;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // The count for the statement or procedure on the caller's connection.
                    intAffectedLines = odbcCmd.ExecuteNonQuery();

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false.
                return false;
            }
        }


        /// <summary>
        /// Bool form over a new connection from strConnectionString. A failed Open returns false.
        /// </summary>
        public static bool ExecuteCommandOdbc(this string strCommand, string strConnectionString, out int intAffectedLines, params OdbcParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // A malformed string throws here or at Open, and either ends in false.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                odbcCmd.CommandText = strCommand;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Runs over the connection built from strConnectionString.
                    intAffectedLines = odbcCmd.ExecuteNonQuery();

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false, with the count at 0.
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteCommandOdbc(this string strCommand, string strConnectionString, CommandType cmdType, out int intAffectedLines, params OdbcParameter[] paras)
        {
            intAffectedLines = 0;

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, strCommand names a procedure.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strCommand;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // The count reported for the command under cmdType.
                    intAffectedLines = odbcCmd.ExecuteNonQuery();

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when setup or Open fails.
                return false;
            }
        }

        /// <summary>
        /// 返回表格数据
        /// </summary>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        public static DataTable ExecuteTableOdbc(this string strTableName, params OdbcParameter[] paras)
        {
            // Selects every row of the table strTableName on a new default
            // connection and loads the result into a DataTable. Exceptions are rethrown.
            DataTable dt = new DataTable();

            // Failures from setup, Open and Load are rethrown by the catch at the end.
            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // ODBC has no TableDirect: the table is read by a select of all its rows.
                odbcCmd.CommandType = CommandType.Text;

                // The name is joined to the text as it is, so Orders becomes select * from Orders.
                // A name that needs quoting must arrive already quoted.
                odbcCmd.CommandText = "select * from " + strTableName;

                // The generated text has no ? markers unless strTableName brings some, so paras
                // usually bind to nothing.
                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // All rows of the table are read into memory at once.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }

                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // The connection is closed. The table holds every row that was read.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// 返回表格数据
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="cmdType">CommandType任意</param>
        /// <returns></returns>
        public static DataTable ExecuteTableOdbc(this string strTableName, CommandType cmdType, params OdbcParameter[] paras)
        {
            // The given cmdType replaces TableDirect, so strTableName is run as that command type.
            DataTable dt = new DataTable();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // No select prefix is added in this overload. With Text, strTableName must be a
                // full statement, and Orders alone would be sent as it is.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strTableName;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Runs strTableName under cmdType and loads the first result set.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                return dt;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Table read through a caller-built command whose CommandText names the table, and
        /// the command is disposed and its connection closed on return.
        /// </summary>
        public static DataTable ExecuteTableOdbc(this OdbcCommand odbcCmd, params OdbcParameter[] paras)
        {
            DataTable dt = new DataTable();

            try
            {
                // A null odbcCmd fails here with a NullReferenceException, rethrown before any
                // cleanup.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                // Prefixes the caller's CommandText, which must be a bare table name: Orders
                // becomes select * from Orders.
                odbcCmd.CommandText = "select * from " + odbcCmd.CommandText;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Loads every row of the named table over the command's own connection.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // The caller's command is disposed, and its text has been changed by the prefix.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the command overload above, with cmdType set in place of TableDirect.
        /// </summary>
        public static DataTable ExecuteTableOdbc(this OdbcCommand odbcCmd, CommandType cmdType, params OdbcParameter[] paras)
        {
            DataTable dt = new DataTable();

            try
            {
                // The command's own connection is used. A command without one throws at the State
                // check.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // No prefix is added here, so the caller's CommandText runs as it is under
                // cmdType.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Loads the first result set of CommandText under cmdType.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // The command is disposed and its connection closed before the table is returned.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 直接传入 odbcConn 时，不用再指定 CommandType
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="odbcConn"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static DataTable ExecuteTableOdbc(this string strTableName, OdbcConnection odbcConn, params OdbcParameter[] paras)
        {
            // Table read over the caller's connection. The connection is closed, not disposed,
            // even if it arrived open.
            DataTable dt = new DataTable();

            try
            {
                // A null odbcConn throws here and is rethrown.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // ODBC has no TableDirect: the table is read by a select of all its rows.
                odbcCmd.CommandType = CommandType.Text;

                // Orders becomes select * from Orders. The name is joined to the text without
                // quoting.
                odbcCmd.CommandText = "select * from " + strTableName;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Reads the whole table over the caller's connection.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // The caller's connection is closed but reusable.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }





        /// <summary>
        /// 直接传入 odbcConn 时，不用再指定 CommandType
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="odbcConn"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static DataTable ExecuteTableOdbc(this string strTableName, OdbcConnection odbcConn, CommandType cmdType, params OdbcParameter[] paras)
        {
            // Same as the overload above, with cmdType set in place of TableDirect.
            DataTable dt = new DataTable();

            try
            {
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // No prefix is added here. With Text, strTableName must be a full statement.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strTableName;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Runs strTableName under cmdType on the caller's connection.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // The caller's connection comes back closed.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }





        /// <summary>
        /// 返回表格数据(仅表格名称)
        /// </summary>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        public static DataTable ExecuteTableOdbc(this string strTableName, string strConnectionString, params OdbcParameter[] paras)
        {
            // Table read over a new connection from strConnectionString. Exceptions are rethrown.
            DataTable dt = new DataTable();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // A malformed string throws here or at Open, and the exception is rethrown.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // ODBC has no TableDirect: the table is read by a select of all its rows.
                odbcCmd.CommandType = CommandType.Text;

                // The name becomes the target of the generated select, for example select * from
                // Orders.
                odbcCmd.CommandText = "select * from " + strTableName;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Reads every row over the connection built from strConnectionString.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // That connection is closed before the table is returned.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// 返回表格数据(仅表格名称)
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="strConnectionString"></param>
        /// <param name="cmdType">CommandType任意</param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static DataTable ExecuteTableOdbc(this string strTableName, string strConnectionString, CommandType cmdType, params OdbcParameter[] paras)
        {
            // Same as the overload above, with cmdType set in place of TableDirect.
            DataTable dt = new DataTable();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // No prefix is added here. strTableName runs as is under cmdType.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strTableName;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Loads the first result set from strTableName under cmdType.
                        dt.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

                // The connection built for this call is closed.
                return dt;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// 返回表格数据(仅表格名称)
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public static bool ExecuteTableOdbc(this string strTableName, out DataTable dtResult, params OdbcParameter[] paras)
        {
            // Bool form of the table read. On false, dtResult is the empty table created
            // here, never null.
            dtResult = new DataTable();

            try
            {
                // Failures anywhere in the method end in false, and the cause is dropped.
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // ODBC has no TableDirect: the table is read by a select of all its rows.
                odbcCmd.CommandType = CommandType.Text;

                // For example, Orders becomes select * from Orders before execution.
                odbcCmd.CommandText = "select * from " + strTableName;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // True with every row of the table in dtResult. An empty table gives true with
                    // columns and no rows.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch {  return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false, with dtResult empty.
                return false;
            }
        }


        /// <summary>
        /// 返回表格数据(仅表格名称)
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="cmdType">CommandType任意</param>
        /// <param name="dtResult"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static bool ExecuteTableOdbc(this string strTableName, CommandType cmdType, out DataTable dtResult, params OdbcParameter[] paras)
        {
            // Bool form with cmdType in place of TableDirect, on the default connection string.
            dtResult = new DataTable();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // No select prefix is added here. strTableName must already be runnable under
                // cmdType.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strTableName;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Loads the first result set of strTableName under cmdType.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when setup or Open fails.
                return false;
            }
        }


        /// <summary>
        /// Bool form for a caller-built command naming a table. A null command or a missing
        /// connection returns false.
        /// </summary>
        public static bool ExecuteTableOdbc(this OdbcCommand odbcCmd, out DataTable dtResult, params OdbcParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                // A null odbcCmd throws here through the extension call, and the outer catch
                // returns false.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.Text;

                // The caller's CommandText must be a bare table name, since it becomes the target
                // of select * from.
                odbcCmd.CommandText = "select * from " + odbcCmd.CommandText;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Reads the whole named table over the command's connection.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when the command or its connection is missing, or Open fails.
                return false;
            }
        }


        /// <summary>
        /// Same as the command overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteTableOdbc(this OdbcCommand odbcCmd, CommandType cmdType, out DataTable dtResult, params OdbcParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                // A command without a connection fails at the State check below and returns false.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // No prefix is added here, so the caller's CommandText runs under cmdType as it
                // is.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Loads the first result set of the caller's command.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false, with dtResult empty.
                return false;
            }
        }


        /// <summary>
        /// Bool form over the caller's connection. The connection comes back closed.
        /// </summary>
        public static bool ExecuteTableOdbc(this string strTableName, OdbcConnection odbcConn, out DataTable dtResult, params OdbcParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                // A null odbcConn throws here and the outer catch returns false.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // ODBC has no TableDirect: the table is read by a select of all its rows.
                odbcCmd.CommandType = CommandType.Text;

                // Orders becomes select * from Orders on the caller's connection.
                odbcCmd.CommandText = "select * from " + strTableName;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Reads every row into dtResult.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached for setup failures.
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteTableOdbc(this string strTableName, OdbcConnection odbcConn, CommandType cmdType, out DataTable dtResult, params OdbcParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // No prefix is added here. strTableName runs under cmdType as it is.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strTableName;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Loads the first result set over the caller's connection.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false.
                return false;
            }
        }


        /// <summary>
        /// Bool form over a new connection from strConnectionString.
        /// </summary>
        public static bool ExecuteTableOdbc(this string strTableName, string strConnectionString, out DataTable dtResult, params OdbcParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // A malformed string throws here or at Open, and either returns false.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // ODBC has no TableDirect: the table is read by a select of all its rows.
                odbcCmd.CommandType = CommandType.Text;

                // Orders becomes select * from Orders.
                odbcCmd.CommandText = "select * from " + strTableName;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Reads all rows over the connection built for this call.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false, with dtResult empty.
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteTableOdbc(this string strTableName, string strConnectionString, CommandType cmdType, out DataTable dtResult, params OdbcParameter[] paras)
        {
            dtResult = new DataTable();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = cmdType;

                // No prefix is added here, so strTableName must run as is under cmdType.
                odbcCmd.CommandText = strTableName;

                odbcCmd.Parameters.AddRange(paras);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    // Loads the first result set of strTableName.
                    dtResult.Load(odbcCmd.ExecuteReader(CommandBehavior.CloseConnection));

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when setup or Open fails.
                return false;
            }
        }


        /// <summary>
        /// 存储过程调用方式
        /// </summary>
        /// <param name="strProcName"></param>
        /// <returns></returns>
        public static DataSet ExecuteProcdureOdbc(this string strProcName, params OdbcParameter[] paras)
        {
            // Runs strProcName as a stored procedure on a new default connection and fills a
            // DataSet with its result sets. Exceptions are rethrown.
            DataSet ds = new DataSet();

            // Failures from setup, Open and Fill are rethrown by the catch at the end.
            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // With StoredProcedure, CommandText is the procedure's name rather than SQL text.
                odbcCmd.CommandType = CommandType.StoredProcedure;

                odbcCmd.CommandText = strProcName;

                // The caller sets each parameter's Direction. Output or return-value parameters
                // only receive values if the caller marked them so before the call.
                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Each result set the procedure returns becomes a table, Table, Table1 and
                        // so on, in order.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }

                }
                finally
                {
                    // Clearing only detaches the parameters. The caller still holds the objects,
                    // so output values written by the procedure can be read from them afterwards.
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // Holds one table per result set. A procedure that returns none gives an empty
                // DataSet.
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// The given cmdType replaces StoredProcedure, so strProcName runs as that command type.
        /// </summary>
        public static DataSet ExecuteProcdureOdbc(this string strProcName, CommandType cmdType, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces StoredProcedure. With Text, strProcName must be a full
                // statement.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strProcName;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Fills one table per result set of strProcName under cmdType.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // The connection is closed. The DataSet holds every result in memory.
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Runs a caller-built command as a stored procedure. The command is disposed and its
        /// connection closed on return.
        /// </summary>
        public static DataSet ExecuteProcdureOdbc(this OdbcCommand odbcCmd, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                // A null odbcCmd fails here with a NullReferenceException, rethrown before
                // cleanup.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // The caller's CommandText is treated as a procedure name from here on.
                odbcCmd.CommandType = CommandType.StoredProcedure;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Runs the named procedure on the command's connection and fills one table
                        // per result set.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }

                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // The caller's command is disposed and its connection closed.
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the command overload above, with cmdType set in place of StoredProcedure.
        /// </summary>
        public static DataSet ExecuteProcdureOdbc(this OdbcCommand odbcCmd, CommandType cmdType, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                // A command without a connection throws at the State check below.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces the caller's type, so CommandText is read as SQL or as a
                // procedure name accordingly.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // One table per result set of the command under cmdType.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // The command is disposed by the time the DataSet is returned.
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Procedure call over the caller's connection. The connection is closed, not disposed,
        /// even if it arrived open.
        /// </summary>
        public static DataSet ExecuteProcdureOdbc(this string strProcName, OdbcConnection odbcConn, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                // A null odbcConn throws here and is rethrown.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // strProcName is sent as a procedure name on the caller's connection.
                odbcCmd.CommandType = CommandType.StoredProcedure;

                odbcCmd.CommandText = strProcName;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // The procedure's result sets fill ds, one table each.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // The caller's connection is closed but reusable.
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }



        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static DataSet ExecuteProcdureOdbc(this string strProcName, OdbcConnection odbcConn, CommandType cmdType, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces StoredProcedure for this call.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strProcName;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // One table per result set of strProcName under cmdType.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }                    
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // The caller's connection comes back closed.
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Procedure call over a new connection from strConnectionString. Exceptions are rethrown.
        /// </summary>
        public static DataSet ExecuteProcdureOdbc(this string strProcName, string strConnectionString, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // A malformed string throws here or at Open, and the exception is rethrown.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.StoredProcedure;

                odbcCmd.CommandText = strProcName;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Runs the procedure over the connection built from strConnectionString.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // That connection is closed before the DataSet is returned.
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static DataSet ExecuteProcdureOdbc(this string strProcName, string strConnectionString, CommandType cmdType, params OdbcParameter[] paras)
        {
            DataSet ds = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces StoredProcedure, so strProcName is read according to it.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strProcName;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();
                try
                {
                    try
                    {
                        // Fills one table per result set.
                        odbcAdp.Fill(ds);
                    }
                    catch (Exception ex) { throw ex; }
                }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }


                // The connection built for this call is closed.
                return ds;
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Bool form of the procedure call. On false, dsResult is the DataSet created here, never
        /// null.
        /// </summary>
        public static bool ExecuteProcdureOdbc(this string strProcName, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            // Any failure, from setup to Fill, ends in false, and the cause is dropped.
            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.StoredProcedure;

                odbcCmd.CommandText = strProcName;

                // Output parameters are read from the caller's own parameter objects after the
                // call, since this method returns only the DataSet.
                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // True with one table per result set in dsResult.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false, with dsResult empty.
                return false;
            }
        }


        /// <summary>
        /// Bool form with cmdType in place of StoredProcedure.
        /// </summary>
        public static bool ExecuteProcdureOdbc(this string strProcName, CommandType cmdType, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = defaultConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces StoredProcedure for this call.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strProcName;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Only an exception produces false. A procedure with no result sets returns
                    // true with no tables.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached for setup or Open failures.
                return false;
            }
        }


        /// <summary>
        /// Bool form for a caller-built command. A null command or a missing connection returns
        /// false.
        /// </summary>
        public static bool ExecuteProcdureOdbc(this OdbcCommand odbcCmd, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                // A null odbcCmd throws here through the extension call, and the outer catch
                // returns false.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // The caller's CommandText is run as a procedure name.
                odbcCmd.CommandType = CommandType.StoredProcedure;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Fills dsResult with the procedure's result sets.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when the command or its connection is missing, or Open fails.
                return false;
            }
        }


        /// <summary>
        /// Same as the command overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteProcdureOdbc(this OdbcCommand odbcCmd, CommandType cmdType, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                // A command without a connection fails at the State check and returns false.
                OdbcConnection odbcConn = odbcCmd.Connection;

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces the caller's type.
                odbcCmd.CommandType = cmdType;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // One table per result set of the command under cmdType.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false.
                return false;
            }
        }


        /// <summary>
        /// Bool form over the caller's connection. The connection comes back closed.
        /// </summary>
        public static bool ExecuteProcdureOdbc(this string strProcName, OdbcConnection odbcConn, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                // A null odbcConn throws here and the outer catch returns false.
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // strProcName is sent as a procedure name on the caller's connection.
                odbcCmd.CommandType = CommandType.StoredProcedure;

                odbcCmd.CommandText = strProcName;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Fills dsResult with the procedure's result sets.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached for setup failures.
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteProcdureOdbc(this string strProcName, OdbcConnection odbcConn, CommandType cmdType, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces StoredProcedure for this call.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strProcName;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // One table per result set of strProcName under cmdType.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false.
                return false;
            }
        }


        /// <summary>
        /// Bool form over a new connection from strConnectionString. A failed Open returns false.
        /// </summary>
        public static bool ExecuteProcdureOdbc(this string strProcName, string strConnectionString, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                // A malformed string throws here or at Open, and either returns false.
                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                odbcCmd.CommandType = CommandType.StoredProcedure;

                odbcCmd.CommandText = strProcName;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // Runs the procedure over the connection built for this call.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Setup failures return false, with dsResult empty.
                return false;
            }
        }


        /// <summary>
        /// Same as the overload above, with cmdType set.
        /// </summary>
        public static bool ExecuteProcdureOdbc(this string strProcName, string strConnectionString, CommandType cmdType, out DataSet dsResult, params OdbcParameter[] paras)
        {
            dsResult = new DataSet();

            try
            {
                OdbcConnection odbcConn = new OdbcConnection();

                odbcConn.ConnectionString = strConnectionString;

                OdbcCommand odbcCmd = odbcConn.CreateCommand();

                odbcCmd.CommandTimeout = defaultCommandTimeout;

                // cmdType replaces StoredProcedure for this call.
                odbcCmd.CommandType = cmdType;

                odbcCmd.CommandText = strProcName;

                odbcCmd.Parameters.AddRange(paras);


                OdbcDataAdapter odbcAdp = new OdbcDataAdapter(odbcCmd);


                if (odbcConn.State == ConnectionState.Closed) odbcConn.Open();

                try
                {
                    // One table per result set of strProcName under cmdType.
                    odbcAdp.Fill(dsResult);

                    return true;
                }
                catch { return false; }
                finally
                {
                    odbcCmd.Parameters.Clear();

                    odbcCmd.Dispose();

                    odbcConn.Close();
                }

            }
            catch
            {
                // Reached when setup or Open fails. dsResult stays the empty DataSet created at
                // the start.
                return false;
            }
        }
    }
}
