using System;
using System.IO;
using ClassLibrary.SystemClass;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// Converts between paths relative to the application base directory and absolute paths. Absolute
    /// paths use the system's directory separator, relative ones backslashes.
    /// </summary>
    public static class FilePathHelper
    {
        /// <summary>
        /// 获取指定文件的绝对路径
        /// </summary>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        public static string GetAbsolutePath(this string RelativePath)
        {
            // When no base is given, AppDomain.CurrentDomain.BaseDirectory is used.
            string BasePath = AppDomain.CurrentDomain.BaseDirectory;
            return GetAbsolutePath(RelativePath, BasePath);
        }

        /// <summary>
        /// 获取指定文件的绝对路径
        /// </summary>
        /// <param name="relativePath"></param>
        /// <param name="basePath"></param>
        /// <returns></returns>
        public static string GetAbsolutePath(this string RelativePath, string BasePath)
        {
            try
            {
                // Path.Combine returns RelativePath unchanged if it is already rooted. Forward
                // slashes are then turned into the system's separator.
                return Path.Combine(BasePath, RelativePath).Replace('/', Path.DirectorySeparatorChar);
            }
            catch (Exception e)
            {
                // On failure, this variant shows a message and returns an empty string.
                SystemMessageManager.ShowErrorSystemMessage("文件的相对路径无效！", "获取文件的绝对路径", e.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取指定文件的绝对路径
        /// </summary>
        /// <param name="relativePath"></param>
        /// <param name="absolutePath"></param>
        /// <returns></returns>
        public static bool GetAbsolutePath(this string RelativePath, out string AbsolutePath)
        {
            string BasePath = AppDomain.CurrentDomain.BaseDirectory;
            return GetAbsolutePath(RelativePath, BasePath, out AbsolutePath);
        }

        /// <summary>
        /// 获取指定文件的绝对路径
        /// </summary>
        /// <param name="relativePath"></param>
        /// <param name="basePath"></param>
        /// <param name="absolutePath"></param>
        /// <returns></returns>
        public static bool GetAbsolutePath(this string RelativePath, string BasePath, out string AbsolutePath)
        {
            // AbsolutePath is set first, so it is empty whenever false is returned.
            AbsolutePath = string.Empty;
            try
            {
                AbsolutePath = Path.Combine(BasePath, RelativePath).Replace('/', Path.DirectorySeparatorChar);
                return true;
            }
            catch (Exception e)
            {
                SystemMessageManager.ShowErrorSystemMessage("文件的相对路径无效！", "获取文件的绝对路径", e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取指定文件的绝对路径,不显示错误信息
        /// </summary>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        public static string GetAbsolutePathWithoutErrorMessage(this string RelativePath)
        {
            string BasePath = AppDomain.CurrentDomain.BaseDirectory;
            return GetAbsolutePathWithoutErrorMessage(RelativePath, BasePath);
        }

        /// <summary>
        /// 获取指定文件的绝对路径,不显示错误信息
        /// </summary>
        /// <param name="relativePath"></param>
        /// <param name="basePath"></param>
        /// <returns></returns>
        public static string GetAbsolutePathWithoutErrorMessage(this string RelativePath, string BasePath)
        {
            // Same as GetAbsolutePath, but failures are silent and return an empty string.
            try
            {
                return Path.Combine(BasePath, RelativePath).Replace('/', Path.DirectorySeparatorChar);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取指定文件的绝对路径,不显示错误信息
        /// </summary>
        /// <param name="relativePath"></param>
        /// <param name="absolutePath"></param>
        /// <returns></returns>
        public static bool GetAbsolutePathWithoutErrorMessage(this string RelativePath, out string AbsolutePath)
        {
            string BasePath = AppDomain.CurrentDomain.BaseDirectory;
            return GetAbsolutePathWithoutErrorMessage(RelativePath, BasePath, out AbsolutePath);
        }

        /// <summary>
        /// 获取指定文件的绝对路径,不显示错误信息
        /// </summary>
        /// <param name="relativePath"></param>
        /// <param name="basePath"></param>
        /// <param name="absolutePath"></param>
        /// <returns></returns>
        public static bool GetAbsolutePathWithoutErrorMessage(this string RelativePath, string BasePath, out string AbsolutePath)
        {
            AbsolutePath = string.Empty;
            try
            {
                AbsolutePath = Path.Combine(BasePath, RelativePath).Replace('/', Path.DirectorySeparatorChar);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取指定文件的相对路径
        /// </summary>
        /// <param name="absolutePath"></param>
        /// <returns></returns>
        public static string GetRelativePath(string AbsolutePath)
        {
            string BasePath = AppDomain.CurrentDomain.BaseDirectory;
            return GetRelativePath(AbsolutePath, BasePath);
        }

        /// <summary>
        /// 获取指定文件的相对路径
        /// </summary>
        /// <param name="absolutePath"></param>
        /// <param name="basePath"></param>
        /// <returns></returns>
        public static string GetRelativePath(string AbsolutePath, string BasePath)
        {
            try
            {
                // The Uri route needs absolute paths on both sides. If BasePath lacks a trailing
                // separator, its last segment is treated as a file and dropped. The result is
                // unescaped, so a space comes back as a space, not %20.
                return Uri.UnescapeDataString(new Uri(BasePath).MakeRelativeUri(new Uri(AbsolutePath)).ToString()).Replace('/', '\\');
            }
            catch (Exception e)
            {
                SystemMessageManager.ShowErrorSystemMessage("文件的绝对路径无效！", "获取文件的相对路径", e.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取指定文件的相对路径
        /// </summary>
        /// <param name="absolutePath"></param>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        public static bool GetRelativePath(string AbsolutePath, out string RelativePath)
        {
            string BasePath = AppDomain.CurrentDomain.BaseDirectory;
            return GetRelativePath(AbsolutePath, BasePath, out RelativePath);
        }

        /// <summary>
        /// 获取指定文件的相对路径
        /// </summary>
        /// <param name="absolutePath"></param>
        /// <param name="basePath"></param>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        public static bool GetRelativePath(string AbsolutePath, string BasePath, out string RelativePath)
        {
            // RelativePath stays empty when false is returned.
            RelativePath = string.Empty;
            try
            {
                RelativePath = Uri.UnescapeDataString(new Uri(BasePath).MakeRelativeUri(new Uri(AbsolutePath)).ToString()).Replace('/', '\\');
                return true;
            }
            catch (Exception e)
            {
                SystemMessageManager.ShowErrorSystemMessage("文件的绝对路径无效！", "获取文件的相对路径", e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取指定文件的相对路径,不显示错误信息
        /// </summary>
        /// <param name="absolutePath"></param>
        /// <returns></returns>
        public static string GetRelativePathWithoutErrorMessage(string AbsolutePath)
        {
            string BasePath = AppDomain.CurrentDomain.BaseDirectory;
            return GetRelativePathWithoutErrorMessage(AbsolutePath, BasePath);
        }

        /// <summary>
        /// 获取指定文件的相对路径,不显示错误信息
        /// </summary>
        /// <param name="absolutePath"></param>
        /// <param name="basePath"></param>
        /// <returns></returns>
        public static string GetRelativePathWithoutErrorMessage(string AbsolutePath, string BasePath)
        {
            // A silent variant: any failure gives an empty string, with no message.
            try
            {
                return Uri.UnescapeDataString(new Uri(BasePath).MakeRelativeUri(new Uri(AbsolutePath)).ToString()).Replace('/', '\\');
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取指定文件的相对路径,不显示错误信息
        /// </summary>
        /// <param name="absolutePath"></param>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        public static bool GetRelativePathWithoutErrorMessage(string AbsolutePath, out string RelativePath)
        {
            string BasePath = AppDomain.CurrentDomain.BaseDirectory;
            return GetRelativePathWithoutErrorMessage(AbsolutePath, BasePath, out RelativePath);
        }

        /// <summary>
        /// 获取指定文件的相对路径,不显示错误信息
        /// </summary>
        /// <param name="absolutePath"></param>
        /// <param name="basePath"></param>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        public static bool GetRelativePathWithoutErrorMessage(string AbsolutePath, string BasePath, out string RelativePath)
        {
            RelativePath = string.Empty;
            try
            {
                RelativePath = Uri.UnescapeDataString(new Uri(BasePath).MakeRelativeUri(new Uri(AbsolutePath)).ToString()).Replace('/', '\\');
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
