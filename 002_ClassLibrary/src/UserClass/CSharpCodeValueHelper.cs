using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// Evaluates the value part of a "Name=Value" setting written as C# code: a literal (true, 100,
    /// 0.6, 1.5M, "text", null), a static member of a loaded type such as DockStyle.Fill or
    /// Color.Red, or flags joined with '|', such as AnchorStyles.Top|AnchorStyles.Left.
    /// </summary>
    public static class CSharpCodeValueHelper
    {
        public static object GetCodeValue(string code)
        {
            code = code.Trim();
            if (code.Contains("|") && !code.StartsWith("\""))
            {
                object[] parts = code.Split('|').Select(GetCodeValue).ToArray();
                long flags = parts.Aggregate(0L, (all, part) => all | Convert.ToInt64(part));
                return Enum.ToObject(parts[0].GetType(), flags);
            }
            if (code == "null") return null;
            if (code == "true" || code == "false") return code == "true";
            if (code.Length >= 2 && code.StartsWith("\"") && code.EndsWith("\"")) return code.Substring(1, code.Length - 2).Replace("\\\"", "\"").Replace("\\\\", "\\");
            if (code.Length == 3 && code.StartsWith("'") && code.EndsWith("'")) return code[1];
            object number = GetNumber(code);
            if (number != null) return number;
            return GetMember(code);
        }

        private static object GetNumber(string code)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            char suffix = char.ToUpperInvariant(code[code.Length - 1]);
            string body = char.IsLetter(suffix) ? code.Substring(0, code.Length - 1) : code;
            decimal value;
            if (!decimal.TryParse(body, NumberStyles.Float, c, out value)) return null;
            switch (suffix)
            {
                case 'M': return value;
                case 'F': return float.Parse(body, c);
                case 'D': return double.Parse(body, c);
                case 'L': return long.Parse(body, c);
            }
            if (body.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0) return double.Parse(body, c);
            int i;
            return int.TryParse(body, NumberStyles.Integer, c, out i) ? (object)i : long.Parse(body, c);
        }

        /// <summary>Type.Member, the type given by its name or full name, searched in every loaded assembly.</summary>
        private static object GetMember(string code)
        {
            int dot = code.LastIndexOf('.');
            if (dot <= 0) throw new ArgumentException("无法求值: " + code);
            string typeName = code.Substring(0, dot);
            string memberName = code.Substring(dot + 1);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                foreach (Type type in types.Where(t => t.Name == typeName || t.FullName == typeName))
                {
                    FieldInfo field = type.GetField(memberName, BindingFlags.Public | BindingFlags.Static);
                    if (field != null) return field.GetValue(null);
                    PropertyInfo property = type.GetProperty(memberName, BindingFlags.Public | BindingFlags.Static);
                    if (property != null) return property.GetValue(null, null);
                }
            }
            throw new ArgumentException("无法求值: " + code);
        }
    }
}
