/*
 * Lets the user create a project: pick a template, enter its acquisition and excitation settings,
 * tick channels in a grid, and save it all in one SQL transaction. On load the form takes its
 * captions and fonts from the shared language table, fills the channel-range boxes and binds the
 * grid to every row of BD_JC_TongDao. The OK handler makes a project code from the clock and
 * checks the inputs. It then copies the grid into a string DataTable and writes one BD_YW_XiangMu
 * row plus one BD_YW_XMTongDao row per grid row. The caller reads XiangMuCode after the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using ClassLibrary.UserClass;
using Globalspace = ClassLibrary.Globalspace;
using Window = ClassLibrary.UserClass.Window;

namespace CALDERA
{
    public partial class XinJianXiangMu : Window
    {
        /// <summary>
        /// Field initializers run before this body, including the strMaxChan lookup, so a bad
        /// SERIALPORT setting fails at construction rather than at load.
        /// </summary>
        public XinJianXiangMu()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Code of the saved project, read by the caller once the dialog closes: seconds since 1970
        /// after a save, empty after cancel, and null if the form closes any other way.
        /// </summary>
        private string xiangmucode;
        public string XiangMuCode
        {
            get { return xiangmucode; }
            set { xiangmucode = value; }
        }
        /// <summary>
        /// Ninth comma-separated part of the SERIALPORT app setting, used as the default upper
        /// channel bound. The setting must have at least nine parts, or the index throws while the
        /// form is being constructed.
        /// </summary>
        protected string strMaxChan = ConfigurationManager.AppSettings["SERIALPORT"].Split(',')[8].ToString();
        /// <summary>
        /// These message texts are filled from the language table by JiaZaiYuYanBao. A key missing
        /// from that table leaves its message empty.
        /// </summary>
        private string TianXieXiangMu = "";
        private string XuanZeTongDaoTiShi = "";
        private string BaoCunChengGong = "";
        private string QXZZhengQueFW = "";
       
        /// <summary>
        /// Starts as an empty table, but JiaZaiYuYanBao points it at Globalspace.YuYanBao, so
        /// afterwards it is the shared language table itself. The handlers below declare their own
        /// local dt instead.
        /// </summary>
        public DataTable dt = new DataTable();
        private void XinJianXiangMu_Load(object sender, System.EventArgs e)
        {
            try
            {
                txtXZCong.Text = "1";
                // The range boxes default to 1..strMaxChan, or to 1..DemoMode when demo mode is
                // non-zero.
                txtXZDao.Text = Globalspace.DemoMode == 0 ? strMaxChan : Globalspace.DemoMode.ToString();
                // Captions are applied before the grid is bound. If this throws, for example on a
                // non-numeric ZiHao, the catch skips the query and the grid stays empty.
                JiaZaiYuYanBao();
               // The grid columns bind to these names through DataPropertyName; id is not
               // selected, so the hidden id column stays blank.
               DataTable dt = SqlCommandExecuter.ExecuteQuery("select  XuHao, TongDaoMingCheng,YanSe,XianDuan ,KuanDu ,JianGe ,XDanWei ,XCong  ,XDao ,YDanWei ,YCong ,YDao from BD_JC_TongDao ");
               dgv1.DataSource = dt;
            }
            catch (Exception ex)
            {
                SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
            }

        
        }
        /// <summary>
        /// Applies localized captions and fonts in two passes. The first finds the font name and
        /// size, defaulting to 宋体 at 10, so the second can use them whatever order the rows come
        /// in.
        /// </summary>
        private void JiaZaiYuYanBao()
        {
            dt = Globalspace.YuYanBao;
            string ZiTi = "宋体";
            int ZiHao = 10;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")
                {
                    ZiTi = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
                {
                    // int.Parse throws on a size that is not a whole number; Load's catch reports
                    // it.
                    ZiHao = int.Parse(dt.Rows[i]["NeiRong"].ToString());
                }
            }
            // Each row is tested against every key, so with duplicate keys the last matching row's
            // text wins.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "XinJian")
                {
                    this.Text = dt.Rows[i]["NeiRong"].ToString(); this.Font = new Font(ZiTi, ZiHao);
                }

                if (dt.Rows[i]["BianHao"].ToString() == "QueRen")
                {
                    btnDanJuBianHaoOK.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnDanJuBianHaoOK.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QuXiao")
                {
                    btnDanJuBianHaoNO.Text = dt.Rows[i]["NeiRong"].ToString(); btnDanJuBianHaoNO.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                {
                    btnXuanZe.Text = dt.Rows[i]["NeiRong"].ToString(); btnXuanZe.Font = new Font(ZiTi, ZiHao);
                }
                // Runs once per row, so the group box title is cleared whenever the table has any
                // rows; an empty table keeps the designer text.
                gboxShuJuZhuanShi.Text = "";
                if (dt.Rows[i]["BianHao"].ToString() == "XiangMuMingCheng")
                { lblXiangMuMingCheng.Text = dt.Rows[i]["NeiRong"].ToString(); lblXiangMuMingCheng.Font = new Font(ZiTi, ZiHao); }
                if (dt.Rows[i]["BianHao"].ToString() == "MuBanMingCheng")
                { lblMuBanMingCheng.Text = dt.Rows[i]["NeiRong"].ToString(); lblMuBanMingCheng.Font = new Font(ZiTi, ZiHao); }

                if (dt.Rows[i]["BianHao"].ToString() == "JiLiDianYa")
                { lblJiLiDianYa.Text = dt.Rows[i]["NeiRong"].ToString(); lblJiLiDianYa.Font = new Font(ZiTi, ZiHao); }

                if (dt.Rows[i]["BianHao"].ToString() == "WenDu")
                { lblSheDingWenDu.Text = dt.Rows[i]["NeiRong"].ToString(); lblSheDingWenDu.Font = new Font(ZiTi, ZiHao); }

                if (dt.Rows[i]["BianHao"].ToString() == "CaiJiPinLv")
                { lblCaiJiPinLv.Text = dt.Rows[i]["NeiRong"].ToString(); lblCaiJiPinLv.Font = new Font(ZiTi, ZiHao); }

                if (dt.Rows[i]["BianHao"].ToString() == "CaiJiCiShu")
                { lblCaiJiCiShu.Text = dt.Rows[i]["NeiRong"].ToString(); lblCaiJiCiShu.Font = new Font(ZiTi, ZiHao); }
                if (dt.Rows[i]["BianHao"].ToString() == "JiLiPinLv")
                { lblJiLiPinLv.Text = dt.Rows[i]["NeiRong"].ToString(); lblJiLiPinLv.Font = new Font(ZiTi, ZiHao); }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeTongDaoCong")
                { lblXuanZeTongDaoCong.Text = dt.Rows[i]["NeiRong"].ToString(); lblXuanZeTongDaoCong.Font = new Font(ZiTi, ZiHao); }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeTongDaoDao")
                { lblXuanZeTongDaoDao.Text = dt.Rows[i]["NeiRong"].ToString(); lblXuanZeTongDaoDao.Font = new Font(ZiTi, ZiHao); }
                // The same XuanZe key also set btnXuanZe above; here it captions the range button
                // and the tick column header too.
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                {
                    btnHXuanZe.Text = dt.Rows[i]["NeiRong"].ToString(); CheckBox.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                    btnHXuanZe.Font = new Font(ZiTi, ZiHao);
                }
                // Reassigned on every pass with the same font; the whole grid uses it.
                dgv1.Font = new Font(ZiTi, ZiHao);
                if (dt.Rows[i]["BianHao"].ToString() == "ID")
                {
                    id.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }


                if (dt.Rows[i]["BianHao"].ToString() == "XuHao")
                {
                    XuHao.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng")
                {
                    TongDaoMingCheng.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YanSe")
                {
                    YanSe.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XianDuan")
                {
                    XianDuan.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "KuanDu")
                {
                    KuanDu.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JianGe")
                {
                    JianGe.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XDanWei")
                {
                    XDanWei.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XCong")
                {
                    XCong.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XDao")
                {
                    XDao.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YDanWei")
                {
                    YDanWei.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YCong")
                {
                    YCong.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YDao")
                {
                    YDao.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                // These texts are kept for the message boxes shown by the OK and range-select
                // handlers.
                if (dt.Rows[i]["BianHao"].ToString() == "TianXieXiangMu")
                { TianXieXiangMu = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeTongDaoTiShi")
                { XuanZeTongDaoTiShi = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "BaoCunChengGong")
                { BaoCunChengGong = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZZhengQueFW")
                { QXZZhengQueFW = dt.Rows[i]["NeiRong"].ToString(); }
            }
        }
        /// <summary>
        /// Saves the project and its channel list, then closes the dialog with OK.
        /// </summary>
        private void btnDanJuBianHaoOK_Click(object sender, EventArgs e)
        {
            bool result = false;
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // Whole seconds from 1970-01-01 to local now, rounded by Convert.ToInt64; for example
            // 1700000000.6 seconds gives "1700000001". Two saves within the same second get the
            // same code.
            XiangMuCode = Convert.ToInt64((DateTime.Now - start).TotalSeconds).ToString();
            string XiangMuName = txtXiangMuMingCheng.Text;
            string MuBanName = txtMuBanMingCheng.Text;
            string JiLiDianYa = txtJiLiDianYa.Text;
            string CaiJiCiShu = txtCaiJiCiShu.Text;
            string CaiJiPinLv = txtCaiJiPinLv.Text;
            string JiLiPinLv = txtJiLiPinLv.Text;


            // Only exactly empty strings are rejected; text made of spaces passes.
            if (XiangMuName == "" || MuBanName == "" || JiLiDianYa == "" || CaiJiCiShu == "" || CaiJiPinLv == "" || JiLiPinLv == "")
            {
                SystemMessageManager.ShowSystemMessage(TianXieXiangMu);

                return;
            }
            // Row i of this copy matches grid row i because AllowUserToAddRows is false, so the
            // grid has no placeholder row. The loop relies on that to read the tick from dgv1 and
            // the values from dt.
            DataTable dt = GetDgvToTable(dgv1);
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("@XiangMuCode", XiangMuCode));
            parameters.Add(new SqlParameter("@XiangMuName", XiangMuName));
            parameters.Add(new SqlParameter("@MuBanName", MuBanName));
            parameters.Add(new SqlParameter("@CaiJiPinLv", CaiJiPinLv));
            parameters.Add(new SqlParameter("@CaiJiCiShu", CaiJiCiShu));
            parameters.Add(new SqlParameter("@JiLiDianYa", JiLiDianYa));
            parameters.Add(new SqlParameter("@JiLiPinLv", JiLiPinLv));
             
            // With xact_abort on, any runtime error rolls back the whole transaction, so the
            // project row and its channel rows are saved together or not at all.
            string sql = "set xact_abort on begin tran    ";
            sql += " insert into BD_YW_XiangMu (XiangMuCode,XiangMuName,MuBanName,KaiShiTime,CaiJiPinLv,CaiJiCiShu,JiLiDianYa,JiLiPinLv) values (@XiangMuCode,@XiangMuName,@MuBanName,getdate(),@CaiJiPinLv,@CaiJiCiShu,@JiLiDianYa,@JiLiPinLv) ";
            // The channel insert takes a parenthesised union of one select per grid row. Every row
            // is inserted, ticked or not, and its tick is stored in ShiFouQiYong.
            sql += " insert into BD_YW_XMTongDao (XiangMuCode,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao,ShiFouQiYong)( ";
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // result only records that at least one row is ticked; it decides below
                    // whether anything is saved.
                    if (dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True") { result = true; }
                    string TongDaoMingCheng =dt.Rows[i]["TongDaoMingCheng"].ToString();
                    string YanSe = dt.Rows[i]["YanSe"].ToString();
                    string XianDuan =dt.Rows[i]["XianDuan"].ToString();
                    string KuanDu = dt.Rows[i]["KuanDu"].ToString();
                    string JianGe =dt.Rows[i]["JianGe"].ToString();
                    string XDanWei =dt.Rows[i]["XDanWei"].ToString();
                    string XCong =dt.Rows[i]["XCong"].ToString();
                    string XDao = dt.Rows[i]["XDao"].ToString();
                    string YDanWei = dt.Rows[i]["YDanWei"].ToString();
                    string YCong = dt.Rows[i]["YCong"].ToString();
                    string YDao = dt.Rows[i]["YDao"].ToString();
                    // The enabled flag is stored as the text "True" or "False" of the tick, which
                    // btnHXuanZe_Click sets as a bool (Mono draws only a bool ticked).
                    string ShiFouQiYong = dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString();
                    // Parameter names carry the row index, so row 2 uses @YanSe2; @XiangMuCode is
                    // shared by all rows. Each row adds twelve parameters to the seven above, so 3
                    // rows give 43.
                    sql += " select @XiangMuCode,@TongDaoMingCheng" + i + ",\t@YanSe" + i + ",@XianDuan" + i + ",@KuanDu" + i + ",@JianGe" + i + ",@XDanWei" + i + ",@XCong" + i + ",@XDao" + i + ",@YDanWei" + i + ",@YCong" + i + ",@YDao" + i + ",@ShiFouQiYong" + i + " union all ";
                    parameters.Add(new SqlParameter("@TongDaoMingCheng" + i, TongDaoMingCheng));
                    parameters.Add(new SqlParameter("@YanSe" + i, YanSe));
                    parameters.Add(new SqlParameter("@XianDuan" + i, XianDuan));
                    parameters.Add(new SqlParameter("@KuanDu" + i, KuanDu));
                    parameters.Add(new SqlParameter("@JianGe" + i, JianGe));
                    parameters.Add(new SqlParameter("@XDanWei" + i, XDanWei));
                    parameters.Add(new SqlParameter("@XCong" + i, XCong));
                    parameters.Add(new SqlParameter("@XDao" + i, XDao));
                    parameters.Add(new SqlParameter("@YDanWei" + i, YDanWei));
                    parameters.Add(new SqlParameter("@YCong" + i, YCong));
                    parameters.Add(new SqlParameter("@YDao" + i, YDao));
                    parameters.Add(new SqlParameter("@ShiFouQiYong" + i, ShiFouQiYong));
                }
                // Cuts 10 characters from the final " union all ", which is 11 long, leaving one
                // space before the closing parenthesis.
                sql = sql.Substring(0, sql.Length - 10);
            }
            // With no ticked row, or an empty grid, the half-built SQL is dropped without running.
            if (result != true)
            {
                SystemMessageManager.ShowSystemMessage(XuanZeTongDaoTiShi);
                return;
            }

            // Closes the union and commits the transaction opened above.
            sql += " )  commit ";
            // The returned table is not read; the call is only used to run the write.
            SqlCommandExecuter.ExecuteQuery(sql, parameters.ToArray());
            SystemMessageManager.ShowSystemMessage(BaoCunChengGong);
            // Setting DialogResult closes the modal form; the caller then reads XiangMuCode.
            this.DialogResult = DialogResult.OK;
        }
        private void btnDanJuBianHaoNO_Click(object sender, EventArgs e)
        {
            // Cancel also returns OK, so a caller tells cancel from save by the empty XiangMuCode,
            // not by DialogResult.
            XiangMuCode = "";
            this.DialogResult = DialogResult.OK;

        }
        /// <summary>
        /// Copies every grid row into a new all-string table. Its columns take the grid columns'
        /// Name, not DataPropertyName, so the tick column appears as "CheckBox". Convert.ToString
        /// turns null and DBNull cell values into empty strings.
        /// </summary>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();

            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn dc = new DataColumn(dgv.Columns[count].Name.ToString());
                dt.Columns.Add(dc);
            }

            // 循环行
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    dr[countsub] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
        /// <summary>
        /// Opens XuanZeMuBan for a template and copies its name and four settings into the text
        /// boxes. The chosen id is expected to match a row, and only the first row returned is
        /// read.
        /// </summary>
        private void btnXuanZe_Click(object sender, EventArgs e)
        {
            XuanZeMuBan xuanzemuban = new XuanZeMuBan();
            if (xuanzemuban.ShowDialog() == DialogResult.OK)
            {
                string MBCode = xuanzemuban.MBCode;
                // A null MBCode is sent as an empty string.
                DataTable dt = SqlCommandExecuter.ExecuteQuery("select * from dbo.BD_JC_MuBan where id =@id ", new SqlParameter("@id", MBCode ?? ""));
                txtMuBanMingCheng.Text = dt.Rows[0]["MuBanMingCheng"].ToString();
                txtJiLiDianYa.Text = dt.Rows[0]["JiLiDianYa"].ToString();
                txtCaiJiPinLv.Text = dt.Rows[0]["CaiJiPinLv"].ToString();
                txtCaiJiCiShu.Text = dt.Rows[0]["CaiJiCiShu"].ToString();
                txtJiLiPinLv.Text = dt.Rows[0]["JiLiPinLv"].ToString();

            }
        }

        /// <summary>
        /// Ticks grid rows cong..dao, counted from 1 and inclusive, after clearing every tick.
        /// </summary>
        private void btnHXuanZe_Click(object sender, EventArgs e)
        {
            int cong = ConvertHelper.ToInt32(txtXZCong.Text);
            int dao = ConvertHelper.ToInt32(txtXZDao.Text);
           // Once cong ≤ dao holds, the next test fires only when cong is past the last row; with
           // 10 rows, 12..20 is refused.
           if (cong > dao) { SystemMessageManager.ShowSystemMessage(QXZZhengQueFW); return; }
           if (cong > this.dgv1.Rows.Count && dao > this.dgv1.Rows.Count) { SystemMessageManager.ShowSystemMessage(QXZZhengQueFW); return; }
            for (int i = 0; i < this.dgv1.Rows.Count; i++)
            {
                 dgv1.Rows[i].Cells["CheckBox"].Value = false;
            }
            // Bounds are clamped: with 10 rows, 3..15 ticks rows 3 to 10 (indices 2 to 9), and
            // 0..4 starts from the first row.
            for (int i = Math.Max(cong - 1, 0); i < Math.Min(dao, this.dgv1.Rows.Count); i++)
            {

                dgv1.Rows[i].Cells["CheckBox"].Value = true;
            }
        }

        /// <summary>
        /// Subscribed in InitializeComponent, so removing it means removing that subscription too,
        /// or the designer file no longer compiles.
        /// </summary>
        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Subscribed to the label's Click in InitializeComponent; the empty body makes clicks do
        /// nothing.
        /// </summary>
        private void lblMuBanMingCheng_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Subscribed to the group box's Enter event in InitializeComponent; the empty body makes
        /// entering it do nothing.
        /// </summary>
        private void gboxShuJuZhuanShi_Enter(object sender, EventArgs e)
        {

        }
    }
}
