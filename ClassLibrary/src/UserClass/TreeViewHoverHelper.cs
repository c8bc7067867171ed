/*
 * Gives a TreeView a link-like hover. HotTracking styles the label under the mouse, and the cursor
 * becomes a hand over a node's label and an arrow elsewhere.
 */
using System;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    public static class TreeViewHoverHelper
    {
        /// <summary>
        /// 设置当前TreeView鼠标悬浮文本样式
        /// </summary>
        /// <param name="treeView">当前TreeView</param>
        public static void SetHoverStyle(this TreeView treeView)
        {
            treeView.HotTracking = true;  //开启热点跟踪,HotTracking 不会自动设置 cursor 为手型，需要跟随鼠标的坐标及时 cursor
            treeView.Leave += new EventHandler(OnLeave);    //当鼠标离开控件时处理
            treeView.MouseMove += new MouseEventHandler(OnMouseMove);   //当鼠标移动时处理当前坐标是否包含节点
        }

        /// <summary>
        /// Leave fires when input focus leaves the control, so this reset follows focus rather than
        /// the pointer.
        /// </summary>
        private static void OnLeave(object sender, EventArgs e)
        {
            ((TreeView)sender).Cursor = Cursors.Arrow;
        }

        private static void OnMouseMove(object sender, MouseEventArgs e)
        {
            TreeView iTreeView = (TreeView)sender;
            TreeNode mouseOverNode = iTreeView.GetNodeAt(e.X, e.Y);
            if (mouseOverNode != null)
            {
                // GetNodeAt matches the whole row, so the label bounds check keeps the hand cursor
                // off the indent and blank space.
                if (mouseOverNode.Bounds.Contains(e.X, e.Y))
                {
                    iTreeView.Cursor = Cursors.Hand;
                }
                else
                {
                    iTreeView.Cursor = Cursors.Arrow;
                }
            }
            else
            {
                iTreeView.Cursor = Cursors.Arrow;
            }
        }
    }
}
