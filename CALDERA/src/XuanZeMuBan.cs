/*
 * On load the form first takes its caption, button text, column headers, font and no-row prompt
 * from the shared language-pack table, then binds the grid to every row of BD_JC_MuBan. A failure
 * in either step is shown as a system message and leaves the grid unfilled. The OK handler, also
 * reached by double-clicking a data row, will not close the form while the grid has no current
 * row.
 */
using ClassLibrary;
using ClassLibrary.UserClass;
using System;
using System.Data;
using System.Windows.Forms;

namespace CALDERA
{
    /// <summary>
    /// The template picker: lists the templates of BD_JC_MuBan. OK, or a double-click on a row,
    /// closes it with OK and leaves the template's id in MBCode, by which XinJianXiangMu reads the
    /// template.
    /// </summary>
    public partial class XuanZeMuBan : ClassLibrary.UserClass.Window
    {
        public DataTable dt = new DataTable();
        /// <summary>
        /// Stays empty unless the language pack has a MessageXuanZeJiLu row; it is the prompt shown
        /// when OK is pressed with no current row.
        /// </summary>
        string MessageXuanZeJiLu = "";
        /// <summary>
        /// Set only on the OK path, so it stays null when the dialog closes any other way.
        /// </summary>
        public string MBCode { get; set; }

        public XuanZeMuBan()
        {
            InitializeComponent();
            DataGridViewStyleHelper.SetGridStyle(dgv1);
        }

        private void XuanZeMuBan_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs before the query, so if it throws, for example on a non-numeric ZiHao, the
                // grid is never filled.
                JiaZaiYuYanBao();
                dgv1.DataSource = SqlCommandExecuter.ExecuteQuery("select * from BD_JC_MuBan ");
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
            }
        }

        private void JiaZaiYuYanBao()
        {
            // Takes the shared table itself, not a copy; if it is still null the loop throws and
            // Load reports the error.
            dt = Globalspace.YuYanBao;
            string ZiTi = "宋体";
            int ZiHao = 10;
            // Font name and size are found in a first pass so the second pass applies them
            // whatever the row order; when a key appears twice, the last row wins.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")
                {
                    ZiTi = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
                {
                    ZiHao = int.Parse(dt.Rows[i]["NeiRong"].ToString());
                }
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string BianHao = dt.Rows[i]["BianHao"].ToString();
                string NeiRong = dt.Rows[i]["NeiRong"].ToString();
                if (BianHao == "XuanZe")
                {
                    this.Text = NeiRong;
                    this.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                if (BianHao == "QueRen")
                {
                    btnQueDing.Text = NeiRong;
                    btnQueDing.Font = new System.Drawing.Font(ZiTi, ZiHao);
                }
                // Headers with no matching row keep the text given by the form's designer.
                if (BianHao == "MuBanMingCheng") MuBanMingCheng.HeaderText = NeiRong;
                if (BianHao == "CaiJiPinLv") CaiJiPinLv.HeaderText = NeiRong;
                if (BianHao == "CaiJiCiShu") CaiJiCiShu.HeaderText = NeiRong;
                if (BianHao == "JiLiDianYa") JiLiDianYa.HeaderText = NeiRong;
                if (BianHao == "JiLiPinLv") JiLiPinLv.HeaderText = NeiRong;
                if (BianHao == "MessageXuanZeJiLu") MessageXuanZeJiLu = NeiRong;
            }
        }

        private void btnQueDing_Click(object sender, EventArgs e)
        {
            if (dgv1.CurrentRow == null)
            {
                SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                return;
            }
            // Reads the cell of the grid column named id, so the grid must have a column of that
            // name.
            MBCode = dgv1.CurrentRow.Cells["id"].Value.ToString();
            this.DialogResult = DialogResult.OK;
        }

        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row.
            if (e.RowIndex >= 0)
            {
                btnQueDing_Click(sender, e);
            }
        }
    }
}
