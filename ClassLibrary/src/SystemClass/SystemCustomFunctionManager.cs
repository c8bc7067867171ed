/*
 * Builds the user's custom function menu from the database. LoadCustomFunctions first rebuilds the
 * shared image list through the ImgList property and then runs one query for all of the user's
 * custom function rows, joined to function definitions. It turns each row with UCFParentID 0 into
 * an Outlook-style panel and fills that panel with a TreeView that CreateTreeView and
 * CreateTreeNode build recursively from the same table. CreateTreeNode looks up leaf icons by key
 * in the static _imgList, so the image list must be built before any tree. GetImage and GetText
 * pick the first usable value from an ordered list of candidates, ending with a default.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

using ClassLibrary.UserClass;
using OutlookControls;

namespace ClassLibrary.SystemClass
{
    /// <summary>
    /// 自定义功能的管理对象
    /// </summary>
    public static class SystemCustomFunctionManager
    {
        /// <summary>
        /// 为加载节点准备的图像对象列表
        /// </summary>
        private static ImageList _imgList = null;
        /// <summary>
        /// Each read builds a new ImageList with no caching; only LoadCustomFunctions stores the
        /// result in _imgList. The fixed keys "open", "close" and "text" are the ones
        /// CreateTreeNode assigns to folder and fallback nodes.
        /// </summary>
        private static ImageList ImgList
        {
            get
            {
                ImageList imgList = new ImageList();
                imgList.Images.Add("open", SystemResourceManager.GetBitmap("Image.tree.open.png"));
                imgList.Images.Add("openon", SystemResourceManager.GetBitmap("Image.tree.openon.png"));
                imgList.Images.Add("close", SystemResourceManager.GetBitmap("Image.tree.close.png"));
                imgList.Images.Add("closeon", SystemResourceManager.GetBitmap("Image.tree.closeon.png"));
                imgList.Images.Add("smile", SystemResourceManager.GetBitmap("Image.tree.smile.png"));
                imgList.Images.Add("smileon", SystemResourceManager.GetBitmap("Image.tree.smileon.png"));
                imgList.Images.Add("doc", SystemResourceManager.GetBitmap("Image.tree.doc.png"));
                imgList.Images.Add("docon", SystemResourceManager.GetBitmap("Image.tree.docon.png"));
                imgList.Images.Add("text", SystemResourceManager.GetBitmap("Image.tree.text.png"));
                imgList.Images.Add("texton", SystemResourceManager.GetBitmap("Image.tree.texton.png"));

                SqlBuilder sb = new SqlBuilder();
                // The administrator branch joins every function definition. The other branch joins
                // only the functions this user may see, so images of functions they cannot see are
                // left out.
                if (Globalspace.UserID == Globalspace.Administrator)
                {
                    sb.AppendLine("select UCFImage [Image]");
                    sb.AppendLine("from MD_Sys_UserCustomFunction");
                    // Rows with UCFParentID 0 become panel headers, and their images go on the
                    // panel rather than into a tree, so they are excluded here.
                    sb.AppendLine("where UID=@UID and UCFParentID<>0 and isnull(UCFImage,'')<>''");
                    sb.AppendLine("group by UCFImage");
                    // UNION removes duplicates, so a path that appears both as a custom image and
                    // as a function image is returned once.
                    sb.AppendLine("union");
                    sb.AppendLine("select FunImage [Image]");
                    sb.AppendLine("from MD_Sys_UserCustomFunction a");
                    sb.AppendLine("left outer join MD_Sys_Function b on a.FunID=b.FunID");
                    sb.AppendLine("where a.UID=@UID and a.UCFParentID<>0 and isnull(b.FunImage,'')<>''");
                    sb.AppendLine("group by FunImage");
                }
                else
                {
                    sb.AppendLine("select UCFImage [Image]");
                    sb.AppendLine("from MD_Sys_UserCustomFunction");
                    sb.AppendLine("where UID=@UID and UCFParentID<>0 and isnull(UCFImage,'')<>''");
                    sb.AppendLine("group by UCFImage");
                    sb.AppendLine("union");
                    sb.AppendLine("select FunImage [Image]");
                    sb.AppendLine("from MD_Sys_UserCustomFunction a");
                    // The derived table b holds private functions granted through an active role
                    // (RoleState=1) that the user holds, private functions granted to the user
                    // directly, and all public functions. A custom row whose function is not in b
                    // gets a null FunImage from the left join, and the isnull filter then drops
                    // it.
                    sb.AppendLine("left outer join (");
                    sb.AppendLine("    select *");
                    sb.AppendLine("    from MD_Sys_Function");
                    sb.AppendLine("    where FunState='private' and FunID in (");
                    sb.AppendLine("        select FunID");
                    sb.AppendLine("        from MD_Sys_RoleFunction");
                    sb.AppendLine("        where RoleID in (");
                    sb.AppendLine("            select RoleID");
                    sb.AppendLine("            from MD_Sys_Role");
                    sb.AppendLine("            where RoleState=1 and RoleID in (");
                    sb.AppendLine("                select RoleID");
                    sb.AppendLine("                from MD_Sys_UserRole");
                    sb.AppendLine("                where UID=@UID)))");
                    sb.AppendLine("    Union");
                    sb.AppendLine("    select *");
                    sb.AppendLine("    from MD_Sys_Function");
                    sb.AppendLine("    where FunState='private' and FunID in (");
                    sb.AppendLine("        select FunID");
                    sb.AppendLine("        from MD_Sys_UserFunction");
                    sb.AppendLine("        where UID=@UID)");
                    sb.AppendLine("    Union");
                    sb.AppendLine("    select *");
                    sb.AppendLine("    from MD_Sys_Function");
                    sb.AppendLine("    where FunState='public') b on a.FunID=b.FunID");
                    sb.AppendLine("where a.UID=@UID and a.UCFParentID<>0 and isnull(b.FunImage,'')<>''");
                    sb.AppendLine("group by FunImage");
                }

                SqlParameterBuilder spb = new SqlParameterBuilder();
                // One parameter serves every @UID placeholder in either query.
                spb.AddParameter("@UID", SqlDbType.Int, Globalspace.UID);

                DataTable dataTable = SqlCommandExecuter.ExecuteQuery(sb.Sql, spb.Parameters);
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // The image path string itself is the key, because CreateTreeNode later
                    // chooses a leaf's key from the same UCFImage/FunImage values. A path that is
                    // already present, including one equal to a fixed key, is not loaded again.
                    if (!imgList.Images.Keys.Contains(Convert.ToString(dataRow["Image"])))
                    {
                        // A null default means only this path is tried. If the image cannot be
                        // loaded it gets no key, and its nodes fall back to the "text" icon.
                        Image image = GetImage(null, dataRow["Image"]);
                        if (image != null)
                        {
                            imgList.Images.Add(Convert.ToString(dataRow["Image"]), image);
                        }
                    }
                }
                return imgList;
            }
        }

        /// <summary>
        /// 获取一个图片
        /// 根据图片的位置按优先级获取一个图片
        /// </summary>
        public static Image GetImage(string defaultName, params object[] rangeName)
        {
            // Each candidate is tried in order. The first image that loads ends the search, and if
            // nothing loads the method returns null.
            string filePath = null;
            Image image = null;
            // The loop runs one extra pass, which tries defaultName. For example,
            // GetImage("Image.action.Chart_Column.png", UCFImage, FunImage) tries UCFImage, then
            // FunImage, then the built-in chart image.
            for (int i = 0; i < rangeName.Length + 1; i++)
            {
                if (i < rangeName.Length)
                {
                    // Convert.ToString turns a DBNull cell into an empty string, and empty paths
                    // are skipped in the file branch below.
                    filePath = Convert.ToString(rangeName[i]);
                }
                else
                {
                    filePath = defaultName;
                }
                // Names that SystemFunctionManager.IsSystemResource accepts are loaded as embedded
                // resources; any other name is treated as a file path and resolved to an absolute
                // path.
                if (SystemFunctionManager.IsSystemResource(filePath))
                {
                    // Load failures are swallowed so the loop can move on to the next candidate.
                    try
                    {
                        image = SystemResourceManager.GetBitmap(filePath);
                    }
                    catch
                    {
                        // 没找到指定图片资源
                    }
                }
                else
                {
                    try
                    {
                        if (filePath != null && filePath.Length > 0)
                        {
                            image = Image.FromFile(FilePathHelper.GetAbsolutePathWithoutErrorMessage(filePath));
                        }
                    }
                    catch
                    {
                        // 没有图片时的报错
                    }
                }
                // image keeps the last successful value, so a later failed candidate cannot clear
                // an earlier success; this check stops at the first success.
                if (image != null)
                {
                    break;
                }
            }
            return image;
        }

        /// <summary>
        /// 获取一个文本
        /// 根据文本的出现的可能按优先级获取一个文本
        /// </summary>
        public static string GetText(string defaultText, params object[] rangeText)
        {
            // Uses the same priority scheme as GetImage, with "non-empty" as the test. For
            // example, GetText(null, DBNull.Value, "Report") returns "Report". If every candidate
            // is empty it returns defaultText, which may be null.
            string text = null;
            for (int i = 0; i < rangeText.Length + 1; i++)
            {
                if (i < rangeText.Length)
                {
                    text = Convert.ToString(rangeText[i]);
                }
                else
                {
                    text = defaultText;
                }
                if (!String.IsNullOrEmpty(text))
                {
                    break;
                }
            }
            return text;
        }

        /// <summary>
        /// 根据列名获取数值
        /// </summary>
        public static object[] ColumnNameToValue(DataRow dataRow, object[] columnNames)
        {
            // Values come back in the same order as columnNames, so the priority order passed to
            // GetText or GetImage is kept. An unknown column name makes the DataRow indexer throw.
            object[] values = new object[columnNames.Length];
            for (int i = 0; i < columnNames.Length; i++)
            {
                values[i] = dataRow[Convert.ToString(columnNames[i])];
            }
            return values;
        }

        /// <summary>
        /// 创建树节点
        /// </summary>
        public static TreeView CreateTreeView(DataTable DataTable, string IDFieldName, string TagFieldName, string NameFieldName, string ParentIDFieldName, string ParentIDOrigin, object[] TextFieldName, object[] ImageFieldName)
        {
            // Only rows whose parent field equals ParentIDOrigin become root nodes; CreateTreeNode
            // adds all deeper levels and sets every node's icon.
            TreeView treeView = new TreeView();
            treeView.ItemHeight = 23;
            treeView.Dock = DockStyle.Fill;
            treeView.BorderStyle = BorderStyle.None;
            // This reads the list that LoadCustomFunctions stored, so it is null if CreateTreeView
            // is called before the list is built.
            treeView.ImageList = SystemCustomFunctionManager._imgList;
            treeView.SetHoverStyle();
            treeView.OnCustomFunctionActive();
            treeView.FixHorizontalScrollbar();
            // A node's Name holds the method name taken from NameFieldName (FunClick in
            // LoadCustomFunctions). When SystemFunctionManager.AllowRegist accepts it, that method
            // is found on the main form by reflection, public or not, and invoked with the node
            // and EventArgs.Empty, like an event handler.
            treeView.AddClickHandler((sender, e) =>
                {
                    TreeNode treeNode = e.Node;
                    if (SystemFunctionManager.AllowRegist(treeNode.Name))
                    {
                        Globalspace.SystemMainForm.GetType().GetMethod(treeNode.Name,
                            BindingFlags.Instance | BindingFlags.NonPublic |
                            BindingFlags.Static |
                            BindingFlags.Public).Invoke(Globalspace.SystemMainForm, new object[] {
                            e.Node,
                            EventArgs.Empty
                        });
                    }
                });
            // The filter text compares the parent field with a quoted literal. For example,
            // ParentIDOrigin "12" gives UCFParentID='12', which matches that panel's direct
            // children.
            foreach (DataRow dataRow in DataTable.Select(ParentIDFieldName + "='" + ParentIDOrigin + "'"))
            {
                TreeNode treeNode = new TreeNode();
                // With LoadCustomFunctions' arguments, Tag holds FunTag, and the text comes from
                // UCFText, falling back to FunText.
                treeNode.Tag = dataRow[TagFieldName];
                treeNode.Name = dataRow[NameFieldName].ToString();
                treeNode.Text = SystemCustomFunctionManager.GetText(null, SystemCustomFunctionManager.ColumnNameToValue(dataRow, TextFieldName));
                treeView.Nodes.Add(treeNode);
                CreateTreeNode(treeNode, DataTable, IDFieldName, TagFieldName, NameFieldName, ParentIDFieldName, dataRow, TextFieldName, ImageFieldName);
            }
            return treeView;
        }

        /// <summary>
        /// Rebuilds TreeNode's children, depth first, from the rows whose parent field equals
        /// ParentRow's ID. A node with children gets a folder icon. A node without children gets
        /// its own image key when the shared list has one, and otherwise gets "text". Recursion
        /// stops at rows that no other row names as parent.
        /// </summary>
        public static void CreateTreeNode(TreeNode TreeNode, DataTable DataTable, string IDFieldName, string TagFieldName, string NameFieldName, string ParentIDFieldName, DataRow ParentRow, object[] TextFieldName, object[] ImageFieldName)
        {
            if (TreeNode == null)
            {
                return;
            }
            // Clearing first means a second call on an existing node rebuilds its children instead
            // of adding duplicates.
            TreeNode.Nodes.Clear();
            DataRow[] dataRows = DataTable.Select(ParentIDFieldName + "='" + ParentRow[IDFieldName].ToString() + "'");
            if (dataRows != null && dataRows.Length > 0)
            {
                // Nodes created here are not yet expanded, so on the first build every folder gets
                // "close".
                if (TreeNode.IsExpanded)
                {
                    TreeNode.ImageKey = "open";
                    TreeNode.SelectedImageKey = "open";
                }
                else
                {
                    TreeNode.ImageKey = "close";
                    TreeNode.SelectedImageKey = "close";
                }
                foreach (DataRow dataRow in dataRows)
                {
                    TreeNode treeNode = new TreeNode();
                    treeNode.Tag = dataRow[TagFieldName];
                    treeNode.Name = dataRow[NameFieldName].ToString();
                    treeNode.Text = SystemCustomFunctionManager.GetText(null, SystemCustomFunctionManager.ColumnNameToValue(dataRow, TextFieldName));
                    TreeNode.Nodes.Add(treeNode);
                    CreateTreeNode(treeNode, DataTable, IDFieldName, TagFieldName, NameFieldName, ParentIDFieldName, dataRow, TextFieldName, ImageFieldName);
                }
            }
            else
            {
                // The leaf's key is chosen like its text, with the custom image first and the
                // function image second. For example, an empty UCFImage and a loaded FunImage
                // "a.png" give the key "a.png", which ImgList added.
                string text = SystemCustomFunctionManager.GetText(null, SystemCustomFunctionManager.ColumnNameToValue(ParentRow, ImageFieldName));
                if (SystemCustomFunctionManager._imgList.Images.Keys.Contains(text))
                {
                    TreeNode.ImageKey = text;
                    TreeNode.SelectedImageKey = text;
                }
                else
                {
                    TreeNode.ImageKey = "text";
                    TreeNode.SelectedImageKey = "text";
                }
            }
        }

        /// <summary>
        /// 加载自定义功能菜单
        /// </summary>
        public static void LoadCustomFunctions(OutlookPanelList outlookPanelList)
        {
            // The shared image list must exist before CreateTreeView runs, because the trees read
            // _imgList and CreateTreeNode checks keys against it.
            SystemCustomFunctionManager._imgList = SystemCustomFunctionManager.ImgList;
            // Existing panels are removed, so calling this again replaces the menu instead of
            // adding to it.
            outlookPanelList.Controls.Clear();

            SqlBuilder sb = new SqlBuilder();
            if (Globalspace.UserID == Globalspace.Administrator)
            {
                sb.AppendLine("select a.UCFID,a.UCFParentID,a.UCFText,a.UCFImage,UCFOrder,b.*");
                sb.AppendLine("from MD_Sys_UserCustomFunction a");
                sb.AppendLine("left outer join MD_Sys_Function b on a.FunID=b.FunID");
                sb.AppendLine("where a.UID=@UID");
                // The rows are ordered by UCFOrder so that the filters below pick panels and tree
                // nodes from a table already sorted that way.
                sb.AppendLine("order by a.UCFOrder asc");
            }
            else
            {
                // Applies the same permission filter as the ImgList query. Custom rows whose
                // function the user cannot see stay in the result but have null function columns.
                sb.AppendLine("select a.UCFID,a.UCFParentID,a.UCFText,a.UCFImage,UCFOrder,b.*");
                sb.AppendLine("from MD_Sys_UserCustomFunction a");
                sb.AppendLine("left outer join (");
                sb.AppendLine("    select *");
                sb.AppendLine("    from MD_Sys_Function");
                sb.AppendLine("    where FunState='private' and FunID in (");
                sb.AppendLine("        select FunID");
                sb.AppendLine("        from MD_Sys_RoleFunction");
                sb.AppendLine("        where RoleID in (");
                sb.AppendLine("            select RoleID");
                sb.AppendLine("            from MD_Sys_Role");
                sb.AppendLine("            where RoleState=1 and RoleID in (");
                sb.AppendLine("                select RoleID");
                sb.AppendLine("                from MD_Sys_UserRole");
                sb.AppendLine("                where UID=@UID)))");
                sb.AppendLine("    Union");
                sb.AppendLine("    select *");
                sb.AppendLine("    from MD_Sys_Function");
                sb.AppendLine("    where FunState='private' and FunID in (");
                sb.AppendLine("        select FunID");
                sb.AppendLine("        from MD_Sys_UserFunction");
                sb.AppendLine("        where UID=@UID)");
                sb.AppendLine("    Union");
                sb.AppendLine("    select *");
                sb.AppendLine("    from MD_Sys_Function");
                sb.AppendLine("    where FunState='public') b on a.FunID=b.FunID");
                sb.AppendLine("where a.UID=@UID");
                sb.AppendLine("order by a.UCFOrder asc");
            }

            SqlParameterBuilder spb = new SqlParameterBuilder();
            spb.AddParameter("@UID", SqlDbType.Int, Globalspace.UID);

            DataTable dataTable = SqlCommandExecuter.ExecuteQuery(sb.Sql, spb.Parameters);
            // Top-level rows become panels; every other row ends up somewhere in a panel's tree.
            DataRow[] dataRows = dataTable.Select("UCFParentID=0");
            for (int i = 0; i < dataRows.Length; i++)
            {
                DataRow dataRow = dataRows[i];
                OutlookPanel outlookPanel = new OutlookControls.OutlookPanel();
                outlookPanel.SetOutlookPanelStyle();
                outlookPanel.Padding = new Padding(2, 0, 2, 0);
                // The panel image is the custom image, then the function image, then the built-in
                // chart resource.
                outlookPanel.Image = SystemCustomFunctionManager.GetImage("Image.action.Chart_Column.png", dataRow["UCFImage"], dataRow["FunImage"]);
                outlookPanel.Text = SystemCustomFunctionManager.GetText(null, dataRow["UCFText"], dataRow["FunText"]);
                // Passes the whole table together with this panel's UCFID as the root parent.
                // UCFID links parents to children, FunTag becomes the Tag, FunClick becomes the
                // Name used by the click handler, and UCFText/UCFImage take priority over
                // FunText/FunImage.
                outlookPanel.Controls.Add(SystemCustomFunctionManager.CreateTreeView(dataTable, "UCFID", "FunTag", "FunClick", "UCFParentID", Convert.ToString(dataRow["UCFID"]), new object[] { "UCFText", "FunText" }, new object[] { "UCFImage", "FunImage" }));
                outlookPanelList.Controls.Add(outlookPanel);
                // Only the first panel starts expanded.
                if (i == 0)
                {
                    outlookPanel.Expand = true;
                }
            }
        }
    }
}
