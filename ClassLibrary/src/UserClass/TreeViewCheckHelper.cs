/*
 * Adds checkbox behaviour to a TreeView. Checking a node also checks its ancestors and all its
 * descendants, unchecking clears its descendants, and a double click does not expand or collapse
 * nodes. SetTreeViewCheckStyle wires the handlers and UnSetTreeViewCheckStyle removes them. A
 * callback stored in the view's Tag runs after each cascade.
 */
using System;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    public static class TreeViewCheckHelper
    {
        /// <summary>
        /// Click count from the latest MouseDown on any styled view. It is shared by all views and
        /// kept until the next press.
        /// </summary>
        private static int MouseClicks { get; set; }

        public static void SetTreeViewCheckStyle(this TreeView treeview)
        {
            treeview.ItemHeight = 20;
            treeview.CheckBoxes = true;
            treeview.MouseDown += TreeViewOnMouseDown;
            // The same handler covers both events, so a multi-click press cancels expanding as
            // well as collapsing.
            treeview.BeforeExpand += TreeViewOnBeforeCollapse;
            treeview.BeforeCollapse += TreeViewOnBeforeCollapse;
            treeview.AfterCheck += TreeViewOnAfterCheck;
        }

        public static void UnSetTreeViewCheckStyle(this TreeView treeview)
        {
            treeview.MouseDown -= TreeViewOnMouseDown;
            treeview.BeforeExpand -= TreeViewOnBeforeCollapse;
            treeview.BeforeCollapse -= TreeViewOnBeforeCollapse;
            treeview.AfterCheck -= TreeViewOnAfterCheck;
        }

        private static void TreeViewOnMouseDown(object sender, MouseEventArgs e)
        {
            MouseClicks = e.Clicks;
        }

        private static void TreeViewOnBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (MouseClicks > 1)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// A count of 2 from a double click cancels the change; a single click lets it through.
        /// </summary>
        private static void TreeViewOnBeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (MouseClicks > 1)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        private static void TreeViewOnAfterCheck(object sender, TreeViewEventArgs e)
        {
            var currtree = (TreeView)sender;
            // Unsubscribed while the cascade sets Checked on other nodes, so those changes do not
            // re-enter this handler. It is resubscribed at the end.
            currtree.AfterCheck -= TreeViewOnAfterCheck;
            // With A over B over C, checking C checks B and A. Unchecking A clears B and C, while
            // unchecking C leaves A and B checked.
            if (e.Node.Checked)
            {
                CheckParent(e.Node);
                CheckChildren(e.Node);
            }
            else
            {
                UnCheckChildren(e.Node);
            }
            // An Action in Tag is tried first; only when Tag is not an Action is it tried as an
            // EventHandler. Exceptions from either are swallowed.
            var check = currtree.Tag as Action;
            if (check != null)
            {
                try
                {
                    check();
                }
                catch { }
            }
            else
            {
                var ncheck = currtree.Tag as EventHandler;
                if (ncheck != null)
                {
                    try
                    {
                        ncheck(sender, e);
                    }
                    catch { }
                }
            }
            currtree.AfterCheck += TreeViewOnAfterCheck;
        }

        private static void CheckParent(TreeNode node)
        {
            if (node != null)
            {
                node.Checked = true;
                CheckParent(node.Parent);
            }
        }

        private static void CheckChildren(TreeNode node)
        {
            node.Checked = true;
            node.Expand();
            foreach (TreeNode n in node.Nodes)
            {
                CheckChildren(n);
            }
        }

        private static void UnCheckChildren(TreeNode node)
        {
            node.Checked = false;
            node.Expand();
            foreach (TreeNode n in node.Nodes)
            {
                UnCheckChildren(n);
            }
        }
    }
}
