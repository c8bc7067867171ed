/*
 * Collects ODBC parameters in the order they are added, so a caller can build a parameter list
 * once and pass all of it, or parts of it, to a command. The AddParameter overloads create a
 * parameter from a name and type, optionally with a size or a precision and scale, and store it.
 * Lookups return array copies, pick parameters by position or by exact name, or join all names
 * into one string.
 */
using System;
using System.Data.Odbc;
using System.Collections.Generic;

namespace ClassLibrary.UserClass
{
    public class OdbcParameterBuilder
    {
        private List<OdbcParameter> OdbcParameters { get; set; }

        /// <summary>
        /// Each read builds a new array, so parameters added later do not appear in an array
        /// already handed out; the parameter objects themselves are shared, not copied.
        /// </summary>
        public OdbcParameter[] Parameters => OdbcParameters.ToArray();

        public OdbcParameterBuilder()
        {
            OdbcParameters = new List<OdbcParameter>();
        }

        public void AddParameter(OdbcParameter parameter)
        {
            OdbcParameters.Add(parameter);
        }

        public void AddParameter(string parameterName, OdbcType dbType, object value)
        {
            OdbcParameter parameter = new OdbcParameter(parameterName, dbType);

            // DBNull.Value stands for SQL NULL in ADO.NET, so a null argument is sent to the
            // database as NULL.
            parameter.Value = (value == null) ? DBNull.Value : value;

            OdbcParameters.Add(parameter);
        }

        public void AddParameter(string parameterName, OdbcType dbType, int size, object value)
        {
            OdbcParameter parameter = new OdbcParameter(parameterName, dbType);

            parameter.Size = size;

            parameter.Value = (value == null) ? DBNull.Value : value;

            OdbcParameters.Add(parameter);
        }

        public void AddParameter(string parameterName, OdbcType dbType, byte precision, byte scale, object value)
        {
            OdbcParameter parameter = new OdbcParameter(parameterName, dbType);

            parameter.Precision = precision;
            parameter.Scale = scale;

            parameter.Value = (value == null) ? DBNull.Value : value;

            OdbcParameters.Add(parameter);
        }

        public string GetParametersName()
        {
            string strNames = string.Empty;

            for (int i = 0; i < OdbcParameters.Count; i++)
            {
                strNames += OdbcParameters[i].ParameterName + ",";
            }

            // For names "@a" and "@b" the loop builds "@a,@b," and Trim removes the trailing
            // comma, giving "@a,@b"; with no parameters the result is empty.
            return strNames.Trim(',');
        }

        public OdbcParameter[] GetParameters()
        {
            return OdbcParameters.ToArray();
        }

        public OdbcParameter[] GetParameters(params int[] indexes)
        {
            OdbcParameter[] parameters = new OdbcParameter[indexes.Length];

            for (int i = 0; i < indexes.Length; i++)
            {
                // An index outside 0..Count-1 throws from the list; an index given twice puts the
                // same object in two slots.
                parameters[i] = OdbcParameters[indexes[i]];
            }

            return parameters;
        }

        public OdbcParameter[] GetParameters(params string[] names)
        {
            OdbcParameter[] parameters = new OdbcParameter[names.Length];

            for (int i = 0; i < names.Length; i++)
            {
                // A name with no match leaves null in that slot instead of throwing, so the result
                // length always equals names.Length.
                parameters[i] = GetParameter(names[i]);
            }

            return parameters;
        }

        public OdbcParameter GetParameter(int index)
        {
            return OdbcParameters[index];
        }

        public OdbcParameter GetParameter(string name)
        {
            // The comparison is exact and case-sensitive; with duplicate names the first one added
            // is returned.
            for (int i = 0; i < OdbcParameters.Count; i++)
            {
                if (OdbcParameters[i].ParameterName == name)
                {
                    return OdbcParameters[i];
                }
            }

            return null;
        }
    }
}
