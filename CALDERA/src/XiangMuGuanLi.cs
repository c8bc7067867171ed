/*
 * Shows the BD_YW_XiangMu project list in a grid and lets the user filter it and act on ticked
 * rows. From there the user can open channel details, soft-delete, copy a project with its channel
 * rows, pick one project for a caller, or export a project's BD_YW_XMCanShu samples as CSV or as
 * plate-style text. On Load, the language pack sets control texts, fonts, the yes/no combo items
 * and the message strings the handlers show later, and then the grid is filled with active
 * projects. Each row action snapshots the grid with GetDgvToTable and pairs snapshot row i with
 * grid row i to read the unbound tick column. The default constructor opens the management view,
 * while the one-argument constructor opens a picker whose confirm or copy sets txtXiangMuCode and
 * DialogResult.OK for the caller.
 */
namespace CALDERA
{
    using ClassLibrary.UserClass;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// The grid, the filter boxes and the localized message fields are shared state that every
    /// handler reads. The xiangmucode field carries a chosen or newly created project code out of
    /// the form.
    /// </summary>
    public class XiangMuGuanLi : ClassLibrary.UserClass.Window
    {
        private System.Windows.Forms.Button btnChongZhi;
        private System.Windows.Forms.Button btnFuZhi;
        /// <summary>
        /// Confirm, cancel and copy start hidden in the designer, and only the picker constructor
        /// makes them visible.
        /// </summary>
        private System.Windows.Forms.Button btnQueDing;
        private System.Windows.Forms.Button btnQuXiao;
        private System.Windows.Forms.Button btnSercher;
        /// <summary>
        /// The details button is visible in management mode and hidden in picker mode, together
        /// with its toolbar twin.
        /// </summary>
        private System.Windows.Forms.Button btnXiangQing;

        /// <summary>
        /// The soft-delete button, hidden in picker mode.
        /// </summary>
        private System.Windows.Forms.Button btn_ShanChu;
        /// <summary>
        /// The enabled-flag filter. Its items come only from the pack rows Shi and Fou, and its
        /// designer text starts as 是.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbShiFouQiYong;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each query replaces the grid's DataSource. GetDgvToTable exposes its column Names, not
        /// the database field names.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv1;
        /// <summary>
        /// Public. After Load it holds the language-pack table. GetDgvToTable declares a local dt
        /// that hides this field.
        /// </summary>
        public System.Data.DataTable dt = new System.Data.DataTable();
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblMuBanMingCheng;
        private System.Windows.Forms.Label lblSFQiYong;
        private System.Windows.Forms.Label lblXiangMuMingCheng;
        private System.Windows.Forms.TextBox txtMuBanMingCheng;
        private System.Windows.Forms.TextBox txtXiangMuMingCheng;
        private System.Windows.Forms.ToolStrip toolStrip;
        /// <summary>
        /// The toolbar twin of btnSercher, wired to the same search handler.
        /// </summary>
        private System.Windows.Forms.ToolStripButton searchToolStripButton;
        /// <summary>
        /// Wired to the reset handler, like btnChongZhi.
        /// </summary>
        private System.Windows.Forms.ToolStripButton referhToolStripButton;
        /// <summary>
        /// Wired to the exit handler, which disposes the form.
        /// </summary>
        private System.Windows.Forms.ToolStripButton TuiChuStripButton;
        private System.Windows.Forms.ToolStripButton xiangQingStripButton;
        /// <summary>
        /// Starts the CSV export of the single ticked project.
        /// </summary>
        private System.Windows.Forms.ToolStripButton DaoChuStripButton;
        /// <summary>
        /// Starts the tab-separated text export of the single ticked project.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        /// <summary>
        /// Shared by both exports. Each export sets its own root folder and description before
        /// showing it.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// The unbound tick column. Every row-selection loop looks it up by the Name "CheckBox".
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        /// <summary>
        /// A hidden column bound to id. The soft delete reads the row key from it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        /// <summary>
        /// Bound to the XiangMuCode field, but handlers read the code through this column's Name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn XiangMuBianHao;
        private System.Windows.Forms.DataGridViewTextBoxColumn XiangMuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MuBanName;
        private System.Windows.Forms.DataGridViewTextBoxColumn KaiShiTime;
        /// <summary>
        /// Grid index 6, hidden by both constructors.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn WenDu;
        /// <summary>
        /// The CSV export parses this cell as the integer interval between samples.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CaiJiPinLv;
        private System.Windows.Forms.DataGridViewTextBoxColumn CaiJiCiShu;
        private System.Windows.Forms.DataGridViewTextBoxColumn JiLiDianYa;
        private System.Windows.Forms.DataGridViewTextBoxColumn JiLiPinLv;
        /// <summary>
        /// Grid index 11, hidden by both constructors.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn PingHengTime;

        /// <summary>
        /// A plain string property over xiangmucode. It stays null until confirm or copy writes it,
        /// and a caller reads it after the dialog closes.
        /// </summary>
        public string txtXiangMuCode
        {
            get
            {
                return this.xiangmucode;
            }
            set
            {
                this.xiangmucode = value;
            }
        }

        /// <summary>
        /// Management mode: confirm, cancel and copy keep their hidden designer state, while
        /// details and delete stay visible.
        /// </summary>
        public XiangMuGuanLi()
        {
            this.InitializeComponent();
            // Column indexes here are positions in the designer's AddRange order: 6 is WenDu and
            // 11 is PingHengTime. Reordering the grid columns changes which ones get hidden.
            string[] ImportantColumns = { "CheckBox" };
            DataGridViewStyleHelper.SetGridStyle(dgv1, ImportantColumns);
            this.dgv1.Columns[6].Visible = false;
            this.dgv1.Columns[11].Visible = false;
        }
        /// <summary>
        /// Picker mode. The argument is never read. Its only effect is to show the confirm, cancel
        /// and copy buttons and hide details and delete, so a caller can take back one project code
        /// through txtXiangMuCode.
        /// </summary>
        public XiangMuGuanLi(string strjiazai)
        {
            InitializeComponent();
            string[] ImportantColumns = { "CheckBox" };
            DataGridViewStyleHelper.SetGridStyle(dgv1, ImportantColumns);

            btnQueDing.Visible = true;
            btnQuXiao.Visible = true;
            btnFuZhi.Visible = true;
            btnXiangQing.Visible = false;
            btn_ShanChu.Visible = false;
            xiangQingStripButton.Visible = false;
            // These are the same two hidden indexes as in the default constructor, so both must
            // change together if the column order changes.
            dgv1.Columns[6].Visible = false;
            dgv1.Columns[11].Visible = false;
        }

        /// <summary>
        /// Runs after either constructor. Any exception, including a non-numeric ZiHao thrown by
        /// JiaZaiYuYanBao, is shown as a message, and the query is then skipped, so the grid stays
        /// empty.
        /// </summary>
        private void XiangMuGuanLi_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The pack is applied before the query, so the combo items and message strings
                // exist even if the query fails.
                JiaZaiYuYanBao();

                // The first load always lists only active projects, whatever the combo shows.
                // ShiFouQiYong is stored as the Chinese yes/no text, so the literal must match the
                // stored value exactly.
                System.Data.DataTable tbSelect = ClassLibrary.UserClass.SqlCommandExecuter.ExecuteQuery("select * from BD_YW_XiangMu  where ShiFouQiYong='是' order by KaiShiTime desc");
                // Binding replaces any earlier table. The designer columns take their cells by
                // DataPropertyName.
                this.dgv1.DataSource = tbSelect;
            }
            catch (System.Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Applies the language pack: one pass over key/value rows (BianHao/NeiRong). Missing keys
        /// leave the designer text in place. A missing font or size falls back to 宋体 at 10.
        /// </summary>
        private void JiaZaiYuYanBao()
        {
            // Keeps a reference to the global pack in the field dt. The search handler's catch
            // passes the same table to YuYanBao.YuYanBaoNeiRong.
            dt = ClassLibrary.Globalspace.YuYanBao;
            string ZiTi = "宋体";
            int ZiHao = 10;
            // The font and size are collected in a separate first pass. That way every control in
            // the second pass gets the final values, whatever order the rows come in.
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                // Keys are compared exactly and case-sensitively. When a key appears twice, the
                // later row overwrites the earlier, so the last ZiTi or ZiHao row wins.
                if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")
                {
                    ZiTi = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
                {
                    // A non-numeric ZiHao throws here. The exception escapes to the Load handler,
                    // and the rest of the labels stay untranslated.
                    ZiHao = int.Parse(dt.Rows[i]["NeiRong"].ToString());
                }
            }
            // Only the two search boxes get the final font directly. Other controls get it in the
            // second pass, and only when their own key is present.
            txtXiangMuMingCheng.Font = new System.Drawing.Font(ZiTi, ZiHao);
            txtMuBanMingCheng.Font = new System.Drawing.Font(ZiTi, ZiHao);
            // In the second pass, each row is tested against every key. Rows whose key matches no
            // branch are ignored, and a duplicated key leaves the last row's text in place.
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "MenuXiangMuGuanLi")
                {
                    this.Text = dt.Rows[i]["NeiRong"].ToString();
                    // The form font changes only when the title key MenuXiangMuGuanLi is present.
                    this.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ChaXun")
                {
                    // One key labels both the toolbar button and the group-box button, since both
                    // run the same handler.
                    this.searchToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btnSercher.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.searchToolStripButton.Font = new System.Drawing.Font(ZiTi, ZiHao);
                    this.btnSercher.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ChongZhi")
                {
                    // The reset toolbar button and btnChongZhi share this key, as they share the
                    // reset handler.
                    this.referhToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btnChongZhi.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.referhToolStripButton.Font = new System.Drawing.Font(ZiTi, ZiHao);
                    this.btnChongZhi.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiangQing")
                {
                    // Details shares one key across the toolbar and group buttons, just like
                    // search and reset.
                    this.xiangQingStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btnXiangQing.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.xiangQingStripButton.Font = new System.Drawing.Font(ZiTi, ZiHao);
                    this.btnXiangQing.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TuiChu")
                {
                    // Exit exists only on the toolbar, so just one control takes this text.
                    this.TuiChuStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.TuiChuStripButton.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QueRen")
                {
                    // The QueRen, GuanBi and FuZhi texts label buttons that are visible only in
                    // picker mode.
                    this.btnQueDing.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btnQueDing.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "GuanBi")
                {
                    this.btnQuXiao.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btnQuXiao.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "FuZhi")
                {
                    this.btnFuZhi.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btnFuZhi.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ShanChu")
                {
                    this.btn_ShanChu.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btn_ShanChu.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DaoChuTxt")
                {
                    // DaoChuTxt labels toolStripButton1, which runs the text export.
                    this.toolStripButton1.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.toolStripButton1.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DaoChuCSV")
                {
                    // DaoChuCSV labels the button that runs the CSV export.
                    this.DaoChuStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.DaoChuStripButton.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                // This sits inside the loop, so the grid font is reassigned once per language row.
                // The result is the same as setting it once.
                this.dgv1.Font = new System.Drawing.Font(ZiTi, ZiHao);

                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                {
                    // Column headers change only their text. Their font comes from the grid font
                    // set in the loop.
                    CheckBox.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ID")
                {
                    // The id column is hidden, so this header text does not appear on screen.
                    id.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiangMuBianHao")
                {
                    XiangMuBianHao.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "SFQiYong")
                {
                    // The designer text of this label is replaced only when the pack has SFQiYong.
                    lblSFQiYong.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblSFQiYong.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiangMuMingCheng")
                {
                    // One key names both the grid's project-name header and the filter label
                    // beside the name box.
                    XiangMuName.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                    lblXiangMuMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXiangMuMingCheng.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MuBanMingCheng")
                {
                    // One key names both the grid's template header and the template filter label.
                    MuBanName.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                    lblMuBanMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblMuBanMingCheng.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "KaiShiShiJian")
                {
                    KaiShiTime.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "WenDu")
                {
                    WenDu.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "CaiJiPinLv")
                {
                    CaiJiPinLv.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "CaiJiCiShu")
                {
                    CaiJiCiShu.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JiLiDianYa")
                {
                    JiLiDianYa.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JiLiPinLv")
                {
                    JiLiPinLv.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "PingHengShiJian")
                {
                    PingHengTime.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TXFZName")
                {
                    // These message strings start empty. If the pack lacks a key, the matching
                    // prompt shows an empty message box.
                    TXFZName = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MessageXuanZeJiLu")
                {
                    // Shown for zero or several ticks in every single-row action, and for no tick
                    // in delete.
                    MessageXuanZeJiLu = dt.Rows[i]["NeiRong"].ToString();
                }
                                
                if (dt.Rows[i]["BianHao"].ToString() == "BaoCunChengGong")
                {
                    // Shown after a successful copy, before the dialog result is set.
                    BaoCunChengGong = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ShanChuChengGong")
                {
                    // Shown after the soft-delete update returns.
                    ShanChuChengGong = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZWenJianJia")
                {
                    // Used as the folder dialog description in both exports.
                    QXZWenJianJia = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DCChengGong")
                {
                    // Shown after a CSV export finishes. The text export shows no success message.
                    DCChengGong = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DCShiBai")
                {
                    // Used as the prefix of the failure message in both exports.
                    DCShiBai = dt.Rows[i]["NeiRong"].ToString();
                }
                // The localized "yes" becomes both the default combo text and an item. The search
                // handler maps the English "Yes"/"No" back to the stored Chinese values.
                if (dt.Rows[i]["BianHao"].ToString() == "Shi")
                {
                    cmbShiFouQiYong.Text = dt.Rows[i]["NeiRong"].ToString();
                    cmbShiFouQiYong.Items.Add(dt.Rows[i]["NeiRong"].ToString());
                }
                if (dt.Rows[i]["BianHao"].ToString() == "Fou")
                {
                    // Fou only adds an item, so the combo's starting text is the Shi value
                    // whenever that key is present.
                    cmbShiFouQiYong.Items.Add(dt.Rows[i]["NeiRong"].ToString());
                }
            }
        }

        /// <summary>
        /// Clears the two name boxes. The combo text is restored from the Shi row when Load applies
        /// the pack again.
        /// </summary>
        private void btnChongZhi_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.txtXiangMuMingCheng.Text = "";
                this.txtMuBanMingCheng.Text = "";
                // Reset reuses the load path, so the language pack is applied again. That path
                // adds the yes/no items, so the old pair is cleared first.
                this.cmbShiFouQiYong.Items.Clear();
                // After a reset, the grid always shows the active-only query from Load, not the
                // result of the current filters.
                XiangMuGuanLi_Load(null, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs from the group button and the toolbar search button, and delete calls it with null
        /// arguments to refresh.
        /// </summary>
        private void btnSercher_Click(object sender, System.EventArgs e)
        {
            try
            {
                List<SqlParameter> paras = new List<SqlParameter>();
                // "1=1" lets each optional filter be appended as " and ..." without tracking
                // whether it is the first. Every user value goes through a parameter.
                string sql = "select * from BD_YW_XiangMu where 1=1 ";
                // A blank or all-space name box adds no filter at all.
                if (this.txtXiangMuMingCheng.Text.Trim() != "")
                {
                    sql += " and XiangMuName like @XiangMuName";
                    // Trim is used only to decide whether to filter. The LIKE pattern uses the
                    // untrimmed text, so surrounding spaces still take part in the match.
                    paras.Add(new SqlParameter("@XiangMuName", "%" + this.txtXiangMuMingCheng.Text + "%"));
                }
                if (this.txtMuBanMingCheng.Text.Trim() != "")
                {
                    sql += " and MuBanName like @MuBanName";
                    paras.Add(new SqlParameter("@MuBanName", "%" + txtMuBanMingCheng.Text + "%"));
                }
                // An empty combo text drops the flag filter, so both active and inactive projects
                // are listed.
                if (cmbShiFouQiYong.Text.Trim() != "")
                {
                    string strShifou = cmbShiFouQiYong.Text;
                    // The combo holds whatever the language pack supplied. English "Yes"/"No" are
                    // converted because the column stores 是/否. Any other text, such as the Chinese
                    // values themselves, passes through unchanged.
                    if (cmbShiFouQiYong.Text == "Yes")
                    {
                        strShifou = "是";
                    }
                    if (cmbShiFouQiYong.Text == "No")
                    {
                        strShifou = "否";
                    }
                    sql += " and ShiFouQiYong = @ShiFouQiYong";
                    paras.Add(new SqlParameter("@ShiFouQiYong", strShifou));
                }             
                // Newest start time first, the same order the initial load uses.
                sql += "  order by KaiShiTime desc ";
                // Each parameter is added in the same branch that appends its clause, so
                // placeholders and parameters always match.
                System.Data.DataTable tbSelect = ClassLibrary.UserClass.SqlCommandExecuter.ExecuteQuery(sql, paras.ToArray());
                // Rebinding recreates the grid rows, so ticks in the unbound CheckBox column are
                // lost.
                this.dgv1.DataSource = tbSelect;
            }
            catch (System.Exception ex)
            {
                YuYanBao.YuYanBaoNeiRong(dt, "MenuItemShuJuKuSheZhi");
                SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Requires exactly one ticked row. Zero or several both show the same prompt. The project
        /// code from the grid is handed to the channel detail dialog.
        /// </summary>
        private void btnXiangQing_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Counts ticked rows. The last ticked row's code is kept, but it is used only when
                // the count ends at one.
                int IsHave = 0;
                string XiangMuCode = "";
                // The snapshot is used here only for its row count. The code is read straight from
                // the grid cell.
                System.Data.DataTable tbn1 = GetDgvToTable(this.dgv1);
                if (tbn1.Rows.Count > 0)
                {
                    for (int i = 0; i <= tbn1.Rows.Count - 1; i++)
                    {
                        // EditedFormattedValue is used so that a tick the user has just clicked
                        // still counts before the cell edit is committed. Value would still hold
                        // the old state.
                        if (this.dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                        {
                            // Grid row i and table row i refer to the same record, because
                            // GetDgvToTable copies rows in grid order.
                            XiangMuCode = this.dgv1.Rows[i].Cells["XiangMuBianHao"].Value.ToString();
                            IsHave = IsHave + 1;
                        }
                    }
                }
                if (IsHave == 0)
                {
                    SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                    return;
                }
                else if (IsHave > 1)
                {
                    SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                    return;
                }
                // The channel view opens modally, so this window waits until it closes. Nothing is
                // refreshed afterwards.
                CALDERA.XiangMuTongDao frmXiangMuDesign = new CALDERA.XiangMuTongDao(XiangMuCode);
                frmXiangMuDesign.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exit disposes the form directly, which also closes it, in either mode.
        /// </summary>
        private void TuiChuStripButton_Click(object sender, System.EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Picker-mode confirm. It accepts exactly one ticked row and hands its code back through
        /// txtXiangMuCode.
        /// </summary>
        private void btnQueDing_Click(object sender, System.EventArgs e)
        {
            try
            {
                int IsHave = 0;
                System.Data.DataTable tbn1 = GetDgvToTable(this.dgv1);
                if (tbn1.Rows.Count > 0)
                {
                    for (int i = 0; i <= tbn1.Rows.Count - 1; i++)
                    {
                        if (this.dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                        {
                            // The code is read from the copied table by grid column Name
                            // ("XiangMuBianHao"), not by the data field "XiangMuCode".
                            txtXiangMuCode = tbn1.Rows[i]["XiangMuBianHao"].ToString();
                            IsHave = IsHave + 1;
                        }
                    }
                }
                // On zero or several ticks the prompt is shown and DialogResult is left unchanged,
                // so the dialog stays open. With several ticks, txtXiangMuCode already holds the
                // last ticked code at this point.
                if (IsHave == 0)
                {
                    SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                    return;
                }
                else if (IsHave > 1)
                {
                    SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                    return;
                }
                // Setting DialogResult closes a modal dialog. The caller then reads
                // txtXiangMuCode.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cancel disposes the form in the same way as exit, without setting DialogResult.
        /// </summary>
        private void btnQuXiao_Click(object sender, System.EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Builds an all-string snapshot of the grid. Columns are named after the grid column Name,
        /// not DataPropertyName, and include the unbound CheckBox column. Null cells become "".
        /// </summary>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            // A fresh table per call. The form's language-pack table in the field dt is not
            // touched.
            DataTable dt = new DataTable();

            // 列强制转换
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                // Each grid column becomes one table column of the same Name, in
                // display-index-independent collection order, so index countsub below matches the
                // cell index.
                DataColumn dc = new DataColumn(dgv.Columns[count].Name.ToString());
                dt.Columns.Add(dc);
            }

            // 循环行
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                // AllowUserToAddRows is false, so the grid has no trailing blank new-row and the
                // row counts match exactly.
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    // Convert.ToString returns an empty string for DBNull as well as null. The
                    // tick cell gives "True" or "False" from its committed Value, or "" if it was
                    // never set.
                    dr[countsub] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Copies the single ticked project, together with all its channel rows, under a new code.
        /// The name typed into the project-name search box becomes the new project's name, so that
        /// box must not be empty.
        /// </summary>
        private void btnFuZhi_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Every value is carried as a string from the snapshot, so each SqlParameter built
                // from it is typed as text, and any conversion to the column types is left to SQL
                // Server.
                string XiangMuMingCheng = "", MuBanMingCheng = "", JiLiDianYa = "", WenDu = "", PingHengShiJian = "", CaiJiCiShu = "", CaiJiPinLv = "", JiLiPinLv = "";

                // Only an exactly empty box is rejected. A box holding only spaces passes and
                // becomes the new project's name.
                if (this.txtXiangMuMingCheng.Text == "")
                {
                    SystemMessageManager.ShowSystemMessage(TXFZName);//请输入项目名称！
                    return;
                }
                // Counts ticks as in the other actions. With several ticks the fields hold the
                // last ticked row, but the count check below stops the copy.
                int IsHave = 0;
                System.Data.DataTable tbn1 = GetDgvToTable(this.dgv1);
                if (tbn1.Rows.Count > 0)
                {
                    for (int i = 0; i <= tbn1.Rows.Count - 1; i++)
                    {
                        if (this.dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                        {
                            // The source code is captured first. The channel query below must run
                            // before txtXiangMuCode is overwritten with the new code.
                            txtXiangMuCode = tbn1.Rows[i]["XiangMuBianHao"].ToString();
                            XiangMuMingCheng = this.txtXiangMuMingCheng.Text;
                            MuBanMingCheng = tbn1.Rows[i]["MuBanName"].ToString();
                            JiLiDianYa = tbn1.Rows[i]["JiLiDianYa"].ToString();
                            WenDu = tbn1.Rows[i]["WenDu"].ToString();
                            PingHengShiJian = tbn1.Rows[i]["PingHengTime"].ToString();
                            CaiJiCiShu = tbn1.Rows[i]["CaiJiCiShu"].ToString();
                            CaiJiPinLv = tbn1.Rows[i]["CaiJiPinLv"].ToString();
                            JiLiPinLv = tbn1.Rows[i]["JiLiPinLv"].ToString();
                            IsHave = IsHave + 1;
                        }
                    }
                }
                if (IsHave == 0)
                {
                    SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                    return;
                }
                else if (IsHave > 1)
                {
                    SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                    return;
                }
                #region  JianGe
                // PaiXu numbers the channel rows by id. Only the row order matters to the copy;
                // the insert does not read PaiXu.
                string sqljiange = "select  ROW_NUMBER() OVER(ORDER BY id) as PaiXu,* from  dbo.BD_YW_XMTongDao where XiangMuCode=@XiangMuCode";
                // The result tb supplies one inserted channel row per source channel row, in id
                // order.
                System.Data.DataTable tb = ClassLibrary.UserClass.SqlCommandExecuter.ExecuteQuery(sqljiange, new SqlParameter[] { new SqlParameter("@XiangMuCode", txtXiangMuCode) });
                #endregion
                // The new code is whole seconds since 1970, taken from local time, for example
                // 1700000000. It stays in txtXiangMuCode so a caller can read the new project's
                // code.
                TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                // Convert.ToInt64 rounds the fractional seconds to the nearest whole number. The
                // code is stored as its decimal text.
                txtXiangMuCode = Convert.ToInt64(ts.TotalSeconds).ToString();
                List<SqlParameter> paras = new List<SqlParameter>();
                // @XiangMuCode is shared by both inserts, so the copied channel rows point at the
                // new project code.
                paras.Add(new SqlParameter("@XiangMuCode", txtXiangMuCode));
                paras.Add(new SqlParameter("@XiangMuName", XiangMuMingCheng));
                paras.Add(new SqlParameter("@MuBanName", MuBanMingCheng));
                paras.Add(new SqlParameter("@WenDu", WenDu));
                paras.Add(new SqlParameter("@CaiJiPinLv", CaiJiPinLv));
                paras.Add(new SqlParameter("@CaiJiCiShu", CaiJiCiShu));
                paras.Add(new SqlParameter("@JiLiDianYa", JiLiDianYa));
                paras.Add(new SqlParameter("@JiLiPinLv", JiLiPinLv));
                paras.Add(new SqlParameter("@PingHengTime", PingHengShiJian));
                // The header insert and the channel insert go in one batch inside begin
                // tran/commit, so they are submitted together.
                string sql = "set xact_abort on begin tran    ";
                // KaiShiTime comes from getdate() on the server rather than from the source row.
                // ShiFouQiYong is not listed, so the new project row gets whatever the table
                // supplies when no value is given.
                sql += " insert into BD_YW_XiangMu (XiangMuCode,XiangMuName,MuBanName,KaiShiTime,WenDu,CaiJiPinLv,CaiJiCiShu,JiLiDianYa,JiLiPinLv,PingHengTime) values (@XiangMuCode,@XiangMuName,@MuBanName,getdate(),@WenDu,@CaiJiPinLv,@CaiJiCiShu,@JiLiDianYa,@JiLiPinLv,@PingHengTime) ";
                // Channel rows are added as one INSERT ... SELECT built from per-row "select ...
                // union all" parts. Every value is parameterized, with the row index as a suffix
                // (for example @YanSe0, @YanSe1) to keep names unique.
                sql += " insert into BD_YW_XMTongDao (XiangMuCode,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao,ShiFouQiYong)( ";
                if (tb.Rows.Count > 0)
                {
                    for (int i = 0; i <= tb.Rows.Count - 1; i++)
                    {
                        // ToString turns a DBNull field into an empty string, so a null source
                        // value is inserted as '' rather than NULL.
                        string TONGDAOMINGCHENG = tb.Rows[i]["TongDaoMingCheng"].ToString();
                        string YANSE = tb.Rows[i]["YanSe"].ToString();
                        string XIANDUAN = tb.Rows[i]["XianDuan"].ToString();
                        string KUANDU = tb.Rows[i]["KuanDu"].ToString();
                        string JIANGE = tb.Rows[i]["JianGe"].ToString();
                        string XDANWEI = tb.Rows[i]["XDanWei"].ToString();
                        string XCONG = tb.Rows[i]["XCong"].ToString();
                        string XDAO = tb.Rows[i]["XDao"].ToString();
                        string YDANWEI = tb.Rows[i]["YDanWei"].ToString();
                        string YCONG = tb.Rows[i]["YCong"].ToString();
                        string YDAO = tb.Rows[i]["YDao"].ToString();
                        string SHIFOUQIYONG = tb.Rows[i]["ShiFouQiYong"].ToString();

                        // For two channel rows this builds "select
                        // @XiangMuCode,@TongDaoMingCheng0,...,@ShiFouQiYong0 union all  select
                        // ...,@ShiFouQiYong1 union all " before the trailing text is cut. Each row
                        // adds 12 parameters to the 9 header ones, so 8 rows need 105.
                        sql += " select @XiangMuCode,@TongDaoMingCheng" + i + ",\t@YanSe" + i + ",@XianDuan" + i + ",@KuanDu" + i + ",@JianGe" + i + ",@XDanWei" + i + ",@XCong" + i + ",@XDao" + i + ",@YDanWei" + i + ",@YCong" + i + ",@YDao" + i + ",@ShiFouQiYong" + i + " union all ";
                        paras.Add(new SqlParameter("@TongDaoMingCheng" + i, TONGDAOMINGCHENG));
                        paras.Add(new SqlParameter("@YanSe" + i, YANSE));
                        paras.Add(new SqlParameter("@XianDuan" + i, XIANDUAN));
                        paras.Add(new SqlParameter("@KuanDu" + i, KUANDU));
                        paras.Add(new SqlParameter("@JianGe" + i, JIANGE));
                        paras.Add(new SqlParameter("@XDanWei" + i, XDANWEI));
                        paras.Add(new SqlParameter("@XCong" + i, XCONG));
                        paras.Add(new SqlParameter("@XDao" + i, XDAO));
                        paras.Add(new SqlParameter("@YDanWei" + i, YDANWEI));
                        paras.Add(new SqlParameter("@YCong" + i, YCONG));
                        paras.Add(new SqlParameter("@YDao" + i, YDAO));
                        // The copied channel keeps its own enabled flag from the source row.
                        paras.Add(new SqlParameter("@ShiFouQiYong" + i, SHIFOUQIYONG));
                    }
                    // Removes the trailing "union all " after the last select. The leading space
                    // stays, so the SQL remains valid once ")" is appended.
                    sql = sql.Substring(0, sql.Length - 10);
                }
                sql += " )  commit ";
                // The whole batch goes to ExecuteQuery in one call, and its returned table is
                // ignored.
                ClassLibrary.UserClass.SqlCommandExecuter.ExecuteQuery(sql, paras.ToArray());
                SystemMessageManager.ShowSystemMessage(BaoCunChengGong);//保存成功
                // Setting OK ends a modal picker just as confirm does, so a caller receives the
                // new project's code instead of the source code.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
            }
        }

        /// <summary>
        /// "Delete" is a soft delete. It sets ShiFouQiYong to 否 for every ticked row and accepts
        /// any number of rows.
        /// </summary>
        private void btn_ShanChu_Click(object sender, System.EventArgs e)
        {
            // XiangMuCode here collects parameter names for the IN list, not project codes.
            string XiangMuCode = "";
            List<SqlParameter> paras = new List<SqlParameter>();
            System.Data.DataTable tbn1 = GetDgvToTable(this.dgv1);
            if (tbn1.Rows.Count > 0)
            {
                for (int i = 0; i <= tbn1.Rows.Count - 1; i++)
                {
                    if (this.dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                    {
                        // Builds the IN list as "@id0\n,@id3\n," using the grid row index as the
                        // parameter suffix. The final comma is cut off below.
                        XiangMuCode = XiangMuCode + "@id" + i + "\n,";
                        // The key comes from the hidden id column of the snapshot, not from the
                        // project code.
                        paras.Add(new SqlParameter("@id" + i, tbn1.Rows[i]["id"].ToString()));
                    }
                }
            }
            if (XiangMuCode == "")
            {
                SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                return;
            }

            // Cutting the last character turns "@id0\n,@id3\n," into "@id0\n,@id3\n". SQL treats
            // the newlines as whitespace.
            XiangMuCode = XiangMuCode.Substring(0, XiangMuCode.Length - 1);
            // Only generated parameter names are concatenated into the statement. The id values
            // themselves travel as parameters.
            System.Data.DataTable tb = ClassLibrary.UserClass.SqlCommandExecuter.ExecuteQuery("update BD_YW_XiangMu set ShiFouQiYong='否' where id in (" + XiangMuCode + ")", paras.ToArray());
            // The success message appears once the update call returns, whatever number of rows it
            // changed.
            SystemMessageManager.ShowSystemMessage(ShanChuChengGong);//删除成功
            // Re-runs the current search so the list reflects the new state. With the default 是
            // filter, the deactivated rows disappear.
            btnSercher_Click(null, null);
        }

        /// <summary>
        /// Exports one project's samples to CSV. Each BD_YW_XMCanShu row is a '*'-separated sample,
        /// with channel values first, then the temperature and any heat blocks. Rows are ordered
        /// by AddDateTime.
        /// </summary>
        private void DaoChuStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                int IsHave = 0;
                // Both values are read from the ticked grid row. CaiJiPinLv stays as the cell's
                // text until it is parsed below.
                string XiangMuBianHao = "", CaiJiPinLv = "";
                System.Data.DataTable tbn1 = GetDgvToTable(this.dgv1);
                if (tbn1.Rows.Count > 0)
                {
                    for (int i = 0; i <= tbn1.Rows.Count - 1; i++)
                    {
                        if (this.dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                        {
                            // A null cell would throw on ToString, and the catch then shows it as
                            // an export failure.
                            XiangMuBianHao = this.dgv1.Rows[i].Cells["XiangMuBianHao"].Value.ToString();
                            CaiJiPinLv = this.dgv1.Rows[i].Cells["CaiJiPinLv"].Value.ToString();
                            IsHave = IsHave + 1;
                        }
                    }
                }
                if (IsHave == 0)
                {
                    SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                    return;
                }
                else if (IsHave > 1)
                {
                    SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                    return;
                }
                // Rows[0] throws if the project has no samples. The catch below reports it as an
                // export failure.
                tbn1 = ClassLibrary.UserClass.SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XMCanShu where XiangMuCode=@XiangMuCode order by AddDateTime", new SqlParameter[] { new SqlParameter("@XiangMuCode", XiangMuBianHao) });
                // The channel count is taken from the first sample only. Later rows are assumed to
                // have the same layout.
                string[] words = tbn1.Rows[0]["CanShuZhi"].ToString().Split(new char[] { '*' });

                // The channel count, decided once from the first sample's item count and then
                // applied to every row.
                int chanel;
                // Two item counts are accepted for each channel count n: n + 1 (channels plus
                // temperature) and n + 1 + n/8. For example, 16 channels accepts 17 or 19 items,
                // and 64 channels accepts 65 or 73. A single item means temperature only, with no
                // channels. Any other count aborts the export.
                switch (words.Length)
                {
                    case 0x01:
                        chanel = 0;
                        break;

                    case 0x09:
                    case 10:
                        chanel = 8;
                        break;

                    case 0x11:
                    case 0x13:
                        chanel = 16;
                        break;

                    case 0x19:
                    case 0x1c:
                        chanel = 24;
                        break;

                    case 0x21:
                    case 0x25:
                        chanel = 32;
                        break;

                    case 0x29:
                    case 0x2e:
                        chanel = 40;
                        break;

                    case 0x31:
                    case 0x37:
                        chanel = 48;
                        break;

                    case 0x39:
                    case 0x40:
                        chanel = 56;
                        break;

                    case 0x41:
                    case 0x49:
                        chanel = 64;
                        break;

                    default:
                        // The message reports the item count found, not a channel count.
                        throw new Exception(string.Format("Incorrect number of channels in a sample run ({0}).", words.Length));
                }
                // Every export column is a string, so values pass through exactly as they are
                // stored.
                System.Data.DataTable table = new System.Data.DataTable();
                // Local time is AddDateTime converted with ToString, and System time is the
                // computed offset below.
                table.Columns.Add("Local time", typeof(string));
                table.Columns.Add("System time", typeof(string));
                for (int i = 1; i <= chanel; i++)
                {
                    // Channel columns are named by PadLeft(2): " 1" to " 9", then "10" onward. The
                    // TXT export looks columns up by these exact names.
                    table.Columns.Add(i.ToString().PadLeft(2), typeof(string));
                }
                // Temperature is added last, so it becomes the final CSV column.
                table.Columns.Add("Temperature", typeof(string));

                // CaiJiPinLv must be an integer. A blank or decimal value throws here.
                int valuesforsingletime = int.Parse(CaiJiPinLv);
                // One table row per sample, in the AddDateTime order of the query.
                for (int i = 0; i < tbn1.Rows.Count; i++)
                {
                    // Each sample is split again, because its own item count may differ from the
                    // first sample's.
                    words = tbn1.Rows[i]["CanShuZhi"].ToString().Split(new char[] { '*' });
                    System.Data.DataRow row = table.NewRow();
                    row["Local time"] = tbn1.Rows[i]["AddDateTime"].ToString();
                    // Relative time is (row number) × CaiJiPinLv. For CaiJiPinLv 5, the rows read
                    // 5, 10, 15 and so on, starting from one interval rather than zero.
                    row["System time"] = ((i + 1) * valuesforsingletime).ToString();
                    // The temperature follows the channels; in the longer layouts the heat-block
                    // items after it are not exported.
                    row["Temperature"] = words[chanel];
                    // Math.Min guards against a later sample with fewer items than the first.
                    // Missing channels are left empty.
                    for (int j = 1; j <= Math.Min(chanel, words.Length - 1); j++)
                    {
                        // Channel j fills column j from item j - 1. For example, j = 3 writes item
                        // 2 into " 3", and j = 10 writes item 9 into "10".
                        row[j.ToString().PadLeft(2)] = words[j - 1];
                    }
                    table.Rows.Add(row);
                }

                string MingCheng = "";
                // The name prompt opens modally. Its text is read only when it returns OK.
                WenJianMingCheng frm = new WenJianMingCheng();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    MingCheng = frm.WenJianMingChengtxt;
                }
                // Cancelling the name dialog or entering an empty name ends the export silently.
                if (MingCheng == "")
                {
                    return;
                }

                this.folderBrowserDialog1.Description = QXZWenJianJia;// "请选择文件夹"
                // The MyComputer root lets the user browse every drive from the top.
                this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
                this.folderBrowserDialog1.ShowNewFolderButton = true;
                // Cancelling the folder dialog also ends silently, after the whole table has
                // already been built.
                if (this.folderBrowserDialog1.ShowDialog() != DialogResult.OK) return;

                // The file name is the typed name plus ".csv", and TableToCsv adjusts any
                // forbidden characters in it.
                TableToCsv(table, this.folderBrowserDialog1.SelectedPath, MingCheng + ".csv");

                SystemMessageManager.ShowSystemMessage(DCChengGong);//导出成功
            }
            catch (Exception ex)
            {
                // The failure text is the localized prefix, a semicolon, then the exception
                // message.
                SystemMessageManager.ShowSystemMessage( DCShiBai+";" + ex.Message.ToString());//导出失败
            }

        }

        /// <summary>
        /// DataTable 转 CSV 文件
        /// </summary>
        /// <param name="dt">DataTable对象</param>
        /// <param name="filePath1">指定文件目录</param>
        /// <param name="fileName">文件名，如：123.csv</param>
        public static void TableToCsv(DataTable dt, string filePath1, string fileName)
        {
            try
            {
                //替换特殊字符
                fileName = fileName.Replace("\\", "＼");
                // Characters that Windows does not allow in file names are swapped for full-width
                // look-alikes, so "a/b:c.csv" is saved as "a／b：c.csv" rather than failing.
                fileName = fileName.Replace("/", "／");
                fileName = fileName.Replace(":", "：");
                fileName = fileName.Replace("*", "＊");
                fileName = fileName.Replace("?", "？");
                fileName = fileName.Replace("<", "＜");
                fileName = fileName.Replace(">", "＞");
                fileName = fileName.Replace("|", "｜");

                string str = "";                              
                // FileMode.Create replaces any existing file of the same name in the chosen
                // folder.
                FileStream fs = new FileStream(filePath1 + "\\" + fileName, System.IO.FileMode.Create);
                // Encoding.UTF8 writes a byte-order mark, which lets spreadsheet programs detect
                // the encoding.
                StreamWriter sw = new StreamWriter(new BufferedStream(fs), System.Text.Encoding.UTF8);
                #region 写标
                // The header row lists column names in table order, separated by commas.
                for (int i1 = 0; i1 < dt.Columns.Count; i1++)
                {
                    // Column names are written without quoting. Any comma in a header would shift
                    // the columns.
                    str += dt.Columns[i1].ColumnName + ",";
                }
                // Drops the final comma and ends the line with CRLF. The tables built in this form
                // always have columns, so the string is never empty here.
                str = str.Substring(0, str.Length - 1) + "\r\n";
                sw.Write(str);
                #endregion
                foreach (DataRow row in dt.Rows)
                {
                    // Deleted rows are skipped because reading their values would throw.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        string tempStr = "";
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            // Values are not quoted. Commas are removed from each value instead,
                            // so "1,234" is written as 1234.
                            tempStr = tempStr + row[i].ToString().Replace(",", "") + ",";
                        }
                        // Each data row is trimmed and terminated the same way as the header.
                        tempStr = tempStr.Substring(0, tempStr.Length - 1) + "\r\n";
                        sw.Write(tempStr);
                    }
                }
                // Closing the writer flushes the buffered stream and closes the file stream
                // beneath it, so the later fs.Close has nothing left to do.
                sw.Close();
                fs.Close();
            }
            catch
            {
                // The caller shows export failed, with the error, in place of export success.
                throw;
            }
        }

        /// <summary>
        /// Exports one project as plate-reader style text. Each sample becomes a block: a timestamp
        /// line, then two copies of a 96-well listing (A1 to H12, 12 wells per row letter). The
        /// first copy is labelled raw data and the second background-subtracted, but both hold the
        /// same values.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Same single-tick rule as the CSV export, but here the project name is read as
                // well.
                int IsHave = 0;                
                string XiangMuBianHao = "", XiangMuMingCheng = "";

                System.Data.DataTable tbn1 = GetDgvToTable(this.dgv1);
                if (tbn1.Rows.Count > 0)
                {
                    for (int i = 0; i <= tbn1.Rows.Count - 1; i++)
                    {
                        if (this.dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                        {
                            XiangMuBianHao = this.dgv1.Rows[i].Cells["XiangMuBianHao"].Value.ToString();
                            // The grid's project name appears on every timestamp line of the file.
                            XiangMuMingCheng = this.dgv1.Rows[i].Cells["XiangMuName"].Value.ToString();
                            IsHave = IsHave + 1;
                        }
                    }
                }
                if (IsHave == 0)
                {
                    SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                    return;
                }
                else if (IsHave > 1)
                {
                    SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                    return;
                }
                #region 表头
                // tbrow1 is rebuilt for each sample block. The header and footer strings are built
                // once and reused for every block.
                string tbhead1 = "", tbhead2 = "", tbrow1 = "", tbfoot1 = "";

                // These header blocks are fixed text. The Well list, Data, Units and Display
                // format lines are written exactly as shown for every sample.
                tbhead2 = "Kinetic read cycle completed:\t1  of  1 \n" + "Well list:\ta1r0(a1:h12) = (a1(a1:h12)) \n" + "Data:\tABS DATA \n" + "Units:\tO.D. \n" + "Display format:\t%0.3f  \n";
                // In each block, tbhead2 comes before the first well listing and tbhead1 before
                // the second.
                tbhead1 = "Well list:\ta1r1(a1:h12) = a1(a1:h12)-0 \n" + "Data:\tBACKGROUND SUBTRACTED DATA \n" + "Units:\tO.D. \n" + "Display format:\t%0.3f \n";

                // Wells F5 to H12 lie beyond 64 channels and are always written as 0.
                tbfoot1 = "F5\t0\n" + "F6\t0\n" + "F7\t0\n" + "F8\t0\n" + "F9\t0\n" + "F10\t0\n" + "F11\t0\n" + "F12\t0\n" +
                                    "G1\t0\n" + "G2\t0\n" + "G3\t0\n" + "G4\t0\n" + "G5\t0\n" + "G6\t0\n" + "G7\t0\n" + "G8\t0\n" + "G9\t0\n" + "G10\t0\n" + "G11\t0\n" + "G12\t0\n" +
                                    "H1\t0\n" + "H2\t0\n" + "H3\t0\n" + "H4\t0\n" + "H5\t0\n" + "H6\t0\n" + "H7\t0\n" + "H8\t0\n" + "H9\t0\n" + "H10\t0\n" + "H11\t0\n" + "H12\t0\n";
                #endregion
                // Samples are read in AddDateTime order, so the blocks follow acquisition order.
                tbn1 = ClassLibrary.UserClass.SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XMCanShu where XiangMuCode=@XiangMuCode order by AddDateTime", new SqlParameter[] { new SqlParameter("@XiangMuCode", XiangMuBianHao) });
                // Same first-sample rule as the CSV export. A project with no samples makes
                // Rows[0] throw, and the catch reports it as an export failure.
                string[] words = tbn1.Rows[0]["CanShuZhi"].ToString().Split(new char[] { '*' });

                int chanel;
                // This is the same item-count table as the CSV export. The two switches must stay
                // in step for both exports to accept the same data.
                switch (words.Length)
                {
                    case 0x01:
                        chanel = 0;
                        break;

                    case 0x09:
                    case 10:
                        chanel = 8;
                        break;

                    case 0x11:
                    case 0x13:
                        chanel = 16;
                        break;

                    case 0x19:
                    case 0x1c:
                        chanel = 24;
                        break;

                    case 0x21:
                    case 0x25:
                        chanel = 32;
                        break;

                    case 0x29:
                    case 0x2e:
                        chanel = 40;
                        break;

                    case 0x31:
                    case 0x37:
                        chanel = 48;
                        break;

                    case 0x39:
                    case 0x40:
                        chanel = 56;
                        break;

                    case 0x41:
                    case 0x49:
                        chanel = 64;
                        break;

                    default:
                        throw new Exception(string.Format("Incorrect number of channels in a sample run ({0}).", words.Length));
                }
                // This table has no System time column. Column 0 is Local time, which the block
                // builder reads by index.
                System.Data.DataTable table = new System.Data.DataTable();
                table.Columns.Add("Local time", typeof(string));
                for (int i = 1; i <= chanel; i++)
                {
                    table.Columns.Add(i.ToString().PadLeft(2), typeof(string));
                }
                table.Columns.Add("Temperature", typeof(string));

                for (int i = 0; i < tbn1.Rows.Count; i++)
                {
                    words = tbn1.Rows[i]["CanShuZhi"].ToString().Split(new char[] { '*' });                    
                    System.Data.DataRow row = table.NewRow();
                    row["Local time"] = tbn1.Rows[i]["AddDateTime"].ToString();
                    row["Temperature"] = words[words.Length - 1];
                    // Channels fill columns " 1" to the channel count exactly as in the CSV
                    // export.
                    for (int j = 1; j <= Math.Min(chanel, words.Length - 1); j++)
                    {
                        row[j.ToString().PadLeft(2)] = words[j - 1];
                    }
                    table.Rows.Add(row);
                }
                #region 获取保存路径
                #region 输入保存名称
                string MingCheng = "";
                WenJianMingCheng frm = new WenJianMingCheng();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    MingCheng = frm.WenJianMingChengtxt;
                }
                if (MingCheng == "")
                {
                    return;
                }
                #endregion
                // The same localized description as the CSV export.
                this.folderBrowserDialog1.Description = QXZWenJianJia;// "请选择文件夹"
                // Personal is only the dialog's starting root. The chosen folder may be anywhere.
                this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Personal;
                this.folderBrowserDialog1.ShowNewFolderButton = true;

                string basepath = "";

                // basepath is empty at this point, so no preselected folder is ever set.
                if (basepath.Length > 0) this.folderBrowserDialog1.SelectedPath = basepath;
                if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    //项目路径
                    basepath = this.folderBrowserDialog1.SelectedPath;
                    // The full path is the folder, a backslash, the typed name, then ".txt".
                    basepath = basepath + "\\" + MingCheng + ".txt";
                }
                #endregion

                // If the folder dialog is cancelled, basepath stays "", and the StreamWriter
                // constructor throws. The error ends up in the export-failed message.
                var streamW = new StreamWriter(basepath, false, System.Text.Encoding.UTF8);
                // One block per sample row, written in table order.
                for (int a = 0; a < table.Rows.Count; a++)
                {
                    // Column 0 is "Local time". The project name from the grid follows it on the
                    // timestamp line.
                    string ClassTime = table.Rows[a][0].ToString() + "\t" + XiangMuMingCheng + "\n";
                    // head0 collects 64 well lines, A1 to F4, in eight groups of eight. With
                    // tbfoot1's 32 lines, each listing covers 96 wells.
                    string head0 = "";
                    // Channels fill the wells row-major, 12 per row letter. Channel 9 goes to A9
                    // and channel 13 to B1. Each group of 8 channels is written only when the
                    // detected channel count exceeds the group's start; otherwise those wells get
                    // zeros.
                    if (chanel > 0)
                    {
                        // chanel > 0 holds for every accepted layout except the temperature-only
                        // one, so A1 to A8 take channels 1 to 8.
                        head0 = head0 + "A1\t" + table.Rows[a][" 1"].ToString() + "\n" + "A2\t" + table.Rows[a][" 2"].ToString() + "\n" + "A3\t" + table.Rows[a][" 3"].ToString() + "\n" + "A4\t" + table.Rows[a][" 4"].ToString() + "\n" + "A5\t" + table.Rows[a][" 5"].ToString() + "\n" + "A6\t" + table.Rows[a][" 6"].ToString() + "\n" + "A7\t" + table.Rows[a][" 7"].ToString() + "\n" + "A8\t" + table.Rows[a][" 8"].ToString() +"\n";
                    }
                    else
                    {
                        head0 += "A1\t0\n" + "A2\t0\n" + "A3\t0\n" + "A4\t0\n" + "A5\t0\n" + "A6\t0\n" + "A7\t0\n" + "A8\t0\n";
                    }
                    if (chanel > 8)
                    {
                        // From 10 onward, column names have no leading space ("10", not " 10").
                        // Only channels 1 to 9 use the padded form " 9".
                        head0 = head0 + "A9\t" + table.Rows[a][" 9"].ToString() + "\n" + "A10\t" + table.Rows[a][10 + ""].ToString() + "\n" + "A11\t" + table.Rows[a][11 + ""].ToString() + "\n" + "A12\t" + table.Rows[a][12 + ""].ToString() + "\n" + "B1\t" + table.Rows[a][13 + ""].ToString() + "\n" + "B2\t" + table.Rows[a][14 + ""].ToString() + "\n" + "B3\t" + table.Rows[a][15 + ""].ToString() + "\n" + "B4\t" + table.Rows[a][16 + ""].ToString() + "\n";
                    }
                    else
                    {
                        head0 += "A9\t0\nA10\t0\nA11\t0\nA12\t0\nB1\t0\nB2\t0\nB3\t0\nB4\t0\n";
                    }
                    // This group is reached only when chanel is at least 24, and it maps channels
                    // 17 to 24 to wells B5 to B12.
                    if (chanel > 16)
                    {
                        head0 = head0 + "B5\t" + table.Rows[a][(17) + ""].ToString() + "\n" + "B6\t" + table.Rows[a][(18) + ""].ToString() + "\n" + "B7\t" + table.Rows[a][(19) + ""].ToString() + "\n" + "B8\t" + table.Rows[a][(20) + ""].ToString() + "\n" + "B9\t" + table.Rows[a][(21) + ""].ToString() + "\n" + "B10\t" + table.Rows[a][(22) + ""].ToString() + "\n" + "B11\t" + table.Rows[a][(23) + ""].ToString() + "\n" + "B12\t" + table.Rows[a][(24) + ""].ToString() + "\n";
                    }
                    else
                    {
                        head0 += "B5\t0\nB6\t0\nB7\t0\nB8\t0\nB9\t0\nB10\t0\nB11\t0\nB12\t0\n";
                    }
                    // Channels 25 to 32 go to C1 to C8, written only when chanel is at least 32.
                    if (chanel > 24)
                    {
                        head0 = head0 + "C1\t" + table.Rows[a][(25) + ""].ToString() + "\n" + "C2\t" + table.Rows[a][(26) + ""].ToString() + "\n" + "C3\t" + table.Rows[a][(27) + ""].ToString() + "\n" + "C4\t" + table.Rows[a][(28) + ""].ToString() + "\n" + "C5\t" + table.Rows[a][(29) + ""].ToString() + "\n" + "C6\t" + table.Rows[a][(30) + ""].ToString() + "\n" + "C7\t" + table.Rows[a][(31) + ""].ToString() + "\n" + "C8\t" + table.Rows[a][(32) + ""].ToString() + "\n";
                    }
                    else
                    {
                        head0 += "C1\t0\nC2\t0\nC3\t0\nC4\t0\nC5\t0\nC6\t0\nC7\t0\nC8\t0\n";
                    }
                    // Channels 33 to 40 wrap from row C into row D: C9 to C12, then D1 to D4.
                    if (chanel > 32)
                    {
                        head0 = head0 + "C9\t" + table.Rows[a][(33) + ""].ToString() + "\n" + "C10\t" + table.Rows[a][(34) + ""].ToString() + "\n" + "C11\t" + table.Rows[a][(35) + ""].ToString() + "\n" + "C12\t" + table.Rows[a][(36) + ""].ToString() + "\n" + "D1\t" + table.Rows[a][(37) + ""].ToString() + "\n" + "D2\t" + table.Rows[a][(38) + ""].ToString() + "\n" + "D3\t" + table.Rows[a][(39) + ""].ToString() + "\n" + "D4\t" + table.Rows[a][(40) + ""].ToString() + "\n";
                    }
                    else
                    {
                        head0 += "C9\t0\nC10\t0\nC11\t0\nC12\t0\nD1\t0\nD2\t0\nD3\t0\nD4\t0\n";
                    }
                    // Channels 41 to 48 fill D5 to D12.
                    if (chanel > 40)
                    {
                        head0 = head0 + "D5\t" + table.Rows[a][(41) + ""].ToString() + "\n" + "D6\t" + table.Rows[a][(42) + ""].ToString() + "\n" + "D7\t" + table.Rows[a][(43) + ""].ToString() + "\n" + "D8\t" + table.Rows[a][(44) + ""].ToString() + "\n" + "D9\t" + table.Rows[a][(45) + ""].ToString() + "\n" + "D10\t" + table.Rows[a][(46) + ""].ToString() + "\n" + "D11\t" + table.Rows[a][(47) + ""].ToString() + "\n" + "D12\t" + table.Rows[a][(48) + ""].ToString() + "\n";
                    }
                    else
                    {
                        head0 += "D5\t0\nD6\t0\nD7\t0\nD8\t0\nD9\t0\nD10\t0\nD11\t0\nD12\t0\n";
                    }

                    // Channels 49 to 56 fill E1 to E8.
                    if (chanel > 48)
                    {
                        head0 = head0 + "E1\t" + table.Rows[a][(49) + ""].ToString() + "\n" + "E2\t" + table.Rows[a][(50) + ""].ToString() + "\n" + "E3\t" + table.Rows[a][(51) + ""].ToString() + "\n" + "E4\t" + table.Rows[a][(52) + ""].ToString() + "\n" + "E5\t" + table.Rows[a][(53) + ""].ToString() + "\n" + "E6\t" + table.Rows[a][(54) + ""].ToString() + "\n" + "E7\t" + table.Rows[a][(55) + ""].ToString() + "\n" + "E8\t" + table.Rows[a][(56) + ""].ToString() + "\n";
                    }
                    else
                    {
                        head0 += "E1\t0\nE2\t0\nE3\t0\nE4\t0\nE5\t0\nE6\t0\nE7\t0\nE8\t0\n";
                    }
                    // Only 64-channel data reaches this group. Channel 64 lands in F4, the last
                    // well that can hold a value.
                    if (chanel > 56)
                    {
                        head0 = head0 + "E9\t" + table.Rows[a][(57) + ""].ToString() + "\n" + "E10\t" + table.Rows[a][(58) + ""].ToString() + "\n" + "E11\t" + table.Rows[a][(59) + ""].ToString() + "\n" + "E12\t" + table.Rows[a][(60) + ""].ToString() + "\n" + "F1\t" + table.Rows[a][(61) + ""].ToString() + "\n" + "F2\t" + table.Rows[a][(62) + ""].ToString() + "\n" + "F3\t" + table.Rows[a][(63) + ""].ToString() + "\n" + "F4\t" + (table.Rows[a][(64) + ""].ToString()) + "\n";
                    }
                    else
                    {
                        head0 += "E9\t0\nE10\t0\nE11\t0\nE12\t0\nF1\t0\nF2\t0\nF3\t0\nF4\t0\n";
                    }
                    // The same well list (head0) appears under both headers, so the
                    // background-subtracted block repeats the raw values.
                    tbrow1 = ClassTime + tbhead2 + head0 + tbfoot1 + tbhead1 + head0 + tbfoot1;
                    // Blocks are separated by a blank line, but nothing follows the last block.
                    if (a+1 != table.Rows.Count) tbrow1 += "\n";
                    // Each block is written as soon as it is built, rather than gathered into one
                    // string first.
                    streamW.Write(tbrow1);
                }
                // The writer is closed only on success. If an exception occurs mid-loop, the file
                // handle stays open until finalization.
                streamW.Flush();
                streamW.Close();
            }
            catch (Exception exception)
            {
                // The same failure format as the CSV export: prefix, semicolon, exception message.
                SystemMessageManager.ShowSystemMessage(DCShiBai + ";" + exception.Message.ToString());
            }
        }

        /// <summary>
        /// Wired to CellContentClick in the designer. Ticks need no handling here, because every
        /// action reads the tick state when its own button is clicked.
        /// </summary>
        private void dgv1_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container if one exists, then the base form. Exit and cancel reach
        /// this through Dispose().
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Grid column order here fixes the indexes hidden in the constructors.
        /// Each column's Name is the key used by GetDgvToTable lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XiangMuBianHao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XiangMuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MuBanName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KaiShiTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WenDu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CaiJiPinLv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CaiJiCiShu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JiLiDianYa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JiLiPinLv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PingHengTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnChongZhi = new System.Windows.Forms.Button();
            this.txtMuBanMingCheng = new System.Windows.Forms.TextBox();
            this.lblMuBanMingCheng = new System.Windows.Forms.Label();
            this.txtXiangMuMingCheng = new System.Windows.Forms.TextBox();
            this.lblXiangMuMingCheng = new System.Windows.Forms.Label();
            this.btnSercher = new System.Windows.Forms.Button();
            this.btnXiangQing = new System.Windows.Forms.Button();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.searchToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.referhToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.xiangQingStripButton = new System.Windows.Forms.ToolStripButton();
            this.TuiChuStripButton = new System.Windows.Forms.ToolStripButton();
            this.DaoChuStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbShiFouQiYong = new System.Windows.Forms.ComboBox();
            this.btn_ShanChu = new System.Windows.Forms.Button();
            this.btnQuXiao = new System.Windows.Forms.Button();
            this.btnFuZhi = new System.Windows.Forms.Button();
            this.btnQueDing = new System.Windows.Forms.Button();
            this.lblSFQiYong = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckBox,
            this.id,
            this.XiangMuBianHao,
            this.XiangMuName,
            this.MuBanName,
            this.KaiShiTime,
            this.WenDu,
            this.CaiJiPinLv,
            this.CaiJiCiShu,
            this.JiLiDianYa,
            this.JiLiPinLv,
            this.PingHengTime});
            this.dgv1.Location = new System.Drawing.Point(3, 96);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(1265, 519);
            this.dgv1.TabIndex = 46;
            this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            // 
            // CheckBox
            // 
            this.CheckBox.HeaderText = "选择";
            this.CheckBox.Name = "CheckBox";
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id编号";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // XiangMuBianHao
            // 
            this.XiangMuBianHao.DataPropertyName = "XiangMuCode";
            this.XiangMuBianHao.HeaderText = "项目编号";
            this.XiangMuBianHao.Name = "XiangMuBianHao";
            // 
            // XiangMuName
            // 
            this.XiangMuName.DataPropertyName = "XiangMuName";
            this.XiangMuName.HeaderText = "项目名称";
            this.XiangMuName.Name = "XiangMuName";
            this.XiangMuName.Width = 120;
            // 
            // MuBanName
            // 
            this.MuBanName.DataPropertyName = "MuBanName";
            this.MuBanName.HeaderText = "模板名称";
            this.MuBanName.Name = "MuBanName";
            this.MuBanName.Width = 120;
            // 
            // KaiShiTime
            // 
            this.KaiShiTime.DataPropertyName = "KaiShiTime";
            this.KaiShiTime.HeaderText = "开始时间";
            this.KaiShiTime.Name = "KaiShiTime";
            this.KaiShiTime.Width = 120;
            // 
            // WenDu
            // 
            this.WenDu.DataPropertyName = "WenDu";
            this.WenDu.HeaderText = "温度";
            this.WenDu.Name = "WenDu";
            // 
            // CaiJiPinLv
            // 
            this.CaiJiPinLv.DataPropertyName = "CaiJiPinLv";
            this.CaiJiPinLv.HeaderText = "采集频率";
            this.CaiJiPinLv.Name = "CaiJiPinLv";
            this.CaiJiPinLv.Width = 180;
            // 
            // CaiJiCiShu
            // 
            this.CaiJiCiShu.DataPropertyName = "CaiJiCiShu";
            this.CaiJiCiShu.HeaderText = "采集次数";
            this.CaiJiCiShu.Name = "CaiJiCiShu";
            this.CaiJiCiShu.Width = 180;
            // 
            // JiLiDianYa
            // 
            this.JiLiDianYa.DataPropertyName = "JiLiDianYa";
            this.JiLiDianYa.HeaderText = "激励电压";
            this.JiLiDianYa.Name = "JiLiDianYa";
            this.JiLiDianYa.Width = 180;
            // 
            // JiLiPinLv
            // 
            this.JiLiPinLv.DataPropertyName = "JiLiPinLv";
            this.JiLiPinLv.HeaderText = "激励频率";
            this.JiLiPinLv.Name = "JiLiPinLv";
            this.JiLiPinLv.Width = 180;
            // 
            // PingHengTime
            // 
            this.PingHengTime.DataPropertyName = "PingHengTime";
            this.PingHengTime.HeaderText = "平衡时间";
            this.PingHengTime.Name = "PingHengTime";
            // 
            // btnChongZhi
            // 
            this.btnChongZhi.Font = new System.Drawing.Font("宋体", 9F);
            this.btnChongZhi.Location = new System.Drawing.Point(781, 16);
            this.btnChongZhi.Name = "btnChongZhi";
            this.btnChongZhi.Size = new System.Drawing.Size(75, 36);
            this.btnChongZhi.TabIndex = 48;
            this.btnChongZhi.Text = "重置";
            this.btnChongZhi.UseVisualStyleBackColor = true;
            this.btnChongZhi.Click += new System.EventHandler(this.btnChongZhi_Click);
            // 
            // txtMuBanMingCheng
            // 
            this.txtMuBanMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.txtMuBanMingCheng.Location = new System.Drawing.Point(286, 25);
            this.txtMuBanMingCheng.Name = "txtMuBanMingCheng";
            this.txtMuBanMingCheng.Size = new System.Drawing.Size(130, 21);
            this.txtMuBanMingCheng.TabIndex = 50;
            // 
            // lblMuBanMingCheng
            // 
            this.lblMuBanMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.lblMuBanMingCheng.Location = new System.Drawing.Point(219, 19);
            this.lblMuBanMingCheng.Name = "lblMuBanMingCheng";
            this.lblMuBanMingCheng.Size = new System.Drawing.Size(61, 30);
            this.lblMuBanMingCheng.TabIndex = 49;
            this.lblMuBanMingCheng.Text = "模板名称";
            this.lblMuBanMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtXiangMuMingCheng
            // 
            this.txtXiangMuMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.txtXiangMuMingCheng.Location = new System.Drawing.Point(77, 25);
            this.txtXiangMuMingCheng.Name = "txtXiangMuMingCheng";
            this.txtXiangMuMingCheng.Size = new System.Drawing.Size(130, 21);
            this.txtXiangMuMingCheng.TabIndex = 52;
            // 
            // lblXiangMuMingCheng
            // 
            this.lblXiangMuMingCheng.Font = new System.Drawing.Font("宋体", 9F);
            this.lblXiangMuMingCheng.Location = new System.Drawing.Point(10, 19);
            this.lblXiangMuMingCheng.Name = "lblXiangMuMingCheng";
            this.lblXiangMuMingCheng.Size = new System.Drawing.Size(61, 30);
            this.lblXiangMuMingCheng.TabIndex = 51;
            this.lblXiangMuMingCheng.Text = "项目名称";
            this.lblXiangMuMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSercher
            // 
            this.btnSercher.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSercher.Location = new System.Drawing.Point(585, 16);
            this.btnSercher.Name = "btnSercher";
            this.btnSercher.Size = new System.Drawing.Size(75, 36);
            this.btnSercher.TabIndex = 48;
            this.btnSercher.Text = "查询";
            this.btnSercher.UseVisualStyleBackColor = true;
            this.btnSercher.Click += new System.EventHandler(this.btnSercher_Click);
            // 
            // btnXiangQing
            // 
            this.btnXiangQing.Font = new System.Drawing.Font("宋体", 9F);
            this.btnXiangQing.Location = new System.Drawing.Point(683, 16);
            this.btnXiangQing.Name = "btnXiangQing";
            this.btnXiangQing.Size = new System.Drawing.Size(75, 36);
            this.btnXiangQing.TabIndex = 48;
            this.btnXiangQing.Text = "详情";
            this.btnXiangQing.UseVisualStyleBackColor = true;
            this.btnXiangQing.Click += new System.EventHandler(this.btnXiangQing_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchToolStripButton,
            this.referhToolStripButton,
            this.xiangQingStripButton,
            this.TuiChuStripButton,
            this.DaoChuStripButton,
            this.toolStripButton1});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1270, 25);
            this.toolStrip.TabIndex = 53;
            this.toolStrip.Text = "ToolStrip";
            // 
            // searchToolStripButton
            // 
            this.searchToolStripButton.Image = global::CALDERA.Properties.Resources.SearchWeb;
            this.searchToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.searchToolStripButton.Name = "searchToolStripButton";
            this.searchToolStripButton.Size = new System.Drawing.Size(52, 22);
            this.searchToolStripButton.Text = "查询";
            this.searchToolStripButton.Click += new System.EventHandler(this.btnSercher_Click);
            // 
            // referhToolStripButton
            // 
            this.referhToolStripButton.Image = global::CALDERA.Properties.Resources.RefreshDocView;
            this.referhToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.referhToolStripButton.Name = "referhToolStripButton";
            this.referhToolStripButton.Size = new System.Drawing.Size(52, 22);
            this.referhToolStripButton.Text = "重置";
            this.referhToolStripButton.Click += new System.EventHandler(this.btnChongZhi_Click);
            // 
            // xiangQingStripButton
            // 
            this.xiangQingStripButton.Image = global::CALDERA.Properties.Resources.ArrangeSideBySide;
            this.xiangQingStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xiangQingStripButton.Name = "xiangQingStripButton";
            this.xiangQingStripButton.Size = new System.Drawing.Size(52, 22);
            this.xiangQingStripButton.Text = "详情";
            this.xiangQingStripButton.Click += new System.EventHandler(this.btnXiangQing_Click);
            // 
            // TuiChuStripButton
            // 
            this.TuiChuStripButton.Image = global::CALDERA.Properties.Resources.Close;
            this.TuiChuStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TuiChuStripButton.Name = "TuiChuStripButton";
            this.TuiChuStripButton.Size = new System.Drawing.Size(52, 22);
            this.TuiChuStripButton.Text = "退出";
            this.TuiChuStripButton.Click += new System.EventHandler(this.TuiChuStripButton_Click);
            // 
            // DaoChuStripButton
            // 
            this.DaoChuStripButton.Image = global::CALDERA.Properties.Resources.ArrangeWindows;
            this.DaoChuStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DaoChuStripButton.Name = "DaoChuStripButton";
            this.DaoChuStripButton.Size = new System.Drawing.Size(70, 22);
            this.DaoChuStripButton.Text = "导出cvs";
            this.DaoChuStripButton.Click += new System.EventHandler(this.DaoChuStripButton_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::CALDERA.Properties.Resources.ArrangeWindows;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(66, 22);
            this.toolStripButton1.Text = "导出txt";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmbShiFouQiYong);
            this.groupBox1.Controls.Add(this.btn_ShanChu);
            this.groupBox1.Controls.Add(this.btnQuXiao);
            this.groupBox1.Controls.Add(this.lblXiangMuMingCheng);
            this.groupBox1.Controls.Add(this.btnChongZhi);
            this.groupBox1.Controls.Add(this.txtMuBanMingCheng);
            this.groupBox1.Controls.Add(this.btnFuZhi);
            this.groupBox1.Controls.Add(this.btnQueDing);
            this.groupBox1.Controls.Add(this.lblSFQiYong);
            this.groupBox1.Controls.Add(this.btnSercher);
            this.groupBox1.Controls.Add(this.lblMuBanMingCheng);
            this.groupBox1.Controls.Add(this.btnXiangQing);
            this.groupBox1.Controls.Add(this.txtXiangMuMingCheng);
            this.groupBox1.Location = new System.Drawing.Point(3, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1265, 62);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            // 
            // cmbShiFouQiYong
            // 
            this.cmbShiFouQiYong.FormattingEnabled = true;
            this.cmbShiFouQiYong.Location = new System.Drawing.Point(490, 25);
            this.cmbShiFouQiYong.Name = "cmbShiFouQiYong";
            this.cmbShiFouQiYong.Size = new System.Drawing.Size(82, 20);
            this.cmbShiFouQiYong.TabIndex = 54;
            this.cmbShiFouQiYong.Text = "是";
            // 
            // btn_ShanChu
            // 
            this.btn_ShanChu.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_ShanChu.Location = new System.Drawing.Point(879, 16);
            this.btn_ShanChu.Name = "btn_ShanChu";
            this.btn_ShanChu.Size = new System.Drawing.Size(75, 36);
            this.btn_ShanChu.TabIndex = 53;
            this.btn_ShanChu.Text = "删除";
            this.btn_ShanChu.UseVisualStyleBackColor = true;
            this.btn_ShanChu.Click += new System.EventHandler(this.btn_ShanChu_Click);
            // 
            // btnQuXiao
            // 
            this.btnQuXiao.Font = new System.Drawing.Font("宋体", 9F);
            this.btnQuXiao.Location = new System.Drawing.Point(1173, 16);
            this.btnQuXiao.Name = "btnQuXiao";
            this.btnQuXiao.Size = new System.Drawing.Size(75, 36);
            this.btnQuXiao.TabIndex = 53;
            this.btnQuXiao.Text = "取消";
            this.btnQuXiao.UseVisualStyleBackColor = true;
            this.btnQuXiao.Visible = false;
            this.btnQuXiao.Click += new System.EventHandler(this.btnQuXiao_Click);
            // 
            // btnFuZhi
            // 
            this.btnFuZhi.Font = new System.Drawing.Font("宋体", 9F);
            this.btnFuZhi.Location = new System.Drawing.Point(1075, 16);
            this.btnFuZhi.Name = "btnFuZhi";
            this.btnFuZhi.Size = new System.Drawing.Size(75, 36);
            this.btnFuZhi.TabIndex = 48;
            this.btnFuZhi.Text = "复制";
            this.btnFuZhi.UseVisualStyleBackColor = true;
            this.btnFuZhi.Visible = false;
            this.btnFuZhi.Click += new System.EventHandler(this.btnFuZhi_Click);
            // 
            // btnQueDing
            // 
            this.btnQueDing.Font = new System.Drawing.Font("宋体", 9F);
            this.btnQueDing.Location = new System.Drawing.Point(977, 16);
            this.btnQueDing.Name = "btnQueDing";
            this.btnQueDing.Size = new System.Drawing.Size(75, 36);
            this.btnQueDing.TabIndex = 48;
            this.btnQueDing.Text = "确定";
            this.btnQueDing.UseVisualStyleBackColor = true;
            this.btnQueDing.Visible = false;
            this.btnQueDing.Click += new System.EventHandler(this.btnQueDing_Click);
            // 
            // lblSFQiYong
            // 
            this.lblSFQiYong.Font = new System.Drawing.Font("宋体", 9F);
            this.lblSFQiYong.Location = new System.Drawing.Point(422, 19);
            this.lblSFQiYong.Name = "lblSFQiYong";
            this.lblSFQiYong.Size = new System.Drawing.Size(64, 30);
            this.lblSFQiYong.TabIndex = 49;
            this.lblSFQiYong.Text = "是否删除";
            this.lblSFQiYong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // XiangMuGuanLi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1270, 616);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.dgv1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "XiangMuGuanLi";
            this.ShowIcon = false;
            this.Text = "项目管理";
            this.Load += new System.EventHandler(this.XiangMuGuanLi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Shown when copy is pressed with an empty project-name box.
        /// </summary>
        private string TXFZName="";
        private string MessageXuanZeJiLu = "";
        /// <summary>
        /// Declared without a modifier, so it is private like the other message fields.
        /// </summary>
        string BaoCunChengGong = "";
        private string ShanChuChengGong = "";
        /// <summary>
        /// The folder dialog description used by both exports.
        /// </summary>
        private string QXZWenJianJia="";
        private string DCChengGong="";
        /// <summary>
        /// Prefixed to the exception message whenever either export fails.
        /// </summary>
        private string DCShiBai = "";
        /// <summary>
        /// Backing field for txtXiangMuCode. It holds the selected code after confirm, or the newly
        /// created code after a copy.
        /// </summary>
        string xiangmucode;
    }
}
