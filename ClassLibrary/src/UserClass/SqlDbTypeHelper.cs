/*
 * Classifies SQL Server type names in three ways and gives each a Chinese display label, matching
 * names case-insensitively. Every SqlDbType overload converts the enum to its member name and
 * defers to the string overload, so both spellings always agree. The SqlParameter extensions feed
 * these classifications into two renderers. One prints a parameter's type declaration, with size
 * or precision and scale where the class calls for it. The other prints the parameter's current
 * value as SQL literal text.
 */
using System.Data;
using System.Data.SqlClient;

namespace ClassLibrary.UserClass
{
    public static class SqlDbTypeHelper
    {
        #region SqlDbType扩展相关方法

        /// <summary>
        /// 返回当前SqlDbType类型的字结点格式类型
        /// </summary>
        /// <param name="type">当前SqlDbType类型</param>
        /// <returns>当前类型的字结点格式</returns>
        public static FormatOfSqlDbType GetFormatOfSqlDbType(this string type)
        {
            // Lowercasing lets both raw SQL names and SqlDbType enum names match:
            // SqlDbType.NVarChar.ToString() gives "NVarChar", which becomes "nvarchar". A null
            // type throws NullReferenceException here.
            type = type.ToLower();
            switch (type)
            {
                // Character, binary and text-like names (char, nchar, varchar, nvarchar, text,
                // ntext, binary, varbinary, variant, sql_variant, sysname) return EmptyAble; the
                // other listed names return NotEmptyAble, except datetime.
                case "bigint":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "binary":
                    return FormatOfSqlDbType.EmptyAble;
                case "bit":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "char":
                    return FormatOfSqlDbType.EmptyAble;
                // Only datetime maps to DataTime; smalldatetime, date, datetime2 and
                // datetimeoffset all fall under NotEmptyAble.
                case "datetime":
                    return FormatOfSqlDbType.DataTime;
                case "decimal":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "float":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "image":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "int":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "money":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "nchar":
                    return FormatOfSqlDbType.EmptyAble;
                case "ntext":
                    return FormatOfSqlDbType.EmptyAble;
                case "nvarchar":
                    return FormatOfSqlDbType.EmptyAble;
                case "real":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "uniqueidentifier":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "smalldatetime":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "smallint":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "smallmoney":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "text":
                    return FormatOfSqlDbType.EmptyAble;
                case "timestamp":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "tinyint":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "varbinary":
                    return FormatOfSqlDbType.EmptyAble;
                case "varchar":
                    return FormatOfSqlDbType.EmptyAble;
                case "variant":
                    return FormatOfSqlDbType.EmptyAble;
                case "xml":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "udt":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "structured":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "date":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "time":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "datetime2":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "datetimeoffset":
                    return FormatOfSqlDbType.NotEmptyAble;
                // numeric, sql_variant and sysname have no SqlDbType member, so these cases are
                // reached only through the string overload; SqlDbType.Variant arrives as
                // "variant".
                case "numeric":
                    return FormatOfSqlDbType.NotEmptyAble;
                case "sql_variant":
                    return FormatOfSqlDbType.EmptyAble;
                case "sysname":
                    return FormatOfSqlDbType.EmptyAble;
                // Names not in the list, including an empty string, fall back to NotEmptyAble.
                default:
                    return FormatOfSqlDbType.NotEmptyAble;
            }
        }

        /// <summary>
        /// 返回当前SqlDbType类型的字结点格式类型
        /// </summary>
        /// <param name="type">当前SqlDbType类型</param>
        /// <returns>当前类型的字结点格式</returns>
        public static FormatOfSqlDbType GetFormatOfSqlDbType(this SqlDbType type)
        {
            // Delegates to the string overload through the enum member's name, so the two
            // overloads cannot disagree.
            return GetFormatOfSqlDbType(type.ToString());
        }

        /// <returns>当前类型的字结点类型</returns>
        public static TypeOfSqlDbType GetTypeOfSqlDbType(this string type)
        {
            // Sorts names by how GetSqlTypeOfSqlParameter prints them: BaseType bare, VarType with
            // a size in parentheses, DecType with precision and scale.
            type = type.ToLower();
            switch (type)
            {
                case "bigint":
                    return TypeOfSqlDbType.BaseType;
                case "binary":
                    return TypeOfSqlDbType.VarType;
                case "bit":
                    return TypeOfSqlDbType.BaseType;
                case "char":
                    return TypeOfSqlDbType.VarType;
                case "datetime":
                    return TypeOfSqlDbType.BaseType;
                // decimal and numeric are the only DecType names.
                case "decimal":
                    return TypeOfSqlDbType.DecType;
                // float is VarType, so a float parameter is printed with its Size; for example,
                // Size 53 gives "float(53)".
                case "float":
                    return TypeOfSqlDbType.VarType;
                case "image":
                    return TypeOfSqlDbType.BaseType;
                case "int":
                    return TypeOfSqlDbType.BaseType;
                case "money":
                    return TypeOfSqlDbType.BaseType;
                case "nchar":
                    return TypeOfSqlDbType.VarType;
                case "ntext":
                    return TypeOfSqlDbType.BaseType;
                case "nvarchar":
                    return TypeOfSqlDbType.VarType;
                case "real":
                    return TypeOfSqlDbType.BaseType;
                case "uniqueidentifier":
                    return TypeOfSqlDbType.BaseType;
                case "smalldatetime":
                    return TypeOfSqlDbType.BaseType;
                case "smallint":
                    return TypeOfSqlDbType.BaseType;
                case "smallmoney":
                    return TypeOfSqlDbType.BaseType;
                case "text":
                    return TypeOfSqlDbType.BaseType;
                case "timestamp":
                    return TypeOfSqlDbType.BaseType;
                case "tinyint":
                    return TypeOfSqlDbType.BaseType;
                case "varbinary":
                    return TypeOfSqlDbType.VarType;
                case "varchar":
                    return TypeOfSqlDbType.VarType;
                case "variant":
                    return TypeOfSqlDbType.BaseType;
                case "xml":
                    return TypeOfSqlDbType.BaseType;
                case "udt":
                    return TypeOfSqlDbType.BaseType;
                case "structured":
                    return TypeOfSqlDbType.BaseType;
                case "date":
                    return TypeOfSqlDbType.BaseType;
                case "time":
                    return TypeOfSqlDbType.BaseType;
                case "datetime2":
                    return TypeOfSqlDbType.BaseType;
                case "datetimeoffset":
                    return TypeOfSqlDbType.BaseType;
                case "numeric":
                    return TypeOfSqlDbType.DecType;
                case "sql_variant":
                    return TypeOfSqlDbType.BaseType;
                case "sysname":
                    return TypeOfSqlDbType.BaseType;
                // Unknown names return None, which GetSqlTypeOfSqlParameter prints bare, like
                // BaseType.
                default:
                    return TypeOfSqlDbType.None;
            }
        }

        /// <summary>
        /// 返回当前SqlDbType类型的字结点类型
        /// </summary>
        /// <param name="type">当前SqlDbType类型</param>
        /// <returns>当前类型的字结点类型</returns>
        public static TypeOfSqlDbType GetTypeOfSqlDbType(this SqlDbType type)
        {
            // As with the other SqlDbType overloads, the string overload lowercases the enum
            // member name before lookup.
            return GetTypeOfSqlDbType(type.ToString());
        }

        /// <summary>
        /// Sorts names by how GetSqlValueOfSqlParameter writes a value: NumType unquoted, BitType
        /// as 0 or 1, CharType inside single quotes. Dates, times, GUIDs and binary types are
        /// CharType, so their values are quoted.
        /// </summary>
        public static TypeOfSqlDbValue GetTypeOfSqlDbValue(this string type)
        {
            type = type.ToLower();
            switch (type)
            {
                case "bigint":
                    return TypeOfSqlDbValue.NumType;
                case "binary":
                    return TypeOfSqlDbValue.CharType;
                // bit is the only BitType name.
                case "bit":
                    return TypeOfSqlDbValue.BitType;
                case "char":
                    return TypeOfSqlDbValue.CharType;
                case "datetime":
                    return TypeOfSqlDbValue.CharType;
                case "decimal":
                    return TypeOfSqlDbValue.NumType;
                case "float":
                    return TypeOfSqlDbValue.NumType;
                case "image":
                    return TypeOfSqlDbValue.CharType;
                case "int":
                    return TypeOfSqlDbValue.NumType;
                case "money":
                    return TypeOfSqlDbValue.NumType;
                case "nchar":
                    return TypeOfSqlDbValue.CharType;
                case "ntext":
                    return TypeOfSqlDbValue.CharType;
                case "nvarchar":
                    return TypeOfSqlDbValue.CharType;
                case "real":
                    return TypeOfSqlDbValue.NumType;
                case "uniqueidentifier":
                    return TypeOfSqlDbValue.CharType;
                case "smalldatetime":
                    return TypeOfSqlDbValue.CharType;
                case "smallint":
                    return TypeOfSqlDbValue.NumType;
                case "smallmoney":
                    return TypeOfSqlDbValue.NumType;
                case "text":
                    return TypeOfSqlDbValue.CharType;
                case "timestamp":
                    return TypeOfSqlDbValue.CharType;
                case "tinyint":
                    return TypeOfSqlDbValue.NumType;
                case "varbinary":
                    return TypeOfSqlDbValue.CharType;
                case "varchar":
                    return TypeOfSqlDbValue.CharType;
                case "variant":
                    return TypeOfSqlDbValue.CharType;
                case "xml":
                    return TypeOfSqlDbValue.CharType;
                case "udt":
                    return TypeOfSqlDbValue.CharType;
                case "structured":
                    return TypeOfSqlDbValue.CharType;
                case "date":
                    return TypeOfSqlDbValue.CharType;
                case "time":
                    return TypeOfSqlDbValue.CharType;
                case "datetime2":
                    return TypeOfSqlDbValue.CharType;
                case "datetimeoffset":
                    return TypeOfSqlDbValue.CharType;
                case "numeric":
                    return TypeOfSqlDbValue.NumType;
                case "sql_variant":
                    return TypeOfSqlDbValue.CharType;
                case "sysname":
                    return TypeOfSqlDbValue.CharType;
                // Unknown names return None, which GetSqlValueOfSqlParameter quotes the same way
                // as CharType.
                default:
                    return TypeOfSqlDbValue.None;
            }
        }

        public static TypeOfSqlDbValue GetTypeOfSqlDbValue(this SqlDbType type)
        {
            return GetTypeOfSqlDbValue(type.ToString());
        }
        #endregion


        #region SqlParameter扩展相关方法

        /// <summary>
        /// 反显SqlParameter对应在数据库中为其值构建的类型
        /// </summary>
        /// <param name="parameter">SqlParameter对象</param>
        /// <returns>sql类型名称字符串</returns>
        public static string GetSqlTypeOfSqlParameter(this SqlParameter parameter)
        {
            // Builds the declaration text from the parameter's SqlDbType and its size settings.
            // For example, Int gives "int", NVarChar with Size 50 gives "nvarchar(50)", and
            // Decimal with Precision 18 and Scale 2 gives "decimal(18,2)".
            switch (GetTypeOfSqlDbType(parameter.SqlDbType))
            {
                case TypeOfSqlDbType.BaseType:
                    // Convert.ToString on the enum yields its member name, lowercased here to
                    // match SQL spelling.
                    return System.Convert.ToString(parameter.SqlDbType).ToLower();
                case TypeOfSqlDbType.VarType:
                    // Size is printed as stored, except that a size of -1 gives "nvarchar(max)".
                    return System.Convert.ToString(parameter.SqlDbType).ToLower() + "(" + (parameter.Size == -1 ? "max" : System.Convert.ToString(parameter.Size)) + ")";
                case TypeOfSqlDbType.DecType:
                    // Precision and Scale come straight from the parameter, so they must be set
                    // for the printed type to carry the intended digits.
                    return System.Convert.ToString(parameter.SqlDbType).ToLower() + "(" + System.Convert.ToString(parameter.Precision) + "," + System.Convert.ToString(parameter.Scale) + ")";
                default:
                    return System.Convert.ToString(parameter.SqlDbType).ToLower();
            }
        }

        /// <summary>
        /// 反显SqlParameter对应在数据库中为其输入值
        /// </summary>
        /// <param name="parameter">SqlParameter对象</param>
        /// <returns>sql值</returns>
        public static string GetSqlValueOfSqlParameter(this SqlParameter parameter)
        {
            // Renders Value as SQL literal text, with the form chosen by GetTypeOfSqlDbValue. For
            // example, Int 42 gives 42, Bit true gives 1, and NVarChar gives the filtered string
            // in single quotes.
            switch (GetTypeOfSqlDbValue(parameter.SqlDbType))
            {
                case TypeOfSqlDbValue.BitType:
                    // A null or DBNull value is treated as false here, so a null bit is written as
                    // "0".
                    if (parameter.Value is System.DBNull || !System.Convert.ToBoolean(parameter.Value))
                    {
                        return "0";
                    }
                    else
                    {
                        // Reached for any value Convert.ToBoolean reads as true, such as true, a
                        // nonzero number or the string "True"; a string such as "1" throws
                        // FormatException instead.
                        return "1";
                    }
                case TypeOfSqlDbValue.NumType:
                    // Convert.ToString gives an empty string for null and DBNull, so a missing
                    // numeric value becomes the SQL keyword null rather than an empty literal.
                    if (System.Convert.ToString(parameter.Value).Length <= 0)
                    {
                        return "null";
                    }
                    else
                    {
                        return System.Convert.ToString(parameter.Value);
                    }
                case TypeOfSqlDbValue.CharType:
                    // Dates, GUIDs and text all take this path: the value's string form goes
                    // through SqlFilter.FilterString and is wrapped in single quotes.
                    return "'" + SqlFilter.FilterString(System.Convert.ToString(parameter.Value)) + "'";
                default:
                    return "'" + SqlFilter.FilterString(System.Convert.ToString(parameter.Value)) + "'";
            }
        }

        #endregion


        #region SqlParameter中的类型在中文中的含义
        /// <summary>
        /// Maps a type name to a short Chinese display label, matching case-insensitively through
        /// ToLower. nchar and nvarchar share one label, as do float and real, and so do variant,
        /// structured and sql_variant.
        /// </summary>
        public static string GetChineseOfSqlDbType(this string type)
        {
            type = type.ToLower();
            switch (type.ToLower())
            {
                case "bigint":
                    return "长整型";
                case "binary":
                    return "字节";
                case "bit":
                    return "是否";
                case "char":
                    return "字符";
                case "datetime":
                    return "日期时间";
                case "decimal":
                    return "小数";
                case "float":
                    return "浮点";
                case "image":
                    return "图像";
                case "int":
                    return "整型";
                case "money":
                    return "金额";
                case "nchar":
                    return "Unicode字符";
                case "ntext":
                    return "Unicode文本";
                case "nvarchar":
                    return "Unicode字符";
                case "real":
                    return "浮点";
                case "uniqueidentifier":
                    return "GUID";
                case "smalldatetime":
                    return "短日期时间";
                case "smallint":
                    return "短整型";
                case "smallmoney":
                    return "短金额";
                case "text":
                    return "文本";
                case "timestamp":
                    return "版本标记";
                case "tinyint":
                    return "无符号整型";
                case "varbinary":
                    return "变长字节";
                case "varchar":
                    return "变长字符";
                case "variant":
                    return "特殊类型";
                case "xml":
                    return "xml类型";
                case "udt":
                    return "用户定义类型";
                case "structured":
                    return "特殊类型";
                case "date":
                    return "日期";
                case "time":
                    return "时间";
                case "datetime2":
                    return "日期时间2";
                case "datetimeoffset":
                    return "时区日期时间";
                case "numeric":
                    return "数字";
                case "sql_variant":
                    return "特殊类型";
                case "sysname":
                    return "系统名称";
                // Any unlisted name returns the fixed label for an undefined type.
                default:
                    return "未定义类型";
            }
        }

        public static string GetChineseOfSqlDbType(this SqlDbType type)
        {
            return GetChineseOfSqlDbType(type.ToString());
        }

        #endregion
    }
}
