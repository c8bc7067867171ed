using System;
using System.Data.SqlTypes;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// Lenient conversions of grid cells, text boxes and database values.
    /// </summary>
    public static class ConvertHelper
    {
        /// <summary>null and DBNull count as empty.</summary>
        public static bool IsNull(object value)
        {
            return value == null || value is DBNull;
        }

        /// <summary>The value as an integer; 0 when it is empty or not a number.</summary>
        public static int ToInt32(object value)
        {
            int result;
            return IsNull(value) || !int.TryParse(value.ToString().Trim(), out result) ? 0 : result;
        }

        /// <summary>True when the value is a date and time that a SQL Server datetime column can hold.</summary>
        public static bool IsDbDateTime(object value)
        {
            DateTime dateTime;
            if (IsNull(value) || !DateTime.TryParse(value.ToString(), out dateTime))
            {
                return false;
            }
            return dateTime >= SqlDateTime.MinValue.Value && dateTime <= SqlDateTime.MaxValue.Value;
        }
    }
}
