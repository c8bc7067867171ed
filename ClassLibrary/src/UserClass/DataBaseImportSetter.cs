/*
 * Maps the columns of one Excel sheet onto the fields of one SQL Server table, then inserts every
 * row of that sheet into the table. On load, a catalog query fetches the table's field structure
 * (name, description, type, length, precision, scale, key, nullable, identity, default) and binds
 * it to the grid. Browsing opens a workbook, choosing a sheet fills the Excel列 drop-down with that
 * sheet's headers, and the mapping is then set by hand or with the two match buttons. Import
 * checks the mapping, builds one parameterized insert once, and runs it on a pool thread with
 * fresh values per sheet row inside one transaction. The Excel列 column's DataSource is the shared
 * state: it is null until a sheet is chosen, and the match buttons refuse to run while it is null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using ClassLibrary.SystemClass;
using ThreadManagement;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 数据库数据导入器
    /// </summary>
    public class DataBaseImportSetter:Window
    {
        /// <summary>
        /// Set only in btnBrowse_Click; both the sheet header list and the sheet data used by the
        /// import are read through this reader.
        /// </summary>
        ExcelReader ExcelReader { get; set; }

        /// <summary>
        /// Chosen at construction and read once in the Load handler to pick which catalog query
        /// fills the grid.
        /// </summary>
        DataBaseVersion DBVersion { get; set; }
        string DBTable { get; set; }

        /// <summary>
        /// Defaults to the SQL Server 2000 catalog query when no version is given.
        /// </summary>
        public DataBaseImportSetter(string tablename)
		{
			// Must run before anything touches the controls; it also wires the Load handler that
			// later fills the grid.
			InitializeComponent();
            DBVersion = DataBaseVersion.SqlServer2000;
            DBTable = tablename;
		}

        /// <summary>
        /// Same as the one-argument constructor, but the caller chooses which catalog query the
        /// Load handler runs.
        /// </summary>
        public DataBaseImportSetter(string tablename,DataBaseVersion version)
		{
			InitializeComponent();
            DBVersion = version;
            DBTable = tablename;
		}

        /// <summary>
        /// 设置按钮图片
        /// </summary>
        void SetButtonImage()
        {
            // Each button's image is looked up by file name through ToolStripItemStyleHelper; this
            // is called once from the Load handler.
            ToolStripItemStyleHelper.SetImage(this.btnBrowse, "Open.png");
            ToolStripItemStyleHelper.SetImage(this.btnMatchByField, "PrimaryKey.png");
            ToolStripItemStyleHelper.SetImage(this.btnMatchByDescription, "Properties.png");
            ToolStripItemStyleHelper.SetImage(this.btnImport, "FormRun.png");
            ToolStripItemStyleHelper.SetImage(this.btnClose, "Close.png");
        }

        /// <summary>
        /// 载入SQLServer2000表结构
        /// </summary>
        void LoadDBTableStructFromSQLServer2000()
        {
            // Each result row describes one field of the table. The Chinese column aliases equal
            // the DataPropertyName of the grid columns, so the grid binds them by name; renaming
            // an alias breaks both the binding and every cell lookup by that name.
            SqlBuilder dbtablestructbuilder = new SqlBuilder();
            dbtablestructbuilder.AppendLine("--SQL Server 2000表结构查询语句");
            dbtablestructbuilder.AppendLine("SELECT");
            dbtablestructbuilder.AppendLine("sysobjects.[name] AS [表名],");
            dbtablestructbuilder.AppendLine("tab_extend.[value] AS [表说明],");
            dbtablestructbuilder.AppendLine("syscolumns.[name] AS [字段名],");
            dbtablestructbuilder.AppendLine("col_extend.[value] AS [字段说明],");
            dbtablestructbuilder.AppendLine("systypes.[name] AS [类型],");
            dbtablestructbuilder.AppendLine("syscolumns.[length] AS [长度],");
            dbtablestructbuilder.AppendLine("ISNULL(COLUMNPROPERTY(syscolumns.[id], syscolumns.[name], 'Precision'), 0) AS [精度],");
            dbtablestructbuilder.AppendLine("ISNULL(COLUMNPROPERTY(syscolumns.[id], syscolumns.[name], 'Scale'), 0) AS [小数位数],");
            // 主键 is 1 when some sysobjects row of type PK shares its name with a sysindexes entry
            // whose indid appears among the index keys that contain this column.
            dbtablestructbuilder.AppendLine("CASE WHEN EXISTS (");
            dbtablestructbuilder.AppendLine("                   SELECT 1");
            dbtablestructbuilder.AppendLine("                   FROM sysobjects");
            dbtablestructbuilder.AppendLine("                   WHERE [xtype] = 'PK' AND [name] IN (");
            dbtablestructbuilder.AppendLine("                                                        SELECT [name]");
            dbtablestructbuilder.AppendLine("                                                        FROM sysindexes");
            dbtablestructbuilder.AppendLine("                                                        WHERE [indid] IN (");
            dbtablestructbuilder.AppendLine("                                                                           SELECT [indid]");
            dbtablestructbuilder.AppendLine("                                                                           FROM sysindexkeys");
            dbtablestructbuilder.AppendLine("                                                                           WHERE [id] = syscolumns.[id] AND [colid] = syscolumns.[colid]");
            dbtablestructbuilder.AppendLine("                                                                          )");
            dbtablestructbuilder.AppendLine("                                                       )");
            dbtablestructbuilder.AppendLine("                  ) THEN 1 ELSE 0 END AS [主键],");
            dbtablestructbuilder.AppendLine("CASE syscolumns.[isnullable] WHEN '1' THEN 1 ELSE 0 END AS [可空],");
            dbtablestructbuilder.AppendLine("CASE WHEN COLUMNPROPERTY(syscolumns.[id], syscolumns.[name], 'IsIdentity') = 1 THEN 1 ELSE 0 END AS [自增],");
            // A left join on cdefault means fields without a default get a null 默认值 instead of
            // dropping out of the result.
            dbtablestructbuilder.AppendLine("syscomments.[text] AS [默认值]");
            dbtablestructbuilder.AppendLine("FROM syscolumns");
            dbtablestructbuilder.AppendLine("INNER JOIN sysobjects ON syscolumns.[id] = sysobjects.[id]");
            dbtablestructbuilder.AppendLine("INNER JOIN systypes ON syscolumns.[xtype] = systypes.[xtype]");
            // sysproperties rows with smallid 0 carry the table description; the second join pairs
            // smallid with the column's colid to get each field's description.
            dbtablestructbuilder.AppendLine("LEFT OUTER JOIN sysproperties tab_extend ON sysobjects.[id] = tab_extend.[id] AND tab_extend.[smallid] = 0");
            dbtablestructbuilder.AppendLine("LEFT OUTER JOIN sysproperties col_extend ON syscolumns.[id] = col_extend.[id] AND syscolumns.[colid] = col_extend.[smallid]");
            dbtablestructbuilder.AppendLine("LEFT OUTER JOIN syscomments ON syscolumns.[cdefault] = syscomments.[id]");
            // xtype 'U' limits the match to user tables, so a view or system object with the same
            // name is not returned.
            dbtablestructbuilder.AppendLine("WHERE (sysobjects.[xtype] = 'U') AND (systypes.[name] <> 'sysname')");
            dbtablestructbuilder.AppendLine("       AND sysobjects.[name] = @DBTable");
            dbtablestructbuilder.AppendLine("ORDER BY sysobjects.[name] ASC,syscolumns.[colorder] ASC");

            SqlParameterBuilder dbtablestructparameterbuilder = new SqlParameterBuilder();
            // The table name is passed as a parameter limited to 50 characters, so longer names
            // would not match.
            dbtablestructparameterbuilder.AddParameter("@DBTable", SqlDbType.VarChar, 50, this.DBTable);
            // The query result comes back as a DataTable, which is extended and then bound as the
            // grid's data source.
            DataTable dbtablestruct = SqlCommandExecuter.ExecuteQuery(dbtablestructbuilder.Sql, dbtablestructparameterbuilder.Parameters);
            // Adds a display-only column of readable type names; the raw type in 类型 is still what
            // the import uses.
            dbtablestruct.Columns.Add("中文类型", typeof(string));
            for (int i = 0; i < dbtablestruct.Rows.Count; i++)
            {
                // The readable name is derived from the raw type string, e.g. the value in 类型 for
                // a varchar field is passed as "varchar".
                dbtablestruct.Rows[i]["中文类型"] = SqlDbTypeHelper.GetChineseOfSqlDbType(dbtablestruct.Rows[i]["类型"].ToString());
            }
            // Binding replaces any earlier rows. Excel列 has no DataPropertyName, so the chosen
            // mappings live only in the grid cells and not in this table.
            this.dgvwColumns.DataSource = dbtablestruct;
        }

        /// <summary>
        /// 载入SQLServer2005表结构
        /// </summary>
        void LoadDBTableStructFromSQLServer2005()
        {
            // Returns the same column set as the 2000 query so the grid and the import read both
            // alike; only the description joins and the table filter differ.
            SqlBuilder dbtablestructbuilder = new SqlBuilder();
            dbtablestructbuilder.AppendLine("--SQL Server 2005表结构查询语句");
            dbtablestructbuilder.AppendLine("SELECT");
            dbtablestructbuilder.AppendLine("sysobjects.[name] AS [表名],");
            dbtablestructbuilder.AppendLine("tab_extend.[value] [表说明],");
            dbtablestructbuilder.AppendLine("syscolumns.[name] AS [字段名],");
            dbtablestructbuilder.AppendLine("col_extend.[value] AS [字段说明],");
            dbtablestructbuilder.AppendLine("systypes.[name] AS [类型],");
            dbtablestructbuilder.AppendLine("syscolumns.[length] AS [长度],");
            dbtablestructbuilder.AppendLine("ISNULL(COLUMNPROPERTY(syscolumns.[id], syscolumns.[name], 'Precision'), 0) AS [精度],");
            dbtablestructbuilder.AppendLine("ISNULL(COLUMNPROPERTY(syscolumns.[id], syscolumns.[name], 'Scale'), 0) AS [小数位数],");
            dbtablestructbuilder.AppendLine("CASE WHEN EXISTS (");
            dbtablestructbuilder.AppendLine("                   SELECT 1");
            dbtablestructbuilder.AppendLine("                   FROM sysobjects");
            dbtablestructbuilder.AppendLine("                   WHERE [xtype] = 'PK' AND [name] IN (");
            dbtablestructbuilder.AppendLine("                                                        SELECT [name]");
            dbtablestructbuilder.AppendLine("                                                        FROM sysindexes");
            dbtablestructbuilder.AppendLine("                                                        WHERE [indid] IN (");
            dbtablestructbuilder.AppendLine("                                                                           SELECT [indid]");
            dbtablestructbuilder.AppendLine("                                                                           FROM sysindexkeys");
            dbtablestructbuilder.AppendLine("                                                                           WHERE [id] = syscolumns.[id] AND [colid] = syscolumns.[colid]");
            dbtablestructbuilder.AppendLine("                                                                          )");
            dbtablestructbuilder.AppendLine("                                                       )");
            dbtablestructbuilder.AppendLine("                  ) THEN 1 ELSE 0 END AS [主键],");
            dbtablestructbuilder.AppendLine("CASE syscolumns.[isnullable] WHEN '1' THEN 1 ELSE 0 END AS [可空],");
            // Unlike the 2000 query, IsIdentity is returned raw; this column is read with
            // Convert.ToBoolean, so only 1 counts as identity.
            dbtablestructbuilder.AppendLine("COLUMNPROPERTY(syscolumns.[id], syscolumns.[name], 'IsIdentity') AS [自增],");
            dbtablestructbuilder.AppendLine("syscomments.[text] AS [默认值]");
            dbtablestructbuilder.AppendLine("FROM syscolumns");
            dbtablestructbuilder.AppendLine("INNER JOIN sysobjects ON syscolumns.[id] = sysobjects.[id]");
            dbtablestructbuilder.AppendLine("INNER JOIN systypes ON syscolumns.[xtype] = systypes.[xtype]");
            // In sys.extended_properties a table description has class 1 and minor_id 0, and a
            // column description has minor_id equal to the column's colid.
            dbtablestructbuilder.AppendLine("LEFT OUTER JOIN sys.extended_properties tab_extend ON syscolumns.[id] = tab_extend.[major_id] AND tab_extend.class=1 AND tab_extend.minor_id=0");
            dbtablestructbuilder.AppendLine("LEFT OUTER JOIN sys.extended_properties col_extend ON syscolumns.[id] = col_extend.[major_id] AND syscolumns.[colid] = col_extend.[minor_id]");
            dbtablestructbuilder.AppendLine("LEFT OUTER JOIN syscomments ON syscolumns.[cdefault] = syscomments.[id]");
            // Excludes the sysname alias type, which shares an xtype with nvarchar and would
            // otherwise duplicate nvarchar columns in the join.
            dbtablestructbuilder.AppendLine("WHERE (systypes.[name] <> 'sysname')");
            // The table is matched through a subquery on user-table ids instead of a filter on the
            // joined sysobjects row.
            dbtablestructbuilder.AppendLine("AND syscolumns.[id] IN (SELECT [id] FROM sysobjects WHERE [xtype] = 'U' AND [name] = @DBTable)");
            dbtablestructbuilder.AppendLine("ORDER BY sysobjects.[id] ASC,syscolumns.[colorder] ASC");

            SqlParameterBuilder dbtablestructparameterbuilder = new SqlParameterBuilder();
            dbtablestructparameterbuilder.AddParameter("@DBTable", SqlDbType.VarChar, 50, this.DBTable);
            DataTable dbtablestruct = SqlCommandExecuter.ExecuteQuery(dbtablestructbuilder.Sql, dbtablestructparameterbuilder.Parameters);
            dbtablestruct.Columns.Add("中文类型", typeof(string));
            for (int i = 0; i < dbtablestruct.Rows.Count; i++)
            {
                dbtablestruct.Rows[i]["中文类型"] = SqlDbTypeHelper.GetChineseOfSqlDbType(dbtablestruct.Rows[i]["类型"].ToString());
            }
            this.dgvwColumns.DataSource = dbtablestruct;
        }

        /// <summary>
        /// 转换值为SQLServer数据库字段类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        SqlDbType ConvertToSqlDbType(object value)
        {
            // Parsing is case-insensitive against the SqlDbType names, e.g. "varchar" becomes
            // VarChar; names it cannot parse fall back to VarChar.
            try
            {
                // Because parsing ignores case, "decimal" becomes SqlDbType.Decimal. A null cell
                // gives an empty string through Convert.ToString, which Enum.Parse rejects, so the
                // catch branch is taken.
                return (SqlDbType)Enum.Parse(typeof(SqlDbType), Convert.ToString(value), true);
            }
            catch
            {
                return SqlDbType.VarChar;
            }
        }

        /// <summary>
        /// 转换值为SQLServer数据库值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        object ConvertToSqlDbValue(object value)
        {
            // Any value whose string form is empty, including null and an empty cell, is sent as
            // DBNull so blank Excel cells become database NULLs instead of empty strings.
            if (Convert.ToString(value).Length > 0)
            {
                // Non-empty values pass through exactly as read from the sheet; converting them to
                // the field type is left to the parameter's SqlDbType, which was fixed when the
                // statement was built.
                return value;
            }
            else
            {
                return DBNull.Value;
            }
        }

        /// <summary>
        /// 数据库数据导入器加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataBaseImportSetter_Load(object sender, EventArgs e)
        {
            // Images and grid style are applied before the structure loads, so the bound rows
            // appear in the styled grid.
            this.SetButtonImage();
            DataGridViewStyleHelper.SetGridStyle(this.dgvwColumns, "Excel列");
            // Only these two versions load a structure; any other version leaves the grid empty.
            if (this.DBVersion == DataBaseVersion.SqlServer2000)
            {
                this.LoadDBTableStructFromSQLServer2000();
            }
            else if (this.DBVersion == DataBaseVersion.SqlServer2005)
            {
                this.LoadDBTableStructFromSQLServer2005();
            }
        }

        /// <summary>
        /// 数据导入表格单元格单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvwColumns_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Enters edit mode on the first click so the Excel column drop-down opens without a
            // second click.
            if (this.dgvwColumns.Columns[e.ColumnIndex].Name == "Excel列")
            {
                // Passing true selects the cell's whole content when edit mode starts.
                this.dgvwColumns.BeginEdit(true);
            }
        }

        /// <summary>
        /// 浏览按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog filedialog = new OpenFileDialog();
            filedialog.Title = "打开Microsoft Office Excel 工作薄";
            // Only .xls workbooks are offered, and a single file at a time.
            filedialog.DefaultExt = "xls";
            filedialog.Filter = "Microsoft Office Excel 工作薄(*.xls)|*.xls";
            filedialog.Multiselect = false;
            filedialog.FilterIndex = 1;
            filedialog.RestoreDirectory = false;
            if (filedialog.ShowDialog() == DialogResult.OK)
            {
                // Only the file name is shown in the read-only box; the full path in FileName goes
                // to the reader.
                this.txtExcel.Text = filedialog.SafeFileName;
                // Replaces any earlier reader, so later sheet changes and imports read the newly
                // chosen file.
                this.ExcelReader = new ExcelReader(filedialog.FileName);
                this.cboSheet.Items.Clear();
                // The sheet list is rebuilt from the new workbook; choosing an entry fires
                // cboSheet_SelectedIndexChanged, which loads that sheet's headers.
                this.cboSheet.Items.AddRange(this.ExcelReader.Sheets);
                // A new workbook makes earlier mappings meaningless, so every mapping is cleared
                // and the drop-down source is removed until a sheet is chosen.
                for (int i=0; i<this.dgvwColumns.Rows.Count; i++)
                {
                    this.dgvwColumns.Rows[i].Cells["Excel列"].Value = string.Empty;
                }
                DataGridViewComboBoxColumn comboboxcolumn = (DataGridViewComboBoxColumn)this.dgvwColumns.Columns["Excel列"];
                // A null source is what the match buttons test to tell that no sheet is selected
                // yet.
                comboboxcolumn.DataSource = null;
            }
        }

        /// <summary>
        /// 表格下拉列表选择更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ToList creates a new list, so inserting the blank entry below does not change what
            // the reader returned.
            List<string> sheetheaderlist = this.ExcelReader.GetSheetHeaders(this.cboSheet.Text).ToList();
            // A blank first entry lets a user unmap a field; blank mappings are skipped on import.
            sheetheaderlist.Insert(0, string.Empty);
            for (int i=0; i<this.dgvwColumns.Rows.Count; i++)
            {
                // Mappings from the previous sheet are cleared before the new source is bound, so
                // no cell holds a header that the new list lacks.
                this.dgvwColumns.Rows[i].Cells["Excel列"].Value = string.Empty;
            }
            DataGridViewComboBoxColumn comboboxcolumn = (DataGridViewComboBoxColumn)this.dgvwColumns.Columns["Excel列"];
            // This list object is what both match buttons later cast back and scan.
            comboboxcolumn.DataSource = sheetheaderlist;
            // Focus moves to the grid so the user can start picking columns at once.
            this.dgvwColumns.Focus();
        }

        /// <summary>
        /// 按字段匹配按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMatchByField_Click(object sender, EventArgs e)
        {
            // Commits a drop-down edit still in progress, so it does not overwrite the cells this
            // loop sets.
            this.dgvwColumns.EndEdit();
            DataGridViewComboBoxColumn comboboxcolumn=(DataGridViewComboBoxColumn)this.dgvwColumns.Columns["Excel列"];
            if (comboboxcolumn.DataSource == null)
            {
                SystemMessageManager.ShowWarningSystemMessage("请先选择Excel表!");
                return;
            }
            // Safe cast because cboSheet_SelectedIndexChanged is the only place a non-null source
            // is set, always as a List<string>.
            List<string> excelheaderlist = (List<string>)comboboxcolumn.DataSource;
            for (int i = 0; i < this.dgvwColumns.Rows.Count; i++)
            {
                // Every row is reset first, so a field with no exact header match ends up blank
                // even if it was mapped by hand before.
                this.dgvwColumns.Rows[i].Cells["Excel列"].Value = string.Empty;
                // Identity fields are cleared and never matched, since import rejects a mapped
                // identity column.
                if (Convert.ToBoolean(this.dgvwColumns.Rows[i].Cells["自增"].Value) == false)
                {
                    for (int j = 0; j < excelheaderlist.Count; j++)
                    {
                        // Exact, case-sensitive comparison; the first matching header wins when
                        // the sheet has duplicates.
                        if (Convert.ToString(this.dgvwColumns.Rows[i].Cells["字段名"].Value) == excelheaderlist[j])
                        {
                            // With headers ["", "ID", "Name"] and field name "Name", the scan
                            // stops at j = 2 and the cell becomes "Name".
                            this.dgvwColumns.Rows[i].Cells["Excel列"].Value = excelheaderlist[j];
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 按字段说明按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMatchByDescription_Click(object sender, EventArgs e)
        {
            // Same flow as the field-name match, but each field's description is compared against
            // the sheet headers.
            this.dgvwColumns.EndEdit();
            DataGridViewComboBoxColumn comboboxcolumn = (DataGridViewComboBoxColumn)this.dgvwColumns.Columns["Excel列"];
            if (comboboxcolumn.DataSource == null)
            {
                SystemMessageManager.ShowWarningSystemMessage("请先选择Excel表!");
                return;
            }
            List<string> excelheaderlist = (List<string>)comboboxcolumn.DataSource;
            for (int i = 0; i < this.dgvwColumns.Rows.Count; i++)
            {
                // As with field matching, the mapping is cleared first, so fields whose
                // description matches no header end up blank.
                this.dgvwColumns.Rows[i].Cells["Excel列"].Value = string.Empty;
                if (Convert.ToBoolean(this.dgvwColumns.Rows[i].Cells["自增"].Value) == false)
                {
                    for (int j = 0; j < excelheaderlist.Count; j++)
                    {
                        // Fields with no description compare as an empty string and match the
                        // blank first entry, which leaves them unmapped.
                        if (Convert.ToString(this.dgvwColumns.Rows[i].Cells["字段说明"].Value) == excelheaderlist[j])
                        {
                            this.dgvwColumns.Rows[i].Cells["Excel列"].Value = excelheaderlist[j];
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 导入按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            DataTable source = null;
            ProgressBar progress = null;
            SqlBuilder sqlbuilder = null;
            SqlParameterBuilder parameterbuilder = null;
            List<string> sourcecolumns = null;
            try
            {
                // Commits a drop-down edit still in progress, so the mapping checked below is the
                // one on screen.
                this.dgvwColumns.EndEdit();
                // Counts the mapped fields; the same Trim().Length test later decides which fields
                // enter the insert.
                int selectcount = 0;
                // Validation walks all grid rows before any SQL is built, so no insert starts with
                // an invalid mapping.
                for (int i = 0; i < this.dgvwColumns.Rows.Count; i++)
                {
                    // Identity columns take their value from the server, so mapping an Excel
                    // column to one is rejected.
                    if (Convert.ToBoolean(this.dgvwColumns.Rows[i].Cells["自增"].Value) && Convert.ToString(this.dgvwColumns.Rows[i].Cells["Excel列"].Value).Trim() != string.Empty)
                    {
                        SystemMessageManager.ShowWarningSystemMessage(string.Format("字段名:{0}  字段说明:{1}  的字段为自增,不能选择Excel列,请取消!", this.dgvwColumns.Rows[i].Cells["字段名"].Value, this.dgvwColumns.Rows[i].Cells["字段说明"].Value));
                        return;
                    }
                    // A non-identity primary key column must be mapped, otherwise every insert
                    // would lack its key.
                    if (Convert.ToBoolean(this.dgvwColumns.Rows[i].Cells["主键"].Value) && !Convert.ToBoolean(this.dgvwColumns.Rows[i].Cells["自增"].Value) && Convert.ToString(this.dgvwColumns.Rows[i].Cells["Excel列"].Value).Trim() == string.Empty)
                    {
                        SystemMessageManager.ShowWarningSystemMessage(string.Format("字段名:{0}  字段说明:{1}  的字段为不可空且非自增、必须选择Excel列,请选择!", this.dgvwColumns.Rows[i].Cells["字段名"].Value, this.dgvwColumns.Rows[i].Cells["字段说明"].Value));
                        return;
                    }
                    // A cell holding only spaces counts as unmapped here and in the build loop
                    // below.
                    if (Convert.ToString(this.dgvwColumns.Rows[i].Cells["Excel列"].Value).Trim().Length > 0)
                    {
                        selectcount++;
                    }
                }
                // Nothing to insert when no column is mapped; the statement would have an empty
                // field list.
                if (selectcount <= 0)
                {
                    SystemMessageManager.ShowWarningSystemMessage("请选择要导入的Excel的对应列!");
                    return;
                }

                // These builders are created only after validation passes; the queued work item
                // captures them along with source and progress.
                sqlbuilder = new SqlBuilder();
                parameterbuilder = new SqlParameterBuilder();
                sourcecolumns = new List<string>();
                string fieldsstring = string.Empty;
                string parametersstring = string.Empty;
                for (int i = 0; i < this.dgvwColumns.Rows.Count; i++)
                {
                    if (Convert.ToString(this.dgvwColumns.Rows[i].Cells["Excel列"].Value).Trim().Length > 0)
                    {
                        // Fields are taken in grid row order, which fixes the order of the column
                        // list, the parameter list and sourcecolumns alike.
                        DataGridViewRow row = this.dgvwColumns.Rows[i];
                        // Parameter names are positional, @p0, @p1, ..., taken from the count of
                        // mapped columns so far, not from the grid row index; with rows 0 and 3
                        // mapped they become @p0 and @p1.
                        string parametername = "@p" + sourcecolumns.Count;
                        // The cell is non-empty here, so this stores the exact header text used
                        // later to index the sheet DataTable.
                        sourcecolumns.Add(row.Cells["Excel列"].Value?.ToString());
                        // Closing brackets inside a field name are doubled so the name stays one
                        // bracket-quoted identifier, e.g. a]b becomes [a]]b].
                        fieldsstring += "[" + Convert.ToString(row.Cells["字段名"].Value).Replace("]", "]]") + "],";
                        parametersstring += parametername + ",";
                        // The length, precision and scale read from the table structure decide
                        // which AddParameter overload is used; types that fail to parse fall back
                        // to VarChar through ConvertToSqlDbType.
                        switch (SqlDbTypeHelper.GetTypeOfSqlDbType(ConvertToSqlDbType(row.Cells["类型"].Value)))
                        {
                            case TypeOfSqlDbType.BaseType:
                                // Base types are sent with only a name and a type; no size is
                                // given.
                                parameterbuilder.AddParameter(parametername, ConvertToSqlDbType(row.Cells["类型"].Value), null);
                                break;
                            case TypeOfSqlDbType.VarType:
                                // Variable-length types get their size from 长度; a field whose 长度
                                // is 50 gets a parameter of size 50.
                                parameterbuilder.AddParameter(parametername, ConvertToSqlDbType(row.Cells["类型"].Value), Convert.ToInt32(row.Cells["长度"].Value), null);
                                break;
                            case TypeOfSqlDbType.DecType:
                                // Decimal-style types take precision and scale from 精度 and 小数位数; a
                                // decimal(18,2) field gives 18 and 2 as bytes.
                                parameterbuilder.AddParameter(parametername, ConvertToSqlDbType(row.Cells["类型"].Value), Convert.ToByte(row.Cells["精度"].Value), Convert.ToByte(row.Cells["小数位数"].Value), null);
                                break;
                            default:
                                // Unknown categories are built like base types, with name and type
                                // only.
                                parameterbuilder.AddParameter(parametername, ConvertToSqlDbType(row.Cells["类型"].Value), null);
                                break;
                        }
                    }
                }
                // Trimming commas removes the trailing separator left by the loop; selectcount
                // above ensures at least one field so the lists are never empty.
                sqlbuilder.AppendLine(string.Format("insert into {0} ({1})", SqlFilter.FilterString(this.DBTable), fieldsstring.Trim(new char[] { ',' })));
                sqlbuilder.AppendLine(string.Format("values({0})", parametersstring.Trim(new char[] { ',' })));

                // The whole sheet is read into memory at once; its columns are looked up by the
                // header names kept in sourcecolumns.
                source = this.ExcelReader.GetSheetDataContent(this.cboSheet.Text);

                // Progress range is the sheet's row count with step 1, matching one Run call per
                // inserted row.
                progress = new ProgressBar(0, source.Rows.Count, 1);
            }
            catch (Exception exp)
            {
                // Any error while checking or preparing ends the import here, before any work is
                // queued, so nothing has been written.
                SystemMessageManager.ShowErrorSystemMessage("准备数据出错,导入终止!", "从Excel导入数据到数据库,准备过程", exp.ToString());
                return;
            }

            // Import runs on a pool thread so the form stays responsive; source, parameterbuilder,
            // sourcecolumns and progress are captured by the closure and must all be set before
            // this point, which the early returns above guarantee.
            Globalspace.SystemThreadPool.QueueWorkItem(new ThreadManagement.Action(() =>
            {
                // The transaction is opened on the worker thread, and every row insert in the loop
                // runs inside it.
                SqlTransactionExecuter sqltransaction = new SqlTransactionExecuter();
                sqltransaction.BeginTran();
                try
                {
                    // A sheet with no data rows runs no inserts and goes straight to Commit.
                    for (int i = 0; i < source.Rows.Count; i++)
                    {
                        // Parameter j was created for grid row order of mapped columns, and
                        // sourcecolumns[j] holds that same row's Excel header, so index j pairs a
                        // SQL parameter with its sheet column. Both lists must keep being appended
                        // together.
                        for (int j = 0; j < parameterbuilder.Parameters.Length; j++)
                        {
                            // The same SqlParameter objects are reused for every row; only Value
                            // changes, so the insert text and parameter types are built once. An
                            // Excel header missing from the sheet data throws here and rolls back
                            // the whole import.
                            parameterbuilder.Parameters[j].Value = this.ConvertToSqlDbValue(source.Rows[i][sourcecolumns[j]]);
                        }
                        // Every row goes through one transaction: a failure on, say, row 57 of 100
                        // undoes rows 1 to 56 as well.
                        sqltransaction.ExecuteCommand(sqlbuilder.Sql, parameterbuilder.Parameters);
                        // Advances the progress bar by one step for each row inserted.
                        progress.Run();
                    }
                    // Commit happens only after every row has been inserted, so the table never
                    // holds part of a sheet.
                    sqltransaction.Commit();
                    SystemMessageManager.ShowSuccessSystemMessage("导入数据成功!");
                    // This code runs on a pool thread, so the form's Close is marshalled to the UI
                    // thread through BeginInvoke; on failure the form stays open for another
                    // attempt.
                    this.BeginInvoke(new MethodInvoker(this.Close));
                }
                catch (Exception exp)
                {
                    // Rollback runs before Close in finally, so the transaction is still open when
                    // it is undone.
                    sqltransaction.Rollback();
                    // The message says every inserted row was undone, which matches the single
                    // transaction that wraps the whole loop.
                    SystemMessageManager.ShowErrorSystemMessage("导入数据失败,已全部回滚!", "从Excel导入数据到数据库", exp.ToString());
                }
                finally
                {
                    // Runs after either the commit path or the rollback path.
                    sqltransaction.Close();
                    // Progress is closed on both success and failure; it was created on the UI
                    // thread before queuing.
                    progress.Exit();
                }
            }));
        }

        /// <summary>
        /// 关闭按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the form without importing; nothing is written unless btnImport_Click was
            // used.
            this.Close();
        }


        #region 成员变量

        private System.ComponentModel.IContainer components;

        #endregion


        #region 成员控件

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripLabel tslBrowse;
        private System.Windows.Forms.ToolStripTextBox txtExcel;
        private System.Windows.Forms.ToolStripButton btnBrowse;
        private System.Windows.Forms.ToolStripSeparator tss1;
        private System.Windows.Forms.ToolStripLabel tslSheet;
        private System.Windows.Forms.ToolStripComboBox cboSheet;
        private System.Windows.Forms.ToolStripSeparator tss2;
        private System.Windows.Forms.ToolStripButton btnMatchByField;
        private System.Windows.Forms.ToolStripButton btnMatchByDescription;
        private System.Windows.Forms.ToolStripSeparator tss3;
        private System.Windows.Forms.ToolStripButton btnImport;
        private System.Windows.Forms.ToolStripSeparator tss4;
        private System.Windows.Forms.ToolStripButton btnClose;

        /// <summary>
        /// Each grid column's Name equals its query alias; the handlers look up cells by these
        /// names, so renaming a column's Name breaks those lookups.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvwColumns;
        private DataGridViewTextBoxColumn 表名;
        private DataGridViewTextBoxColumn 表说明;
        /// <summary>
        /// Hidden, but it keeps the raw type name that the import parses into SqlDbType; the
        /// visible 中文类型 column shows the readable form under the same header text.
        /// </summary>
        private DataGridViewTextBoxColumn 类型;
        private DataGridViewTextBoxColumn 字段名;
        private DataGridViewTextBoxColumn 字段说明;
        private DataGridViewTextBoxColumn 中文类型;
        private DataGridViewTextBoxColumn 长度;
        private DataGridViewTextBoxColumn 精度;
        private DataGridViewTextBoxColumn 小数位数;
        /// <summary>
        /// The key, nullable and identity flags are read-only check boxes; the import reads 主键 and
        /// 自增 through Convert.ToBoolean.
        /// </summary>
        private DataGridViewCheckBoxColumn 主键;
        private DataGridViewCheckBoxColumn 可空;
        private DataGridViewCheckBoxColumn 自增;
        private DataGridViewTextBoxColumn 默认值;
        /// <summary>
        /// This is the only editable, unbound column; its items come from the DataSource set when a
        /// sheet is chosen.
        /// </summary>
        private DataGridViewComboBoxColumn Excel列;


        #endregion


        #region 释放资源

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when called with disposing set to true and a
            // container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then frees the form's own resources, whatever the container check
            // found.
            base.Dispose(disposing);
        }

        #endregion


        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tslBrowse = new System.Windows.Forms.ToolStripLabel();
            this.txtExcel = new System.Windows.Forms.ToolStripTextBox();
            this.btnBrowse = new System.Windows.Forms.ToolStripButton();
            this.tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslSheet = new System.Windows.Forms.ToolStripLabel();
            this.cboSheet = new System.Windows.Forms.ToolStripComboBox();
            this.tss2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMatchByField = new System.Windows.Forms.ToolStripButton();
            this.btnMatchByDescription = new System.Windows.Forms.ToolStripButton();
            this.tss3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.tss4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.dgvwColumns = new System.Windows.Forms.DataGridView();
            this.表名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.表说明 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.字段名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.字段说明 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.中文类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.长度 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.精度 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.小数位数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.主键 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.可空 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.自增 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.默认值 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Excel列 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvwColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslBrowse,
            this.txtExcel,
            this.btnBrowse,
            this.tss1,
            this.tslSheet,
            this.cboSheet,
            this.tss2,
            this.btnMatchByField,
            this.btnMatchByDescription,
            this.tss3,
            this.btnImport,
            this.tss4,
            this.btnClose});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(664, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tslBrowse
            // 
            this.tslBrowse.Name = "tslBrowse";
            this.tslBrowse.Size = new System.Drawing.Size(65, 22);
            this.tslBrowse.Text = "Excel文档:";
            // 
            // txtExcel
            // 
            this.txtExcel.BackColor = System.Drawing.SystemColors.Window;
            this.txtExcel.Name = "txtExcel";
            this.txtExcel.ReadOnly = true;
            this.txtExcel.Size = new System.Drawing.Size(80, 25);
            // 
            // btnBrowse
            // 
            this.btnBrowse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(33, 22);
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // tss1
            // 
            this.tss1.Name = "tss1";
            this.tss1.Size = new System.Drawing.Size(6, 25);
            // 
            // tslSheet
            // 
            this.tslSheet.Name = "tslSheet";
            this.tslSheet.Size = new System.Drawing.Size(65, 22);
            this.tslSheet.Text = "Excel表名:";
            // 
            // cboSheet
            // 
            this.cboSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSheet.Name = "cboSheet";
            this.cboSheet.Size = new System.Drawing.Size(80, 25);
            this.cboSheet.SelectedIndexChanged += new System.EventHandler(this.cboSheet_SelectedIndexChanged);
            // 
            // tss2
            // 
            this.tss2.Name = "tss2";
            this.tss2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnMatchByField
            // 
            this.btnMatchByField.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMatchByField.Name = "btnMatchByField";
            this.btnMatchByField.Size = new System.Drawing.Size(57, 22);
            this.btnMatchByField.Text = "字段匹配";
            this.btnMatchByField.Click += new System.EventHandler(this.btnMatchByField_Click);
            // 
            // btnMatchByDescription
            // 
            this.btnMatchByDescription.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMatchByDescription.Name = "btnMatchByDescription";
            this.btnMatchByDescription.Size = new System.Drawing.Size(57, 22);
            this.btnMatchByDescription.Text = "说明匹配";
            this.btnMatchByDescription.Click += new System.EventHandler(this.btnMatchByDescription_Click);
            // 
            // tss3
            // 
            this.tss3.Name = "tss3";
            this.tss3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnImport
            // 
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(33, 22);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // tss4
            // 
            this.tss4.Name = "tss4";
            this.tss4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnClose
            // 
            this.btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(33, 22);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvwColumns
            // 
            this.dgvwColumns.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvwColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.表名,
            this.表说明,
            this.类型,
            this.字段名,
            this.字段说明,
            this.中文类型,
            this.长度,
            this.精度,
            this.小数位数,
            this.主键,
            this.可空,
            this.自增,
            this.默认值,
            this.Excel列});
            this.dgvwColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwColumns.Location = new System.Drawing.Point(0, 25);
            this.dgvwColumns.Name = "dgvwColumns";
            this.dgvwColumns.RowHeadersVisible = false;
            this.dgvwColumns.RowTemplate.Height = 23;
            this.dgvwColumns.Size = new System.Drawing.Size(664, 343);
            this.dgvwColumns.TabIndex = 1;
            this.dgvwColumns.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvwColumns_CellClick);
            // 
            // 表名
            // 
            this.表名.DataPropertyName = "表名";
            this.表名.HeaderText = "表名";
            this.表名.Name = "表名";
            this.表名.ReadOnly = true;
            this.表名.Visible = false;
            // 
            // 表说明
            // 
            this.表说明.DataPropertyName = "表说明";
            this.表说明.HeaderText = "表说明";
            this.表说明.Name = "表说明";
            this.表说明.ReadOnly = true;
            this.表说明.Visible = false;
            // 
            // 类型
            // 
            this.类型.DataPropertyName = "类型";
            this.类型.HeaderText = "类型";
            this.类型.Name = "类型";
            this.类型.ReadOnly = true;
            this.类型.Visible = false;
            // 
            // 字段名
            // 
            this.字段名.DataPropertyName = "字段名";
            this.字段名.HeaderText = "字段名";
            this.字段名.Name = "字段名";
            this.字段名.ReadOnly = true;
            // 
            // 字段说明
            // 
            this.字段说明.DataPropertyName = "字段说明";
            this.字段说明.HeaderText = "字段说明";
            this.字段说明.Name = "字段说明";
            this.字段说明.ReadOnly = true;
            // 
            // 中文类型
            // 
            this.中文类型.DataPropertyName = "中文类型";
            this.中文类型.FillWeight = 40F;
            this.中文类型.HeaderText = "类型";
            this.中文类型.Name = "中文类型";
            this.中文类型.ReadOnly = true;
            // 
            // 长度
            // 
            this.长度.DataPropertyName = "长度";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.长度.DefaultCellStyle = dataGridViewCellStyle1;
            this.长度.FillWeight = 40F;
            this.长度.HeaderText = "长度";
            this.长度.Name = "长度";
            this.长度.ReadOnly = true;
            // 
            // 精度
            // 
            this.精度.DataPropertyName = "精度";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.精度.DefaultCellStyle = dataGridViewCellStyle2;
            this.精度.FillWeight = 40F;
            this.精度.HeaderText = "精度";
            this.精度.Name = "精度";
            this.精度.ReadOnly = true;
            // 
            // 小数位数
            // 
            this.小数位数.DataPropertyName = "小数位数";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.小数位数.DefaultCellStyle = dataGridViewCellStyle3;
            this.小数位数.FillWeight = 40F;
            this.小数位数.HeaderText = "小数";
            this.小数位数.Name = "小数位数";
            this.小数位数.ReadOnly = true;
            // 
            // 主键
            // 
            this.主键.DataPropertyName = "主键";
            this.主键.FillWeight = 40F;
            this.主键.HeaderText = "主键";
            this.主键.Name = "主键";
            this.主键.ReadOnly = true;
            this.主键.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.主键.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // 可空
            // 
            this.可空.DataPropertyName = "可空";
            this.可空.FillWeight = 40F;
            this.可空.HeaderText = "可空";
            this.可空.Name = "可空";
            this.可空.ReadOnly = true;
            this.可空.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.可空.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // 自增
            // 
            this.自增.DataPropertyName = "自增";
            this.自增.FillWeight = 40F;
            this.自增.HeaderText = "自增";
            this.自增.Name = "自增";
            this.自增.ReadOnly = true;
            this.自增.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.自增.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // 默认值
            // 
            this.默认值.DataPropertyName = "默认值";
            this.默认值.FillWeight = 80F;
            this.默认值.HeaderText = "默认值";
            this.默认值.Name = "默认值";
            this.默认值.ReadOnly = true;
            // 
            // Excel列
            // 
            this.Excel列.HeaderText = "Excel列";
            this.Excel列.MaxDropDownItems = 20;
            this.Excel列.Name = "Excel列";
            this.Excel列.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // DataBaseImportSetter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 368);
            this.Controls.Add(this.dgvwColumns);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataBaseImportSetter";
            this.Text = "数据导入";
            this.Load += new System.EventHandler(this.DataBaseImportSetter_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvwColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
