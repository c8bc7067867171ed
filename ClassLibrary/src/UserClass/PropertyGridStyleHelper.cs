/*
 * Extension method that gives a PropertyGrid the colour from Globalspace.SystemColor for its
 * background, help area and grid lines, and groups its properties by category.
 */
using System.Windows.Forms;
using ThreadManagement;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// PropertyGrid样式辅助类
    /// </summary>
    public static class PropertyGridStyleHelper
    {
        /// <summary>
        /// 设置自身样式
        /// </summary>
        public static void SetPropertyGridStyle(this PropertyGrid propg)
        {
            propg.BackColor = Globalspace.SystemColor;
            propg.HelpBackColor = Globalspace.SystemColor;
            propg.LineColor = Globalspace.SystemColor;
            propg.PropertySort = PropertySort.Categorized;
        }
    }
}
