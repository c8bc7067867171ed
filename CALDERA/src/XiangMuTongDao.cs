/*
 * Shows one project's header fields and its enabled channels in a grid, with captions, fonts and
 * message texts taken from the global language table. Both constructors build the controls and
 * then apply that table; only the constructor given a project code queries the database and binds
 * the grid. The user ticks channels by hand or by a numbered range. The view button opens a detail
 * window for the first ticked channel. The add button copies each ticked channel's values out of
 * the project's stored parameter rows into two tables, one transaction per channel.
 */
using ClassLibrary;
using ClassLibrary.UserClass;
using WeifenLuo.WinFormsUI.Docking;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace CALDERA
{
    public partial class XiangMuTongDao : ClassLibrary.UserClass.Window
    {
        /// <summary>
        /// Holds the language table after JiaZaiYuYanBao runs; it is set to Globalspace.YuYanBao,
        /// not filled here.
        /// </summary>
        public DataTable dt = new DataTable();
        /// <summary>
        /// Message texts for the click handlers; they stay empty unless the language table has
        /// matching BianHao rows.
        /// </summary>
        string MessageXuanZeJiLu = "", QXZZhengQueFW = "", BaoCunChengGong = "";
        /// <summary>
        /// Builds the form without a project, so the header fields stay blank and the grid is never
        /// bound.
        /// </summary>
        public XiangMuTongDao()
        {
           

            InitializeComponent();
            this.dgv1.SetGridStyle(new string[] { "CheckBox" });
            // Must follow InitializeComponent, because it writes Text and Font on controls that
            // only exist after that call.
            JiaZaiYuYanBao();
        }
      

        public XiangMuTongDao(string XiangMuCode)
        {


            InitializeComponent();
            this.dgv1.SetGridStyle(new string[] { "CheckBox" });
            JiaZaiYuYanBao();
            string XmCode = XiangMuCode;//项目编号
            // An empty code returns before any query, leaving the form as the parameterless
            // constructor would.
            if (XmCode == "")
            {
                return;
            }
            // Later lines read Rows[0] without a check, so the project code must match at least
            // one row or those reads throw.
            DataTable dt1 = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XiangMu where XiangMuCode=@XiangMuCode ", new SqlParameter("@XiangMuCode", (object)XmCode ?? DBNull.Value));

            // The hidden txtId keeps the project code; both button handlers read the code back
            // from it.
            txtId.Text = XmCode;
            txtXiangMuMingCheng.Text = dt1.Rows[0]["XiangMuName"].ToString();
            txtMuBanMingCheng.Text = dt1.Rows[0]["MuBanName"].ToString();
            txtKaiShiTime.Text = dt1.Rows[0]["KaiShiTime"].ToString();
            txtSheDingWenDu.Text = dt1.Rows[0]["WenDu"].ToString();
            txtJiLiDianYa.Text = dt1.Rows[0]["JiLiDianYa"].ToString();
            txtCaiJiPinLv.Text = dt1.Rows[0]["CaiJiPinLv"].ToString();
            txtCaiJiCiShu.Text = dt1.Rows[0]["CaiJiCiShu"].ToString();
            txtJiLiPinLv.Text = dt1.Rows[0]["JiLiPinLv"].ToString();

            // ROW_NUMBER runs over all of the project's channels ordered by id, before the
            // ShiFouQiYong filter. PaiXu therefore keeps each channel's position among all
            // channels, and gaps appear where disabled ones are dropped. The add button uses this
            // number as a 1-based index into the '*'-separated parameter values.
            DataTable dt2 = SqlCommandExecuter.ExecuteQuery("select * from ( select  ROW_NUMBER() OVER(ORDER BY id) as PaiXu,* from  dbo.BD_YW_XMTongDao where XiangMuCode=@XiangMuCode)a  where   ShiFouQiYong='True' ", new SqlParameter("@XiangMuCode", (object)XmCode ?? DBNull.Value));

            // With AutoGenerateColumns off, only the designer columns show, each bound through its
            // DataPropertyName.
            dgv1.DataSource = dt2;//通道
            dgv1.AutoGenerateColumns = false;

            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                if (dt2.Rows[i]["ShiFouQiYong"].ToString() == "False")
                {
                    dgv1.Rows[i].Visible = true;
                }

            }

        }
        private void JiaZaiYuYanBao()
        {
            // The font name and size keep the defaults 宋体 and 10 unless this table has ZiTi or
            // ZiHao rows.
            dt = Globalspace.YuYanBao;
            string ZiTi = "宋体";
            int ZiHao = 10;
            // Font settings are read in a pass of their own so the second pass can apply them to
            // every control. When a key repeats, the last row wins. For example, rows ZiTi=Arial
            // and ZiHao=12 give Font("Arial", 12). int.Parse throws if the ZiHao value is not an
            // integer.
            for (int i = 0; i < dt.Rows.Count; i++)
            { if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")
                { ZiTi = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
                { ZiHao = int.Parse(dt.Rows[i]["NeiRong"].ToString()); }
            }
            dgv1.Font = new Font(ZiTi, ZiHao);
            txtXiangMuMingCheng.Font = new Font(ZiTi, ZiHao);
            txtMuBanMingCheng.Font = new Font(ZiTi, ZiHao);
            txtKaiShiTime.Font = new Font(ZiTi, ZiHao);
            txtJiLiDianYa.Font = new Font(ZiTi, ZiHao);
            txtJiLiPinLv.Font = new Font(ZiTi, ZiHao);
            txtCaiJiCiShu.Font = new Font(ZiTi, ZiHao);
            txtCaiJiPinLv.Font = new Font(ZiTi, ZiHao);
            txtXZCong.Font = new Font(ZiTi, ZiHao);
            txtXZDao.Font = new Font(ZiTi, ZiHao);
            // Each BianHao key sets the text, and sometimes the font, of one control. A key with
            // no matching row leaves the designer text in place.
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                if (dt.Rows[i]["BianHao"].ToString() == "MenuTongDaoXiangQing")
                { this.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DanDongDaoChaKan")
                { btnChaKan.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnChaKan.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "GuanBi")
                {
                    btnQuXiao.Text = dt.Rows[i]["NeiRong"].ToString();
                this.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiangMuMingCheng")
                {
                    lblXiangMuMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXiangMuMingCheng.Font = new Font(ZiTi, ZiHao);
                }

                if (dt.Rows[i]["BianHao"].ToString() == "MuBanMingCheng")
                {
                    lblMuBanMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblMuBanMingCheng.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "KaiShiShiJian")
                {
                    lblKaiShiTime.Text = dt.Rows[i]["NeiRong"].ToString() ;
                    lblKaiShiTime.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "WenDu")
                {
                    lblSheDingWenDu.Text = dt.Rows[i]["NeiRong"].ToString() ;
                    lblSheDingWenDu.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "CaiJiPinLv")
                {
                    lblCaiJiPinLv.Text = dt.Rows[i]["NeiRong"].ToString() ;
                    lblCaiJiPinLv.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "CaiJiCiShu")
                {
                    lblCaiJiCiShu.Text = dt.Rows[i]["NeiRong"].ToString() ;
                    lblCaiJiCiShu.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JiLiDianYa")
                {
                    lblJiLiDianYa.Text = dt.Rows[i]["NeiRong"].ToString() ;
                    lblJiLiDianYa.Font = new Font(ZiTi, ZiHao);
                }

                if (dt.Rows[i]["BianHao"].ToString() == "JiLiPinLv")
                {
                    lblJiLiPinLv.Text = dt.Rows[i]["NeiRong"].ToString() ;
                    lblJiLiPinLv.Font = new Font(ZiTi, ZiHao);
                }

                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeTongDaoCong")
                {
                    lblXuanZeTongDaoCong.Text = dt.Rows[i]["NeiRong"].ToString() ;
                    lblXuanZeTongDaoCong.Font = new Font(ZiTi, ZiHao);
                }

                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeTongDaoDao")
                {
                    lblXuanZeTongDaoDao.Text = dt.Rows[i]["NeiRong"].ToString() ;
                    lblXuanZeTongDaoDao.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                {
                    btn_XuanZe.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_XuanZe.Font = new Font(ZiTi, ZiHao);
                }

                if (dt.Rows[i]["BianHao"].ToString() == "TianJiaDaoShuJuChuLi")
                {
                    btn_XinZengTongDao.Text = dt.Rows[i]["NeiRong"].ToString() ;
                    btn_XinZengTongDao.Font = new Font(ZiTi, ZiHao);
                }
                //DataGridView

                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                {
                    CheckBox.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ID")
                {
                    id.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuHao")
                {
                    PaiXu.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng")
                {
                    TongDaoMingCheng.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XDanWei")
                {
                    XDanWei.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YDanWei")
                {
                    YDanWei.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                //信息提示
                if (dt.Rows[i]["BianHao"].ToString() == "MessageXuanZeJiLu")
                {
                    MessageXuanZeJiLu = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZZhengQueFW")
                {
                    QXZZhengQueFW = dt.Rows[i]["NeiRong"].ToString();
                }
                //信息提示
                if (dt.Rows[i]["BianHao"].ToString() == "BaoCunChengGong")
                {
                    BaoCunChengGong = dt.Rows[i]["NeiRong"].ToString();
                }

                   

            }

            

        }

        private void btnQuXiao_Click(object sender, EventArgs e)
        {
            // Disposing the form closes it; the designer keeps this button hidden.
            this.Dispose();
        }

        private void btnChaKan_Click(object sender, EventArgs e)
        {
            bool shifouxunze=false;
            string XiangMuCodeName = txtId.Text;//项目编号
            string TongDaoPaiXu = "";
            string TongDaoMingCheng = "";


            // Only the first ticked row is used, because the loop breaks on it.
            if (dgv1.Rows.Count >0)
            {
                
                for (int l = 0; l < dgv1.Rows.Count; l++)
                {
                    // EditedFormattedValue also counts a checkbox the user is still editing, which
                    // Value would not show until the edit is committed.
                    if (dgv1.Rows[l].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                    {
                        shifouxunze = true;
                        
                        TongDaoPaiXu = dgv1.Rows[l].Cells["PaiXu"].Value.ToString();
                        TongDaoMingCheng = dgv1.Rows[l].Cells["TongDaoMingCheng"].Value.ToString();
                        break;

                    }
                }
            }
            if (shifouxunze ==false)
            {
                SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);//请选择记录
                return;
            }

            // Passes the project code, the channel's PaiXu number, the project name and the
            // channel name, and blocks until the detail window closes.
            TongDaoXiangQing win = new TongDaoXiangQing(XiangMuCodeName, TongDaoPaiXu, txtXiangMuMingCheng.Text, TongDaoMingCheng);
            win.ShowDialog();
        }

        private void btn_XuanZe_Click(object sender, EventArgs e)
        {
            // cong and dao are 1-based row numbers as the user sees them.
            int cong = ConvertHelper.ToInt32(txtXZCong.Text);
            int dao = ConvertHelper.ToInt32(txtXZDao.Text);
            if (cong > dao)
            {
                SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                return;
            }
            // Together with the check above, this keeps the range inside the grid. Since cong must
            // be at least 1 and no more than dao, dao can't be below 1 here.
            if (cong < 1 || cong>dgv1.Rows.Count || dao > dgv1.Rows.Count)
            {
                SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                return;
            }
            //序号  确保清除之前选择

            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                dgv1.Rows[i].Cells["CheckBox"].Value = false;
            }

            

            // Converts to 0-based indexes. For example, with 10 rows, cong 3 and dao 5 tick rows
            // 2, 3 and 4 after all ticks have been cleared.
            for (int i = cong - 1; i < dao; i++)
            {
                dgv1.Rows[i].Cells["CheckBox"].Value = true;
            }
        }

        private void btn_XinZengTongDao_Click(object sender, EventArgs e)
        {
            // Loads the project's parameter rows, ordered by CiShu as an integer, so each row's
            // position i becomes its XuHao.
            DataTable dt1 = SqlCommandExecuter.ExecuteQuery("select  * from  dbo.BD_YW_XMCanShu where XiangMuCode=@XiangMuCode  order by Convert(int,CiShu)", new SqlParameter("@XiangMuCode", (object)txtId.Text ?? DBNull.Value));


            bool shifouxunze = false;
            string XiangMuCodeName = txtId.Text;//项目编号
            string TongDaoPaiXu = "";
            string TongDaoMingCheng = "";
            string XiangMuMingCheng = txtXiangMuMingCheng.Text;

            if (dgv1.Rows.Count > 0)
            {

                // Unlike the view button, this loop doesn't break, so every ticked channel gets
                // its own ID and its own transaction.
                for (int l = 0; l < dgv1.Rows.Count; l++)
                {
                    if (dgv1.Rows[l].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                    {
                        shifouxunze = true;

                        
                        TongDaoPaiXu = dgv1.Rows[l].Cells["PaiXu"].Value.ToString();
                        TongDaoMingCheng = dgv1.Rows[l].Cells["TongDaoMingCheng"].Value.ToString();

                        // The ID is the whole seconds from 1970-01-01 to DateTime.Now, with the
                        // PaiXu text appended. For example, 1000 seconds and PaiXu 3 give "10003".
                        TimeSpan ts = DateTime.Now - (new DateTime(1970, 1, 1, 0, 0, 0, 0));
                        string TongDaoID = Convert.ToInt64(ts.TotalSeconds).ToString() + TongDaoPaiXu;

                        // With xact_abort on, any runtime error rolls back the whole transaction,
                        // so the header row and its detail rows are written together or not at
                        // all.
                        string strSql = "set xact_abort on begin tran    ";
                        strSql += " insert into BD_YW_YSTongDao (TongDaoID,XiangMuMingCheng,TongDaoMingCheng,AddDateTime) values (@TongDaoID,@XiangMuMingCheng,@TongDaoMingCheng,getdate()) ";

                        //把原始数据提取到 数据表 用于达到  只分析 通道数据
                        strSql += " insert into BD_YW_YSTongDaoMX (TongDaoID,XuHao,ShuZhi)( ";

                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            double Shuzhi = 0;
                            // Picks this channel's value from the '*'-separated row. For example,
                            // CanShuZhi "1.5*2.0*3.25" with PaiXu 3 takes index 2, which gives
                            // 3.25. Parsing uses the invariant culture, so '.' is the decimal
                            // mark.
                            Shuzhi = double.Parse(dt1.Rows[i]["CanShuZhi"].ToString().Split('*')[(int.Parse(TongDaoPaiXu) - 1)], CultureInfo.InvariantCulture);


                            // Each parameter row adds one SELECT with its 0-based index and value.
                            // Writing the value in the invariant culture keeps '.' as the decimal
                            // mark inside the SQL literal.
                            strSql = strSql + " select @TongDaoID,'" + i.ToString() + "',	'" + Shuzhi.ToString(CultureInfo.InvariantCulture) + "' union all ";
                        }
                        // Strips the "union all " that follows the last SELECT, so the union ends
                        // at a complete select.
                        strSql = strSql.Substring(0, strSql.Length - 10);

                        strSql += " )  commit ";


                        // The statement returns no rows. ExecuteQuery is only used to run it with
                        // the three bound parameters.
                        SqlCommandExecuter.ExecuteQuery(strSql,
                            new SqlParameter("@TongDaoID", TongDaoID),
                            new SqlParameter("@XiangMuMingCheng", (object)XiangMuMingCheng ?? DBNull.Value),
                            new SqlParameter("@TongDaoMingCheng", (object)TongDaoMingCheng ?? DBNull.Value));

                    }
                }
            }

            // Only a run with no ticked row reaches this message. Otherwise a single success
            // message follows after all channels are written.
            if (shifouxunze == false)
            {
                SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);//请选择记录
                return;
            }

            SystemMessageManager.ShowSystemMessage(BaoCunChengGong);//保存成功




        }

        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
