/*
 * Collects OracleParameter objects in the order they are added, so a caller can build them up one
 * call at a time and then hand them over as an array, for example to the params arrays taken by
 * OracleTransactionExecuter's Execute methods. Parameters can be found again by position or by
 * exact name, and GetParametersName joins their names into one comma-separated string. The list is
 * the only state, and nothing checks names for duplicates.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using ThreadManagement;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// Oracle参数集合构造器
    /// </summary>
    public class OracleParameterBuilder
    {
        /// <summary>
        /// Backing list shared by every method. Its order is the order of the AddParameter calls,
        /// and index lookups and returned arrays use that same order.
        /// </summary>
        List<OracleParameter> OracleParameters { get; set; }



        /// <summary>
        /// 返回此对象对应的参数集合
        /// </summary>
        public OracleParameter[] Parameters => OracleParameters.ToArray();



        /// <summary>
        /// 创建一个新的实例
        /// </summary>
        public OracleParameterBuilder()
        {
            OracleParameters = new List<OracleParameter>();
        }



        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="parameter">参数对象</param>
        public void AddParameter(OracleParameter parameter)
        {
            // The object itself is stored, not a copy. Later changes to it, such as a new Value,
            // therefore show in every array returned afterwards.
            OracleParameters.Add(parameter);
        }



        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="parameterName">参数名称</param>
        /// <param name="dbType">参数类型</param>
        /// <param name="value">参数值</param>
        public void AddParameter(string parameterName, OracleType dbType, object value)
        {
            OracleParameter parameter = new OracleParameter(parameterName, dbType);
            // A null value is stored as DBNull.Value, so the parameter is sent as a database NULL.
            parameter.Value = (value == null) ? DBNull.Value : value;
            OracleParameters.Add(parameter);
        }



        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="parameterName">参数名称</param>
        /// <param name="dbType">参数类型</param>
        /// <param name="size">参数大小</param>
        /// <param name="value">参数值</param>
        public void AddParameter(string parameterName, OracleType dbType, int size, object value)
        {
            OracleParameter parameter = new OracleParameter(parameterName, dbType);
            // Only this overload sets Size. The other overloads leave the provider's default size.
            parameter.Size = size;
            parameter.Value = (value == null) ? DBNull.Value : value;
            OracleParameters.Add(parameter);
        }



        /// <summary>
        /// 获取参数集合名称字符串
        /// </summary>
        public string GetParametersName()
        {
            // Example: names ":a" and ":b" build ":a,:b," and the trailing comma is trimmed to
            // give ":a,:b". An empty list gives an empty string. Trim also strips any commas that
            // belong to the first or last name itself.
            string strNames = string.Empty;

            for (int i = 0; i < OracleParameters.Count; i++)
            {
                strNames += OracleParameters[i].ParameterName + ",";
            }
            return strNames.Trim(',');
        }



        /// <summary>
        /// 获取参数集合数组
        /// </summary>
        public OracleParameter[] GetParameters()
        {
            // Same result as Parameters: a new array on each call, holding the same parameter
            // objects as the list.
            return OracleParameters.ToArray();
        }



        /// <summary>
        /// 获取参数集合数组
        /// </summary>
        /// <param name="indexes">参数序列</param>
        public OracleParameter[] GetParameters(params int[] indexes)
        {
            OracleParameter[] parameters = new OracleParameter[indexes.Length];

            for (int i = 0; i < indexes.Length; i++)
            {
                // Each index is read straight from the list. An index outside 0..Count-1 throws
                // ArgumentOutOfRangeException, and a repeated index returns the same object twice.
                parameters[i] = OracleParameters[indexes[i]];
            }
            return parameters;
        }



        /// <summary>
        /// 获取参数集合数组
        /// </summary>
        /// <param name="names">参数名称集合</param>
        public OracleParameter[] GetParameters(params string[] names)
        {
            OracleParameter[] parameters = new OracleParameter[names.Length];

            for (int i = 0; i < names.Length; i++)
            {
                // A name that is not found gives null at that position instead of an error, so the
                // result can hold nulls.
                parameters[i] = GetParameter(names[i]);
            }
            return parameters;
        }



        /// <summary>
        /// 获取参数集合中的单个参数
        /// </summary>
        /// <param name="index">参数序号</param>
        public OracleParameter GetParameter(int index)
        {
            return OracleParameters[index];
        }



        /// <summary>
        /// 获取参数集合中的单个参数
        /// </summary>
        /// <param name="name">参数名称</param>
        public OracleParameter GetParameter(string name)
        {
            for (int i = 0; i < OracleParameters.Count; i++)
            {
                // The comparison is exact and case-sensitive. With duplicate names, the parameter
                // added first wins; if nothing matches, the method returns null.
                if (OracleParameters[i].ParameterName == name)
                {
                    return OracleParameters[i];
                }
            }
            return null;
        }
    }
}
