/*
 * Runs a caller's handler only for single left-button clicks inside a node's label bounds, so
 * clicks on the expand glyph, the checkbox or empty row space are ignored.
 */
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    public static class TreeViewClickHelper
    {
        /// <summary>
        /// 设置当前TreeView左键单击文本的事件（不是窗体绘图的单击）
        /// </summary>
        /// <param name="treeView">当前TreeView</param>
        /// <param name="handler">事件处理函数</param> 
        public static void AddClickHandler(this TreeView treeView, TreeNodeMouseClickEventHandler handler)
        {
            // The wrapping lambda is not returned, so this subscription cannot be removed later; a
            // null handler still subscribes, but nothing runs.
            treeView.NodeMouseClick += new TreeNodeMouseClickEventHandler((object sender, TreeNodeMouseClickEventArgs e) => {
                if (e.Clicks == 1 && e.Button == MouseButtons.Left && e.Node.Bounds.Contains(e.X, e.Y))
                {
                    if (handler != null)
                    {
                        handler(sender, e);
                    }
                }
            });
        }
    }
}
