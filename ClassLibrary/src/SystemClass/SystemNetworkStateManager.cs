/*
 * Reports whether a SQL Server database can be reached. It opens a connection and runs a trivial
 * select with a one-second command timeout. Any exception, whether from bad settings, a failed
 * open or a failed query, gives false instead of propagating.
 */
using System.Data;
using System.Data.SqlClient;

namespace ClassLibrary.SystemClass
{
    /// <summary>
    /// 网络状态管理器
    /// </summary>
    public static class SystemNetworkStateManager
    {
        /// <summary>
        /// 默认使用系统连接的数据库
        /// </summary>
        private static string defaultConnectionString = Globalspace.SystemSqlConnectionString;

        /// <summary>
        /// Uses the connection string that was captured when the class was initialized, so a later
        /// change to Globalspace.SystemSqlConnectionString is not seen here.
        /// </summary>
        public static bool GetNetworkState()
        {
            return SystemNetworkStateManager.GetNetworkState(SystemNetworkStateManager.defaultConnectionString);
        }

        public static bool GetNetworkState(string value)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = value;
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                // The one-second limit applies only to the query. Opening the connection uses the
                // timeout set in the connection string.
                sqlCommand.CommandTimeout = 1;
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.CommandText = "select getdate()";
                if (sqlConnection.State == ConnectionState.Closed)
                {
                    sqlConnection.Open();
                }
                // The finally block closes the connection whether the query succeeds or fails.
                try
                {
                    sqlCommand.ExecuteScalar();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    sqlConnection.Close();
                }
            }
            catch
            {
                // Catches failures that happen before the inner try, such as a malformed
                // connection string or a failed Open.
                return false;
            }
        }
    }
}
