using System;
using System.Linq;
using System.Reflection;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// Evaluates the value part of a "Name=Value" setting written as C# code: true, false, or an
    /// enum member of a loaded type such as DocumentStyle.DockingMdi.
    /// </summary>
    public static class CSharpCodeValueHelper
    {
        public static object GetCodeValue(string code)
        {
            code = code.Trim();
            if (code == "true" || code == "false") return code == "true";
            return GetMember(code);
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
                }
            }
            throw new ArgumentException("无法求值: " + code);
        }
    }
}
