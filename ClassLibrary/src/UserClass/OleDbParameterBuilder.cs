/*
 * Collects OleDbParameter objects in the order they are added and hands them back as fresh arrays,
 * singly by index or name, or as a comma-joined list of names. Order matters because the OLE DB
 * provider binds parameters to ? placeholders by position, not by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;

namespace ClassLibrary.UserClass
{
    public class OleDbParameterBuilder
    {
        /// <summary>
        /// The list order is the binding order, and duplicate names are allowed.
        /// </summary>
        private List<OleDbParameter> OledbParameters { get; set; }

        /// <summary>
        /// ToArray returns a new array, so changing it leaves the builder's list alone, though the
        /// parameter objects inside are shared.
        /// </summary>
        public OleDbParameter[] Parameters
        {
            get { return OledbParameters.ToArray(); }
        }

        public OleDbParameterBuilder()
        {
            OledbParameters = new List<OleDbParameter>();
        }

        public void AddParameter(OleDbParameter parameter)
        {
            OledbParameters.Add(parameter);
        }

        public void AddParameter(string parameterName, OleDbType dbType, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, dbType);
            // A null value is stored as DBNull.Value so the command sends a database NULL; the
            // other overloads do the same.
            parameter.Value = (value == null) ? DBNull.Value : value;
            OledbParameters.Add(parameter);
        }

        public void AddParameter(string parameterName, OleDbType dbType, int size, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, dbType);
            parameter.Size = size;
            parameter.Value = (value == null) ? DBNull.Value : value;
            OledbParameters.Add(parameter);
        }

        public void AddParameter(string parameterName, OleDbType dbType, byte precision, byte scale, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, dbType);
            parameter.Precision = precision;
            parameter.Scale = scale;
            parameter.Value = (value == null) ? DBNull.Value : value;
            OledbParameters.Add(parameter);
        }

        public string GetParametersName()
        {
            string result = string.Empty;

            for (int i = 0; i < OledbParameters.Count; i++)
            {
                result += OledbParameters[i].ParameterName + ",";
            }

            // For names "@a" and "@b" the loop builds "@a,@b," and Trim drops the trailing comma
            // to give "@a,@b"; an empty list gives "". Trim also strips commas at the very start
            // or end of the names themselves.
            return result.Trim(new Char[] { ',' });
        }

        public OleDbParameter[] GetParameters()
        {
            return OledbParameters.ToArray();
        }

        public OleDbParameter[] GetParameters(params int[] indexes)
        {
            OleDbParameter[] parameters = new OleDbParameter[indexes.Length];

            for (int i = 0; i < indexes.Length; i++)
            {
                // Indexes may repeat or come in any order; one outside 0..Count-1 throws from the
                // List indexer.
                parameters[i] = OledbParameters[indexes[i]];
            }

            return parameters;
        }

        public OleDbParameter[] GetParameters(params string[] names)
        {
            OleDbParameter[] parameters = new OleDbParameter[names.Length];

            for (int i = 0; i < names.Length; i++)
            {
                // A name with no match leaves a null slot rather than throwing.
                parameters[i] = GetParameter(names[i]);
            }

            return parameters;
        }

        public OleDbParameter GetParameter(int index)
        {
            return OledbParameters[index];
        }

        public OleDbParameter GetParameter(string name)
        {
            // The == comparison is case-sensitive; with duplicate names the first one added wins,
            // and no match returns null.
            for (int i = 0; i < OledbParameters.Count; i++)
            {
                if (OledbParameters[i].ParameterName == name)
                {
                    return OledbParameters[i];
                }
            }

            return null;
        }
    }
}
