/*
 * Reads one typed setting from a database table keyed by its first column, and repairs or creates
 * that row from caller-supplied defaults when the stored value is missing or unusable. Each
 * ReadConfig call builds the column list and one parameter per default. It then loops: query the
 * row whose first column equals the first default, convert its second column to T, and return on
 * success; otherwise update or insert from the defaults and query again. For bool, the stored text
 * must be exactly "是" or "否". One overload throws on failure, the other returns false.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ClassLibrary.UserClass;

namespace ClassLibrary.SystemClass
{
    /// <summary> 根据应用程序配置文件中的系统管理参数配置表, 读取与配置系统配置参数 </summary>
    /// <remarks> 系统管理参数配置表，实例：
    ///                  TableName:[copw00_x_w]
    ///                  Structure:[C00_1A(主键 nvarchar(50) not null),C00_1A01 nvarchar(50),C00_1A02 nvarchar(50) not null]
    ///                  Data: - C00_1A    - C00_1A01  - C00_1A02
    ///                                ( 同一系统 ) ( 参数名称 )(参数字符值/数值/布尔值）
    ///                           - FWQ        - IP         - 127.0.0.1
    ///                           - FWQ        - DK         - 7200
    ///                           - FWQ        - PWD        - ********
    ///                           - FWQ        - MAXCONNECT - 5000
    /// </remarks>
    /// <typeparam name="T"> 非布尔类型的调用返回值 </typeparam>
    public class SystemConfigReadManager<T>
    {
        #region( 类变量 )
        /// <summary>
        /// Captured from Globalspace when the type is first used. As the class is generic, each
        /// closed SystemConfigReadManager&lt;T&gt; keeps its own copy of these three statics. Only
        /// the parameterless constructor reads them.
        /// </summary>
        private static string defaultSystemConnectionString = Globalspace.SystemSqlConnectionString; // 系统管理参数配置表 - 数据库连接串
        private static string defaultSystemConfigTableName = Globalspace.SystemConfigTableName; // 系统管理参数配置表 - 表名
        private static string[] defaultSystemConfigTableStruct = Globalspace.SystemConfigTableStruct; // 系统管理参数配置表 - 表字段集
        #endregion

        #region( 类属性 )
        /// <summary>
        /// Per-instance target: the connection used for every query and write, the table name, and
        /// the column list whose first entry is the key column and whose second is the value
        /// column.
        /// </summary>
        private SqlConnection SystemSqlConnection { get; set; } // 系统管理参数配置表 - 数据库连接串
        private string SystemConfigTableName { get; set; } // 系统管理参数配置表 - 表名
        private string[] SystemConfigTableStruct { get; set; } // 系统管理参数配置表 - 表字段集
        #endregion

        #region( 构造方法 - 无参 )
        /// <summary>
        /// Builds a new SqlConnection from the default connection string; the static ReadConfig_
        /// overloads without connection arguments go through here.
        /// </summary>
        public SystemConfigReadManager()
        {
            try
            {
                this.SystemSqlConnection = new SqlConnection();
                this.SystemSqlConnection.ConnectionString = defaultSystemConnectionString;
                this.SystemConfigTableName = defaultSystemConfigTableName;
                this.SystemConfigTableStruct = defaultSystemConfigTableStruct;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region( 构造方法 - 有参 )
        /// <param name="inputSqlConnection"> 数据库连接串 </param>
        /// <param name="inputString"> 系统管理参数配置表表名 </param>
        /// <param name="inputArray"> 系统管理参数配置表字段集 </param>
        public SystemConfigReadManager(SqlConnection inputSqlConnection, string inputString, string[] inputArray)
        {
            try
            {
                // Keeps a reference to the caller's connection object, so every query and write of
                // this instance goes through that same object.
                this.SystemSqlConnection = inputSqlConnection;
                this.SystemConfigTableName = inputString;
                this.SystemConfigTableStruct = inputArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <param name="inputConnectionString"> 数据库连接配置字符串 </param>
        /// <param name="inputString"> 系统管理参数配置表表名 </param>
        /// <param name="inputArray"> 系统管理参数配置表字段集 </param>
        public SystemConfigReadManager(string inputConnectionString, string inputString, string[] inputArray)
        {
            try
            {
                this.SystemSqlConnection = new SqlConnection();
                this.SystemSqlConnection.ConnectionString = inputConnectionString;
                this.SystemConfigTableName = inputString;
                this.SystemConfigTableStruct = inputArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region( 依配置读取函数 - 非布尔型 )
        /// <param name="defaultValue"> 参数默认值 </param>
        /// <returns> 返回值类型为T, 即先指定类型 </returns>
        public T ReadConfig(string[] defaultValue)
        {
            // Stays default(T) until a conversion succeeds; it is assigned only just before the
            // loop breaks.
            T tResult = default(T);
            try
            {
                // Needs a key column and a value column, and exactly one default per column: with
                // columns {A, B, C} the defaults must be three strings, such as {key, value,
                // third}. A count mismatch, or a null array, ends in an exception.
                if (this.SystemConfigTableStruct.GetLength(0) >= 2 &&
                    defaultValue.GetLength(0) == this.SystemConfigTableStruct.GetLength(0))
                {
                    // 建立查询字段字符串
                    string colNames = string.Empty;
                    SqlParameterBuilder spb = new SqlParameterBuilder();
                    for (int i = 0; i < this.SystemConfigTableStruct.GetLength(0); i++)
                    {
                        // Builds the comma list used by both select and insert: {A, B, C} gives
                        // ",A,B,C", and the Trim below removes the leading comma to leave "A,B,C".
                        colNames = colNames + "," + this.SystemConfigTableStruct[i];

                        // Parameter @i carries defaultValue[i] as a VarChar of size 50. @0 is the
                        // key used in every where clause, and @1 is the value written by updates.
                        // Table and column names go into the SQL text as given; only values travel
                        // as parameters.
                        spb.AddParameter("@" + i, SqlDbType.VarChar, 50, defaultValue[i]);
                    }
                    colNames = colNames.Trim(',');


                    // Exits only through break after a successful conversion, or through an
                    // exception. Every repair or insert is followed by a fresh query, so the value
                    // returned is always one read back from the table.
                    while (true) // 循环读取
                    {
                        // 在配置文件对应表中查询相应字段
                        DataTable dtRead = new DataTable();
                        // 在配置文件对应表中查询相应字段
                        string querySql = string.Format( "select {0} from {1} where {2}=@0" ,
                            colNames , this.SystemConfigTableName , this.SystemConfigTableStruct[0] );
                        try
                        {
                            // Only parameter @0 is sent; for the example columns the query is
                            // "select A,B,C from table where A=@0".
                            dtRead = SqlCommandExecuter.ExecuteQuery( querySql , this.SystemSqlConnection ,
                                new SqlParameter[] { spb.Parameters[0] } );
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }


                        // Only Rows[0] is read; any further rows with the same key are ignored.
                        if (dtRead.Rows.Count > 0) // 表中已配置使用默认值前, 必须判定是否已配置
                        {
                            if (typeof(T) == typeof(bool)) // ex: 是否
                            {
                                // Exact ordinal comparison of the cell text: "是" gives true and
                                // "否" gives false. Anything else, including a DBNull cell whose
                                // text is empty, goes to the repair branch.
                                if (dtRead.Rows[0][this.SystemConfigTableStruct[1]].ToString() == "是")
                                {
                                    tResult = (T)Convert.ChangeType(true, typeof(T));
                                    break;
                                }
                                else if (dtRead.Rows[0][this.SystemConfigTableStruct[1]].ToString() == "否")
                                {
                                    tResult = (T)Convert.ChangeType(false, typeof(T));
                                    break;
                                }
                                else
                                {
                                    // 对于不合法的表中值, 则强行改成调用默认值
                                    if (defaultValue[1] == "是" || defaultValue[1] == "否")
                                    {
                                        // 更新值
                                        string updateSql = string.Format( "update {0} set {1}=@1 where {2}=@0" ,
                                            this.SystemConfigTableName , this.SystemConfigTableStruct[1] , this.SystemConfigTableStruct[0] );
                                        // Overwrites the value column of the keyed row with @1,
                                        // the default, and queries again. A default other than "是"
                                        // or "否" is rejected before anything is written.
                                        SqlCommandExecuter.ExecuteCommand( updateSql , this.SystemSqlConnection , spb.GetParameters( new int[] { 0 , 1 } ) );
                                        continue;
                                    }
                                    else
                                        throw new Exception("默认值必须为\"是\"或\"否\"!");
                                }
                            }
                            else // ex: 数值 or 字符串
                            {
                                try // 尝试调用配置文件表中值
                                {
                                    // Converts the cell object itself, so a numeric column can
                                    // feed an int T directly. A DBNull cell, or text such as "abc"
                                    // for int, throws and falls through to the default.
                                    tResult = (T)Convert.ChangeType(dtRead.Rows[0][this.SystemConfigTableStruct[1]], typeof(T));
                                    break;
                                }
                                catch // 调用默认值
                                {
                                    try
                                    {
                                        // The converted value is discarded; this only checks that
                                        // the default string converts to T before it is written.
                                        // For example, "5000" passes for int, while "five" throws.
                                        T temp = (T)Convert.ChangeType(defaultValue[1], typeof(T));
                                    }
                                    catch (Exception ex)
                                    {
                                        throw ex;
                                    }
                                    // 更新值
                                    string updateSql = string.Format( "update {0} set {1}=@1 where {2}=@0" ,
                                        this.SystemConfigTableName , this.SystemConfigTableStruct[1] , this.SystemConfigTableStruct[0] );
                                    // Replaces the unusable stored value with the default and
                                    // loops. For T=int with stored "abc" and default "5000", the
                                    // next pass reads "5000" and returns 5000.
                                    SqlCommandExecuter.ExecuteCommand( updateSql , this.SystemSqlConnection , spb.GetParameters( new int[] { 0 , 1 } ) );
                                    continue;
                                }
                            }
                        }
                        else // 插入默认记录
                        {
                            // No row exists for the key, so every default is inserted, one per
                            // column, after the same validity checks as the repair branches.
                            if (typeof(T) == typeof(bool)) // ex: 是否
                            {
                                if (defaultValue[1] == "是" || defaultValue[1] == "否")
                                {
                                    // 生成查询语句
                                    string insertSql = string.Format( "insert into {0}({1}) values({2})" ,
                                        this.SystemConfigTableName , colNames , spb.GetParametersName() );
                                    // 插入
                                    SqlCommandExecuter.ExecuteCommand( insertSql , this.SystemSqlConnection , spb.Parameters );
                                    // After the insert, the loop queries again and reads the newly
                                    // written "是" or "否" back.
                                    continue;
                                }
                                else
                                    throw new Exception("默认值必须为\"是\"或\"否\"!");
                            }
                            else // ex: 数值 or 字符串
                            {
                                try
                                {
                                    // Same conversion check as above. The insert that follows has
                                    // no continue, but it falls to the end of the loop body, which
                                    // also queries again.
                                    T temp = (T)Convert.ChangeType(defaultValue[1], typeof(T));
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                // 生成插入语句
                                string insertSql = string.Format( "insert into {0}({1}) values({2})" ,
                                       this.SystemConfigTableName , colNames , spb.GetParametersName() );
                                // 插入
                                SqlCommandExecuter.ExecuteCommand( insertSql , this.SystemSqlConnection , spb.Parameters );
                            }
                        }
                    }
                    // Reached only through break, so tResult holds the value converted from the
                    // table.
                    return tResult;
                }
                else
                    throw new Exception("输入默认值字段数与输入表字段数不一致!");
            }
            catch (Exception ex)
            {
                // Every failure in this overload, including query errors and invalid defaults,
                // reaches the caller as an exception.
                throw ex;
            }
        }
        /// <param name="defaultValue"> 参数默认值 </param>
        /// <param name="tResult"> 返回值类型为T, 即先指定类型 </param>
        /// <returns> 判定函数是否成功运行 </returns>
        public bool ReadConfig(string[] defaultValue, out T tResult)
        {
            // Same steps as the overload above, but failures return false instead of throwing: a
            // column/default count mismatch, a failed query, a bool default other than "是" or "否",
            // a default that does not convert, or any exception caught below. tResult is assigned
            // only just before a successful break, so a false result always leaves it at
            // default(T).
            tResult = default(T);
            try
            {
                if (this.SystemConfigTableStruct.GetLength(0) >= 2 &&
                    defaultValue.GetLength(0) == this.SystemConfigTableStruct.GetLength(0))
                {
                    // 建立查询字段字符串
                    string colNames = string.Empty;
                    SqlParameterBuilder spb = new SqlParameterBuilder();
                    for (int i = 0; i < this.SystemConfigTableStruct.GetLength(0); i++)
                    {
                        colNames = colNames + "," + this.SystemConfigTableStruct[i];

                        spb.AddParameter("@" + i, SqlDbType.VarChar, 50, defaultValue[i]);
                    }
                    colNames = colNames.Trim(',');


                    while (true) // 循环读取
                    {
                        // 在配置文件对应表中查询相应字段
                        DataTable dtRead = new DataTable();
                        // 在配置文件对应表中查询相应字段
                        string querySql = string.Format( "select {0} from {1} where {2}=@0" ,
                            colNames , this.SystemConfigTableName , this.SystemConfigTableStruct[0] );
                        try
                        {
                            dtRead = SqlCommandExecuter.ExecuteQuery( querySql , this.SystemSqlConnection ,
                                new SqlParameter[] { spb.Parameters[0] } );
                        }
                        catch
                        {
                            // A failed query returns false at once, with nothing updated or
                            // inserted on this pass.
                            return false;
                        }


                        if (dtRead.Rows.Count > 0) // 表中已配置使用默认值前, 必须判定是否已配置
                        {
                            if (typeof(T) == typeof(bool)) // ex: 是否
                            {
                                if (dtRead.Rows[0][this.SystemConfigTableStruct[1]].ToString() == "是")
                                {
                                    tResult = (T)Convert.ChangeType(true, typeof(T));
                                    break;
                                }
                                else if (dtRead.Rows[0][this.SystemConfigTableStruct[1]].ToString() == "否")
                                {
                                    tResult = (T)Convert.ChangeType(false, typeof(T));
                                    break;
                                }
                                else
                                {
                                    // 对于不合法的表中值, 则强行改成调用默认值
                                    if (defaultValue[1] == "是" || defaultValue[1] == "否")
                                    {
                                        // 更新值
                                        string updateSql = string.Format( "update {0} set {1}=@1 where {2}=@0" ,
                                            this.SystemConfigTableName , this.SystemConfigTableStruct[1] , this.SystemConfigTableStruct[0] );
                                        SqlCommandExecuter.ExecuteCommand( updateSql , this.SystemSqlConnection , spb.GetParameters( new int[] { 0 , 1 } ) );
                                        continue;
                                    }
                                    else
                                        return false;
                                }
                            }
                            else // ex: 数值 or 字符串
                            {
                                try // 尝试调用配置文件表中值
                                {
                                    tResult = (T)Convert.ChangeType(dtRead.Rows[0][this.SystemConfigTableStruct[1]], typeof(T));
                                    break;
                                }
                                catch // 调用默认值
                                {
                                    try
                                    {
                                        T temp = (T)Convert.ChangeType(defaultValue[1], typeof(T));
                                    }
                                    catch
                                    {
                                        // A default that does not convert returns false before the
                                        // stored value is replaced.
                                        return false;
                                    }
                                    // 更新值
                                    string updateSql = string.Format( "update {0} set {1}=@1 where {2}=@0" ,
                                        this.SystemConfigTableName , this.SystemConfigTableStruct[1] , this.SystemConfigTableStruct[0] );
                                    SqlCommandExecuter.ExecuteCommand( updateSql , this.SystemSqlConnection , spb.GetParameters( new int[] { 0 , 1 } ) );
                                    continue;
                                }
                            }
                        }
                        else // 插入默认记录
                        {
                            if (typeof(T) == typeof(bool)) // ex: 是否
                            {
                                if (defaultValue[1] == "是" || defaultValue[1] == "否")
                                {
                                    // 生成查询语句
                                    string insertSql = string.Format( "insert into {0}({1}) values({2})" ,
                                        this.SystemConfigTableName , colNames , spb.GetParametersName() );
                                    // 插入
                                    SqlCommandExecuter.ExecuteCommand( insertSql , this.SystemSqlConnection , spb.Parameters );
                                    continue;
                                }
                                else
                                    return false;
                            }
                            else // ex: 数值 or 字符串
                            {
                                try
                                {
                                    T temp = (T)Convert.ChangeType(defaultValue[1], typeof(T));
                                }
                                catch
                                {
                                    return false;
                                }
                                // 生成插入语句
                                string insertSql = string.Format( "insert into {0}({1}) values({2})" ,
                                       this.SystemConfigTableName , colNames , spb.GetParametersName() );
                                // 插入
                                SqlCommandExecuter.ExecuteCommand( insertSql , this.SystemSqlConnection , spb.Parameters );
                            }
                        }
                    }
                    // True only after a value was read back from the table and converted.
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                // Also catches exceptions from the update and insert calls, which are not wrapped
                // individually in this overload.
                return false;
            }
        }
        #endregion

        #region( 静态调用方法 - 非布尔型 )
        #region( 静态调用方法 - 个性化连接字符串 )

        /// <param name="defaultValue"> 参数默认值 </param>
        /// <returns> 返回值类型为T, 即先指定类型 </returns>
        public static T ReadConfig_(string[] defaultValue)
        {
            // A new instance, and with it a new SqlConnection built from the default connection
            // string, is created on each call.
            SystemConfigReadManager<T> mCMI = new SystemConfigReadManager<T>();
            return mCMI.ReadConfig(defaultValue);
        }

        #endregion

        #region( 静态调用方法 - 自定义连接字符串 )
        /// <param name="sqlConn"> 数据库连接串 </param>
        /// <param name="strTableName"> 系统管理参数配置表表名 </param>
        /// <param name="aryTableStruct"> 系统管理参数配置表字段集 </param>
        /// <returns> 调用前声明类型输出值 </returns>
        public static T ReadConfig_(SqlConnection sqlConn, string strTableName, string[] aryTableStruct, string[] defaultValue)
        {
            // Uses the caller's connection object; the instance is dropped after the single read.
            SystemConfigReadManager<T> mCMI = new SystemConfigReadManager<T>(sqlConn, strTableName, aryTableStruct);
            return mCMI.ReadConfig(defaultValue);
        }
        /// <param name="strConn"> 数据库连接配置字符串 </param>
        /// <param name="strTableName"> 系统管理参数配置表表名 </param>
        /// <param name="aryTableStruct"> 系统管理参数配置表字段集 </param>
        /// <returns> 调用前声明类型输出值 </returns>
        public static T ReadConfig_(string strConn, string strTableName, string[] aryTableStruct, string[] defaultValue)
        {
            // Each call builds its own SqlConnection from strConn.
            SystemConfigReadManager<T> mCMI = new SystemConfigReadManager<T>(strConn, strTableName, aryTableStruct);
            return mCMI.ReadConfig(defaultValue);
        }
        #endregion
        #endregion

        #region( 静态调用方法 - 布尔型 )
        #region( 静态调用方法 - 个性化连接字符串 )
        /// <param name="defaultValue"> 参数默认值 </param>
        /// <param name="tResult"> 返回值类型为T, 即先指定类型 </param>
        /// <returns> 判定函数是否成功运行 </returns>
        public static bool ReadConfig_(string[] defaultValue, out T tResult)
        {
            // Works for any T, bool or not; the bool result reports success, not the value of the
            // setting.
            SystemConfigReadManager<T> mCMI = new SystemConfigReadManager<T>();
            return mCMI.ReadConfig(defaultValue, out tResult);
        }
        #endregion

        #region( 静态调用方法 - 自定义连接字符串 )
        /// <param name="sqlConn"> 数据库连接串 </param>
        /// <param name="strTableName"> 系统管理参数配置表表名 </param>
        /// <param name="aryTableStruct"> 系统管理参数配置表字段集 </param>
        /// <returns> 判定函数是否成功运行 </returns>
        public static bool ReadConfig_(SqlConnection sqlConn, string strTableName, string[] aryTableStruct, string[] defaultValue, out T tResult)
        {
            // Same as the SqlConnection overload above, with failure reported through the result
            // instead of an exception.
            SystemConfigReadManager<T> mCMI = new SystemConfigReadManager<T>(sqlConn, strTableName, aryTableStruct);
            return mCMI.ReadConfig(defaultValue, out tResult);
        }
        /// <param name="strConn"> 数据库连接配置字符串 </param>
        /// <param name="strTableName"> 系统管理参数配置表表名 </param>
        /// <param name="aryTableStruct"> 系统管理参数配置表字段集 </param>
        /// <returns> 判定函数是否成功运行 </returns>
        public static bool ReadConfig_(string strConn, string strTableName, string[] aryTableStruct, string[] defaultValue, out T tResult)
        {
            // Each call builds its own SqlConnection from strConn, while the SqlConnection
            // overload reuses the caller's object.
            SystemConfigReadManager<T> mCMI = new SystemConfigReadManager<T>(strConn, strTableName, aryTableStruct);
            return mCMI.ReadConfig(defaultValue, out tResult);
        }
        #endregion
        #endregion
    }
}
