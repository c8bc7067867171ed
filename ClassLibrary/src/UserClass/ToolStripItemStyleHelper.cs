/*
 * Sets an Image property from a bitmap that SystemResourceManager returns for the key
 * SystemImagesActionDirectory plus "." plus the file name. The ToolStripItem overload assigns
 * Image directly, and the object overload finds the property by reflection.
 */
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary.SystemClass;

namespace ClassLibrary.UserClass
{
    public static class ToolStripItemStyleHelper
    {
        private static string defaultSystemImagesActionDirectory = Globalspace.SystemImagesActionDirectory;
        /// <summary>
        /// Computed once when the class is first used, so later changes to
        /// Globalspace.SystemImagesActionDirectory are not seen.
        /// </summary>
        private static string SystemImagesActionDirectory { get; set; } = defaultSystemImagesActionDirectory + ".";

        /// <summary>
        /// 为扩展的类型的image属性设置图片（键格式为：文件名(不含图片后缀名，含点)）
        /// </summary>
        /// <param name="item">当前组件</param>
        /// <param name="filename">图片名称</param>
        public static void SetImage(this object item, string filename)
        {
            // For an object with no public Image property, GetProperty returns null and this line
            // throws NullReferenceException.
            item.GetType().GetProperty("Image").SetValue(item, SystemResourceManager.GetBitmap(SystemImagesActionDirectory + filename), null);
        }

        /// <summary>
        /// 为扩展的类型的image属性设置图片（键格式为：文件名(不含图片后缀名，含点)）
        /// </summary>
        /// <param name="toolStripItem">当前组件</param>
        /// <param name="filename">图片名称</param>
        public static void SetImage(this ToolStripItem toolStripItem, string filename)
        {
            toolStripItem.Image = (Image)SystemResourceManager.GetBitmap(SystemImagesActionDirectory + filename);
        }
    }
}
