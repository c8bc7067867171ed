using ClassLibrary.SystemClass;
using System.Data.SqlTypes;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// SQLServer数据库默认类型枚举
    /// </summary>
    public enum TypeOfSqlDbType : uint
    {
        /// <summary>
        /// None is zero, so an unset value of this type reads as None.
        /// </summary>
        None,
        /// <summary>
        /// 基础数据类型
        /// </summary>
        BaseType,
        /// <summary>
        /// 变长数据类型
        /// </summary>
        VarType,
        /// <summary>
        /// 小数类型
        /// </summary>
        DecType
    }
    /// <summary>
    /// SQLServer数据库默认格式枚举
    /// </summary>
    public enum FormatOfSqlDbType : uint
    {
        /// <summary>
        /// None is zero, so a default-initialised field reads as None.
        /// </summary>
        None,
        /// <summary>
        /// 可空
        /// </summary>
        EmptyAble,
        /// <summary>
        /// 不可空
        /// </summary>
        NotEmptyAble,
        /// <summary>
        /// 时间
        /// </summary>
        DataTime
    }
    /// <summary>
    /// SQLServer数据库默认对象类型枚举
    /// </summary>
    public enum TypeOfSqlDbValue : uint
    {
        /// <summary>
        /// None is zero, so a default-initialised field reads as None.
        /// </summary>
        None,
        /// <summary>
        /// 位类型
        /// </summary>
        BitType,
        /// <summary>
        /// 字符类型
        /// </summary>
        CharType,
        /// <summary>
        /// 数字类型
        /// </summary>
        NumType
    }
}
