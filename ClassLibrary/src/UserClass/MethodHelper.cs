/*
 * Finds methods on an object's runtime type by reflection. Each lookup covers public and
 * non-public members and is either static or instance.
 */
using System.Reflection;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 对象的方法帮助器
    /// </summary>
    public static class MethodHelper
    {
        /// <summary>
        /// 获取静态方法
        /// </summary>
        /// <param name="target">目标对象</param>
        /// <param name="name">方法名</param>
        /// <returns></returns>
        public static MethodInfo GetStaticMethod(object target, string name)
        {
            //取得对应MethodInfo实例
            BindingFlags bflag = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            // A null target throws at GetType. No match returns null. An overloaded name makes
            // GetMethod throw AmbiguousMatchException.
            return target.GetType().GetMethod(name, bflag);
        }

        /// <summary>
        /// 获取实例方法
        /// </summary>
        /// <param name="target">目标对象</param>
        /// <param name="name">方法名</param>
        /// <returns></returns>
        public static MethodInfo GetInstanceMethod(object target, string name)
        {
            //取得对应MethodInfo实例
            BindingFlags bflag = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            return target.GetType().GetMethod(name, bflag);
        }

        /// <summary>
        /// 获取类型的所有静态方法
        /// </summary>
        /// <param name="target">目标对象</param>
        /// <returns></returns>
        public static MethodInfo[] GetStaticMethods(object target)
        {
            BindingFlags bflag = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            // Without FlattenHierarchy, static methods declared on base types are left out.
            return target.GetType().GetMethods(bflag);
        }

        /// <summary>
        /// 获取类型的所有实例方法
        /// </summary>
        /// <param name="target">目标方法</param>
        /// <returns></returns>
        public static MethodInfo[] GetInstanceMethods(this object target)
        {
            // Only this method is an extension, so it can be called as obj.GetInstanceMethods().
            // Instance lookup includes inherited public and protected methods.
            BindingFlags bflag = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            return target.GetType().GetMethods(bflag);
        }
    }
}
