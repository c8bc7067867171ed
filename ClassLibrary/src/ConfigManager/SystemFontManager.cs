/*
 * Loads font families from font files found under a configured directory tree into one name-keyed
 * map, once per process, and serves lookups from it. The static constructor resolves the directory
 * to an absolute path and hands it to TraversalFontFiles. That method recurses into subfolders,
 * uses IsFontFile to keep files whose lowercased extension is in the configured list, and passes
 * each one to ReadFont, which adds that file's families to SystemFonts. An exception raised inside
 * the walk leaves Enabled false, and both public getters then throw rather than return the partly
 * filled map.
 */
using ClassLibrary.UserClass;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
namespace ClassLibrary.ConfigManager
{
    public static class SystemFontManager
    {
        /// <summary>
        /// 使能系统字体配置参数
        /// </summary>
        private static bool Enabled { get; set; }
        /// <summary>
        /// 系统字体库
        /// </summary>
        private static Dictionary<string, FontFamily> SystemFonts { get; set; }
        /// <summary>
        /// 默认字体库文件夹
        /// </summary>
        private static string defaultFontsDirectory;
        /// <summary>
        /// 默认字体库文件扩展名数组
        /// </summary>
        private static List<string> defaultFontsExtension;
        /// <summary>
        /// Runs once, before the first use of any static member. Only the work inside the try is
        /// guarded: a failure there is swallowed and recorded as Enabled being false.
        /// </summary>
        static SystemFontManager()
        {
            defaultFontsDirectory = Globalspace.SystemFontsDirectory;
            defaultFontsExtension = Globalspace.SystemFontsExtension;
            try
            {
                SystemFonts = new Dictionary<string, FontFamily>();
                // A configured folder that does not exist is not an error: the walk returns at
                // once, Enabled becomes true and the map stays empty, so every lookup then fails
                // with the missing-font message.
                TraversalFontFiles(new DirectoryInfo(FilePathHelper.GetAbsolutePath(defaultFontsDirectory)), defaultFontsExtension);
                Enabled = true;
            }
            catch
            {
                Enabled = false;
            }
        }
        #region 方法
        /// <summary>
        /// 获取系统字体
        /// </summary>
        /// <param name="fontName">字体名</param>
        /// <returns>字体</returns>
        public static FontFamily GetSystemFont(string fontName)
        {
            FontFamily result;
            if (Enabled)
            {
                try
                {
                    // The map was built with the default string comparer, so names match
                    // case-sensitively; an absent name and a null name both end in the same
                    // missing-font exception.
                    result = SystemFonts[fontName];
                }
                catch
                {
                    throw new Exception("字体库中无该字体!");
                }
            }
            else
            {
                throw new Exception("字体库无效!");
            }
            return result;
        }
        /// <summary>
        /// 获取系统字体库
        /// </summary>
        /// <returns>字体库</returns>
        public static Dictionary<string, FontFamily> GetSystemFonts()
        {
            if (Enabled)
            {
                // The caller receives the shared dictionary itself, so adding or removing entries
                // changes what later GetSystemFont calls find.
                return SystemFonts;
            }
            throw new Exception("字体库无效!");
        }
        /// <summary>
        /// 读取字体文件根据其可用字体添加到字体库中
        /// </summary>
        /// <param name="fontFilePath">字体文件路径</param>
        private static void ReadFont(string fontFilePath)
        {
            PrivateFontCollection @private = new PrivateFontCollection();
            // A file that cannot be loaded throws here. The exception climbs through every
            // recursive call to the static constructor, which ends the walk and disables the whole
            // library.
            @private.AddFontFile(fontFilePath);
            for (int i = 0; i < @private.Families.Count<FontFamily>(); i++)
            {
                // A family name that is already present keeps the entry loaded first.
                if (!SystemFonts.ContainsKey(@private.Families[i].Name))
                {
                    SystemFonts.Add(@private.Families[i].Name, @private.Families[i]);
                }
            }
        }
        /// <summary>
        /// 是否为字体文件
        /// </summary>
        /// <param name="fontsExtension">字体文件扩展名</param>
        /// <param name="file">字体文件</param>
        /// <returns>布尔值(true:正常,false:失败)</returns>
        private static bool IsFontFile(List<string> fontsExtension, FileInfo @file)
        {
            // FileInfo.Extension keeps the leading dot, so a file named Title.TTF yields ".ttf"
            // after lowering, and it matches only if the list holds that exact lowercase form.
            if (fontsExtension.Contains(@file.Extension.ToLower()))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 遍历文件目录，并存储字体文件
        /// </summary>
        /// <param name="directoryFile">文件目录下的文件</param>
        /// <param name="fontsExtension">字体文件扩展名</param>
        private static void TraversalFontFiles(FileSystemInfo directoryFile, List<string> fontsExtension)
        {
            if (!directoryFile.Exists)
            {
                return;
            }
            if (!(directoryFile is DirectoryInfo))
            {
                return;
            }
            // This lists only the immediate children; deeper folders are reached through the
            // recursive call below.
            FileSystemInfo[] fileSystemInfos = ((DirectoryInfo)directoryFile).GetFileSystemInfos();
            for (int i = 0; i < fileSystemInfos.Length; i++)
            {
                if (fileSystemInfos[i] is DirectoryInfo)
                {
                    TraversalFontFiles(fileSystemInfos[i], fontsExtension);
                }
                else
                {
                    if (fileSystemInfos[i] is FileInfo)
                    {
                        FileInfo @file = (FileInfo)fileSystemInfos[i];
                        if (IsFontFile(fontsExtension, @file))
                        {
                            ReadFont(@file.FullName);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
