/*
 * Shows the rows of table BD_JC_MuBan in dgv1 and lets the user insert, update and delete them
 * through five text boxes and a hidden id box. On load, the language pack in Globalspace.YuYanBao
 * is applied to captions, fonts and message strings, and then the table is queried and bound to
 * the grid. Double-clicking a row copies it into the text boxes and txtId, and the update handler
 * refuses to run while txtId is empty. After a successful save, update or delete, the handler
 * calls MuBanGuanLi_Load again, which re-applies the language pack and re-queries the grid.
 */
using ClassLibrary;
using ClassLibrary.UserClass;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CALDERA
{
    public partial class MuBanGuanLi : ClassLibrary.UserClass.Window
    {
        /// <summary>
        /// These message texts start empty and are filled by JiaZaiYuYanBao from the pack row whose
        /// BianHao equals the field's name; if the pack has no such row, the matching message box
        /// shows empty text.
        /// </summary>
        string BaoCunChengGong = "";
        string XiuGaiChengGong = "";
        string XiuGaiTiShi = "";
        string ShanChuChengGong = "";
        string ShanChuTiShi = "";
        string ShiFouShanChu = "";
        string deletionShanChu = "";
        /// <summary>
        /// Holds the language-pack table assigned in JiaZaiYuYanBao; the query results in
        /// MuBanGuanLi_Load go into a local variable, so this field is not replaced by grid data.
        /// </summary>
        public System.Data.DataTable dt = new System.Data.DataTable();
        public MuBanGuanLi()
        {
            InitializeComponent();
            #region DataGridView基本格式固化
            string[] dgvTemp = { "CheckBox" };
            ClassLibrary.UserClass.DataGridViewStyleHelper.SetGridStyle(dgv1, dgvTemp);
            // Centres body cells to match the MiddleCenter header style set in the designer.
            dgv1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            #endregion
        }

        #region 模板管理.cs新增功能
        private void MuBanGuanLi_Load(object sender, EventArgs e)
        {
            try
            {

                // The language pack is applied before the query, so an exception here (for example
                // a non-numeric ZiHao value) skips the query and leaves the grid as it was, with
                // only the error text shown.
                JiaZaiYuYanBao(); //加载语言包

                // This local deliberately shadows the dt field, so the language-pack table kept in
                // the field is not replaced by the query result.
                System.Data.DataTable dt = new System.Data.DataTable();

                dt = SqlCommandExecuter.ExecuteQuery("select * from BD_JC_MuBan ");

                // Grid columns bind by DataPropertyName, so the result set must contain columns
                // named id, MuBanMingCheng, CaiJiPinLv, CaiJiCiShu, JiLiDianYa, JiLiPinLv and
                // SysDateTime for those cells to fill.
                dgv1.DataSource = dt;
            }

            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.Message.ToString());

            }
        }
        #endregion
        #region  保存函数按钮

        /// <summary>
        /// Makes two passes over the pack rows, which are matched on BianHao and supply their text
        /// from NeiRong. The first pass fixes the font name and size, and the second sets control
        /// texts, fonts and message strings. Two passes are needed because the font rows may appear
        /// anywhere in the table but must be known before any control font is set.
        /// </summary>
        private void JiaZaiYuYanBao()
        {

            dt = Globalspace.YuYanBao;


            // Defaults used when the pack has no ZiTi or ZiHao row; if a key appears more than
            // once, the last matching row wins.
            string Font = "宋体";
            int Size = 10;
            for (int i = 0; i < dt.Rows.Count; i++)//循环读语言包数据
            {
                if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")//字体
                {
                    Font = dt.Rows[i]["NeiRong"].ToString();
                }

                if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
                {
                    // int.Parse throws on text such as "10.5" or "", which aborts the whole method
                    // before any caption is applied.
                    Size = int.Parse(dt.Rows[i]["NeiRong"].ToString());
                }
            }
            txtJiLiPinLv.Font = new System.Drawing.Font(Font, Size);
            txtMuBanMingCheng.Font = new System.Drawing.Font(Font, Size);
            txtCaiJiPinLv.Font = new System.Drawing.Font(Font, Size);
            txtCaiJiCiShu.Font = new System.Drawing.Font(Font, Size);
            txtJiLiDianYa.Font = new System.Drawing.Font(Font, Size);


            for (int i = 0; i < dt.Rows.Count; i++)//循环读语言包数据
            {
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemMoBanSheZhi")
                {
                    this.Text = dt.Rows[i]["NeiRong"].ToString();
                    // The form's own font changes only when the pack contains a
                    // MenuItemMoBanSheZhi row.
                    this.Font = new System.Drawing.Font(Font, Size);
                }

                if (dt.Rows[i]["BianHao"].ToString() == "BaoCun")

                {
                    saveToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnSave.Text = dt.Rows[i]["NeiRong"].ToString();
                    saveToolStripButton.Font = new System.Drawing.Font(Font, Size);
                    btnSave.Font = new System.Drawing.Font(Font, Size);
                }


                if (dt.Rows[i]["BianHao"].ToString() == "ShanChu")
                {
                    delToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnDelete.Text = dt.Rows[i]["NeiRong"].ToString();
                    delToolStripButton.Font = new System.Drawing.Font(Font, Size);
                    btnDelete.Font = new System.Drawing.Font(Font, Size);
                }

                if (dt.Rows[i]["BianHao"].ToString() == "QingKong")
                {
                    qingKongToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnClear.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnClear.Font = new System.Drawing.Font(Font, Size);
                    qingKongToolStripButton.Font = new System.Drawing.Font(Font, Size);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiuGai")
                {
                    xiuGaiToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnXiuGai.Text = dt.Rows[i]["NeiRong"].ToString();
                    xiuGaiToolStripButton.Font = btnXiuGai.Font = new System.Drawing.Font(Font, Size);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TuiChu")
                {
                    TuiChuStripButton.Text = dt.Rows[i]["NeiRong"].ToString();

                    TuiChuStripButton.Font = new System.Drawing.Font(Font, Size);
                }
                // This line is not tied to any key, so it runs once per pack row with the same
                // font; only an empty pack leaves the grid on its designer font.
                dgv1.Font = new System.Drawing.Font(Font, Size);


                #region 标题 


                // Column headers and, for the data fields, the matching labels take their text
                // from the same pack row, so the grid and the edit area stay worded alike.
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")//将“NeiRong”的字符串赋给“XuanZe”列的标题，datagridview的第1列
                {
                    CheckBox.HeaderText = dt.Rows[i]["NeiRong"].ToString();

                }
                if (dt.Rows[i]["BianHao"].ToString() == "ID")//将“NeiRong”的字符串赋给“id”列的标题，datagridview的第2列
                {
                    id.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MuBanMingCheng")
                {
                    MuBanMingCheng.HeaderText = dt.Rows[i]["NeiRong"].ToString();

                    lblMuBanMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblMuBanMingCheng.Font = new System.Drawing.Font(Font, Size);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "CaiJiPinLv")
                {
                    CaiJiPinLv.HeaderText = dt.Rows[i]["NeiRong"].ToString();


                    lblCaiJiPinLv.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblCaiJiPinLv.Font = new System.Drawing.Font(Font, Size);
                }

                if (dt.Rows[i]["BianHao"].ToString() == "CaiJiCiShu")
                {
                    CaiJiCiShu.HeaderText = dt.Rows[i]["NeiRong"].ToString();

                    lblCaiJiCiShu.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblCaiJiCiShu.Font = new System.Drawing.Font(Font, Size);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JiLiDianYa")
                {
                    JiLiDianYa.HeaderText = dt.Rows[i]["NeiRong"].ToString();

                    lblJiLiDianYa.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblJiLiDianYa.Font = new System.Drawing.Font(Font, Size);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JiLiPinLv")
                {
                    JiLiPinLv.HeaderText = dt.Rows[i]["NeiRong"].ToString();

                    lblJiLiPinLv.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblJiLiPinLv.Font = new System.Drawing.Font(Font, Size);
                }
           
                if (dt.Rows[i]["BianHao"].ToString() == "XiTongShiJian")
                {
                    SysDateTime.HeaderText = dt.Rows[i]["NeiRong"].ToString();

                }
                #endregion

                // These rows supply only message text; their fonts are not touched.
                if (dt.Rows[i]["BianHao"].ToString() == "BaoCunChengGong")
                {

                    BaoCunChengGong = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiuGaiTiShi")
                {
                    XiuGaiTiShi = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiuGaiChengGong")
                {
                    XiuGaiChengGong = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ShanChuChengGong")
                {
                    ShanChuChengGong = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ShanChuTiShi")
                {
                    ShanChuTiShi = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ShiFouShanChu")
                {
                    ShiFouShanChu = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "deletionShanChu")
                {
                    deletionShanChu = dt.Rows[i]["NeiRong"].ToString();
                }


            }
        }
        /// <summary>
        /// Shared by btnSave and the toolbar save button. It ignores txtId, so it always inserts a
        /// new row, even after a row was loaded by double-click. Every value is sent as a string
        /// parameter, and an empty box sends an empty string. Any error the database raises, such
        /// as a failed type conversion, lands in the catch and is shown as a message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)

        {
            try
            {
                string muBanMingCheng = txtMuBanMingCheng.Text;
                string caiJiCiShu = txtCaiJiCiShu.Text;
                string caiJiPinLv = txtCaiJiPinLv.Text;
                string jiLiDianYa = txtJiLiDianYa.Text;
                string jiLiPinLv = txtJiLiPinLv.Text;
                SqlCommandExecuter.ExecuteQuery(" insert into BD_JC_MuBan (MuBanMingCheng,CaiJiPinLv,CaiJiCiShu,JiLiDianYa,JiLiPinLv) values (@MuBanMingCheng,@CaiJiPinLv,@CaiJiCiShu,@JiLiDianYa,@JiLiPinLv)",
                                     new SqlParameter("@MuBanMingCheng", muBanMingCheng),
                                     new SqlParameter("@CaiJiPinLv", caiJiPinLv),
                                     new SqlParameter("@CaiJiCiShu", caiJiCiShu),
                                     new SqlParameter("@JiLiDianYa", jiLiDianYa),
                                     new SqlParameter("@JiLiPinLv", jiLiPinLv));
                SystemMessageManager.ShowSystemMessage(BaoCunChengGong);
                // Refreshes the grid so the new row appears; this also re-reads the language pack.
                MuBanGuanLi_Load(null, null);
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
            }
        }
        #endregion
        #region 修改函数/按钮
        /// <summary>
        /// Updates the row whose id was last loaded into txtId by a double-click. The other five
        /// columns are overwritten with whatever the boxes currently hold, sent as strings.
        /// </summary>
        private void btnXiuGai_Click(object sender, EventArgs e)
        {
            try
            {
                string muBanMingCheng = txtMuBanMingCheng.Text;
                string caiJiCiShu = txtCaiJiCiShu.Text;
                string caiJiPinLv = txtCaiJiPinLv.Text;
                string jiLiDianYa = txtJiLiDianYa.Text;
                string jiLiPinLv = txtJiLiPinLv.Text;
                string id = txtId.Text;
                // txtId is hidden and is set only by the double-click handler and cleared by
                // btnClear_Click, so an empty value means no row has been picked.
                if (id == "")
                {
                    SystemMessageManager.ShowSystemMessage(XiuGaiTiShi);
                    return;
                }
                SqlCommandExecuter.ExecuteQuery("  update BD_JC_MuBan set MuBanMingCheng = @MuBanMingCheng"
                                     + ",CaiJiPinLv = @CaiJiPinLv"
                                     + ",CaiJiCiShu = @CaiJiCiShu"
                                     + ",JiLiDianYa = @JiLiDianYa"
                                     + ",JiLiPinLv = @JiLiPinLv"
                                     + " where id = @id",
                                     new SqlParameter("@MuBanMingCheng", muBanMingCheng),
                                     new SqlParameter("@CaiJiPinLv", caiJiPinLv),
                                     new SqlParameter("@CaiJiCiShu", caiJiCiShu),
                                     new SqlParameter("@JiLiDianYa", jiLiDianYa),
                                     new SqlParameter("@JiLiPinLv", jiLiPinLv),
                                     new SqlParameter("@id", id));
                // The success message is shown without checking how many rows the update affected,
                // so an id that no longer exists still reports success.
                SystemMessageManager.ShowSystemMessage(XiuGaiChengGong);
                MuBanGuanLi_Load(null, null);
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
            }
        }
        #endregion
        #region 删除函数/按钮
        /// <summary>
        /// Deletes every row whose check box is ticked, one statement per row. EditedFormattedValue
        /// is read so that a tick still being edited in the current cell also counts. If one delete
        /// fails, the earlier ones stay done, the loop stops, and the grid is not refreshed.
        /// Example: 2 of 5 rows ticked gives two deletes, i = 2 and the success message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int i = 0;

                for (int index = 0; index < dgv1.Rows.Count; index++)
                {
                    // The formatted value of a ticked cell turns into the string "True"; an
                    // unticked or untouched cell does not match.
                    if (dgv1.Rows[index].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                    {
                        string id = dgv1.Rows[index].Cells["id"].Value.ToString();
                        SqlCommandExecuter.ExecuteQuery("delete from BD_JC_MuBan where id = @id", new SqlParameter("@id", id));
                        i++;
                    }
                }
                // If nothing was ticked, no statement runs and the prompt text is shown instead of
                // a refresh.
                if (i == 0)
                {
                    SystemMessageManager.ShowSystemMessage(ShanChuTiShi);
                    return;
                }
                SystemMessageManager.ShowSystemMessage(ShanChuChengGong);
                MuBanGuanLi_Load(null, null);
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
            }
        }
        #endregion
        #region 清空按钮
        /// <summary>
        /// Clearing txtId as well as the visible boxes means a following update click shows the
        /// prompt instead of writing to the previously loaded row.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtMuBanMingCheng.Text = "";
            txtCaiJiCiShu.Text = "";
            txtCaiJiPinLv.Text = "";
            txtJiLiDianYa.Text = "";
            txtJiLiPinLv.Text = "";
            txtId.Text = "";
        }
        #endregion
        #region   选择对应dgv的一行，双击相应的一行，能将它显示在文本框中
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A RowIndex of -1 is the column header, so double-clicking a header does nothing.
                if (e.RowIndex >= 0)
                {
                    DataGridViewRow dr = dgv1.Rows[e.RowIndex];
                    // A database NULL arrives as DBNull.Value, whose ToString is an empty string,
                    // so the box is emptied rather than an exception being thrown.
                    txtMuBanMingCheng.Text = dr.Cells["MuBanMingCheng"].Value.ToString();
                    txtCaiJiCiShu.Text = dr.Cells["CaiJiCiShu"].Value.ToString();
                    txtCaiJiPinLv.Text = dr.Cells["CaiJiPinLv"].Value.ToString();
                    txtJiLiDianYa.Text = dr.Cells["JiLiDianYa"].Value.ToString();
                    txtJiLiPinLv.Text = dr.Cells["JiLiPinLv"].Value.ToString();
                    // Storing the id here is what allows btnXiuGai_Click to target this row.
                    txtId.Text = dr.Cells["id"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
            }
        }
        #endregion
        #region 退出按钮

        private void TuiChuStripButton_Click(object sender, EventArgs e)
        {
            // Disposing the form closes it and releases the designer components through the
            // Dispose(bool) override.
            this.Dispose();

        }

        #endregion
    }
}
