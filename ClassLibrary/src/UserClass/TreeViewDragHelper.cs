/*
 * Adds drag-to-move for TreeView nodes. ItemDrag starts the drag and attaches a floating Cursor
 * control that shows the node's icon and text. DragOver moves that control, selects the node under
 * the pointer, sets the effect from AllowDrop, and queues a thread-pool item that expands a
 * collapsed node after one second of hovering. DragDrop moves a clone of the dragged subtree under
 * the target or to the root, and MouseMove removes the drag image and cancels any pending
 * expansion. All drag state lives in static properties, so it is shared by every tree that uses
 * these handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using ThreadManagement;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 创建鼠标拖动树节点的样式
    /// </summary>
    public static partial class TreeViewDragHelper
    {
        /// <summary>
        /// Lets ExpandTreeNode re-invoke itself on the tree's UI thread.
        /// </summary>
        private delegate void ExpandTreeNodeCallBack(TreeView tree, TreeNode node);

        /// <summary>
        /// Shared by all trees; the most recent SetTreeViewDragStyle call decides whether drops on
        /// empty space are allowed.
        /// </summary>
        private static bool AllowToBlank { get; set; }
        /// <summary>
        /// Result flag of the recursive InSubTree search; NotInSubTree resets it before each
        /// search.
        /// </summary>
        private static bool InSub { get; set; }
        private static Cursor Cur { get; set; }
        /// <summary>
        /// The node under the pointer at the previous DragOver, used to notice when the pointer
        /// moves to another node and restart the expand delay.
        /// </summary>
        private static TreeNode LastOverNode { get; set; }
        /// <summary>
        /// The pending delayed expansion, if any. It is cancelled when the hovered node changes,
        /// when the drag is cancelled, and on MouseMove.
        /// </summary>
        private static IWorkItemResult ExpandThread { get; set; }

        /// <summary>
        /// Defaults: dropping on empty space is not allowed, and the built-in drop handler is
        /// attached.
        /// </summary>
        public static void SetTreeViewDragStyle(this TreeView treeView)
        {
            TreeViewDragHelper.SetTreeViewDragStyle(treeView, false, true);
        }
        public static void SetTreeViewDragStyle(this TreeView treeView, bool allowToBland)
        {
            TreeViewDragHelper.SetTreeViewDragStyle(treeView, allowToBland, true);
        }
        /// <summary>
        /// Passing false for doDragDrop attaches everything except the move-on-drop handler, which
        /// leaves the drop itself to the caller.
        /// </summary>
        public static void SetTreeViewDragStyle(this TreeView treeView, bool allowToBlank, bool doDragDrop)
        {
            // 允许控件做为拖放的目标
            treeView.AllowDrop = true;
            // 是否允许拖到空
            TreeViewDragHelper.AllowToBlank = allowToBlank;
            // 绑定相关的事件
            treeView.ItemDrag += TreeViewDragHelper.TreeViewOnItemDrag;
            treeView.DragOver += TreeViewDragHelper.TreeViewOnDragOver;
            if (doDragDrop)
            {
                treeView.DragDrop += TreeViewDragHelper.TreeViewOnDragDrop;
            }
            treeView.DragEnter += TreeViewDragHelper.TreeViewOnDragEnter;
            treeView.DragLeave += TreeViewDragHelper.TreeViewOnDragLeave;
            treeView.QueryContinueDrag += TreeViewDragHelper.TreeViewOnQueryContinueDrag;
            treeView.MouseMove += TreeViewDragHelper.TreeViewOnMouseMove;
        }
        public static void UnSetTreeViewDragStyle(this TreeView treeView)
        {
            TreeViewDragHelper.UnSetTreeViewDragStyle(treeView, false, true);
        }
        public static void UnSetTreeViewDragStyle(this TreeView treeView, bool allowToBland)
        {
            TreeViewDragHelper.UnSetTreeViewDragStyle(treeView, allowToBland, true);
        }
        /// <summary>
        /// The same doDragDrop value used when attaching must be passed here; otherwise the
        /// DragDrop handler stays attached.
        /// </summary>
        public static void UnSetTreeViewDragStyle(this TreeView treeView, bool allowToBlank, bool doDragDrop)
        {
            treeView.AllowDrop = false;
            // 解除相关的事件
            treeView.ItemDrag -= TreeViewDragHelper.TreeViewOnItemDrag;
            treeView.DragOver -= TreeViewDragHelper.TreeViewOnDragOver;
            if (doDragDrop)
            {
                treeView.DragDrop -= TreeViewDragHelper.TreeViewOnDragDrop;
            }
            treeView.DragEnter -= TreeViewDragHelper.TreeViewOnDragEnter;
            treeView.DragLeave -= TreeViewDragHelper.TreeViewOnDragLeave;
            treeView.QueryContinueDrag -= TreeViewDragHelper.TreeViewOnQueryContinueDrag;
            treeView.MouseMove -= TreeViewDragHelper.TreeViewOnMouseMove;
        }

        /// <summary>
        /// 允许放置标签
        /// </summary>
        public static bool AllowDrop(TreeNode startNode, TreeNode stopNode)
        {
            // 如果不放在自己的子树中并且允许拖到底下
            if (TreeViewDragHelper.NotInSubTree(stopNode, startNode) &&
                (TreeViewDragHelper.AllowToBlank || (stopNode != null)))
            {
                // 不允许拖放到同一父标签中
                return startNode.Parent != stopNode;
            }
            // Reached when the target is the dragged node or one of its descendants, or is empty
            // space while AllowToBlank is false. A null target never matches a node in the subtree
            // search. If empty space is allowed, a root-level node still returns false there,
            // because its Parent and the target are both null.
            return false;
        }

        /// <summary>
        /// 展开某个树节点
        /// </summary>
        private static void ExpandTreeNode(TreeView tree, TreeNode node)
        {
            // Called from a worker thread, so it re-enters itself on the UI thread through Invoke.
            // Exceptions are swallowed, including those raised when the work item is aborted.
            try
            {
                if (tree.InvokeRequired)
                {
                    TreeViewDragHelper.ExpandTreeNodeCallBack callback = new TreeViewDragHelper.ExpandTreeNodeCallBack(TreeViewDragHelper.ExpandTreeNode);
                    tree.Invoke(callback, new object[] { tree, node });
                }
                else
                {
                    node.Expand();
                }
            }
            catch {
                // 线程强制退出异常
            }
        }

        /// <summary>
        /// 树是否经过子节树
        /// </summary>
        private static void InSubTree(TreeNode overNode, TreeNode startNode)
        {
            // Depth-first search that only sets a flag, so it keeps visiting the remaining
            // siblings after a match is found.
            if (overNode == startNode)
            {
                TreeViewDragHelper.InSub = true;
                return;
            }
            foreach (TreeNode node in startNode.Nodes)
            {
                TreeViewDragHelper.InSubTree(overNode, node);
            }
        }

        /// <summary>
        /// 不在子树内
        /// </summary>
        private static bool NotInSubTree(TreeNode overNode, TreeNode startNode)
        {
            // The flag must be cleared first because it is static and still holds the previous
            // search's result.
            TreeViewDragHelper.InSub = false;
            TreeViewDragHelper.InSubTree(overNode, startNode);
            return !TreeViewDragHelper.InSub;
        }

        /// <summary>
        /// 标签拖动事件
        /// </summary>
        private static void TreeViewOnItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only left-button drags start a move.
            if (e.Button == MouseButtons.Left)
            {
                TreeView treeView = (TreeView)sender;
                TreeNode node = (TreeNode)e.Item;
                try
                {
                    // The drag image uses the node's own icon. If that fails, the tree's default
                    // ImageIndex is used, and there is no image at all when the tree has no
                    // ImageList.
                    TreeViewDragHelper.Cur = new Cursor((Bitmap)node.TreeView.ImageList.Images[node.ImageIndex], node.Text, treeView.Font);
                }
                catch
                {
                    TreeViewDragHelper.Cur = treeView.ImageList == null ? null : new Cursor((Bitmap)node.TreeView.ImageList.Images[treeView.ImageIndex], node.Text, treeView.Font);
                }
                if (TreeViewDragHelper.Cur != null)
                {
                    // TopLevel is false so the control can be a child of the tree, and it stays
                    // hidden until DragOver positions it.
                    TreeViewDragHelper.Cur.TopLevel = false;
                    TreeViewDragHelper.Cur.Hide();
                    treeView.Controls.Add(TreeViewDragHelper.Cur);
                }
                // Clearing the last node makes the first DragOver count as a change. DoDragDrop
                // then blocks until the drag ends.
                TreeViewDragHelper.LastOverNode = null;
                // 启动拖放模式
                treeView.DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        private static void TreeViewOnDragOver(object sender, DragEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            // Drags that do not carry a TreeNode get no drop effect.
            TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (node == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // Drag coordinates are in screen space; GetNodeAt needs client coordinates.
            Point ftPt = tree.PointToClient(new Point(e.X, e.Y));
            // 指向的点
            TreeNode overNode = tree.GetNodeAt(ftPt);
            // 改变光标
            if (TreeViewDragHelper.Cur != null)
            {
                // The drag image sits to the left of the pointer by the icon width plus 2 pixels
                // and is centred vertically on it.
                TreeViewDragHelper.Cur.Location = new Point(ftPt.X - tree.ImageList.ImageSize.Width - 2, ftPt.Y - TreeViewDragHelper.Cur.Height / 2);
                TreeViewDragHelper.Cur.Visible = true;
            }
            // 改变选中的节点
            tree.SelectedNode = overNode;

            if (TreeViewDragHelper.AllowDrop(node, overNode))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            // 展开移过的节点
            if (overNode != TreeViewDragHelper.LastOverNode)
            {
                // Cancels the expansion queued for the previous node. The catch also covers the
                // first hover, when ExpandThread is still null.
                try
                {
                    TreeViewDragHelper.ExpandThread.Cancel(true);
                }
                catch {
                    // 没有需要取消的线程
                }
                // A collapsed node opens after the pointer has stayed on it for one second. Moving
                // to another node before then cancels the expansion in the next DragOver.
                if (overNode != null && !overNode.IsExpanded)
                {
                    TreeViewDragHelper.ExpandThread = Globalspace.SystemThreadPool.QueueWorkItem(new ThreadManagement.Action(() =>
                    {
                        try
                        {
                            System.Threading.Thread.Sleep(1000);
                            TreeViewDragHelper.ExpandTreeNode(tree, overNode);
                        }
                        catch {
                            // 线程在运行过程中退出
                        }
                    }));
                }
            }
            // 显示出节点
            if (overNode != null)
            {
                // Making the neighbouring nodes visible scrolls the tree while dragging near its
                // top or bottom edge.
                if (overNode.NextVisibleNode != null)
                {
                    overNode.NextVisibleNode.EnsureVisible();
                }
                if (overNode.PrevVisibleNode != null)
                {
                    overNode.PrevVisibleNode.EnsureVisible();
                }
            }
            TreeViewDragHelper.LastOverNode = overNode;
        }

        /// <summary>
        /// 拖放释放时的操作
        /// </summary>
        private static void TreeViewOnDragDrop(object sender, DragEventArgs e)
        {
            // 如果被拖端的数据是移动则把原来的树节点移来
            if (e.Effect == DragDropEffects.Move)
            {
                // AllowDrop is checked again at the drop point because Effect alone does not show
                // where the drop happened.
                TreeView tree = sender as TreeView;
                TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
                Point ftPt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                TreeNode nodeOver = tree.GetNodeAt(ftPt);

                if (!TreeViewDragHelper.AllowDrop(node, nodeOver))
                {
                    return;
                }
                // 如果没有选中节点则加在根节点上
                if (nodeOver == null)
                {
                    // 如果拖的节放置在根下则忽略本次操作
                    if (node.Parent == null)
                    {
                        return;
                    }
                    // A move is a deep clone added at the end plus removal of the original, so the
                    // whole subtree moves. The clone is then found by Name.
                    tree.Nodes.Insert(tree.Nodes.Count, (TreeNode)node.Clone());
                    node.Parent.Nodes.Remove(node);
                    tree.SelectedNode = tree.Nodes[node.Name];
                    return;
                }
                // 被拖的节点放置在根节点下
                if (node.Parent == null)
                {
                    // A root-level node is removed from tree.Nodes because it has no parent
                    // collection.
                    nodeOver.Nodes.Insert(nodeOver.Nodes.Count, (TreeNode)node.Clone());
                    tree.Nodes.Remove(node);
                }
                // 被拖的节点放置在其他节点下
                else
                {
                    nodeOver.Nodes.Insert(nodeOver.Nodes.Count, (TreeNode)node.Clone());
                    node.Parent.Nodes.Remove(node);
                }
                // 展开目标节点
                nodeOver.Expand();
                // The target is expanded first so that the moved clone, looked up by Name, can be
                // shown as selected.
                tree.SelectedNode = nodeOver.Nodes[node.Name];
            }
        }

        private static void TreeViewOnDragEnter(object sender, DragEventArgs e)
        {
            // Sets an initial effect for TreeNode data only; DragOver then refines it for each
            // position.
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        private static void TreeViewOnDragLeave(object sender, EventArgs e)
        {
            // Hides the drag image when the pointer leaves the tree.
            if (TreeViewDragHelper.Cur != null)
            {
                TreeViewDragHelper.Cur.Visible = false;
            }
        }

        private static void TreeViewOnQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Cancelling the drag, for example with Escape, also cancels any pending delayed
            // expansion.
            if (e.Action == DragAction.Cancel)
            {
                try
                {
                    TreeViewDragHelper.ExpandThread.Cancel(true);
                }
                catch
                {
                    // 没有未处理的线程
                }
            }
        }

        private static void TreeViewOnMouseMove(object sender, MouseEventArgs e)
        {
            // Drag clean-up runs on mouse moves: the floating image is removed and any queued
            // expansion is cancelled and forgotten.
            if (TreeViewDragHelper.Cur != null) {
                ((TreeView)sender).Controls.Remove(TreeViewDragHelper.Cur);
                TreeViewDragHelper.Cur = null;
            }
            if (TreeViewDragHelper.ExpandThread != null)
            {
                try
                {
                    TreeViewDragHelper.ExpandThread.Cancel(true);
                }
                catch
                {
                    // 没有未处理的线程
                }
                finally
                {
                    TreeViewDragHelper.ExpandThread = null;
                }
            }
        }
    }
}
