/*
 * Converts data into a DataTable in two ways. In-memory sequences are copied by reflection over
 * the public properties of T. LINQ to SQL queries are run through the DataContext's connection and
 * their reader is loaded. Each way has two overloads: one that throws on failure, and one that
 * reports failure as false through an out table. The out overloads assign a fresh table before any
 * work, so after a failure the caller may get an empty or partly filled table rather than null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Linq;
using System.Reflection;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// DataTable转化器类
    /// </summary>
    public static class DataTableConverter
    {
        #region 泛型扩展方法

        /// <summary>
        /// 枚举转换为DataTable
        /// </summary>
        /// <typeparam name="T">泛型类型</typeparam>
        /// <param name="inputEnumer">输入枚举</param>
        /// <returns>转化后的DataTable</returns>
        public static DataTable ToDataTable<T>(this IEnumerable<T> inputEnumer)
        {
            try
            {
                DataTable dtResult = new DataTable();
                // One column is made per property, and one row value per property, so both loops
                // below use this same array and stay aligned by property name.
                PropertyInfo[] propertyInfos = typeof(T).GetProperties();

                #region 构建DataTable的标题

                foreach (PropertyInfo item in propertyInfos)
                {
                    //确定列类型
                    Type columnType = item.PropertyType;
                    // DataTable columns cannot take Nullable<T>, so the underlying type is used.
                    // For example, an int? Age property becomes an Int32 column named Age, and a
                    // null Age is later written as DBNull.Value.
                    if (columnType.IsGenericType && columnType.GetGenericTypeDefinition() == typeof(System.Nullable<>))
                        columnType = columnType.GetGenericArguments()[0];

                    //添加此列
                    dtResult.Columns.Add(item.Name, columnType);
                }

                #endregion

                #region 添加数据行到DataTable

                // An empty sequence yields a table with columns but no rows; a null sequence fails
                // here and the exception is rethrown.
                foreach (T item in inputEnumer)
                {
                    // NewRow gives a row shaped by the columns built above, but it is not part of
                    // the table until Rows.Add below.
                    DataRow insertRow = dtResult.NewRow();
                    foreach (PropertyInfo info in propertyInfos)
                        insertRow[info.Name] = (info.GetValue(item, null) ?? DBNull.Value);

                    dtResult.Rows.Add(insertRow);
                }

                #endregion

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 枚举转换为DataTable
        /// </summary>
        /// <typeparam name="T">泛型类型</typeparam>
        /// <param name="inputEnumer">输入枚举</param>
        /// <param name="dtResult">输出的DataTable</param>
        /// <returns>转换成功标志</returns>
        public static bool ToDataTable<T>(this IEnumerable<T> inputEnumer, out DataTable dtResult)
        {
            // The out parameter must be assigned before any return, including the one in the catch
            // block.
            dtResult = null;
            try
            {
                // The table is created before anything can fail, so on failure dtResult holds
                // whatever was built so far rather than null.
                dtResult = new DataTable();
                PropertyInfo[] propertyInfos = typeof(T).GetProperties();

                #region 构建DataTable的标题

                foreach (PropertyInfo item in propertyInfos)
                {
                    //确定列类型
                    Type columnType = item.PropertyType;
                    if (columnType.IsGenericType && columnType.GetGenericTypeDefinition() == typeof(System.Nullable<>))
                        columnType = columnType.GetGenericArguments()[0];

                    //添加此列
                    dtResult.Columns.Add(item.Name, columnType);
                }

                #endregion

                #region 添加数据行到DataTable

                foreach (T item in inputEnumer)
                {
                    DataRow insertRow = dtResult.NewRow();
                    foreach (PropertyInfo info in propertyInfos)
                        insertRow[info.Name] = (info.GetValue(item, null) ?? DBNull.Value);

                    dtResult.Rows.Add(insertRow);
                }

                #endregion

                return true;
            }
            catch
            {
                // Any failure, such as a duplicate column name or a property getter throwing, ends
                // here with dtResult still set to the partial table.
                return false;
            }
        }

        #endregion

        #region LINQ扩展方法

        /// <summary>
        /// 可查询数据集合转换为DataTable
        /// </summary>
        /// <param name="inputQuery">输入数据集合</param>
        /// <param name="inputContext">数据库上下文</param>
        /// <returns>转化后的DataTable</returns>
        public static DataTable ToDataTable(this IQueryable inputQuery, DataContext inputContext)
        {
            try
            {
                //预定义
                DataTable dtResult = new DataTable();

                //加载数据到DataTable
                DbCommand dbCommand = inputContext.GetCommand(inputQuery);
                // A connection that is already open is used as is and left open; only a connection
                // opened here is closed in the finally block below.
                bool openedHere = inputContext.Connection.State == ConnectionState.Closed;
                if (openedHere)
                    inputContext.Connection.Open();

                try
                {
                    // The query runs only here. Load takes its columns from the result set's
                    // schema, not from the entity type, and reads every row from the reader.
                    dtResult.Load(dbCommand.ExecuteReader());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // The finally block runs on success and on failure, so a connection opened
                    // above is never left open by this method.
                    if (openedHere)
                        inputContext.Connection.Close();
                }

                return dtResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 可查询数据集合转换为DataTable
        /// </summary>
        /// <param name="inputQuery">输入数据集合</param>
        /// <param name="inputContext">数据库上下文</param>
        /// <param name="dtResult">输出的DataTable</param>
        /// <returns>转换成功标志</returns>
        public static bool ToDataTable(this IQueryable inputQuery, DataContext inputContext, out DataTable dtResult)
        {
            dtResult = null;
            try
            {
                dtResult = new DataTable();
                // GetCommand only translates the query into a DbCommand; nothing is sent to the
                // database until ExecuteReader below.
                DbCommand dbCommand = inputContext.GetCommand(inputQuery);
                bool openedHere = inputContext.Connection.State == ConnectionState.Closed;
                if (openedHere)
                    inputContext.Connection.Open();

                try
                {
                    dtResult.Load(dbCommand.ExecuteReader());
                }
                catch
                {
                    // A return inside catch still runs the finally block, so a connection opened
                    // here is closed on failure too.
                    return false;
                }
                finally
                {
                    if (openedHere)
                        inputContext.Connection.Close();
                }

                return true;
            }
            catch
            {
                // This is reached when GetCommand or Open fails. At that point dtResult is the
                // empty table created above, not null.
                return false;
            }
        }

        #endregion
    }
}
