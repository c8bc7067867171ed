/*
 * Shows a TreeView's horizontal scrollbar when some visible node's label extends past the client
 * width, and hides it otherwise, checking on each SizeChanged. The needed width is the rightmost
 * label edge among the root nodes and, recursively, the children of expanded nodes.
 */
using System;
using System.Windows.Forms;
using ClassLibrary.Win32;

namespace ClassLibrary.UserClass
{
    public static class TreeViewFixHelper
    {
        /// <summary>
        /// Win32 ShowScrollBar selector for the horizontal bar.
        /// </summary>
        private const int SB_HORZ = 0;

        /// <summary>
        /// 让TreeView控件能够显示水平滚动条
        /// </summary>
        /// <param name="treeView">当前TreeView</param>
        public static void FixHorizontalScrollbar(this TreeView treeView)
        {
            // Only resizing triggers the check; expanding, collapsing or renaming nodes is not
            // re-measured until the next size change. Each call adds one more subscription.
            treeView.SizeChanged += new EventHandler(OnSizeChanged);
        }

        private static void OnSizeChanged(object sender, EventArgs e)
        {
            TreeView iTreeView = (TreeView)sender;
            // For example, a node label with Left 40 and Width 200 needs 240, so in a client area
            // 220 wide the bar is shown.
            if (TreeViewNeedWidth(iTreeView) > iTreeView.ClientRectangle.Width)
            {
                Api.ShowScrollBar(iTreeView.Handle, SB_HORZ, true);
            }
            else
            {
                Api.ShowScrollBar(iTreeView.Handle, SB_HORZ, false);
            }
        }

        private static int TreeViewNeedWidth(TreeView treeView)
        {
            int iTreeViewNeedWidth = 0;
            for (int i = 0; i < treeView.Nodes.Count; i++)
            {
                TreeNode treeNodeParent = treeView.Nodes[i];
                var treeNodeParentBounds = treeNodeParent.Bounds;
                iTreeViewNeedWidth = Math.Max(treeNodeParentBounds.Left + treeNodeParentBounds.Width, iTreeViewNeedWidth);
                if (treeNodeParent.IsExpanded)
                {
                    TreeNodeNeedWidth(treeNodeParent, ref iTreeViewNeedWidth);
                }
            }
            return iTreeViewNeedWidth;
        }

        /// <summary>
        /// Collapsed nodes are skipped along with their subtrees, since their children are not
        /// shown; recursion depth equals the depth of the expanded path.
        /// </summary>
        private static void TreeNodeNeedWidth(TreeNode treeNodeParent, ref int treeViewNeedWidth)
        {
            for (int i = 0; i < treeNodeParent.Nodes.Count; i++)
            {
                TreeNode treeNodeChild = treeNodeParent.Nodes[i];
                var treeNodeChildBounds = treeNodeChild.Bounds;
                int nodeChildRight = treeNodeChildBounds.Left + treeNodeChildBounds.Width;
                treeViewNeedWidth = Math.Max(nodeChildRight, treeViewNeedWidth);
                if (treeNodeChild.IsExpanded)
                {
                    TreeNodeNeedWidth(treeNodeChild, ref treeViewNeedWidth);
                }
            }
        }
    }
}
