/*
 * Collects SqlParameter objects in insertion order and hands them out as arrays, by position or by
 * name. Each typed AddParameter overload creates the parameter and then passes the raw value
 * through SetValue. SetValue asks SqlDbTypeHelper which value format the SqlDbType belongs to and
 * turns null, empty or unusable values into DBNull. Declare renders the same list as a T-SQL
 * declare/set script, using SqlDbTypeHelper for each type name and literal value. The list is the
 * only state, and it only grows, because nothing removes entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// SQL参数生成类
    /// </summary>
    public class SqlParameterBuilder
    {
        /// <summary>
        /// SQL参数集合
        /// </summary>
        private List<SqlParameter> SqlParameters { get; set; }

        /// <summary>
        /// 返回SQL参数集合
        /// </summary>
        public SqlParameter[] Parameters
        {
            // ToArray builds a new array on each read, so resizing it does not change the builder.
            // The elements are the same SqlParameter objects, though, so editing one changes the
            // stored parameter.
            get { return SqlParameters.ToArray(); }
        }

        /// <summary>
        /// 生成参数声明及赋值语句
        /// </summary>
        public string Declare
        {
            // Every declare line is written first and every set line after it, so each variable is
            // declared before any assignment. With two parameters the script is two declare lines
            // followed by two set lines.
            get
            {
                StringBuilder declareString = new StringBuilder();
                StringBuilder setString = new StringBuilder();

                //生成字符串
                for (int i = 0; i < SqlParameters.Count; i++)
                {
                    declareString.Append("declare ");
                    declareString.Append(SqlParameters[i].ParameterName);
                    declareString.Append(" ");
                    declareString.Append(SqlDbTypeHelper.GetSqlTypeOfSqlParameter(SqlParameters[i]));
                    declareString.Append(System.Environment.NewLine);

                    setString.Append("set ");
                    setString.Append(SqlParameters[i].ParameterName);
                    setString.Append(" = ");
                    setString.Append(SqlDbTypeHelper.GetSqlValueOfSqlParameter(SqlParameters[i]));
                    setString.Append(System.Environment.NewLine);
                }

                // Only the set block loses its final line break. The declare block keeps its own,
                // so the first set line still begins on a new line; with no parameters the result
                // is an empty string.
                return declareString.ToString() + setString.ToString().TrimEnd(new char[] { '\r', '\n' });
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlParameterBuilder()
        {
            SqlParameters = new List<SqlParameter>();
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="parameter">参数</param>
        public void AddParameter(SqlParameter parameter)
        {
            // The parameter is stored as given, without SetValue, so a null Value is not turned
            // into DBNull here.
            SqlParameters.Add(parameter);
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="parameterName">参数名</param>
        /// <param name="dbType">参数类型</param>
        /// <param name="value">对象</param>
        public void AddParameter(string parameterName, SqlDbType dbType, object value)
        {
            SqlParameter sqlParameter = new SqlParameter(parameterName, dbType);
            // SetValue runs after the SqlParameter is built and before it is stored, so every
            // parameter in the list already holds its final value.
            SetValue(sqlParameter, dbType, value);
            SqlParameters.Add(sqlParameter);
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="parameterName">参数名</param>
        /// <param name="dbType">参数类型</param>
        /// <param name="size">数据大小</param>
        /// <param name="value">对象</param>
        public void AddParameter(string parameterName, SqlDbType dbType, int size, object value)
        {
            SqlParameter sqlParameter = new SqlParameter(parameterName, dbType);
            // Size is set before the value, and only this overload sets it; the other overloads
            // leave the SqlParameter default.
            sqlParameter.Size = size;
            SetValue(sqlParameter, dbType, value);
            SqlParameters.Add(sqlParameter);
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="parameterName">参数名</param>
        /// <param name="dbType">参数类型</param>
        /// <param name="precision">精度</param>
        /// <param name="scale">小数位</param>
        /// <param name="value">对象</param>
        public void AddParameter(string parameterName, SqlDbType dbType, byte precision, byte scale, object value)
        {
            SqlParameter sqlParameter = new SqlParameter(parameterName, dbType);
            // For example, precision 10 with scale 2 allows eight digits before the decimal point
            // and two after it.
            sqlParameter.Precision = precision;
            sqlParameter.Scale = scale;
            SetValue(sqlParameter, dbType, value);
            SqlParameters.Add(sqlParameter);
        }

        /// <summary>
        /// 获取参数名
        /// </summary>
        /// <returns></returns>
        public string GetParametersName()
        {
            string strParasName = string.Empty;
            for (int i = 0; i < SqlParameters.Count; i++)
            {
                strParasName += SqlParameters[i].ParameterName + ",";
            }
            // Trim removes the one trailing comma, so @a and @b give "@a,@b", and an empty list
            // gives "".
            return strParasName.Trim(new char[] { ',' });
        }

        /// <summary>
        /// 获取所有参数
        /// </summary>
        /// <returns></returns>
        public SqlParameter[] GetParameters()
        {
            return SqlParameters.ToArray();
        }

        /// <summary>
        /// 获取指定Index的参数
        /// </summary>
        /// <param name="indexes">索引id</param>
        /// <returns></returns>
        public SqlParameter[] GetParameters(params int[] indexes)
        {
            SqlParameter[] resultSqlParameters = new SqlParameter[indexes.Length];
            for (int i = 0; i < indexes.Length; i++)
            {
                // Each index goes straight into the list, so an index out of range throws
                // ArgumentOutOfRangeException; a repeated index returns the same object twice.
                resultSqlParameters[i] = SqlParameters[indexes[i]];
            }
            return resultSqlParameters;
        }

        /// <summary>
        /// 获取指定Name的参数
        /// </summary>
        /// <param name="names">名称</param>
        /// <returns></returns>
        public SqlParameter[] GetParameters(params string[] names)
        {
            SqlParameter[] resultSqlParameters = new SqlParameter[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                // A name that is not found leaves a null entry at that position instead of
                // shortening the array.
                resultSqlParameters[i] = GetParameter(names[i]);
            }
            return resultSqlParameters;
        }

        /// <summary>
        /// 获取指定Index的参数
        /// </summary>
        /// <param name="index">索引id</param>
        /// <returns></returns>
        public SqlParameter GetParameter(int index)
        {
            return SqlParameters[index];
        }

        /// <summary>
        /// 获取指定Name的参数
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public SqlParameter GetParameter(string name)
        {
            for (int i = 0; i < SqlParameters.Count; i++)
            {
                // The comparison is exact and case-sensitive, so "@Id" does not match "@id". When
                // two parameters share a name, the first one added is returned.
                if (SqlParameters[i].ParameterName == name)
                {
                    return SqlParameters[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 根据SqlDbType自动设置Parameter值
        /// </summary>
        /// <param name="parameter">SqlParameter</param>
        /// <param name="dbType">SqlDbType</param>
        /// <param name="value">Object</param>
        private static void SetValue(SqlParameter parameter, SqlDbType dbType, object value)
        {
            // The branch depends on the format group SqlDbTypeHelper assigns to dbType; any group
            // not listed here falls to default, which treats only null as DBNull.
            switch (SqlDbTypeHelper.GetFormatOfSqlDbType(dbType))
            {
                case FormatOfSqlDbType.EmptyAble:
                    parameter.Value = value == null ? DBNull.Value : value;
                    break;
                case FormatOfSqlDbType.NotEmptyAble:
                    // For types in this group an empty string also counts as no value: "" and null
                    // both become DBNull, while "0" is kept.
                    parameter.Value = (value == null || (value.ToString()).Length == 0) ? DBNull.Value : value;
                    break;
                case FormatOfSqlDbType.DataTime:
                    // A value is stored only when ConvertHelper.IsDbDateTime accepts it; anything
                    // it rejects, including null, becomes DBNull.
                    parameter.Value = ConvertHelper.IsDbDateTime(value) ? value : DBNull.Value;
                    break;
                default:
                    parameter.Value = value == null ? DBNull.Value : value;
                    break;
            }
        }
    }
}
