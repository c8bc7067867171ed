/*
 * Builds WinForms tree views from parent–child rows and keeps each node's icon in step with
 * whether it has children and is expanded. The rows come either from an in-memory DataTable or
 * from a table queried level by level. A root loader clears the target and adds the rows whose
 * parent field matches a start value. The matching child loader then recurses on each new node's
 * Tag (its ID string), adding that node's children depth first. The WithImage loaders attach the
 * shared ImgList, whose six keys are built in the static constructor, and the On...Active methods
 * subscribe handlers that swap keys after select, expand and collapse. Marker objects recolour
 * rows whose chosen column holds a given value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLibrary.SystemClass;

namespace ClassLibrary.UserClass
{
    public static class TreeViewBuilder
    {
        /// <summary>
        /// Shared by every view these loaders touch. The loaders and handlers set the keys open,
        /// openon, close, closeon, smile and smileon, so a replacement list needs those same keys
        /// for nodes to show images. Assigning a new list affects only views loaded afterwards,
        /// since a view keeps the reference it was given.
        /// </summary>
        public static ImageList ImgList { get; set; }

        /// <summary>
        /// Runs once before the class is first used, so ImgList is filled before any loader or
        /// handler reads it. Keys ending in on are the selected-state images that TreeView shows
        /// through SelectedImageKey.
        /// </summary>
        static TreeViewBuilder()
        {
            ImgList = new ImageList();
            ImgList.Images.Add("open", SystemResourceManager.GetBitmap("Image.tree.open.png"));
            ImgList.Images.Add("openon", SystemResourceManager.GetBitmap("Image.tree.openon.png"));
            ImgList.Images.Add("close", SystemResourceManager.GetBitmap("Image.tree.close.png"));
            ImgList.Images.Add("closeon", SystemResourceManager.GetBitmap("Image.tree.closeon.png"));
            ImgList.Images.Add("smile", SystemResourceManager.GetBitmap("Image.tree.smile.png"));
            ImgList.Images.Add("smileon", SystemResourceManager.GetBitmap("Image.tree.smileon.png"));
        }

        /// <summary>
        /// Subscribes TreeViewActive to three events so icons follow selection and expansion. Each
        /// call adds another subscription. The view needs ImgList, or a list with the same keys,
        /// for the keys to display anything.
        /// </summary>
        public static void OnActive(this TreeView TreeView)
        {
            TreeView.AfterSelect += TreeViewActive;
            TreeView.AfterExpand += TreeViewActive;
            TreeView.AfterCollapse += TreeViewActive;
        }

        /// <summary>
        /// Picks the icon from the node's state after the event. A node with children gets
        /// open/openon when expanded and close/closeon when collapsed; a node without children gets
        /// smile/smileon. Because IsExpanded is read after the change, an AfterExpand gives open
        /// and an AfterCollapse gives close.
        /// </summary>
        public static void TreeViewActive(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count > 0)
            {
                if (e.Node.IsExpanded)
                {
                    e.Node.ImageKey = "open";
                    e.Node.SelectedImageKey = "openon";
                }
                else
                {
                    e.Node.ImageKey = "close";
                    e.Node.SelectedImageKey = "closeon";
                }
            }
            else
            {
                e.Node.ImageKey = "smile";
                e.Node.SelectedImageKey = "smileon";
            }
        }

        /// <summary>
        /// Same wiring as OnActive, but with the handler that consults SystemFunctionManager for
        /// leaf nodes.
        /// </summary>
        public static void OnSystemFunctionActive(this TreeView TreeView)
        {
            TreeView.AfterSelect += TreeViewSystemFunctionActive;
            TreeView.AfterExpand += TreeViewSystemFunctionActive;
            TreeView.AfterCollapse += TreeViewSystemFunctionActive;
        }

        /// <summary>
        /// Branch nodes are treated as in TreeViewActive. For a leaf, the ToolTipText is passed to
        /// SystemFunctionManager.AllowRegist; the NodeStyleFieldName loaders fill that text from
        /// the node-style column. A true result gives smile/smileon and false gives the
        /// closed-folder icons. If the call throws, the leaf falls back to smile/smileon.
        /// </summary>
        public static void TreeViewSystemFunctionActive(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count > 0)
            {
                if (e.Node.IsExpanded)
                {
                    e.Node.ImageKey = "open";
                    e.Node.SelectedImageKey = "openon";
                }
                else
                {
                    e.Node.ImageKey = "close";
                    e.Node.SelectedImageKey = "closeon";
                }
            }
            else
            {
                try
                {
                    if (SystemFunctionManager.AllowRegist(e.Node.ToolTipText))
                    {
                        e.Node.ImageKey = "smile";
                        e.Node.SelectedImageKey = "smileon";
                    }
                    else
                    {
                        e.Node.ImageKey = "close";
                        e.Node.SelectedImageKey = "closeon";
                    }
                }
                catch
                {
                    e.Node.ImageKey = "smile";
                    e.Node.SelectedImageKey = "smileon";
                }

            }
        }

        public static void OnCustomFunctionActive(this TreeView TreeView)
        {
            TreeView.AfterSelect += TreeViewCustomFunctionActive;
            TreeView.AfterExpand += TreeViewCustomFunctionActive;
            TreeView.AfterCollapse += TreeViewCustomFunctionActive;
        }

        /// <summary>
        /// Sets the same key for the normal and selected images, so a selected branch keeps its
        /// plain open or close icon. Leaf nodes are not touched and keep whatever keys they already
        /// had.
        /// </summary>
        public static void TreeViewCustomFunctionActive(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Nodes.Count > 0)
            {
                if (e.Node.IsExpanded)
                {
                    e.Node.ImageKey = "open";
                    e.Node.SelectedImageKey = "open";
                }
                else
                {
                    e.Node.ImageKey = "close";
                    e.Node.SelectedImageKey = "close";
                }
            }
        }

        /// <summary>
        /// 直接DataSource数据加载 
        /// </summary>
        /// <param name="TreeView">TreeView</param>
        /// <param name="DataTable">DataSource</param>
        /// <param name="IDFieldName">ID字段名称</param>
        /// <param name="TextFieldName">Text字段名称</param>
        /// <param name="ParentIDFieldName">父ID字段名称</param>
        /// <param name="ParentIDOrigin">最顶层标记数</param>
        /// <param name="markers">节点特殊标记</param>
        public static void LoadTreeView(this TreeView TreeView, DataTable DataTable, String IDFieldName, String TextFieldName, String ParentIDFieldName, String ParentIDOrigin, params Marker[] markers)
        {
            // Clearing first makes a repeated load replace the tree rather than append to it. This
            // loader attaches no ImageList, so nodes show no icons unless the caller set one.
            TreeView.Nodes.Clear();
            // Select filters on the parent column compared as a quoted string. With
            // ParentIDFieldName PID and ParentIDOrigin 0 the filter is PID='0', so every row whose
            // PID is 0 becomes a root.
            foreach (DataRow dr in DataTable.Select(ParentIDFieldName + "='" + ParentIDOrigin + "'"))
            {
                TreeNode treeNode = new TreeNode();
                // Tag holds the ID that LoadNodes uses as the parent value when looking up this
                // node's children. Name holds the same string so the node can be found by key in a
                // TreeNodeCollection.
                treeNode.Tag = dr[IDFieldName].ToString();
                treeNode.Name = dr[IDFieldName].ToString();
                treeNode.Text = dr[TextFieldName].ToString();

                // The first marker whose column value matches wins because of break. For example,
                // with a red marker for Status 1 followed by a blue one for Status 1, a row with
                // Status 1 turns red. A DBNull cell converts to an empty string, so an empty
                // MarkValue matches null cells. A MarkFieldName missing from the table makes the
                // DataRow indexer throw.
                foreach (var item in markers)
                {
                    if (dr[item.MarkFieldName].ToString() == item.MarkValue)
                    {
                        treeNode.BackColor = item.MarkBackColor;
                        treeNode.ForeColor = item.MarkForeColor;
                        break;
                    }
                }
                // The root is added to the view before LoadNodes fills it, so each subtree is
                // built depth first under a node already in the tree.
                TreeView.Nodes.Add(treeNode);

                LoadNodes(treeNode, DataTable, IDFieldName, TextFieldName, ParentIDFieldName, markers);
            }
        }

        /// <summary>
        /// 直接DataSource数据加载节点
        /// </summary>
        /// <param name="TreeNode">Node节点</param>
        /// <param name="DataTable">DataSource</param>
        /// <param name="IDFieldName">ID字段名称</param>
        /// <param name="TextFieldName">Text字段名称</param>
        /// <param name="ParentIDFieldName">父ID字段名称</param>
        /// <param name="markers">节点特殊标记</param>
        public static void LoadNodes(this TreeNode TreeNode, DataTable DataTable, String IDFieldName, String TextFieldName, String ParentIDFieldName, params Marker[] markers)
        {
            // A null node ends the call quietly. Clearing the node's existing children lets this
            // method reload a single branch.
            if (TreeNode == null) return;

            TreeNode.Nodes.Clear();
            // Children are the rows whose parent column equals this node's Tag, found with one
            // Select over the whole table per call. Recursion continues as long as rows match, so
            // the parent links must form a tree with no cycles.
            DataRow[] drs = DataTable.Select(ParentIDFieldName + "='" + TreeNode.Tag.ToString() + "'");
            if (drs == null || drs.Length == 0) return;

            foreach (DataRow dr in drs)
            {
                TreeNode treeNode = new TreeNode();
                treeNode.Tag = dr[IDFieldName].ToString();
                treeNode.Name = dr[IDFieldName].ToString();
                treeNode.Text = dr[TextFieldName].ToString();

                foreach (var item in markers)
                {
                    if (dr[item.MarkFieldName].ToString() == item.MarkValue)
                    {
                        treeNode.BackColor = item.MarkBackColor;
                        treeNode.ForeColor = item.MarkForeColor;
                        break;
                    }
                }
                TreeNode.Nodes.Add(treeNode);
                LoadNodes(treeNode, DataTable, IDFieldName, TextFieldName, ParentIDFieldName, markers);
            }
        }

        /// <summary>
        /// 直接DataSource数据加载 （有箭头图示）
        /// </summary>
        /// <param name="TreeView">TreeView</param>
        /// <param name="DataTable">DataSource</param>
        /// <param name="IDFieldName">ID字段名称</param>
        /// <param name="TextFieldName">Text字段名称</param>
        /// <param name="ParentIDFieldName">父ID字段名称</param>
        /// <param name="ParentIDOrigin">最顶层标记数</param>
        /// <param name="markers">节点特殊标记</param>
        public static void LoadTreeViewWithImage(this TreeView TreeView, DataTable DataTable, String IDFieldName, String TextFieldName, String ParentIDFieldName, String ParentIDOrigin, params Marker[] markers)
        {
            TreeView.Nodes.Clear();
            // Attaches the shared ImgList so the keys set by LoadNodesWithImage resolve. Roots get
            // their icon from that recursive call, not from this loop.
            TreeView.ImageList = ImgList;

            foreach (DataRow dr in DataTable.Select(ParentIDFieldName + "='" + ParentIDOrigin + "'"))
            {
                TreeNode treeNode = new TreeNode();
                treeNode.Tag = dr[IDFieldName].ToString();
                treeNode.Name = dr[IDFieldName].ToString();
                treeNode.Text = dr[TextFieldName].ToString();

                foreach (var item in markers)
                {
                    if (dr[item.MarkFieldName].ToString() == item.MarkValue)
                    {
                        treeNode.BackColor = item.MarkBackColor;
                        treeNode.ForeColor = item.MarkForeColor;
                        break;
                    }
                }
                TreeView.Nodes.Add(treeNode);

                LoadNodesWithImage(treeNode, DataTable, IDFieldName, TextFieldName, ParentIDFieldName, markers);
            }
        }

        /// <summary>
        /// 直接DataSource数据加载节点 （有箭头图示）
        /// </summary>
        /// <param name="TreeNode">Node节点</param>
        /// <param name="DataTable">DataSource</param>
        /// <param name="IDFieldName">ID字段名称</param>
        /// <param name="TextFieldName">Text字段名称</param>
        /// <param name="ParentIDFieldName">父ID字段名称</param>
        /// <param name="markers">节点特殊标记</param>
        public static void LoadNodesWithImage(this TreeNode TreeNode, DataTable DataTable, String IDFieldName, String TextFieldName, String ParentIDFieldName, params Marker[] markers)
        {
            if (TreeNode == null) return;

            TreeNode.Nodes.Clear();
            DataRow[] drs = DataTable.Select(ParentIDFieldName + "='" + TreeNode.Tag.ToString() + "'");
            // A node with matching rows gets a folder icon chosen by its current expand state. A
            // node created during this load has not been expanded, so branches start as
            // close/closeon until an expand handler such as TreeViewActive updates them.
            if (drs != null && drs.Length > 0)
            {
                if (TreeNode.IsExpanded)
                {
                    TreeNode.ImageKey = "open";
                    TreeNode.SelectedImageKey = "openon";
                }
                else
                {
                    TreeNode.ImageKey = "close";
                    TreeNode.SelectedImageKey = "closeon";
                }

                foreach (DataRow dr in drs)
                {
                    TreeNode treeNode = new TreeNode();
                    treeNode.Tag = dr[IDFieldName].ToString();
                    treeNode.Name = dr[IDFieldName].ToString();
                    treeNode.Text = dr[TextFieldName].ToString();

                    foreach (var item in markers)
                    {
                        if (dr[item.MarkFieldName].ToString() == item.MarkValue)
                        {
                            treeNode.BackColor = item.MarkBackColor;
                            treeNode.ForeColor = item.MarkForeColor;
                            break;
                        }
                    }
                    TreeNode.Nodes.Add(treeNode);
                    LoadNodesWithImage(treeNode, DataTable, IDFieldName, TextFieldName, ParentIDFieldName, markers);
                }
            }
            else
            {
                // No child rows makes the node a leaf, shown with the smile icons.
                TreeNode.ImageKey = "smile";
                TreeNode.SelectedImageKey = "smileon";
            }
        }

        /// <summary>
        /// 直接DataSource数据加载 （有箭头图示）
        /// </summary>
        /// <param name="TreeView">TreeView</param>
        /// <param name="DataTable">DataSource</param>
        /// <param name="IDFieldName">ID字段名称</param>
        /// <param name="TextFieldName">Text字段名称</param>
        /// <param name="ParentIDFieldName">父ID字段名称</param>
        /// <param name="ParentIDOrigin">最顶层标记数</param>
        /// <param name="markers">节点特殊标记</param>
        public static void LoadTreeViewWithImage(this TreeView TreeView, DataTable DataTable, String IDFieldName, String TextFieldName, String ParentIDFieldName, String ParentIDOrigin, String NodeStyleFieldName, params Marker[] markers)
        {
            TreeView.Nodes.Clear();
            TreeView.ImageList = ImgList;
            // ToolTipText is used to carry the node-style value, so tooltips are switched off to
            // keep that value from appearing on hover.
            TreeView.ShowNodeToolTips = false;
            foreach (DataRow dr in DataTable.Select(ParentIDFieldName + "='" + ParentIDOrigin + "'"))
            {
                TreeNode treeNode = new TreeNode();
                treeNode.Tag = dr[IDFieldName].ToString();
                treeNode.Name = dr[IDFieldName].ToString();
                treeNode.Text = dr[TextFieldName].ToString();
                // When the table lacks this column, ToolTipText stays empty. This text is what
                // TreeViewSystemFunctionActive later passes to AllowRegist.
                if (dr.Table.Columns.Contains(NodeStyleFieldName))
                {
                    treeNode.ToolTipText = dr[NodeStyleFieldName].ToString();
                }

                foreach (var item in markers)
                {
                    if (dr[item.MarkFieldName].ToString() == item.MarkValue)
                    {
                        treeNode.BackColor = item.MarkBackColor;
                        treeNode.ForeColor = item.MarkForeColor;
                        break;
                    }
                }
                TreeView.Nodes.Add(treeNode);

                // Calls the NodeStyleFieldName overload of LoadNodesWithImage, so descendants
                // receive their style value as well.
                LoadNodesWithImage(treeNode, DataTable, IDFieldName, TextFieldName, ParentIDFieldName, NodeStyleFieldName, markers);
            }
        }

        /// <summary>
        /// 直接DataSource数据加载节点 （有箭头图示）
        /// </summary>
        /// <param name="TreeNode">Node节点</param>
        /// <param name="DataTable">DataSource</param>
        /// <param name="IDFieldName">ID字段名称</param>
        /// <param name="TextFieldName">Text字段名称</param>
        /// <param name="ParentIDFieldName">父ID字段名称</param>
        /// <param name="markers">节点特殊标记</param>
        public static void LoadNodesWithImage(this TreeNode TreeNode, DataTable DataTable, String IDFieldName, String TextFieldName, String ParentIDFieldName, String NodeStyleFieldName, params Marker[] markers)
        {
            if (TreeNode == null) return;

            TreeNode.Nodes.Clear();
            DataRow[] drs = DataTable.Select(ParentIDFieldName + "='" + TreeNode.Tag.ToString() + "'");
            if (drs != null && drs.Length > 0)
            {
                if (TreeNode.IsExpanded)
                {
                    TreeNode.ImageKey = "open";
                    TreeNode.SelectedImageKey = "openon";
                }
                else
                {
                    TreeNode.ImageKey = "close";
                    TreeNode.SelectedImageKey = "closeon";
                }

                foreach (DataRow dr in drs)
                {
                    TreeNode treeNode = new TreeNode();
                    treeNode.Tag = dr[IDFieldName].ToString();
                    treeNode.Name = dr[IDFieldName].ToString();
                    treeNode.Text = dr[TextFieldName].ToString();
                    // The style value is copied for every child as it is for roots, so each level
                    // carries it in ToolTipText.
                    if (dr.Table.Columns.Contains(NodeStyleFieldName))
                    {
                        treeNode.ToolTipText = dr[NodeStyleFieldName].ToString();
                    }

                    foreach (var item in markers)
                    {
                        if (dr[item.MarkFieldName].ToString() == item.MarkValue)
                        {
                            treeNode.BackColor = item.MarkBackColor;
                            treeNode.ForeColor = item.MarkForeColor;
                            break;
                        }
                    }
                    TreeNode.Nodes.Add(treeNode);
                    LoadNodesWithImage(treeNode, DataTable, IDFieldName, TextFieldName, ParentIDFieldName, NodeStyleFieldName, markers);
                }
            }
            else
            {
                TreeNode.ImageKey = "smile";
                TreeNode.SelectedImageKey = "smileon";
            }
        }

        /// <summary>
        /// 直接DataSource数据加载 （有箭头图示 有多组文本Text字段）
        /// </summary>
        /// <param name="TreeView">TreeView</param>
        /// <param name="DataTable">DataSource</param>
        /// <param name="IDFieldName">ID字段名称</param>
        /// <param name="TextFieldName">Text字段名称</param>
        /// <param name="ParentIDFieldName">父ID字段名称</param>
        /// <param name="ParentIDOrigin">最顶层标记数</param>
        /// <param name="markers">节点特殊标记</param>
        public static void LoadTreeViewWithImage(this TreeView TreeView, DataTable DataTable, String IDFieldName, String[] TextFieldName, String ParentIDFieldName, String ParentIDOrigin, String NodeStyleFieldName, params Marker[] markers)
        {
            TreeView.Nodes.Clear();
            TreeView.ImageList = ImgList;
            TreeView.ShowNodeToolTips = false;
            foreach (DataRow dr in DataTable.Select(ParentIDFieldName + "='" + ParentIDOrigin + "'"))
            {
                TreeNode treeNode = new TreeNode();
                treeNode.Tag = dr[IDFieldName].ToString();
                treeNode.Name = dr[IDFieldName].ToString();
                //处理多组文本Text字段显示
                if (TextFieldName.Length > 1)
                {
                    // Only the first two names are used. With Code and Name, and a row holding 01
                    // and Root, the text is 【01】Root; a third name is ignored.
                    treeNode.Text = String.Format("【{0}】{1}", dr[TextFieldName[0]].ToString(), dr[TextFieldName[1]].ToString());
                }
                else
                {
                    // A single name shows that column alone. An empty array makes TextFieldName[0]
                    // throw.
                    treeNode.Text = dr[TextFieldName[0]].ToString();
                }

                if (dr.Table.Columns.Contains(NodeStyleFieldName))
                {
                    treeNode.ToolTipText = dr[NodeStyleFieldName].ToString();
                }

                foreach (var item in markers)
                {
                    if (dr[item.MarkFieldName].ToString() == item.MarkValue)
                    {
                        treeNode.BackColor = item.MarkBackColor;
                        treeNode.ForeColor = item.MarkForeColor;
                        break;
                    }
                }
                TreeView.Nodes.Add(treeNode);

                // Resolves to the String[] child loader, which also decides leaf icons through
                // SystemFunctionManager.
                LoadNodesWithImage(treeNode, DataTable, IDFieldName, TextFieldName, ParentIDFieldName, NodeStyleFieldName, markers);
            }
        }

        /// <summary>
        /// 直接DataSource数据加载节点 （有箭头图示 有多组文本Text字段）
        /// </summary>
        /// <param name="TreeNode">Node节点</param>
        /// <param name="DataTable">DataSource</param>
        /// <param name="IDFieldName">ID字段名称</param>
        /// <param name="TextFieldName">Text字段名称</param>
        /// <param name="ParentIDFieldName">父ID字段名称</param>
        /// <param name="markers">节点特殊标记</param>
        public static void LoadNodesWithImage(this TreeNode TreeNode, DataTable DataTable, String IDFieldName, String[] TextFieldName, String ParentIDFieldName, String NodeStyleFieldName, params Marker[] markers)
        {
            if (TreeNode == null) return;

            TreeNode.Nodes.Clear();
            DataRow[] drs = DataTable.Select(ParentIDFieldName + "='" + TreeNode.Tag.ToString() + "'");
            if (drs != null && drs.Length > 0)
            {
                if (TreeNode.IsExpanded)
                {
                    TreeNode.ImageKey = "open";
                    TreeNode.SelectedImageKey = "openon";
                }
                else
                {
                    TreeNode.ImageKey = "close";
                    TreeNode.SelectedImageKey = "closeon";
                }

                foreach (DataRow dr in drs)
                {
                    TreeNode treeNode = new TreeNode();
                    treeNode.Tag = dr[IDFieldName].ToString();
                    treeNode.Name = dr[IDFieldName].ToString();
                    //处理多组文本Text字段显示
                    if (TextFieldName.Length > 1)
                    {
                        treeNode.Text = String.Format("【{0}】{1}", dr[TextFieldName[0]].ToString(), dr[TextFieldName[1]].ToString());
                    }
                    else
                    {
                        treeNode.Text = dr[TextFieldName[0]].ToString();
                    }

                    if (dr.Table.Columns.Contains(NodeStyleFieldName))
                    {
                        treeNode.ToolTipText = dr[NodeStyleFieldName].ToString();
                    }

                    foreach (var item in markers)
                    {
                        if (dr[item.MarkFieldName].ToString() == item.MarkValue)
                        {
                            treeNode.BackColor = item.MarkBackColor;
                            treeNode.ForeColor = item.MarkForeColor;
                            break;
                        }
                    }
                    TreeNode.Nodes.Add(treeNode);
                    LoadNodesWithImage(treeNode, DataTable, IDFieldName, TextFieldName, ParentIDFieldName, NodeStyleFieldName, markers);
                }
            }
            else
            {
                // A leaf gets smile only when SystemFunctionManager.AllowRegist accepts the style
                // value held in ToolTipText; otherwise it gets the close icons. Exceptions from
                // this call are not caught here.
                if (SystemFunctionManager.AllowRegist(TreeNode.ToolTipText))
                {
                    TreeNode.ImageKey = "smile";
                    TreeNode.SelectedImageKey = "smileon";
                }
                else
                {
                    TreeNode.ImageKey = "close";
                    TreeNode.SelectedImageKey = "closeon";
                }
            }
        }

        /// <summary>
        /// 由数据库动态单层数据加载 （有箭头图示 有多组文本Text字段）
        /// </summary>
        /// <param name="TreeView">TreeView</param>
        /// <param name="TableName">表名称</param>
        /// <param name="IDFieldName">ID字段名称</param>
        /// <param name="TextFieldName">Text字段名称</param>
        /// <param name="ParentIDFieldName">父ID字段名称</param>
        /// <param name="ParentIDOrigin">最顶层标记数</param>
        /// <param name="markers">节点特殊标记</param>
        public static void LoadTreeViewWithImageByOneLayer(this TreeView TreeView, String TableName, String IDFieldName, String[] TextFieldName, String ParentIDFieldName, String ParentIDOrigin, String NodeStyleFieldName, String Where, params Marker[] markers)
        {
            // A depth of 1 loads only the top level. Each root then gets the smile icon, because
            // its child call runs with layers 0, even when the table holds children for it.
            LoadTreeViewWithImageByCustomLayers(TreeView, TableName, IDFieldName, TextFieldName, ParentIDFieldName, ParentIDOrigin, NodeStyleFieldName, Where, 1, markers);
        }

        /// <summary>
        /// 由数据库动态单层数据加载节点 （有箭头图示 有多组文本Text字段）
        /// </summary>
        /// <param name="TreeNode">Node节点</param>
        /// <param name="TableName">表名称</param>
        /// <param name="IDFieldName">ID字段名称</param>
        /// <param name="TextFieldName">Text字段名称</param>
        /// <param name="ParentIDFieldName">父ID字段名称</param>
        /// <param name="markers">节点特殊标记</param>
        public static void LoadNodesWithImageByOneLayer(this TreeNode TreeNode, String TableName, String IDFieldName, String[] TextFieldName, String ParentIDFieldName, String NodeStyleFieldName, String Where, params Marker[] markers)
        {
            // Loads one level under an existing node, for example to fill a branch on demand. The
            // node gets a folder icon if rows exist, and each new child is marked smile without
            // its own children being loaded.
            LoadNodesWithImageByCustomLayers(TreeNode, TableName, IDFieldName, TextFieldName, ParentIDFieldName, NodeStyleFieldName, Where, 1, markers);
        }

        /// <summary>
        /// 由数据库动态自定义层数数据加载 （有箭头图示 有多组文本Text字段）
        /// </summary>
        /// <param name="TreeView">TreeView</param>
        /// <param name="TableName">表名称</param>
        /// <param name="IDFieldName">ID字段名称</param>
        /// <param name="TextFieldName">Text字段名称</param>
        /// <param name="ParentIDFieldName">父ID字段名称</param>
        /// <param name="ParentIDOrigin">最顶层标记数</param>
        /// <param name="markers">节点特殊标记</param>
        public static void LoadTreeViewWithImageByCustomLayers(this TreeView TreeView, String TableName, String IDFieldName, String[] TextFieldName, String ParentIDFieldName, String ParentIDOrigin, String NodeStyleFieldName, String Where, Int32 layers, params Marker[] markers)
        {
            // A depth of zero or less returns before clearing, so the view keeps its current
            // nodes.
            if (layers <= 0) return;

            TreeView.Nodes.Clear();
            TreeView.ImageList = ImgList;
            TreeView.ShowNodeToolTips = false;

            // The parent value goes in as parameter @ParentID, with null turned into an empty
            // string, while TableName, ParentIDFieldName and Where are formatted into the text.
            // Where follows the closing bracket, so it must be empty or start with a connector.
            // For example, Where and Deleted=0 gives select * from Menu where (PID=@ParentID) and
            // Deleted=0; a null Where formats as nothing.
            DataTable DataTable = SqlCommandExecuter.ExecuteQuery(String.Format("select * from {0} where ({1}=@ParentID) {2}", TableName, ParentIDFieldName, Where), new SqlParameter("@ParentID", ParentIDOrigin ?? String.Empty));

            foreach (DataRow dr in DataTable.Rows)
            {
                TreeNode treeNode = new TreeNode();
                treeNode.Tag = dr[IDFieldName].ToString();
                treeNode.Name = dr[IDFieldName].ToString();
                //处理多组文本Text字段显示
                if (TextFieldName.Length > 1)
                {
                    treeNode.Text = String.Format("【{0}】{1}", dr[TextFieldName[0]].ToString(), dr[TextFieldName[1]].ToString());
                }
                else
                {
                    treeNode.Text = dr[TextFieldName[0]].ToString();
                }

                if (dr.Table.Columns.Contains(NodeStyleFieldName))
                {
                    treeNode.ToolTipText = dr[NodeStyleFieldName].ToString();
                }

                foreach (var item in markers)
                {
                    if (dr[item.MarkFieldName].ToString() == item.MarkValue)
                    {
                        treeNode.BackColor = item.MarkBackColor;
                        treeNode.ForeColor = item.MarkForeColor;
                        break;
                    }
                }
                TreeView.Nodes.Add(treeNode);

                // Passing layers - 1 makes the depth count levels. With layers 2, the roots and
                // their children are loaded, and the children are called with 0 and become smile
                // leaves.
                LoadNodesWithImageByCustomLayers(treeNode, TableName, IDFieldName, TextFieldName, ParentIDFieldName, NodeStyleFieldName, Where, layers - 1, markers);
            }
        }

        /// <summary>
        /// 由数据库动态自定义层数数据加载节点 （有箭头图示 有多组文本Text字段）
        /// </summary>
        /// <param name="TreeNode">Node节点</param>
        /// <param name="TableName">表名称</param>
        /// <param name="IDFieldName">ID字段名称</param>
        /// <param name="TextFieldName">Text字段名称</param>
        /// <param name="ParentIDFieldName">父ID字段名称</param>
        /// <param name="markers">节点特殊标记</param>
        public static void LoadNodesWithImageByCustomLayers(this TreeNode TreeNode, String TableName, String IDFieldName, String[] TextFieldName, String ParentIDFieldName, String NodeStyleFieldName, String Where, Int32 layers, params Marker[] markers)
        {
            if (TreeNode == null) return;

            TreeNode.Nodes.Clear();
            // One query runs for each node visited, with the node's Tag as @ParentID, so the
            // number of round trips grows with the number of nodes loaded.
            DataTable DataTable = SqlCommandExecuter.ExecuteQuery(String.Format("select * from {0} where ({1}=@ParentID) {2}", TableName, ParentIDFieldName, Where), new SqlParameter("@ParentID", TreeNode.Tag.ToString()));

            // Children are added only while depth remains and rows came back; a null table counts
            // as no rows. At layers 0 the node is shown as a leaf whatever the query returned, so
            // smile here does not guarantee the row has no children.
            if (layers > 0 && DataTable != null && DataTable.Rows.Count > 0)
            {
                if (TreeNode.IsExpanded)
                {
                    TreeNode.ImageKey = "open";
                    TreeNode.SelectedImageKey = "openon";
                }
                else
                {
                    TreeNode.ImageKey = "close";
                    TreeNode.SelectedImageKey = "closeon";
                }
                foreach (DataRow dr in DataTable.Rows)
                {
                    TreeNode treeNode = new TreeNode();
                    treeNode.Tag = dr[IDFieldName].ToString();
                    treeNode.Name = dr[IDFieldName].ToString();
                    //处理多组文本Text字段显示
                    if (TextFieldName.Length > 1)
                    {
                        treeNode.Text = String.Format("【{0}】{1}", dr[TextFieldName[0]].ToString(), dr[TextFieldName[1]].ToString());
                    }
                    else
                    {
                        treeNode.Text = dr[TextFieldName[0]].ToString();
                    }

                    if (dr.Table.Columns.Contains(NodeStyleFieldName))
                    {
                        treeNode.ToolTipText = dr[NodeStyleFieldName].ToString();
                    }

                    foreach (var item in markers)
                    {
                        if (dr[item.MarkFieldName].ToString() == item.MarkValue)
                        {
                            treeNode.BackColor = item.MarkBackColor;
                            treeNode.ForeColor = item.MarkForeColor;
                            break;
                        }
                    }
                    TreeNode.Nodes.Add(treeNode);
                    LoadNodesWithImageByCustomLayers(treeNode, TableName, IDFieldName, TextFieldName, ParentIDFieldName, NodeStyleFieldName, Where, layers - 1, markers);
                }
            }
            else
            {
                TreeNode.ImageKey = "smile";
                TreeNode.SelectedImageKey = "smileon";
            }
        }

        /// <summary>
        /// 特殊记录标记
        /// </summary>
        public class Marker
        {
            /// <summary>
            /// Name of the column whose cell text is compared. The column must exist in every row
            /// the marker is tested against.
            /// </summary>
            public String MarkFieldName;
            /// <summary>
            /// Compared by ordinal equality with the cell's ToString, so an Int32 cell holding 7
            /// matches 7 but not 07.
            /// </summary>
            public String MarkValue;
            /// <summary>
            /// Both colours are applied together, to the node's BackColor and ForeColor, when the
            /// row matches.
            /// </summary>
            public Color MarkBackColor;
            public Color MarkForeColor;

            public Marker(String MarkFieldName, String MarkValue, Color MarkBackColor, Color MarkForeColor)
            {
                this.MarkFieldName = MarkFieldName;
                this.MarkValue = MarkValue;
                this.MarkBackColor = MarkBackColor;
                this.MarkForeColor = MarkForeColor;
            }
        }
    }
}
