/*
 * Reads a file's version string through FileVersionInfo. One form throws on failure; the other
 * reports failure through its bool result.
 */
using System;
using System.Diagnostics;

namespace ClassLibrary.UserClass
{
    public static class FileVersionHelper
    {
        public static string GetFileVersion(this string filename)
        {
            try
            {
                return FileVersionInfo.GetVersionInfo(filename).FileVersion;
            }
            catch
            {
                // The thrown exception replaces the original one, so its details are not carried
                // along.
                throw new Exception("文件版本无效");
            }
        }

        public static bool GetFileVersion(this string filename, out string outFileVersion)
        {
            // The out value is set before the try, so a failed call leaves it as an empty string.
            outFileVersion = String.Empty;
            try
            {
                outFileVersion = FileVersionInfo.GetVersionInfo(filename).FileVersion;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
