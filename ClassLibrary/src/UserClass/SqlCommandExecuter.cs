using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ClassLibrary;
using DbType = System.Data.DbType;

namespace ClassLibrary.UserClass
{
    public static class SqlCommandExecuter
    {
        /// <summary>
        /// Set only by ApplicationExit and never cleared. Once it is true, the CheckSQLsetup loop
        /// stops asking, and any later CheckSQLsetup call skips the loop entirely even if the
        /// default string still needs credentials.
        /// </summary>
        static bool exitRequested;

        /// <summary>
        /// Application.Exit only asks the message loops to close and then returns to its caller, so
        /// code after this call keeps running. The flag is set first so that a caller looping on it
        /// can stop. Environment.Exit ends the process at once with exit code 1.
        /// </summary>
        public static void ApplicationExit()
        {
            exitRequested = true;
           
            // Application.MessageLoop is true when the calling thread is running a WinForms
            // message loop, which decides whether a graceful loop shutdown is possible or the
            // process must be ended directly.
            if (Application.MessageLoop) {
                // WinForms app
                Application.Exit();
            } else {
                // Console app
                System.Environment.Exit(1);
            }
        }
        
        /// <summary>
        /// Fills srv, cat and usr from a connection string and leaves any of them unchanged when it
        /// finds no matching part, so callers preload the refs with defaults. Example: "Data
        /// Source=db1;Initial Catalog=Sales;User ID=app;Password=x" splits into four parts, which
        /// set srv to "db1", cat to "Sales" and usr to "app"; the Password part matches no key and
        /// is ignored.
        /// </summary>
        public static void SplitConnectionString(string cs, ref string srv, ref string cat, ref string usr)
        {

            // Splits on every ';', so a trailing semicolon adds an empty fifth element and a value
            // containing ';' adds more elements.
            string[] src = cs.Split(';');

            // Only strings with exactly four parts are parsed; any other count returns at once
            // with all three refs untouched. The strings CheckSQLsetup builds always have four
            // parts, so they parse here.
            if (src.Length != 4)
                return;

            for (int i = 0; i < 4; i++)
            {
                // Splits on every '=', so a value that itself contains '=' gives three or more
                // pieces and that part is skipped by the next check.
                string[] argval = src[i].Split('=');

                // Parts without exactly one '=' are skipped, while the rest of the string is still
                // read.
                if (argval.Length != 2)
                    continue;

                // Keys are compared exactly and case-sensitively with no trimming, so "data
                // source" or " Data Source" with a leading space sets nothing.
                if (argval[0] == "Data Source")
                    srv = argval[1];

                if (argval[0] == "Initial Catalog")
                    cat = argval[1];

                if (argval[0] == "User ID")
                    usr = argval[1];
            }
        }
        
        /// <summary>
        /// Only the file and line parameters are used, and only to prefix console messages; the
        /// compiler fills them with the caller's location when they are left out. The whole method
        /// does nothing unless the default connection string contains the exact text
        /// ";Password=PASSWORD".
        /// </summary>
        public static void CheckSQLsetup( 

            [CallerFilePath] string file = "",
            [CallerMemberName] string member = "",
            [CallerLineNumber] int line = 0)
        {
            // This text test is the only trigger for prompting. Any other password value, even a
            // wrong one, skips the prompt; such failures surface later when a query tries to open
            // the connection.
            if (defaultConnectionString.Contains(";Password=PASSWORD"))
            {
                // Builds a prefix from the caller's file name (without its directory) and line
                // number, which goes in front of each console message in the loop.
                string where =
                    string.Format($"{Path.GetFileName(file)}@{line}: ");


                bool ok = false;
                // This loops until a test query succeeds or ApplicationExit has been called. An
                // empty password from the dialog skips the test and prompts again. Cancel in the
                // error box goes to ApplicationExit.
                while (!ok && !exitRequested)
                {
                    // These three defaults are reset on every pass and then overwritten from the
                    // current default string. Because the default string is replaced only after a
                    // success, the dialog shows the same values on every pass, and edits from a
                    // failed attempt are not carried into the next prompt.
                    string srv = ".";
                    string cat = "CALDERA";
                    string usr = "sa";
                    SplitConnectionString(defaultConnectionString, ref srv, ref cat, ref usr);
                    // Blocks on a modal dialog. It returns the typed password and writes the
                    // edited server, catalog and user back into the refs only when OK is chosen.
                    // Closing the dialog calls ApplicationExit and returns an empty string, which
                    // ends the loop through exitRequested.
                    string pwd = SqlCommandExecuter.PromptConnectionString.Ask("Credentials for SQL server host", "Password", "Server", ref srv, "Catalog", ref cat, "User ID", ref usr);

                    // An empty password skips the test and goes straight back to the top of the
                    // loop, which shows the dialog again.
                    if (pwd != "")
                    {
                        // The new string always has exactly four ';'-separated parts in the order
                        // SplitConnectionString expects. A server, catalog, user or password
                        // containing ';' or '=' would change that count, and a later split would
                        // then keep its defaults.
                        string newConnStr =
                            "Data Source="+srv+";" +
                            "Initial Catalog="+cat+";" +
                            "User ID="+usr+";" +
                            "Password=" + pwd;

                        try
                        {
                            // A separate test connection is used, so the stored default stays
                            // unchanged until the test query has actually run.
                            System.Data.SqlClient.SqlConnection testConn = new System.Data.SqlClient.SqlConnection();
                            testConn.ConnectionString = newConnStr;

                            // "select 1" needs no tables. It only proves that the server accepts
                            // the login and the catalog can be opened.
                            string query = "select 1";
                            Console.WriteLine(where+":Executing: " + query);

                            SqlCommand cmd = new SqlCommand(query, testConn);

                            // A bad server, catalog, user or password makes Open throw here, which
                            // skips the assignments below and goes to the catch.
                            testConn.Open();
                            Console.WriteLine(where+"SQL Connection successful.");

                            // The scalar result is not inspected; getting here without an
                            // exception is what counts as success.
                            object o = cmd.ExecuteScalar();
                            Console.WriteLine(where+"SQL Query execution successful.");

                            // Replacing the shared field means every later default-string call in
                            // this class uses the new credentials and no longer contains the text
                            // that triggers the prompt.
                            defaultConnectionString = newConnStr;

                            // Hands the new string to ConfigManager.AppSettings.changeValue under
                            // the key SQLCONNECTIONSTRING, so the value can outlive the process.
                            ConfigManager.AppSettings.changeValue("SQLCONNECTIONSTRING", newConnStr);
                            // Set only after both the field and the setting are updated; if
                            // changeValue throws, the catch shows the error box and the loop asks
                            // again, even though the field has already changed.
                            ok = true;
                        }
                        catch (Exception ex)
                        {
                            // The exception message is written to the console with the caller's
                            // location before the user is asked what to do.
                            Console.WriteLine(where+"Dummy SQL command failed: " + ex.Message);
                            // OK keeps looping and shows the credentials dialog again. Cancel
                            // requests application exit, and the flag then stops the loop.
                            if (System.Windows.Forms.MessageBox.Show("SQL Server connection: " + ex.Message, "Try again with another password?", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop)==DialogResult.Cancel)
                            {
                                ApplicationExit();
                            }

                        }

                    }

                }
            }
        }

        /// <summary>
        /// The connection is opened in place and retried until it is no longer Closed. Each failure
        /// shows the error in a box with Retry and Cancel buttons. Retry tries the same connection
        /// string again, and Cancel passes the error on to the caller.
        /// </summary>
        public static void CheckSqlOpen(ref SqlConnection sqlConn,
            
            [CallerFilePath] string file = "",
            [CallerMemberName] string member = "",
            [CallerLineNumber] int line = 0)
        {
            // Records whether any open attempt failed; it stays true through later retries, so the
            // offer below appears after the first success that followed at least one failure.
            bool bChange = false;
            string changedConnStr = "";
            // Loops only while the state is Closed. Each failed Open leaves it Closed, so the loop
            // runs again after the user picks Retry. A connection that is already open on entry
            // skips the loop.
            while (sqlConn.State == ConnectionState.Closed)
            {
                try
                {
                    // Opens with the connection's own current string; nothing in this loop changes
                    // sqlConn.ConnectionString, so every retry uses the same settings.
                    sqlConn.Open();
                }
                catch (Exception ex2)
                {
                    // throw without an operand rethrows the caught open exception with its
                    // original stack, so callers see the real SQL Server error.
                    if (MessageBox.Show("SQL Server open: " + ex2.Message, "SQL Server open", MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop) == DialogResult.Cancel)
                        throw;
                    // After a failure, the placeholder-password string can replace the stored one
                    // once the open finally succeeds, if the user agrees. The next CheckSQLsetup
                    // call then asks the user for credentials.
                    changedConnStr = "Data Source=.;Initial Catalog=CALDERA;User ID=sa;Password=PASSWORD";
                    // Marks that the string above should be offered once the open succeeds.
                    bChange = true;
                }
            }

            // This is reached only after an open has succeeded. The change is applied only when
            // the user answers Yes in the box.
            if (bChange && MessageBox.Show("SQL Server open: make \"$" + changedConnStr + "\" permanent?", "SQL Server open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Writing this string puts the ";Password=PASSWORD" text back into the shared
                // field, which is what makes the next CheckSQLsetup call prompt. The connection
                // already opened here is unaffected.
                defaultConnectionString = changedConnStr;

                // Stores the same string through ConfigManager.AppSettings.changeValue under
                // SQLCONNECTIONSTRING, so the prompt trigger can also outlive the process.
                ConfigManager.AppSettings.changeValue("SQLCONNECTIONSTRING", defaultConnectionString);
            }
        }






#region fnExecuteScalar



#region Using Default SqlConnectionString


#region Using Create SqlCommand
        /// <summary>
        /// Execute a SQL command using default ConnectionString 
        /// and return the first line result.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns new object result.</returns>
        /// <exception cref="DbException"></exception>
        /// <exception cref="Exception"></exception>
        public static object ExecuteScalar(this string strQuery, params SqlParameter[] paras)
        {
            // Prints a fixed banner to the console at the start of every call, before any database
            // work, including calls that later fail.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@320 *****\n");

                      try
            {
                object objResult = null;
                SqlConnection sqlConn = new SqlConnection();
                // The shared default string is read at call time, so a replacement made by
                // CheckSQLsetup or CheckSqlOpen applies to the next call. Nothing here calls
                // CheckSQLsetup, so a default string that still holds the prompt-trigger text is
                // used as it is and fails at Open.
                sqlConn.ConnectionString = defaultConnectionString;

                // CreateCommand binds the new command to sqlConn, so opening that connection is
                // all the command needs.
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                // Appends the caller's SqlParameter objects. A SqlParameter can belong to only one
                // parameter collection at a time, which is why the finally clears the collection:
                // the same objects can then be passed to a later call.
                sqlCmd.Parameters.AddRange(paras);

                // A newly created connection is always Closed, so this always opens. A failing
                // Open throws before the inner try, so it goes straight to the outer catch.
                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // Returns the first column of the first row and ignores the rest. The result
                    // is null when the query returns no rows and DBNull.Value when that cell is
                    // SQL NULL; "select count(*) from T" gives a boxed int.
                    objResult = sqlCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Runs after both success and failure: the parameters are released, the
                    // command is disposed and the per-call connection is closed, so no connection
                    // from this overload stays open.
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }

                return objResult;
            }
            catch (Exception ex)
            {
                // Reached by failures before the inner try, such as a malformed connection string
                // or a failed Open, and by the rethrow from the inner catch; the exception is
                // passed on to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Execute a SQL command using default ConnectionString 
        /// and return the first line result.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="cmdType">CommandType.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns new object result.</returns>
        /// <exception cref="DbException"></exception>
        /// <exception cref="Exception"></exception>
        public static object ExecuteScalar(this string strQuery, CommandType cmdType, params SqlParameter[] paras)
        {
            // Same flow as the overload without cmdType, except that the caller chooses how
            // CommandText is read.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@377 *****\n");

            try
            {
                object objResult = null;
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // With CommandType.StoredProcedure, strQuery holds only the procedure name and the
                // parameters bind to the procedure's parameters by name. Passing CommandType.Text
                // gives the same behaviour as the overload without cmdType.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // For a stored procedure this returns the first column of the first row of its
                    // first result set, not its return value or any output parameter.
                    objResult = sqlCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Cleanup order matters: the parameters are cleared before Dispose, then the
                    // connection is closed, and all of it runs whether ExecuteScalar returned or
                    // threw.
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
#endregion

        #region Using Defined SqlCommand

        /// <summary>
        /// Execute a SQL command using its own connection 
        /// and return the first line result.
        /// </summary>
        /// <param name="sqlCmd">A SqlCommand.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns new object result.</returns>
        /// <exception cref="DbException"></exception>
        /// <exception cref="Exception"></exception>
        public static object ExecuteScalar(this SqlCommand sqlCmd, params SqlParameter[] paras)
        {
            // Works on a command the caller built, and changes it: its timeout and type are
            // overwritten, its parameters are emptied, and it is disposed before returning.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@433 *****\n");

            try
            {
                object objResult = null;
                // The connection comes from the caller's command. If the command has no
                // connection, reading State below throws NullReferenceException, which the outer
                // catch passes to the caller.
                SqlConnection sqlConn = sqlCmd.Connection;

                // Overwrites the caller's timeout with the shared default, so any timeout set on
                // the command before the call has no effect.
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // Forces Text even when the caller set StoredProcedure on the command; the cmdType
                // overload exists for other command types.
                sqlCmd.CommandType = CommandType.Text;
                // The new parameters are appended after any the command already holds, and all of
                // them run together.
                sqlCmd.Parameters.AddRange(paras);

                // An already open connection is used as it is; a closed one is opened here. Either
                // way it ends up closed in the finally.
                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    objResult = sqlCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // After this the caller's command has no parameters left, including ones it
                    // held before the call, it is disposed, and its connection is closed whatever
                    // state it was in on entry.
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Execute a SQL command using its own connection 
        /// and return the first line result.
        /// </summary>
        /// <param name="sqlCmd">A SqlCommand.</param>
        /// <param name="cmdType">CommandType.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns new object result.</returns>
        /// <exception cref="DbException"></exception>
        /// <exception cref="Exception"></exception>
        public static object ExecuteScalar(this SqlCommand sqlCmd, CommandType cmdType, params SqlParameter[] paras)
        {
            // Same as the SqlCommand overload without cmdType, except that cmdType replaces
            // whatever CommandType the command carried.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@487 *****\n");

         
            try
            {
                object objResult = null;
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // The caller's own CommandType setting is overwritten with cmdType, so the
                // argument decides how CommandText is read.
                sqlCmd.CommandType = cmdType;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    objResult = sqlCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // Closes the command's connection even if the caller had opened it before the
                    // call, so code that keeps using that connection must reopen it.
                    sqlConn.Close();

                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

#endregion
#region Using Defined SqlConnection

        #region Using Create SqlCommand

        /// <summary>
        /// Execute a SQL command using defined SqlConnection 
        /// and return the first line result.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="sqlConn">A SqlConnection.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns new object result.</returns>
        /// <exception cref="DbException"></exception>
        /// <exception cref="Exception"></exception>
        public static object ExecuteScalar(this string strQuery, SqlConnection sqlConn, params SqlParameter[] paras)
        {
            // Runs on a connection the caller owns and keeps. A new command is created on it for
            // each call, and the connection is closed before returning.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@541 *****\n");

         
            try
            {
                object objResult = null;

                // The command is created from the caller's connection, so it uses that
                // connection's string and not the default string.
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                // Opens only when the caller passed a closed connection. An open one is reused,
                // which lets several calls share a connection the caller opened, though each call
                // closes it again.
                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    objResult = sqlCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The caller's connection is closed here even if it was open on entry; it is
                    // closed, not disposed, so the caller can open it again.
                    sqlConn.Close();

                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Execute a SQL command using defined SqlConnection 
        /// and return the first line result.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="sqlConn">A SqlConnection.</param>
        /// <param name="cmdType">CommandType.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns new object result.</returns>
        /// <exception cref="DbException"></exception>
        /// <exception cref="Exception"></exception>
        public static object ExecuteScalar(this string strQuery, SqlConnection sqlConn, CommandType cmdType, params SqlParameter[] paras)
        {
            // The caller's connection combined with an explicit command type; the rest of the flow
            // matches the SqlConnection overload above.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@596 *****\n");

            try
            {
                object objResult = null;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType decides whether strQuery is SQL text or a stored procedure name on the
                // caller's connection.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    objResult = sqlCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

#endregion
#region Using Defined Connection String
        #region Using Create SqlCommand
        /// <summary>
        /// Execute a SQL command using a given SqlConnection string 
        /// and return the first line result.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="strConnectionString">A SqlConnection string</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns new object result.</returns>
        /// <exception cref="DbException"></exception>
        /// <exception cref="Exception"></exception>
        public static object ExecuteScalar(this string strQuery, string strConnectionString, params SqlParameter[] paras)
        {
            // Builds a throwaway connection from the given string. A call with a string as the
            // second argument binds here, because the params overload only accepts SqlParameter
            // values.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@650 *****\n");

            try
            {
                object objResult = null;
                SqlConnection sqlConn = new SqlConnection();
                // strConnectionString is used as given for this call only; it is not stored and
                // does not affect the shared default.
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    objResult = sqlCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The connection was created for this call, so closing it in the finally
                    // leaves nothing open.
                    sqlConn.Close();
                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Execute a SQL command using a given SqlConnection string 
        /// and return the first line result.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="strConnectionString">A SqlConnection string</param>
        /// <param name="cmdType">CommandType.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns new object result.</returns>
        /// <exception cref="DbException"></exception>
        /// <exception cref="Exception"></exception>
        public static object ExecuteScalar(this string strQuery, string strConnectionString, CommandType cmdType, params SqlParameter[] paras)
        {
            // Given connection string with an explicit command type; each call opens and closes
            // its own connection.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@708 *****\n");

            try
            {
                object objResult = null;
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType tells SqlClient whether CommandText is a statement or a stored procedure
                // name.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    objResult = sqlCmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();
                }

                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #endregion
#endregion
#region fnTryExecuteScalar

        #region Using Default SqlConnectionString

        #region Using Create SqlCommand Using Default SqlConnectionString


        /// <summary>
        /// Try to execute the query, use default SqlConnectionString 
        /// and return the first line result.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="objResult">Object result.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns true or false, depend on the success of query.</returns>
        public static bool ExecuteScalar(this string strQuery, out object objResult, params SqlParameter[] paras)
        {
            // The bool form of the default-string scalar call: every exception is turned into
            // false instead of being thrown.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@766 *****\n");
            // Assigned before the try, as C# requires for out parameters, so objResult is null on
            // every path that returns false.
            objResult = null;

            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    objResult = sqlCmd.ExecuteScalar();
                    // True means the query ran, not that a value came back: a query with no rows
                    // also returns true, with objResult null.
                    return true;
                }
                catch
                {
                    // Any exception from the query, not only a DbException, becomes false, and its
                    // details are not passed on.
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // A finally block runs even after the return in the try or catch, so the
                    // command is cleaned up and the connection closed before the bool reaches the
                    // caller.
                    sqlConn.Close();
                }
            }
            catch
            {
                // Catches failures before the query runs, such as a bad connection string or a
                // failed Open, and reports them as false with objResult still null.
                return false;
            }
        }

        /// <summary>
        /// Try to execute the query, use default SqlConnectionString 
        /// and return the first line result.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="cmdType">CommandType.</param>
        /// <param name="objResult">Object result.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns true or false, depend on the success of query.</returns>
        public static bool ExecuteScalar(this string strQuery, CommandType cmdType, out object objResult, params SqlParameter[] paras)
        {
            // Bool form of the default-string scalar call with an explicit command type.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@822 *****\n");

            objResult = null;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // With CommandType.StoredProcedure, strQuery is the procedure name; the scalar is
                // still the first cell of its first result set.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // Assigned only if ExecuteScalar returns; on an exception objResult keeps the
                    // null set before the try.
                    objResult = sqlCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();
                }
            }
            catch
            {
                // A failed Open lands here and becomes false; the inner finally was never entered,
                // so no cleanup runs for that case.
                return false;
            }
        }
        #endregion

        #region Using Defined SqlCommand Using Default SqlConnectionString


        /// <summary>
        /// Try to execute the defined SqlCommand on its own connection 
        /// and return the first line result.
        /// </summary>
        /// <param name="sqlCmd">A defined SqlCommand.</param>
        /// <param name="objResult">object result.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns true or false, depend on the success of query.</returns>
        public static bool ExecuteScalar(this SqlCommand sqlCmd, out object objResult, params SqlParameter[] paras)
        {
            // Bool form of the caller's-command scalar call; the command is still changed and
            // disposed as in the throwing form.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@877 *****\n");

                  // Set before anything else so that a null connection or any other early failure
                  // still leaves objResult null.
                  objResult = null;
            try
            {
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // Forces Text, replacing any CommandType set on the caller's command.
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // A caller's command with no CommandText fails here and comes back as false
                    // rather than an exception.
                    objResult = sqlCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    // Even on the true path, the caller's command leaves with an empty parameter
                    // collection and disposed, and its connection closed.
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();
                }
            }
            catch
            {
                // A command without a connection throws NullReferenceException when State is read;
                // it is swallowed here and reported as false.
                return false;
            }
        }

        /// <summary>
        /// Try to execute the defined SqlCommand on its own connection 
        /// and return the first line result.
        /// </summary>
        /// <param name="sqlCmd">A defined SqlCommand.</param>
        /// <param name="cmdType">CommandType.</param>
        /// <param name="objResult">object result.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns true or false, depend on the success of query.</returns>
        public static bool ExecuteScalar(this SqlCommand sqlCmd, CommandType cmdType, out object objResult, params SqlParameter[] paras)
        {
            // Bool form of the caller's-command scalar call with an explicit command type.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@930 *****\n");

            
            objResult = null;
            try
            {
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // Replaces the command's own CommandType with cmdType before running.
                sqlCmd.CommandType = cmdType;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    objResult = sqlCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The connection taken from the command is closed even if the caller had it
                    // open.
                    sqlConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #endregion
        #region Using Defined SqlConnection

        #region Using Create SqlCommand Using Defined SqlConnection


        /// <summary>
        /// Try to execute the query using defined SqlConnection 
        /// and return the first line result.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="sqlConn">Specified SqlConnection.</param>
        /// <param name="objResult">Object result.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns true or false, depend on the success of query.</returns>
        public static bool ExecuteScalar(this string strQuery, SqlConnection sqlConn, out object objResult, params SqlParameter[] paras)
        {
            // Bool form on the caller's connection; the connection is closed before returning on
            // every path that reaches the inner try.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@983 *****\n");

            objResult = null;
            try
            {
                // Each call creates a new command on the caller's connection, so nothing from
                // earlier calls carries over except the connection itself.
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    objResult = sqlCmd.ExecuteScalar();
                    // Returns true with the first cell, which may be null for no rows or
                    // DBNull.Value for a NULL cell.
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // Closes the caller's connection before the bool is returned, even when it was
                    // open on entry.
                    sqlConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Try to execute the query using defined SqlConnection 
        /// and return the first line result.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="sqlConn">Specified SqlConnection.</param>
        /// <param name="cmdType">CommandType.</param>
        /// <param name="objResult">Object result.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns true or false, depend on the success of query.</returns>
        public static bool ExecuteScalar(this string strQuery, SqlConnection sqlConn, CommandType cmdType, out object objResult, params SqlParameter[] paras)
        {
            // Bool form on the caller's connection with an explicit command type.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1037 *****\n");

            objResult = null;
            try
            {
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = cmdType;
                // strQuery is treated as SQL text or as a procedure name depending on cmdType.
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    objResult = sqlCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #endregion
        #region Using Defined SqlConnection String

        #region Using Defined SqlConnection String Using Create SqlCommand

        /// <summary>
        /// Try to execute the query using defined SqlConnection string 
        /// and return the first line result.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="strConnectionString">SqlConnection string.</param>
        /// <param name="objResult">Object result.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns true or false, depend on the success of query.</returns>
        public static bool ExecuteScalar(this string strQuery, string strConnectionString, out object objResult, params SqlParameter[] paras)
        {
            // Bool form with a per-call connection string; the shared default is neither read nor
            // changed.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1090 *****\n");

            objResult = null;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                // A malformed string throws here, before the inner try, and the outer catch turns
                // it into false.
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // Only reached after the per-call connection opened; the result is the first
                    // cell of the first row.
                    objResult = sqlCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Try to execute the query using defined SqlConnection string 
        /// and return the first line result.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="strConnectionString">SqlConnection string.</param>
        /// <param name="cmdType">CommandType.</param>
        /// <param name="objResult">Object result.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns true or false, depend on the success of query.</returns>
        public static bool ExecuteScalar(this string strQuery, string strConnectionString, CommandType cmdType, out object objResult, params SqlParameter[] paras)
        {
            // Bool form with a per-call connection string and an explicit command type.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1147 *****\n");

            objResult = null;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // With StoredProcedure, strQuery names the procedure on the server the given
                // connection string points to.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    objResult = sqlCmd.ExecuteScalar();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The per-call connection is closed in every case that got past Open.
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #endregion

#endregion
#region fnExecuteTable

        #region Using Default SqlConnectionString

        #region Using Create SqlCommand



        /// <summary>
        /// Execute a SQL command using default ConnectionString 
        /// and return a DataTable object.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns a DataTable object.</returns>
        /// <exception cref="DbException"></exception>
        /// <exception cref="Exception"></exception>
        public static System.Data.DataTable ExecuteQuery(this string strQuery, params SqlParameter[] paras)
        {
            // Among the methods here, only this overload calls CheckSQLsetup and CheckSqlOpen.
            // When the default string holds ";Password=PASSWORD", the user is prompted before
            // anything else happens.
            CheckSQLsetup();
            // Created before the try; on failure it is not returned, because the exception
            // propagates.
            DataTable dtResult = new DataTable();
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                // Read only after CheckSQLsetup has run, so credentials entered in the prompt are
                // already in use for this query.
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                // Stands in for the plain Open used elsewhere. A failed open shows Retry and
                // Cancel; Cancel rethrows the open error, which the outer catch passes to the
                // caller. The reference is not replaced, so sqlCmd stays bound to the connection
                // that opened.
                CheckSqlOpen(ref sqlConn);

                try
                {
                    // Load copies the reader's columns and rows into dtResult.
                    // CommandBehavior.CloseConnection ties closing the reader to closing the
                    // connection, and the finally closes the connection in any case.
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                   
                    throw ex;
                }
                finally
                {
                    // Runs after Load finished or threw, so the table is complete by the time the
                    // connection is closed.
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();
                }

                // The table is detached from the database: it holds copies of the rows and needs
                // no open connection.
                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Execute a SQL command using default ConnectionString 
        /// and return a DataTable object.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="cmdType">CommandType.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns a DataTable object.</returns>
        /// <exception cref="DbException"></exception>
        /// <exception cref="Exception"></exception>
        public static System.Data.DataTable ExecuteQuery(this string strQuery, CommandType cmdType, params SqlParameter[] paras)
        {
            // Unlike the overload without cmdType, this one neither prompts through CheckSQLsetup
            // nor retries a failed open; the default string is used as it is.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1252 *****\n");

            DataTable dtResult = new DataTable();
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType selects text or stored procedure; for a procedure, the table receives
                // the rows of the result set it returns.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // The whole result is read into memory before the finally runs, so a large
                    // result uses memory in proportion to its rows.
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
#region Using Defined SqlCommand

        /// <summary>
        /// Execute a SQL command using given SqlCommand and
        /// return a DataTable object.
        /// </summary>
        /// <param name="sqlCmd">A SqlCommand.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns a DataTable object.</returns>
        /// <exception cref="DbException"></exception>
        /// <exception cref="Exception"></exception>
        public static DataTable ExecuteQuery(this SqlCommand sqlCmd, params SqlParameter[] paras)
        {
            // Fills a table from a command the caller built. The command's timeout and type are
            // overwritten, and it is disposed afterwards.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1308 *****\n");

            DataTable dtResult = new DataTable();
            try
            {
                // A command without a connection fails on the State check below, and the outer
                // catch passes that exception on.
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // Forces Text, so a command prepared as a stored procedure is run as plain text
                // here.
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // Rows are copied into dtResult while the reader is open; the reader is not
                    // kept after Load.
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // The caller's command ends up disposed with an empty parameter collection,
                    // and its connection is closed.
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Execute a SQL command using given SqlCommand on its own connection and
        /// return a DataTable object.
        /// </summary>
        /// <param name="sqlCmd">A SqlCommand.</param>
        /// <param name="cmdType">CommandType.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns a DataTable object.</returns>
        /// <exception cref="DbException"></exception>
        /// <exception cref="Exception"></exception>
        public static DataTable ExecuteQuery(this SqlCommand sqlCmd, CommandType cmdType, params SqlParameter[] paras)
        {
            // Caller's command with an explicit command type: cmdType replaces the command's own
            // setting before it runs.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1362 *****\n");

            DataTable dtResult = new DataTable();
            try
            {
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // The caller's CommandType is overwritten by cmdType.
                sqlCmd.CommandType = cmdType;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // Closes the command's connection even if it was open before the call.
                    sqlConn.Close();

                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

#endregion
#region Using Defined SqlConnection

        #region Using Create SqlCommand
            /// <summary>
            /// Execute the query using defined SqlConnection 
            /// and return a DataTable object.
            /// </summary>
            /// <param name="strQuery">SQL query statement.</param>
            /// <param name="sqlConn">A SqlConnection.</param>
            /// <param name="paras">SqlParameter collection if you need any.</param>
            /// <returns>Returns a DataTable object.</returns>
            /// <exception cref="DbException"></exception>
            /// <exception cref="Exception"></exception>
            public static DataTable ExecuteQuery(this string strQuery, SqlConnection sqlConn, params SqlParameter[] paras)
        {
            // Fills a table using the caller's connection; the caller keeps the connection, but it
            // is closed when this returns.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1416 *****\n");

            DataTable dtResult = new DataTable();
            try
            {
                // A new command is created on the caller's connection for each call.
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                // An already open connection is used as it is, but the finally closes it anyway.
                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // After the call, the caller's connection is Closed regardless of its state on
                    // entry.
                    sqlConn.Close();

                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

            /// <summary>
            /// Execute the query using defined SqlConnection 
            /// and return a DataTable object.
            /// </summary>
            /// <param name="strQuery">SQL query statement.</param>
            /// <param name="sqlConn">A SqlConnection.</param>
            /// <param name="cmdType">CommandType.</param>
            /// <param name="paras">SqlParameter collection if you need any.</param>
            /// <returns>Returns a DataTable object.</returns>
            /// <exception cref="DbException"></exception>
            /// <exception cref="Exception"></exception>
            public static DataTable ExecuteQuery(this string strQuery, SqlConnection sqlConn, CommandType cmdType, params SqlParameter[] paras)
        {
            // Caller's connection with an explicit command type; the command lives only for this
            // call.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1471 *****\n");

   
            DataTable dtResult = new DataTable();
            try
            {
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType decides whether strQuery is a statement or a stored procedure name.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The caller's connection is closed before the table is returned.
                    sqlConn.Close();

                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

#endregion
#region Using Defined Connection String

        #region Using Create SqlCommand
            /// <summary>
            /// Execute the query using defined SqlConnection string 
            /// and return a DataTable object.
            /// </summary>
            /// <param name="strQuery">SQL query statement.</param>
            /// <param name="strConnectionString">SqlConnection string.</param>
            /// <param name="paras">SqlParameter collection if you need any.</param>
            /// <returns>Returns a DataTable object.</returns>
            /// <exception cref="DbException"></exception>
            /// <exception cref="Exception"></exception>
            public static DataTable ExecuteQuery(this string strQuery, string strConnectionString, params SqlParameter[] paras)
        {
            // Fills a table using a connection built from the given string; the shared default
            // string is not touched.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1525 *****\n");

            
            DataTable dtResult = new DataTable();
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                // Only this call uses strConnectionString; a malformed value throws here and is
                // rethrown by the outer catch.
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // The reader exists only during Load; afterwards the table holds the copied
                    // rows.
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The per-call connection is closed whether Load succeeded or threw.
                    sqlConn.Close();

                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

            /// <summary>
            /// Execute the query using defined SqlConnection string 
            /// and return a DataTable object.
            /// </summary>
            /// <param name="strQuery">SQL query statement.</param>
            /// <param name="strConnectionString">SqlConnection string.</param>
            /// <param name="cmdType">CommandType.</param>
            /// <param name="paras">SqlParameter collection if you need any.</param>
            /// <returns>Returns a DataTable object.</returns>
            /// <exception cref="DbException"></exception>
            /// <exception cref="Exception"></exception>
            public static DataTable ExecuteQuery(this string strQuery, string strConnectionString, CommandType cmdType, params SqlParameter[] paras)
        {
            // Given connection string with an explicit command type; the connection is created and
            // closed within the call.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1583 *****\n");

            
            DataTable dtResult = new DataTable();
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // With CommandType.StoredProcedure, strQuery names the procedure to run.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // Cleanup runs on both paths, so no connection from this overload stays open.
                    sqlConn.Close();

                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

#endregion
#endregion
#region fnTryExecuteTable

        #region Using Default SqlConnectionString

            #region Using Create SqlCommand

            /// <summary>
            /// Execute a SQL command use default SqlConnection String 
            /// try to put the result to a DataTable object.
            /// </summary>
            /// <param name="strQuery">SQL query statement.</param>
            /// <param name="dtResult">The DataTable object that will hold the result if query succeed.</param>
            /// <param name="paras">SqlParameter collection if you need any.</param>
            /// <returns>Returns true or false, depend on the success of query.</returns>
            public static bool ExecuteQuery(this string strQuery, out DataTable dtResult, params SqlParameter[] paras)
        {
            // Bool form of the default-string table call. It does not call CheckSQLsetup or
            // CheckSqlOpen: a failed open returns false without any dialog.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1641 *****\n");

            // dtResult is a new empty table before anything runs, so callers get a non-null table
            // even when false is returned.
            dtResult = new DataTable();
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    // Returned only after Load completed; an empty result still gives true with a
                    // table that has columns but no rows.
                    return true;
                }
                catch
                {
                    // Any failure during the read becomes false, and the exception details are not
                    // passed on.
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The finally still runs after the return statements above, so the connection
                    // is closed before the caller sees the bool.
                    sqlConn.Close();
                }
            }
            catch
            {
                // Failures before the read, such as a failed Open, also become false; dtResult is
                // then the empty table created at the start.
                return false;
            }
        }

        /// <summary>
        /// Execute a SQL command using default SqlConnection string 
        /// try to put the result to a DataTable object.
        /// </summary>
        /// <param name="strQuery">SQL query statement.</param>
        /// <param name="cmdType">CommandType.</param>
        /// <param name="dtResult">The DataTable object that will hold the result if query succeed.</param>
        /// <param name="paras">SqlParameter collection if you need any.</param>
        /// <returns>Returns true or false, depend on the success of query.</returns>
        public static bool ExecuteQuery(this string strQuery, CommandType cmdType, out DataTable dtResult, params SqlParameter[] paras)
        {
            // Bool form of the default-string table call with an explicit command type.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1697 *****\n");

            dtResult = new DataTable();
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType selects whether strQuery is text or a stored procedure name.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // The table receives the result set's columns and rows only if ExecuteReader
                    // and Load both succeed.
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }

            #endregion

            #region Using Defined SqlCommand

            /// <summary>
            /// Execute the defined SqlCommand on its own connection 
            /// try to put the result to a DataTable object.
            /// </summary>
            /// <param name="sqlCmd">A SqlCommand.</param>
            /// <param name="dtResult">The DataTable object that will hold the result if query succeed.</param>
            /// <param name="paras">SqlParameter collection if you need any.</param>
            /// <returns>Returns true or false, depend on the success of query.</returns>
            public static bool ExecuteQuery(this SqlCommand sqlCmd, out DataTable dtResult, params SqlParameter[] paras)
        {
            // Bool form on a caller's command; the command is still changed and disposed as in the
            // throwing form.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1752 *****\n");

            dtResult = new DataTable();
            try
            {
                // If the command has no connection, the State check throws and the outer catch
                // returns false.
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // Forces Text over any type the caller set on the command.
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // Closes the command's connection even when the caller had opened it.
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }

            /// <summary>
            /// Execute the defined SqlCommand on its own connection 
            /// try to put the result to a DataTable object.
            /// </summary>
            /// <param name="sqlCmd">A SqlCommand.</param>
            /// <param name="cmdType">CommandType.</param>
            /// <param name="dtResult">The DataTable object that will hold the result if query succeed.</param>
            /// <param name="paras">SqlParameter collection if you need any.</param>
            /// <returns>Returns true or false, depend on the success of query.</returns>
            public static bool ExecuteQuery(this SqlCommand sqlCmd, CommandType cmdType, out DataTable dtResult, params SqlParameter[] paras)
        {
            // Bool form on a caller's command with an explicit command type.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1805 *****\n");

            
            dtResult = new DataTable();
            try
            {
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType replaces the CommandType already on the command.
                sqlCmd.CommandType = cmdType;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    // True only after the full result has been loaded into dtResult.
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }

            #endregion

        #endregion
        #region Using Defined SqlConnection

            #region Using Create SqlCommand


            /// <summary>
            /// Execute a SQL command using given SqlConnection
            /// try to put the result to a DataTable object.
            /// </summary>
            /// <param name="strQuery">SQL query statement.</param>
            /// <param name="sqlConn">A SqlConnection.</param>
            /// <param name="dtResult">The DataTable object that will hold the result if query succeed.</param>
            /// <param name="paras">SqlParameter collection if you need any.</param>
            /// <returns>Returns true or false, depend on the success of query.</returns>
            public static bool ExecuteQuery(this string strQuery, SqlConnection sqlConn, out DataTable dtResult, params SqlParameter[] paras)
        {
            // Bool form on the caller's connection; the connection is closed on return even if it
            // came in open.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1858 *****\n");

            dtResult = new DataTable();
            try
            {

                // A command is created on the caller's connection just for this call.
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // Rows are copied out while the reader is open; the table keeps them after the
                    // connection closes.
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // Leaves the caller's connection Closed whichever way the call ended.
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }

            /// <summary>
            /// Execute a SQL command using given SqlConnection
            /// try to put the result to a DataTable object.
            /// </summary>
            /// <param name="strQuery">SQL query statement.</param>
            /// <param name="sqlConn">A SqlConnection.</param>
            /// <param name="cmdType">CommandType.</param>
            /// <param name="dtResult">The DataTable object that will hold the result if query succeed.</param>
            /// <param name="paras">SqlParameter collection if you need any.</param>
            /// <returns>Returns true or false, depend on the success of query.</returns>
            public static bool ExecuteQuery(this string strQuery, SqlConnection sqlConn, CommandType cmdType, out DataTable dtResult, params SqlParameter[] paras)
        {
            // Bool form on the caller's connection with an explicit command type.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1912 *****\n");

            dtResult = new DataTable();
            try
            {

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // strQuery is read as text or as a procedure name according to cmdType.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The caller's connection is closed in this finally on both the true and the
                    // false path.
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #endregion
        #region Using Defined Connection String

            #region Using Create SqlCommand

            /// <summary>
            /// Execute the query string using defined SqlConnection String
            /// try to put the result to a DataTable object.
            /// </summary>
            /// <param name="strQuery">SQL query statement.</param>
            /// <param name="strConnectionString">SqlConnection String</param>
            /// <param name="dtResult">The DataTable object that will hold the result if query succeed.</param>
            /// <param name="paras">SqlParameter collection if you need any.</param>
            /// <returns>Returns true or false, depend on the success of query.</returns>
            public static bool ExecuteQuery(this string strQuery, string strConnectionString, out DataTable dtResult, params SqlParameter[] paras)
        {
            // Bool form with a per-call connection string; false covers a bad string, a failed
            // open and a failed query alike.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@1965 *****\n");

            dtResult = new DataTable();
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                // A malformed string throws here and is turned into false by the outer catch.
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // Load fills dtResult from the only reader this call creates.
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The per-call connection is closed before the bool is returned.
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }

            /// <summary>
            /// Execute the query string using defined SqlConnection String
            /// try to put the result to a DataTable object.
            /// </summary>
            /// <param name="strQuery">SQL query statement.</param>
            /// <param name="strConnectionString">SqlConnection String</param>
            /// <param name="cmdType">CommandType.</param>
            /// <param name="dtResult">The DataTable object that will hold the result if query succeed.</param>
            /// <param name="paras">SqlParameter collection if you need any.</param>
            /// <returns>Returns true or false, depend on the success of query.</returns>
            public static bool ExecuteQuery(this string strQuery, string strConnectionString, CommandType cmdType, out DataTable dtResult, params SqlParameter[] paras)
        {
            // Bool form with a per-call connection string and an explicit command type.
            Console.WriteLine("\n***** SqlCommandExecuter.cs@2022 *****\n");

            dtResult = new DataTable();
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // With StoredProcedure, strQuery is the procedure name on the server the given
                // string points to.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // True is returned only after the load has finished.
                    dtResult.Load(sqlCmd.ExecuteReader(CommandBehavior.CloseConnection));
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }
            #endregion

        #endregion


#region Using DataReader

        /// <summary>
        /// Returns an open SqlDataReader on a new connection made from the default string. The
        /// connection stays open after the return and closes when the caller closes or disposes the
        /// reader, because of CommandBehavior.CloseConnection; a reader that is never closed keeps
        /// its connection open.
        /// </summary>
        public static SqlDataReader ExecuteReader(this string strQuery, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@2988 *****\n");

            // Starts as null; on every successful path it is replaced by the reader, and on
            // failures an exception is thrown instead.
            SqlDataReader drResult = null;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                // The new connection is always Closed here, so Open always runs; a failed Open
                // goes to the outer catch and is rethrown.
                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // CloseConnection passes ownership of the connection to the reader, which is
                    // why no finally in this overload closes the connection.
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (DbException ex)
                {
                    // Only a DbException, which SqlException derives from, closes the connection
                    // here before rethrowing; any other exception reaches the outer catch with the
                    // connection left as it is.
                    sqlConn.Close();
                    throw ex;
                }
                finally
                {
                    // The command is disposed and its parameters cleared while the caller still
                    // holds the reader; the connection itself is left to the reader.
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }

                // The caller must read and then close this reader; closing it also closes the
                // connection created above.
                return drResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Default-string reader with an explicit command type; the connection belongs to the
        /// returned reader in the same way.
        /// </summary>
        public static SqlDataReader ExecuteReader(this string strQuery, CommandType cmdType, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3043 *****\n");

              SqlDataReader drResult=null;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // With StoredProcedure, the returned reader walks the procedure's result set.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (DbException ex)
                {
                    // A DbException from ExecuteReader closes the new connection before the
                    // rethrow, so a failed call leaves no open connection.
                    sqlConn.Close();
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }

                return drResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a reader over a caller's command. Closing that reader closes the connection the
        /// command was bound to, and the command itself is disposed before the return.
        /// </summary>
        public static SqlDataReader ExecuteReader(this SqlCommand sqlCmd, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3097 *****\n");

            SqlDataReader drResult = null;
            try
            {
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // Forces Text over any CommandType on the caller's command.
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (DbException ex)
                {
                    // Unlike the overloads that build their own connection, this catch does not
                    // close the connection, so after a DbException the command's connection can
                    // remain open.
                    throw ex;
                }
                finally
                {
                    // Clears all of the caller's parameters on the command and disposes it, while
                    // the reader still uses its connection.
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }

                return drResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reader over a caller's command with an explicit command type; cmdType replaces the
        /// command's own setting.
        /// </summary>
        public static SqlDataReader ExecuteReader(this SqlCommand sqlCmd, CommandType cmdType, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3149 *****\n");

            SqlDataReader drResult = null;

            try
            {
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType decides how the command's CommandText is read.
                sqlCmd.CommandType = cmdType;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (DbException ex)
                {
                    // The connection is not closed on this path, so a failed call may leave it
                    // open.
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }

                return drResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a reader on the caller's connection. Closing that reader closes the caller's
        /// connection even if it was open before the call, because of
        /// CommandBehavior.CloseConnection.
        /// </summary>
        public static SqlDataReader ExecuteReader(this string strQuery, SqlConnection sqlConn, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3201 *****\n");

            SqlDataReader drResult = null;
            try
            {
                // A new command on the caller's connection, used only to start the reader and then
                // disposed.
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                // An already open connection is reused, but it will still be closed when the
                // returned reader is closed.
                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (DbException ex)
                {
                    // After a DbException the caller's connection is left as it is and stays open
                    // if it was opened above.
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }

                return drResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reader on the caller's connection with an explicit command type; closing the reader
        /// closes that connection.
        /// </summary>
        public static SqlDataReader ExecuteReader(this string strQuery, SqlConnection sqlConn, CommandType cmdType, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3254 *****\n");

            SqlDataReader drResult = null;

            try
            {
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // With StoredProcedure, strQuery names the procedure whose result the reader
                // returns.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (DbException ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }

                return drResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a reader on a connection built from the given string; the reader owns that
        /// connection and closing it releases the connection.
        /// </summary>
        public static SqlDataReader ExecuteReader(this string strQuery, string strConnectionString, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3306 *****\n");

            SqlDataReader drResult = null;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                // The given string applies to this call only and does not change the shared
                // default.
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (DbException ex)
                {
                    // A DbException closes the per-call connection before the rethrow, so no
                    // connection stays open after a failed call.
                    sqlConn.Close();
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }

                // On success the only route to closing this connection is closing the returned
                // reader.
                return drResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Per-call connection string with an explicit command type; the reader owns the connection
        /// as above.
        /// </summary>
        public static SqlDataReader ExecuteReader(this string strQuery, string strConnectionString, CommandType cmdType, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3362 *****\n");

            SqlDataReader drResult = null;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType decides whether strQuery is text or a procedure name.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (DbException ex)
                {
                    // Closes the new connection when ExecuteReader throws a DbException, then
                    // rethrows it.
                    sqlConn.Close();
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }

                return drResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
#endregion
#region fnTryExecuteReader

        /// <summary>
        /// Bool form of the default-string reader call. On true the caller must close drResult,
        /// which also closes its connection.
        /// </summary>
        public static bool ExecuteReader(this string strQuery, out SqlDataReader drResult, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3418 *****\n");

                  // Null until a reader is created, so drResult is null on every path that returns
                  // false.
                  drResult = null;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    // The connection stays open with the reader; the finally below disposes only
                    // the command.
                    return true;
                }
                catch
                {
                    // Any exception from ExecuteReader closes the per-call connection before false
                    // is returned, so a failed call leaves nothing open.
                    sqlConn.Close();
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }
            }
            catch
            {
                // A failed Open or any other early failure returns false, and drResult stays null.
                return false;
            }
        }

        /// <summary>
        /// Bool form of the default-string reader call with an explicit command type.
        /// </summary>
        public static bool ExecuteReader(this string strQuery, CommandType cmdType, out SqlDataReader drResult, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3472 *****\n");

            drResult = null;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // With StoredProcedure, strQuery names the procedure whose result set drResult
                // reads.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    // Closes the per-call connection on any failure of ExecuteReader.
                    sqlConn.Close();
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Bool form of the reader call on a caller's command; on true, closing drResult closes the
        /// command's connection.
        /// </summary>
        public static bool ExecuteReader(this SqlCommand sqlCmd, out SqlDataReader drResult, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3525 *****\n");

                 // Set before the try so that every false result carries a null reader.
                 drResult = null;
            try
            {
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // Forces Text over the caller's CommandType.
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    // This catch does not close the connection, so after a failed ExecuteReader
                    // the command's connection may remain open.
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Bool form on a caller's command with an explicit command type.
        /// </summary>
        public static bool ExecuteReader(this SqlCommand sqlCmd, CommandType cmdType, out SqlDataReader drResult, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3576 *****\n");

            drResult = null;
            try
            {
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // Replaces the command's CommandType with cmdType.
                sqlCmd.CommandType = cmdType;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    // Returns false without closing the connection taken from the command.
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Bool form of the reader call on the caller's connection; on true, closing drResult
        /// closes that connection.
        /// </summary>
        public static bool ExecuteReader(this string strQuery, SqlConnection sqlConn, out SqlDataReader drResult, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3627 *****\n");

            drResult = null;
            try
            {
                // A new command is created on the caller's connection for this call and disposed
                // in the finally.
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    // The caller's connection is left in whatever state it reached; it is not
                    // closed on this failure path.
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Bool form on the caller's connection with an explicit command type.
        /// </summary>
        public static bool ExecuteReader(this string strQuery, SqlConnection sqlConn, CommandType cmdType, out SqlDataReader drResult, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3679 *****\n");

            drResult = null;
            try
            {
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = cmdType;
                // cmdType decides how strQuery is read.
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    // No close on this path; if Open above succeeded, the caller's connection is
                    // still open when false comes back.
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Bool form of the reader call with a per-call connection string; on true, drResult owns
        /// that connection.
        /// </summary>
        public static bool ExecuteReader(this string strQuery, string strConnectionString, out SqlDataReader drResult, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3730 *****\n");

            drResult = null;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                // A malformed string throws here and the outer catch returns false with drResult
                // null.
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    // Any failure of ExecuteReader closes the per-call connection before returning
                    // false.
                    sqlConn.Close();
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Bool form with a per-call connection string and an explicit command type.
        /// </summary>
        public static bool ExecuteReader(this string strQuery, string strConnectionString, CommandType cmdType, out SqlDataReader drResult, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3785 *****\n");

            drResult = null;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // With StoredProcedure, strCommand-style procedure names go in strQuery.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strQuery;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    drResult = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                    return true;
                }
                catch
                {
                    // Closes the connection created for this call before reporting false.
                    sqlConn.Close();
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                }
            }
            catch
            {
                return false;
            }
        }

#endregion
#region fnExecuteNonQuery

        #region Using Default SqlConnectionString

            #region Using Create SqlCommand

            /// <summary>
            /// Runs a statement that returns no rows and returns SqlCommand.ExecuteNonQuery's
            /// count. Example: an update whose where clause matches two rows returns 2; statements
            /// other than insert, update and delete, or a batch run with SET NOCOUNT ON, report -1.
            /// </summary>
            public static int ExecuteCommand(this string strCommand, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3840 *****\n");

            
            // Starts at 0, but on failure the exception propagates, so this initial value is never
            // returned.
            int intAffectedLines = 0;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strCommand;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();


                try
                {
                    // The count is the number of rows changed by the statement, as reported by the
                    // server.
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // The per-call connection is closed and the command disposed whether the
                    // statement succeeded or threw.
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                // A failed Open or a malformed default string is passed to the caller from here.
                throw ex;
            }
        }

        /// <summary>
        /// Default-string command call with an explicit command type, for example a stored
        /// procedure that changes data.
        /// </summary>
        public static int ExecuteCommand(this string strCommand, CommandType cmdType, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3897 *****\n");

      
            int intAffectedLines = 0;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // With StoredProcedure, strCommand is the procedure name and the count reflects
                // the rows its statements changed.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strCommand;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // Closes the per-call connection after the command, successful or not.
                    sqlConn.Close();

                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

            #endregion

            #region Using Defined SqlCommand

        /// <summary>
        /// Runs a caller's command for its row count. The command is changed and disposed, and its
        /// connection closed, as in the other SqlCommand overloads.
        /// </summary>
        public static int ExecuteCommand(this SqlCommand sqlCmd, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@3953 *****\n");

            int intAffectedLines = 0;
            try
            {
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // Forces Text over any type the caller set on the command.
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // Returns the affected-row count reported for the caller's statement.
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // The caller's command leaves with no parameters and disposed, and its
                    // connection is closed even if it was open on entry.
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
          
        }

        /// <summary>
        /// Caller's command with an explicit command type.
        /// </summary>
        public static int ExecuteCommand(this SqlCommand sqlCmd, CommandType cmdType, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4007 *****\n");

            int intAffectedLines = 0;
            try
            {
                SqlConnection sqlConn = sqlCmd.Connection;

                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType replaces the command's own CommandType.
                sqlCmd.CommandType = cmdType;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The command's connection is closed here whatever its state before the call.
                    sqlConn.Close();

                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
            #endregion

        #endregion
#region Using Defined SqlConnection

            #region Using Create SqlCommand



            /// <summary>
            /// Runs a statement on the caller's connection and returns the row count; the
            /// connection is closed when this returns.
            /// </summary>
            public static int ExecuteCommand(this string strCommand, SqlConnection sqlConn, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4061 *****\n");

            int intAffectedLines = 0;
            try
            {
                // The command is created on the caller's connection for this call only.
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strCommand;
                sqlCmd.Parameters.AddRange(paras);

                // Opens the caller's connection only if it came in closed.
                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // Closes the caller's connection even if it was open before the call.
                    sqlConn.Close();

                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Caller's connection with an explicit command type.
        /// </summary>
        public static int ExecuteCommand(this string strCommand, SqlConnection sqlConn, CommandType cmdType, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4116 *****\n");

            int intAffectedLines = 0;
            try
            {
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType decides whether strCommand is text or a procedure name.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strCommand;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The caller's connection ends up closed on both the success and the failure
                    // path.
                    sqlConn.Close();

                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
            #endregion

        #endregion
        #region Using Defined Connection String

            #region Using Create SqlCommand

        /// <summary>
        /// Runs a statement on a connection built from the given string and returns the row count.
        /// </summary>
        public static int ExecuteCommand(this string strCommand, string strConnectionString, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4170 *****\n");

            int intAffectedLines = 0;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                // The string is used for this call only and never stored.
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strCommand;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // Count of rows changed, or -1 for statements that report no count.
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The per-call connection is closed whether the statement succeeded or threw.
                    sqlConn.Close();

                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Per-call connection string with an explicit command type.
        /// </summary>
        public static int ExecuteCommand(this string strCommand, string strConnectionString, CommandType cmdType, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4228 *****\n");

            int intAffectedLines = 0;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // With StoredProcedure, strCommand names the procedure to execute.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strCommand;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // Closes the per-call connection in all cases that got past Open.
                    sqlConn.Close();

                }

                return intAffectedLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

#endregion
#endregion

#region fnTryExecuteNonQuery

        #region Using Default SqlConnectionString

        #region Using Create SqlCommand

        /// <summary>
        /// Bool form of the default-string command call; any exception becomes false.
        /// </summary>
        public static bool ExecuteCommand(this string strCommand, out int intAffectedLines, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4286 *****\n");
              
            // Assigned first, so on false the count reads 0; this cannot be told apart from a
            // successful statement that changed no rows except through the bool.
            intAffectedLines = 0;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strCommand;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                    // True with the count from ExecuteNonQuery, which can be 0 or -1 and still
                    // mean success.
                    return true;
                }
                catch
                {
                    // Any failure of the statement becomes false and leaves the count at 0.
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }
            }
            catch
            {
                // A failed Open or a malformed default string also becomes false.
                return false;
            }
        }

        /// <summary>
        /// Bool form of the default-string command call with an explicit command type.
        /// </summary>
        public static bool ExecuteCommand(this string strCommand, CommandType cmdType, out int intAffectedLines, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4342 *****\n");

            intAffectedLines = 0;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = defaultConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType selects text or stored procedure for strCommand.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strCommand;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The finally closes the per-call connection before the bool is returned.
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Using Defined SqlCommand
        /// <summary>
        /// Bool form on a caller's command; the command is still changed and disposed as in the
        /// throwing form.
        /// </summary>
        public static bool ExecuteCommand(this SqlCommand sqlCmd, out int intAffectedLines, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4397 *****\n");

            intAffectedLines = 0;
            try
            {
                // A command with no connection makes the State check throw, and the outer catch
                // returns false.
                SqlConnection sqlConn = sqlCmd.Connection;
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // Forces Text over the caller's CommandType.
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // Closes the command's connection and disposes the command on the true and the
                    // false path.
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Bool form on a caller's command with an explicit command type.
        /// </summary>
        public static bool ExecuteCommand(this SqlCommand sqlCmd, CommandType cmdType, out int intAffectedLines, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4450 *****\n");

            intAffectedLines = 0;
            try
            {
                SqlConnection sqlConn = sqlCmd.Connection;
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType replaces the command's own CommandType.
                sqlCmd.CommandType = cmdType;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The command's connection is closed even if the caller had it open.
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #endregion
        #region Using Defined SqlConnection

        #region Using Create SqlCommand
        /// <summary>
        /// Bool form on the caller's connection; the connection is closed before returning on every
        /// path that reaches the inner try.
        /// </summary>
        public static bool ExecuteCommand(this string strCommand, SqlConnection sqlConn, out int intAffectedLines, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4503 *****\n");

            intAffectedLines = 0;
            try
            {
                // A new command on the caller's connection, used for this call only.
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strCommand;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // Leaves the caller's connection Closed regardless of its state on entry.
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Bool form on the caller's connection with an explicit command type.
        /// </summary>
        public static bool ExecuteCommand(this string strCommand, SqlConnection sqlConn, CommandType cmdType, out int intAffectedLines, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4557 *****\n");

            intAffectedLines = 0;
            try
            {
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // cmdType decides whether strCommand is a statement or a procedure name.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strCommand;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // Closes the caller's connection in this finally on both outcomes.
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }
        #endregion


        #region Using Defined Connection String
        /// <summary>
        /// Bool form with a per-call connection string; false covers a bad string, a failed open
        /// and a failed statement.
        /// </summary>
        public static bool ExecuteCommand(this string strCommand, string strConnectionString, out int intAffectedLines, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4610 *****\n");

            intAffectedLines = 0;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                // A malformed string throws here and becomes false in the outer catch.
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.CommandText = strCommand;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    // True carries the server's affected-row count for the statement.
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Bool form with a per-call connection string and an explicit command type.
        /// </summary>
        public static bool ExecuteCommand(this string strCommand, string strConnectionString, CommandType cmdType, out int intAffectedLines, params SqlParameter[] paras)
        {
            Console.WriteLine("\n***** SqlCommandExecuter.cs@4667 *****\n");

            intAffectedLines = 0;
            try
            {
                SqlConnection sqlConn = new SqlConnection();
                sqlConn.ConnectionString = strConnectionString;

                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandTimeout = defaultCommandTimeout;
                // With StoredProcedure, strCommand is the procedure name on the server that the
                // given string points to.
                sqlCmd.CommandType = cmdType;
                sqlCmd.CommandText = strCommand;
                sqlCmd.Parameters.AddRange(paras);

                if (sqlConn.State == ConnectionState.Closed)
                    sqlConn.Open();

                try
                {
                    intAffectedLines = sqlCmd.ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlCmd.Parameters.Clear();
                    sqlCmd.Dispose();
                    // The per-call connection is closed before the bool is returned.
                    sqlConn.Close();

                }
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #endregion
        #endregion

        #region nested class PromptConnectionString

        /// <summary>
        /// Holds the credentials dialog used by CheckSQLsetup; its only member builds, shows and
        /// reads a new form on each call.
        /// </summary>
        public static class PromptConnectionString
        {
            /// <summary>
            /// Returns the typed password, or an empty string when the dialog does not end with OK.
            /// The server, catalog and user refs are written back only on OK, so on any other
            /// result the caller keeps the values it passed in.
            /// </summary>
            public static string Ask(string caption, string pwPrompt, string srvPrompt, ref string srv, string catPrompt, ref string cat, string usrPrompt, ref string usr)
            {
                // A fixed-size 400 by 210 dialog without maximize or minimize boxes, kept out of
                // the taskbar and centered on the screen.
                Form prompt = new Form()
                {
                    Width = 400,
                    Height = 210,
                    FormBorderStyle = FormBorderStyle.FixedDialog,
                    MaximizeBox = false,
                    MinimizeBox = false,
                    ShowInTaskbar = false,

                    Text = caption,
                    StartPosition = FormStartPosition.CenterScreen
                };


                // This 10-point font is given only to the password label and box; the other labels
                // and boxes keep the form's default font.
                Font font_10 = new Font("Microsoft Sans Serif", 10);

                Label pwLabel = new Label() { Left = 20, Top = 21, Text = pwPrompt, Font = font_10 };
                TextBox pwdBox = new TextBox() { Left = 90, Top = 18, Width = 270, Font = font_10 };
                // PasswordChar only masks what is shown; pwdBox.Text still returns the characters
                // actually typed.
                pwdBox.PasswordChar = '•';

                Label srvLabel = new Label() { Left = 20, Top = 53, Text = srvPrompt };
                // The server box starts with the caller's srv value, so the user edits the current
                // setting instead of typing it from scratch.
                TextBox srvBox = new TextBox() { Left = 90, Top = 50, Width = 270, Text = srv };

                Label catLabel = new Label() { Left = 20, Top = 83, Text = catPrompt };
                // Prefilled from cat, read back only when the dialog ends with OK.
                TextBox catBox = new TextBox() { Left = 90, Top = 80, Width = 270, Text = cat };

                Label usrLabel = new Label() { Left = 20, Top = 113, Text = usrPrompt };
                // Prefilled from usr, read back only when the dialog ends with OK.
                TextBox usrBox = new TextBox() { Left = 90, Top = 110, Width = 270, Text = usr };

                // Setting DialogResult on the button makes a click end ShowDialog with OK; the
                // Click handler closes the form as well.
                Button confirmation = new Button() { Text = "Ok", Left = 250, Width = 100, Top = 140, DialogResult = DialogResult.OK };
                confirmation.Click += (sender, e) => { prompt.Close(); };

                prompt.Controls.Add(pwdBox);
                prompt.Controls.Add(srvBox);
                prompt.Controls.Add(catBox);
                prompt.Controls.Add(usrBox);
                prompt.Controls.Add(confirmation);

                prompt.Controls.Add(pwLabel);
                prompt.Controls.Add(srvLabel);
                prompt.Controls.Add( catLabel);
                prompt.Controls.Add( usrLabel);

                // Makes the Enter key press the Ok button, so typing a password and pressing Enter
                // confirms the dialog.
                prompt.AcceptButton = confirmation;

                // Blocks until the form closes. There is no cancel button, so Cancel comes back
                // when the user closes the window instead of pressing Ok.
                var r = prompt.ShowDialog();

                if (r == DialogResult.Cancel)
                {
                    // ApplicationExit sets exitRequested and, in a WinForms app, returns, so
                    // execution continues to the next check and the method returns an empty
                    // string.
                    ApplicationExit();
                }

                // Any result other than OK, Cancel included, returns an empty string and leaves
                // the refs unchanged.
                if (r != DialogResult.OK)
                    return "";

                // The edited values are copied back only on the OK path, as the caller's next
                // connection string parts.
                srv = srvBox.Text;
                cat = catBox.Text;
                usr = usrBox.Text;
                // An empty password box also returns an empty string, which CheckSQLsetup treats
                // as "ask again".
                return pwdBox.Text;
            }

        }

        #endregion
#endregion
        #region Private Filed
        /// <summary>
        /// Read from Globalspace.SystemSqlConnectionString once, when the class is first
        /// initialized. It is not readonly because CheckSQLsetup and CheckSqlOpen replace it, and
        /// every default-string method reads it at call time.
        /// </summary>
        static string defaultConnectionString = Globalspace.SystemSqlConnectionString;
        /// <summary>
        /// Applied as CommandTimeout to every command run here, including commands the caller
        /// built, so it overrides their own setting. For SqlCommand the value is in seconds and 0
        /// means no limit.
        /// </summary>
        static readonly int defaultCommandTimeout = Globalspace.SystemSqlCommandTimeout;
        #endregion      
    }
}
