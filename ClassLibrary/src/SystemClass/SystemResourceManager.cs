/*
 * Reads embedded resources from a separate assembly, loaded once by file path when the class is
 * first used. Resource names are resolved by putting the configured namespace and a dot in front
 * of them. Text, icons and bitmaps are built from the resource stream, and any failure is shown
 * through SystemMessageManager and returned as null. Fonts are found by scanning every resource
 * name for a directory prefix and an allowed extension; each match is loaded into a private font
 * collection, and the families come back keyed by name.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ClassLibrary.SystemClass;
using ClassLibrary.UserClass;

namespace ClassLibrary.SystemClass
{
    public static class SystemResourceManager
    {
        private static Assembly SystemResourceAssembly { get; set; }

        private static string SystemResourceAssemblyNamespace { get; set; }

        private static string defaultSystemResourceAssemblyFilePath;

        private static string defaultSystemResourceAssemblyNamespace;

        private static List<System.Drawing.Text.PrivateFontCollection> FontCollections = new List<System.Drawing.Text.PrivateFontCollection>();

        static SystemResourceManager()
        {
            defaultSystemResourceAssemblyFilePath = Globalspace.SystemResourceAssemblyFilePath;
            defaultSystemResourceAssemblyNamespace = Globalspace.SystemResourceAssemblyNamespace;

            // This runs in the static constructor, so if the load fails, every later use of the
            // class throws a type initialisation error.
            SystemResourceAssembly = Assembly.LoadFile(FilePathHelper.GetAbsolutePath(defaultSystemResourceAssemblyFilePath));
            // The dot is appended here so that callers pass names relative to the namespace.
            SystemResourceAssemblyNamespace = defaultSystemResourceAssemblyNamespace + ".";
        }

        /// <summary>
        /// 获取文件数据流
        /// </summary>
        /// <param name="fielname">全名</param>
        /// <returns>数据流</returns>
        public static Stream GetStream(string fielname)
        {
            // Passes on whatever GetManifestResourceStream returns, which is null for a name that
            // matches no resource.
            return SystemResourceAssembly.GetManifestResourceStream(SystemResourceAssemblyNamespace + fielname);
        }

        /// <summary>
        /// 获取文件字符串
        /// </summary>
        /// <param name="fielname">全名</param>
        /// <returns>字符串</returns>
        public static string GetString(string fielname)
        {
            try
            {
                // Text is always decoded as GB2312.
                return new StreamReader(GetStream(fielname), Encoding.GetEncoding("GB2312")).ReadToEnd();
            }
            catch (Exception exc)
            {
                // The error is shown and null is returned rather than thrown, so callers must
                // handle null.
                SystemMessageManager.ShowErrorSystemMessage("读取资源字符串错误!", "读取资源文件", exc.ToString());

                return null;
            }
        }

        /// <summary>
        /// 获取文件图标
        /// </summary>
        /// <param name="fielname">全名</param>
        /// <returns>图标</returns>
        public static Icon GetIcon(string fielname)
        {
            try
            {
                return new Icon(GetStream(fielname));
            }
            catch (Exception exc)
            {
                SystemMessageManager.ShowErrorSystemMessage("读取资源图标错误!", "读取资源文件", exc.ToString());

                return null;
            }
        }

        /// <summary>
        /// 获取文件位图
        /// </summary>
        /// <param name="fielname">全名</param>
        /// <returns>位图</returns>
        public static Bitmap GetBitmap(string fielname)
        {
            try
            {
                return new Bitmap(GetStream(fielname));
            }
            catch (Exception exc)
            {
                SystemMessageManager.ShowErrorSystemMessage("读取资源位图错误!", "读取资源文件", exc.ToString());

                return null;
            }
        }

        /// <summary>
        /// 获取资源字体族簇
        /// </summary>
        public static Dictionary<string, FontFamily> GetFontFamilys(string fontsDirectory, List<string> fontsExtension)
        {
            //从资源文件读取字体
            Dictionary<string, FontFamily> dict = new Dictionary<string, FontFamily>();

            foreach (string name in SystemResourceAssembly.GetManifestResourceNames())
            {
                if (IsFontFile(fontsDirectory, fontsExtension, name))
                {
                    Stream stream = SystemResourceAssembly.GetManifestResourceStream(name);
                    // The whole resource is read into one buffer sized to the stream length.
                    byte[] fontByte = new byte[stream.Length];
                    stream.Read(fontByte, 0, fontByte.Length);

                    // Pinned so that the address handed to AddMemoryFont stays fixed.
                    GCHandle fontPtrHandle = GCHandle.Alloc(fontByte, GCHandleType.Pinned);
                    IntPtr fontPtr = Marshal.UnsafeAddrOfPinnedArrayElement(fontByte, 0);
                    System.Drawing.Text.PrivateFontCollection fonts = new System.Drawing.Text.PrivateFontCollection();
                    fonts.AddMemoryFont(fontPtr, fontByte.Length);

                    for (int index = 0, _to = fonts.Families.Count(); index < _to; index++)
                    {
                        // A family name that is already present, as from a regular and a bold
                        // file of one typeface, keeps the entry loaded first.
                        if (!dict.ContainsKey(fonts.Families[index].Name))
                        {
                            dict.Add(fonts.Families[index].Name, fonts.Families[index]);
                        }
                    }

                    // The families read the collection and the pinned bytes for as long as they
                    // are used, so both are kept.
                    FontCollections.Add(fonts);
                    stream.Close();
                }
            }

            return dict;
        }

        private static bool IsFontFile(string fontsDirectory, List<string> fontsExtension, string fullfilename)
        {
            // The name must start with the namespace followed by the directory. The last
            // dot-separated segment is lowercased and matched with a leading dot, so list entries
            // must be lower-case values like ".ttf"; e.g. "Res.Fonts.song.TTF" matches when ".ttf"
            // is listed.
            if (fullfilename.StartsWith(SystemResourceAssemblyNamespace + fontsDirectory))
            {
                string[] ex = fullfilename.Split('.');
                string extension = ex[ex.Length - 1].ToLower();
                if (fontsExtension.Contains("." + extension))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
