/*
 * A Windows Forms screen for raw channel records: it lists rows of BD_YW_YSTongDao, filters them
 * by project and channel name, and lets the user tick rows to export, delete or hand to a
 * smoothing dialog. The constructor builds the controls, applies the localized texts and fonts,
 * then runs the query so the grid is filled on open. Every action reads the ticked state from the
 * grid's CheckBox column, and the row-range picker overwrites that state. Export writes a GB2312
 * comma-separated file, and import reads that format back into the header table and the
 * BD_YW_YSTongDaoMX detail table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using ClassLibrary;
using ClassLibrary.UserClass;
using System.Drawing;

namespace CALDERA
{
    /// <summary>
    /// 原始通道管理
    /// </summary>
    public class YSTongDaoGuanLi : Form
    {
        /// <summary>
        /// Container disposed in Dispose together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgv1;
        private GroupBox gboxShuJuZhuanShi;
        private TextBox txtTongDaoMingCheng;
        private Label lblTongDaoMingCheng;
        private Button btn_DaoChu;
        private Button btn_PingHuaChuLi;
        private Button btn_ChongZhi;
        private Button btn_ChaXun;
        private Button btn_DaoRu;
        private TextBox txtXiangMuMingCheng;
        private Label lblXiangMuMingCheng;
        private Label label2;
        private Button btn_XuanZe;
        private TextBox txtXZDao;
        private Label lblXuanZeHangDao;
        private TextBox txtXZCong;
        private Label lblXuanZeHangCong;
        private FolderBrowserDialog folderBrowserDialog1;
        private Label plJiaZai;
        private Button btn_ShanChu;
        /// <summary>
        /// Holds the user's selection. Its name "CheckBox" is the cell key every action reads, and
        /// the range picker writes "True"/"False" strings into it.
        /// </summary>
        private DataGridViewCheckBoxColumn CheckBox;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn XiangMuMingCheng;
        private DataGridViewTextBoxColumn TongDaoMingCheng;
        private DataGridViewTextBoxColumn addDateTime;

        /// <summary>
        /// Rebound in JiaZaiYuYanBao to the shared language table, so it refers to that table
        /// rather than holding rows of its own.
        /// </summary>
        public DataTable dt = new DataTable();
        /// <summary>
        /// The message texts below are empty until JiaZaiYuYanBao fills them from the language
        /// table. If a key is missing, the matching message box shows an empty string.
        /// </summary>
        private string MessageXuanZeJiLu = "";
        private string QXZDaoChuShuJu = "";
        private string QXZWenJianJia = "";
        private string DCChengGong = "";
        private string QXZWenJian = "";
        private string DQXiTongYCZ = "";
        private string QingJianCha = "";
        private string SJDaoRuCG = "";
        private string DQZuiDuoChuLiXianDuan = "";
        private string QXZZhengQueFW = "";
        private string ShanChuChengGong = "";

        /// <summary>
        /// 构造
        /// </summary>
        public YSTongDaoGuanLi()
        {
            InitializeComponent();
            // Stops the grid from adding a column for each result column, so query data shows only
            // through the DataPropertyName of the designer columns.
            dgv1.AutoGenerateColumns = false;
            DataGridViewStyleHelper.SetGridStyle(dgv1, "CheckBox");
            // Texts and fonts are applied before the first query, so the grid headers are already
            // localized when the data appears.
            JiaZaiYuYanBao();
            // Runs the query with both filters empty, which loads every channel, newest first.
            btn_ChaXun_Click(null, null);
        }
        #region 加载
        /// <summary>
        /// 加载语言包
        /// </summary>
        private void JiaZaiYuYanBao()
        {
            // Each row maps a key in BianHao to a text in NeiRong. Keys that are absent leave the
            // designer defaults in place.
            dt = Globalspace.YuYanBao;
            string ZiTi = "宋体"; int ZiHao = 10;
            // This first pass only finds the font name and size, so the second pass can give every
            // control the same font whatever order the rows come in. If ZiHao is not an integer,
            // int.Parse throws and the constructor fails.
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
            dgv1.Font = new Font(ZiTi, ZiHao);
            txtXiangMuMingCheng.Font = new Font(ZiTi, ZiHao);
            txtTongDaoMingCheng.Font = new Font(ZiTi, ZiHao);
            txtXZCong.Font = new Font(ZiTi, ZiHao);
            txtXZDao.Font = new Font(ZiTi, ZiHao);
            // The second pass matches each row against every key. A key that appears more than
            // once ends up with its last value.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemYSTongDaoGL")
                {
                    this.Text = dt.Rows[i]["NeiRong"].ToString(); this.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiangMuMingCheng")
                {
                    lblXiangMuMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXiangMuMingCheng.Font = new Font(ZiTi, ZiHao); ;
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng")
                {
                    lblTongDaoMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblTongDaoMingCheng.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ChaXun")
                {
                    btn_ChaXun.Text = dt.Rows[i]["NeiRong"].ToString(); btn_ChaXun.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ChongZhi")
                {
                    btn_ChongZhi.Text = dt.Rows[i]["NeiRong"].ToString(); btn_ChongZhi.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DaoChu")
                {
                    btn_DaoChu.Text = dt.Rows[i]["NeiRong"].ToString(); btn_DaoChu.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DaoRu")
                {
                    btn_DaoRu.Text = dt.Rows[i]["NeiRong"].ToString(); btn_DaoRu.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "PHChuLi")
                {
                    btn_PingHuaChuLi.Text = dt.Rows[i]["NeiRong"].ToString(); btn_PingHuaChuLi.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ShanChu")
                {
                    btn_ShanChu.Text = dt.Rows[i]["NeiRong"].ToString(); btn_ShanChu.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeHangCong")
                {
                    lblXuanZeHangCong.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXuanZeHangCong.Font = new Font(ZiTi, ZiHao); ;
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeHangDao")
                {
                    lblXuanZeHangDao.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXuanZeHangDao.Font = new Font(ZiTi, ZiHao);
                }
                // "XuanZe" is matched twice: here for the button and again below for the checkbox
                // column header, so both get the same text.
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                { btn_XuanZe.Text = dt.Rows[i]["NeiRong"].ToString(); btn_XuanZe.Font = new Font(ZiTi, ZiHao); }
                if (dt.Rows[i]["BianHao"].ToString() == "JiaZaiZhong")
                { plJiaZai.Text = dt.Rows[i]["NeiRong"].ToString(); plJiaZai.Font = new Font(ZiTi, ZiHao); }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                { CheckBox.HeaderText = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "ID")
                { id.HeaderText = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng")
                { TongDaoMingCheng.HeaderText = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "XiangMuMingCheng")
                { XiangMuMingCheng.HeaderText = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "AddShiJian")
                { addDateTime.HeaderText = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "MessageXuanZeJiLu")
                { MessageXuanZeJiLu = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "MessageXuanZeJiLu")
                { MessageXuanZeJiLu = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZDaoChuShuJu")
                { QXZDaoChuShuJu = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZWenJianJia")
                { QXZWenJianJia = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "DCChengGong")
                { DCChengGong = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZWenJian")
                { QXZWenJian = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "DQXiTongYCZ")
                { DQXiTongYCZ = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "QingJianCha")
                { QingJianCha = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "SJDaoRuCG")
                { SJDaoRuCG = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "DQZuiDuoChuLiXianDuan")
                { DQZuiDuoChuLiXianDuan = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZZhengQueFW")
                { QXZZhengQueFW = dt.Rows[i]["NeiRong"].ToString(); }
                if (dt.Rows[i]["BianHao"].ToString() == "ShanChuChengGong")
                { ShanChuChengGong = dt.Rows[i]["NeiRong"].ToString(); }
            }
        }
        #endregion
        #region 操作
        /// <summary>
        /// 查询
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            try
            {
                List<SqlParameter> ps = new List<SqlParameter>();
                // "1=1" lets each optional filter start with " and ..." without tracking whether a
                // where clause has begun.
                string sql = @"select * from BD_YW_YSTongDao where 1=1 ";
                // Emptiness is tested on the trimmed text, but the untrimmed text goes into the
                // pattern. For example, " ab" builds "% ab%" and matches only names that contain a
                // space before "ab".
                if (txtXiangMuMingCheng.Text.Trim() != "")
                {
                    sql += " and XiangMuMingCheng like @XiangMuMingCheng";
                    ps.Add(new SqlParameter("@XiangMuMingCheng", "%" + txtXiangMuMingCheng.Text + "%"));
                }
                if (txtTongDaoMingCheng.Text.Trim() != "")
                {
                    sql += " and TongDaoMingCheng like @TongDaoMingCheng";
                    ps.Add(new SqlParameter("@TongDaoMingCheng", "%" + txtTongDaoMingCheng.Text + "%"));
                }
                sql = sql + @"  order by AddDateTime desc ";
                DataTable dt = new DataTable();
                // Builds a new table on each call, and the grid is rebound to it, which clears any
                // ticks in the CheckBox column.
                dt = SqlCommandExecuter.ExecuteQuery(sql, ps.ToArray());
                dgv1.DataSource = dt;
            }
            catch (Exception E)
            {
                // On any error the message is shown and the grid keeps its previous data.
                SystemMessageManager.ShowSystemMessage(E.Message.ToString());
                return;
            }
        }
        /// <summary>
        /// 重置
        /// </summary>
        private void btn_ChongZhi_Click(object sender, EventArgs e)
        {
            txtTongDaoMingCheng.Text = "";
            txtXiangMuMingCheng.Text = "";
            // Clearing both filters and re-querying brings back the full list.
            btn_ChaXun_Click(null, null);
        }
        /// <summary>
        /// 平滑处理
        /// </summary>
        private void btn_PingHuaChuLi_Click(object sender, EventArgs e)
        {

            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(string));
            dt.Columns.Add("XuHao", typeof(string));
            dt.Columns.Add("TongDaoMingCheng", typeof(string));
            dt.Columns.Add("XiangMuMingCheng", typeof(string));
            // Counts 0, 1, 2… over the ticked rows only, in grid order, so XuHao gives each
            // selected channel its position in the selection.
            int XuHao = 0;
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // Rows whose checkbox was never touched have a null value and are skipped before
                // ToString is called.
                if (!ConvertHelper.IsNull(dgv1.Rows[i].Cells["CheckBox"].Value))
                {
                    if (dgv1.Rows[i].Cells["CheckBox"].Value.ToString() == "True")
                    {
                        DataRow row = dt.NewRow();
                        row["id"] = dgv1.Rows[i].Cells["id"].Value.ToString();
                        row["XuHao"] = XuHao.ToString();
                        row["TongDaoMingCheng"] = dgv1.Rows[i].Cells["TongDaoMingCheng"].Value.ToString();
                        row["XiangMuMingCheng"] = dgv1.Rows[i].Cells["XiangMuMingCheng"].Value.ToString();
                        dt.Rows.Add(row);
                        XuHao++;
                    }
                }
            }
            //判断如果选择的记录超过多少行，则提示
            if (dt.Rows.Count > 12)
            {
                SystemMessageManager.ShowSystemMessage(DQZuiDuoChuLiXianDuan);
                return;
            }
            // The dialog receives the literal mode text "平滑" and the table of selected channels,
            // and runs modally.
            TDChuLi frsystemMng = new TDChuLi("平滑", dt);
            frsystemMng.ShowDialog();
        }
        /// <summary>
        /// 导出
        /// </summary>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            // n counts the ticked rows and numbers the parameters @id0, @id1, … that go into the
            // IN list.
            int n = 0;
            string Id = "";
            List<SqlParameter> idParams = new List<SqlParameter>();
            if (dgv1.Rows.Count > 0)
            {
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    // Reads EditedFormattedValue, unlike the other handlers that read Value, so a
                    // tick in a cell still being edited is counted here.
                    if (dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                    {
                        Id = Id + "@id" + n + ",";
                        idParams.Add(new SqlParameter("@id" + n, dgv1.Rows[i].Cells["id"].Value.ToString())); n++;
                    }
                }
            }
            if (n == 0)
            {
                SystemMessageManager.ShowSystemMessage(this.QXZDaoChuShuJu);
                return;
            }

            // Drops the trailing comma. For example, "@id0,@id1," becomes "@id0,@id1".
            Id = Id.Substring(0, Id.Length - 1);

            // The left join returns one row per detail value. A channel with no detail rows still
            // gives one row, with empty XuHao and ShuZhi.
            DataTable dt = SqlCommandExecuter.ExecuteQuery("select a.TongDaoID,a.XiangMuMingCheng,a.TongDaoMingCheng,b.XuHao,b.ShuZhi from dbo.BD_YW_YSTongDao a left join BD_YW_YSTongDaoMX b on a.TongDaoID=b.TongDaoID where a.TongDaoID in (" + Id + ")", idParams.ToArray());
            DataTable dtnew = new DataTable();
            dtnew.Columns.Add("TongDaoID", typeof(string));
            dtnew.Columns.Add("XiangMuMingCheng", typeof(string));
            dtnew.Columns.Add("TongDaoMingCheng", typeof(string));
            dtnew.Columns.Add("XuHao", typeof(string));
            dtnew.Columns.Add("ShuZhi", typeof(string));
            // Copies every value as a string into a table whose column order matches what the
            // import expects.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                DataRow row = dtnew.NewRow();
                row["TongDaoID"] = dt.Rows[j]["TongDaoID"].ToString();
                row["XiangMuMingCheng"] = dt.Rows[j]["XiangMuMingCheng"].ToString();
                row["TongDaoMingCheng"] = dt.Rows[j]["TongDaoMingCheng"].ToString();
                row["XuHao"] = dt.Rows[j]["XuHao"].ToString();
                row["ShuZhi"] = dt.Rows[j]["ShuZhi"].ToString();
                dtnew.Rows.Add(row);

            }
            // The user types a file name in a separate dialog. If it is cancelled or left blank,
            // the export stops before any folder is chosen.
            string wjmc = ""; WenJianMingCheng yest = new WenJianMingCheng();
            if (yest.ShowDialog() == DialogResult.OK)
            {
                wjmc = yest.WenJianMingChengtxt;
            }
            if (wjmc == "")
            {
                return;
            }
            this.folderBrowserDialog1.Description = QXZWenJianJia;
            this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog1.ShowNewFolderButton = true;
            if (this.folderBrowserDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // ".csv" is appended to the typed name, and an existing file of that name is
            // overwritten because the stream uses FileMode.Create.
            TableToCsv(dtnew, this.folderBrowserDialog1.SelectedPath, wjmc + ".csv");
            SystemMessageManager.ShowSystemMessage(this.DCChengGong);
        }
        /// <summary>
        /// 导入数据
        /// </summary>
        private void btn_DaoRu_Click(object sender, EventArgs e)
        {
            // Every failure below, including a bad file, missing columns or a database error, ends
            // in the outer catch, which shows the full exception text and hides the loading label.
            try
            {
                DataTable dtCsv = new DataTable();
                string cFilePath = "";

                OpenFileDialog dialog = new OpenFileDialog();
                // Several files can be picked, but only FileName, the first selected file, is
                // read.
                dialog.Multiselect = true;
                dialog.Title = QXZWenJian;
                dialog.InitialDirectory = "D:\\";
                dialog.Filter = "CSV文件(*.csv)|*.csv|所有文件(*.*)|*.*";
                dialog.ShowHelp = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    cFilePath = dialog.FileName;
                }
                else
                {
                    return;
                }

                FileStream fs = new System.IO.FileStream(cFilePath, System.IO.FileMode.Open);
                // The file is read as GB2312, and the parser below treats every line as
                // comma-separated text.
                StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("gb2312"));
                //记录每次读取的一行记录
                string strLine = "";
                //记录每行记录中的各字段内容
                string[] aryLine = null;
                //标示是否是读取的第一行
                bool IsFirst = true;
                //逐行读取CSV中的数据
                while ((strLine = sr.ReadLine()) != null)
                {
                    // Blank fields are kept, so an empty cell stays in its own column.
                    aryLine = strLine.Split(new char[] { ',' }, StringSplitOptions.None);
                    // The first line supplies the column names. Later code looks up TongDaoID,
                    // XiangMuMingCheng, TongDaoMingCheng, XuHao and ShuZhi by name, so a file
                    // without any of these throws when that column is read.
                    if (IsFirst == true)
                    {
                        IsFirst = false;
                        //创建列
                        foreach (string str in aryLine)
                        {
                            dtCsv.Columns.Add(str);
                        }

                    }
                    else
                    {
                        DataRow dr = dtCsv.NewRow();
                        for (int j = 0; j < dtCsv.Columns.Count; j++)
                        {
                            // A short line is padded with empty strings. Fields beyond the
                            // header's column count are dropped.
                            dr[j] = j < aryLine.Length ? aryLine[j] : "";

                        }
                        dtCsv.Rows.Add(dr);
                    }
                }
                sr.Close();
                fs.Close();

                // Shown as a busy marker. Every exit path after this point hides it again.
                plJiaZai.Visible = true;
                DataTable dt = new DataTable();
                dt.Columns.Add("TongDaoID", typeof(string));
                dt.Columns.Add("XiangMuMingCheng", typeof(string));
                dt.Columns.Add("TongDaoMingCheng", typeof(string));
                // YS is appended to every imported TongDaoID, both in the header rows and in the
                // detail rows, so the two stay linked.
                string id = "", idw = "", YiCunZaiDeID = "", YS = "YS";
                List<SqlParameter> idParams = new List<SqlParameter>();
                for (int i = 0; i < dtCsv.Rows.Count; i++)
                {
                    // Only adjacent rows with the same ID are merged, so a channel's rows must be
                    // contiguous. For example, A,A,B gives headers AYS,BYS, while A,B,A gives
                    // AYS,BYS,AYS.
                    if (id != dtCsv.Rows[i]["TongDaoID"].ToString() + YS)
                    {
                        DataRow row = dt.NewRow();
                        id = dtCsv.Rows[i]["TongDaoID"].ToString() + YS;
                        // Each parameter is named after the current count of header rows, so the
                        // numbers run @id0, @id1, … in step with the rows added.
                        idw = idw + "@id" + dt.Rows.Count + ",";
                        idParams.Add(new SqlParameter("@id" + dt.Rows.Count, id));
                        row["TongDaoID"] = dtCsv.Rows[i]["TongDaoID"].ToString() + YS;
                        row["XiangMuMingCheng"] = dtCsv.Rows[i]["XiangMuMingCheng"].ToString();
                        row["TongDaoMingCheng"] = dtCsv.Rows[i]["TongDaoMingCheng"].ToString();
                        dt.Rows.Add(row);
                    }
                }
                // If the file has only a header line, idw is empty and Substring(0, -1) throws,
                // which the outer catch reports.
                DataTable dtyz = SqlCommandExecuter.ExecuteQuery("select * from BD_YW_YSTongDao where TongDaoID in (" + idw.Substring(0, idw.Length - 1) + ")", idParams.ToArray());
                // If any ID already exists, nothing is inserted. The user sees the quoted list of
                // clashing IDs, and the import stops.
                if (dtyz.Rows.Count > 0)
                {
                    for (int i = 0; i < dtyz.Rows.Count; i++)
                    {
                        YiCunZaiDeID = YiCunZaiDeID + "'" + dtyz.Rows[i]["TongDaoID"].ToString() + "',";
                    }
                    SystemMessageManager.ShowSystemMessage(DQXiTongYCZ + "（" + YiCunZaiDeID + "）" + QingJianCha);

                    plJiaZai.Visible = false;
                    return;
                }
                string sql = "";
                List<SqlParameter> ps = new List<SqlParameter>();
                // Every batch runs in one transaction on one connection, so a failure in a later
                // batch rolls back the channel and detail rows of the earlier ones as well.
                SqlTransactionExecuter transaction = new SqlTransactionExecuter();
                // The transaction covers both insert loops. Commit happens only after the last
                // detail batch succeeds.
                transaction.BeginTran();
                try
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (sql == "")
                        {
                            // Each batch is one INSERT … SELECT chain of single-row selects joined
                            // by "union all". Its own begin tran/commit wraps the statement inside
                            // the outer transaction.
                            sql = @"begin tran    ";
                            sql = sql + @" insert into BD_YW_YSTongDao (TongDaoID,XiangMuMingCheng,TongDaoMingCheng,AddDateTime)( ";
                        }
                        // Parameter names use the row index i, so they are unique within a batch.
                        // The list is reset after each batch is sent.
                        sql = sql + @" select @a" + i + ",@b" + i + ",@c" + i + ",getdate() union all ";
                        ps.Add(new SqlParameter("@a" + i, dt.Rows[i]["TongDaoID"].ToString()));
                        ps.Add(new SqlParameter("@b" + i, dt.Rows[i]["XiangMuMingCheng"].ToString()));
                        ps.Add(new SqlParameter("@c" + i, dt.Rows[i]["TongDaoMingCheng"].ToString()));
                        // Three parameters per row means a batch is sent after 600 rows (1800
                        // parameters), or at the last row. This keeps each command under SQL
                        // Server's 2100-parameter limit.
                        if (ps.Count >= 1800 || i == dt.Rows.Count - 1)
                        {
                            // Removing the last 10 characters cuts "union all " from the end. The
                            // leftover space is harmless before the closing parenthesis.
                            sql = sql.Substring(0, sql.Length - 10);
                            sql = sql + @" )  commit ";
                            transaction.ExecuteQuery(sql, ps.ToArray());
                            sql = "";
                            ps = new List<SqlParameter>();
                        }
                    }

                    // Inserts every CSV line as a detail row, including lines whose channel was
                    // merged into one header above. It reuses the same batching, starting from the
                    // empty sql and ps left by the header loop.
                    for (int i = 0; i < dtCsv.Rows.Count; i++)
                    {
                        if (sql == "")
                        {
                            sql = @"begin tran    ";
                            sql = sql + @" insert into BD_YW_YSTongDaoMX (TongDaoID,XuHao,ShuZhi)( ";
                        }
                        sql = sql + @" select @a" + i + ",@b" + i + ",@c" + i + " union all ";
                        ps.Add(new SqlParameter("@a" + i, dtCsv.Rows[i]["TongDaoID"].ToString() + YS));
                        ps.Add(new SqlParameter("@b" + i, dtCsv.Rows[i]["XuHao"].ToString()));
                        ps.Add(new SqlParameter("@c" + i, dtCsv.Rows[i]["ShuZhi"].ToString()));
                        if (ps.Count >= 1800 || i == dtCsv.Rows.Count - 1)
                        {
                            sql = sql.Substring(0, sql.Length - 10);
                            sql = sql + @" )  commit ";
                            transaction.ExecuteQuery(sql, ps.ToArray());
                            sql = "";
                            ps = new List<SqlParameter>();
                        }
                    }
                    transaction.Commit();
                }
                catch
                {
                    // Rollback undoes the headers and details sent so far. The rethrow hands the
                    // error to the outer catch for display.
                    transaction.Rollback();
                    throw;
                }
                finally
                {
                    transaction.Close();
                }

                SystemMessageManager.ShowSystemMessage(this.SJDaoRuCG);
                plJiaZai.Visible = false;
                // Re-queries with the current filters so the new channels appear.
                btn_ChaXun_Click(null, null);
            }
            catch (Exception E)
            {
                SystemMessageManager.ShowSystemMessage(E.ToString()); plJiaZai.Visible = false;
            }
        }
        /// <summary>
        /// 选择
        /// </summary>
        private void btn_XuanZe_Click(object sender, EventArgs e)
        {
            // Both bounds are 1-based and inclusive. For example, 3 and 5 tick grid rows at
            // indexes 2, 3 and 4.
            int Cong = ConvertHelper.ToInt32(txtXZCong.Text);
            int Dao = ConvertHelper.ToInt32(txtXZDao.Text);
            if (Cong > Dao)
            {
                SystemMessageManager.ShowSystemMessage(this.QXZZhengQueFW);
                return;
            }
            // Cong ≥ 1 together with Cong ≤ Dao also keeps Dao ≥ 1, and Dao must not exceed the
            // row count, so the loop below cannot index past the grid.
            if (Cong < 1 || Cong > dgv1.Rows.Count || Dao > dgv1.Rows.Count)
            {
                SystemMessageManager.ShowSystemMessage(this.QXZZhengQueFW);
                return;
            }

            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // All rows are cleared first, so the range replaces any earlier selection instead
                // of adding to it.
                dgv1.Rows[i].Cells["CheckBox"].Value = "False";
            }
            for (int i = Cong - 1; i < Dao; i++)
            {
                // Stored as the string "True", which matches the ToString() comparison the other
                // handlers use.
                dgv1.Rows[i].Cells["CheckBox"].Value = "True";
            }
        }
        /// <summary>
        /// 导出CSV文件
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <param name="orgPath">文件夹目录</param>
        /// <param name="orgName">文件名</param>
        public static void TableToCsv(DataTable dt, string orgPath, string orgName)
        {
            //先替换最后文件名目录中的特殊符号
            // Only the file name is cleaned, never the directory.
            // Characters that Windows forbids in file names are replaced with their full-width
            // forms, so a typed name like a/b is kept instead of failing.
            orgName = orgName.Replace(@"\", @"＼");
            orgName = orgName.Replace(@"/", @"／");
            orgName = orgName.Replace(@":", @"：");
            orgName = orgName.Replace(@"*", @"＊");
            orgName = orgName.Replace(@"?", @"？");
            orgName = orgName.Replace(@"<", @"＜");
            orgName = orgName.Replace(@">", @"＞");
            orgName = orgName.Replace(@"|", @"｜");

            // The header line is built from the column names. Names are not cleaned of commas,
            // unlike the values below.
            string colLine = "";
            //创建csv文件
            FileStream fileStream = new FileStream(orgPath + "\\" + orgName, System.IO.FileMode.Create);
            // GB2312, the encoding the import reads.
            StreamWriter streamWriter = new StreamWriter(new BufferedStream(fileStream), Encoding.GetEncoding("gb2312"));
            //写入列标题
            //列与列之间用逗号隔开，行与行之间用换行隔开
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Each name is followed by a comma, and the trailing comma is cut next. A table
                // with no columns would make that Substring throw.
                colLine = colLine + dt.Columns[i].ColumnName + ",";
            }
            // Lines end with "\n" only, and StreamReader.ReadLine on import accepts that.
            colLine = colLine.Substring(0, colLine.Length - 1) + "\n";
            streamWriter.Write(colLine);
            //写入数据
            foreach (DataRow dr in dt.Rows)
            {
                // Rows marked Deleted are skipped, since reading their values would throw.
                if (dr.RowState != DataRowState.Deleted)
                {
                    string dataLine = "";
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Commas are removed from values rather than quoted, so the simple comma
                        // split on import keeps the columns aligned. For example, "1,5" is written
                        // as "15".
                        dataLine += dr[i].ToString().Replace(",", "") + ",";
                    }
                    dataLine = dataLine.Substring(0, dataLine.Length - 1) + "\n";
                    streamWriter.Write(dataLine);
                }
            }
            // Closing the writer flushes the buffered stream, so the data reaches the file before
            // the stream is closed.
            streamWriter.Close();
            fileStream.Close();
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void btn_ShanChu_Click(object sender, EventArgs e)
        {
            // Ticked rows become the parameters @id0, @id1, … The parameter count gives the next
            // number before each one is added.
            string Id = "";
            List<SqlParameter> idParams = new List<SqlParameter>();
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                if (!ConvertHelper.IsNull(dgv1.Rows[i].Cells["CheckBox"].Value))
                {
                    if (dgv1.Rows[i].Cells["CheckBox"].Value.ToString() == "True")
                    {
                        Id = Id + "@id" + idParams.Count + ",";
                        idParams.Add(new SqlParameter("@id" + idParams.Count, dgv1.Rows[i].Cells["id"].Value.ToString()));
                    }
                }
            }
            // An empty list means no row was ticked. A message is shown, and no SQL is sent.
            if (Id == "")
            {
                SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                return;
            }
            // One command deletes the header rows and the detail rows with the same IDs, wrapped
            // in begin tran/commit, so both deletes travel as a single batch.
            SqlCommandExecuter.ExecuteQuery("begin tran    delete from BD_YW_YSTongDao where TongDaoID in (" + Id.Substring(0, Id.Length - 1) + ") " +
                "delete from BD_YW_YSTongDaoMX where TongDaoID in (" + Id.Substring(0, Id.Length - 1) + ") " +
                "commit", idParams.ToArray());
            // The success message is shown once the command returns, and the refresh clears all
            // ticks.
            SystemMessageManager.ShowSystemMessage(ShanChuChengGong);
            btn_ChaXun_Click(null, null);
        }
        #endregion
        #region 窗体设计
        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the search box group, the grid and the loading label. The hidden id column is
        /// bound to TongDaoID, and its cell value is what export, delete and smoothing send.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.dgv1 = new DataGridView();
            this.CheckBox = new DataGridViewCheckBoxColumn();
            this.id = new DataGridViewTextBoxColumn();
            this.XiangMuMingCheng = new DataGridViewTextBoxColumn();
            this.TongDaoMingCheng = new DataGridViewTextBoxColumn();
            this.addDateTime = new DataGridViewTextBoxColumn();
            this.gboxShuJuZhuanShi = new GroupBox();
            this.btn_ShanChu = new Button();
            this.btn_XuanZe = new Button();
            this.txtXZDao = new TextBox();
            this.lblXuanZeHangDao = new Label();
            this.txtXZCong = new TextBox();
            this.lblXuanZeHangCong = new Label();
            this.txtTongDaoMingCheng = new TextBox();
            this.lblTongDaoMingCheng = new Label();
            this.btn_DaoChu = new Button();
            this.btn_PingHuaChuLi = new Button();
            this.btn_ChongZhi = new Button();
            this.btn_ChaXun = new Button();
            this.btn_DaoRu = new Button();
            this.txtXiangMuMingCheng = new TextBox();
            this.lblXiangMuMingCheng = new Label();
            this.label2 = new Label();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.plJiaZai = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.gboxShuJuZhuanShi.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new DataGridViewColumn[] {
            this.CheckBox,
            this.id,
            this.XiangMuMingCheng,
            this.TongDaoMingCheng,
            this.addDateTime});
            this.dgv1.Location = new Point(12, 155);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new Size(951, 400);
            this.dgv1.TabIndex = 51;
            // 
            // CheckBox
            // 
            this.CheckBox.HeaderText = "选择";
            this.CheckBox.Name = "CheckBox";
            // 
            // id
            // 
            this.id.DataPropertyName = "TongDaoID";
            this.id.HeaderText = "id编号";
            this.id.Name = "id";
            this.id.Visible = false;
            this.id.Width = 80;
            // 
            // XiangMuMingCheng
            // 
            this.XiangMuMingCheng.DataPropertyName = "XiangMuMingCheng";
            this.XiangMuMingCheng.HeaderText = "项目名称";
            this.XiangMuMingCheng.Name = "XiangMuMingCheng";
            this.XiangMuMingCheng.Width = 300;
            // 
            // TongDaoMingCheng
            // 
            this.TongDaoMingCheng.DataPropertyName = "TongDaoMingCheng";
            this.TongDaoMingCheng.FillWeight = 80F;
            this.TongDaoMingCheng.HeaderText = "通道名称";
            this.TongDaoMingCheng.Name = "TongDaoMingCheng";
            this.TongDaoMingCheng.Width = 200;
            // 
            // addDateTime
            // 
            this.addDateTime.DataPropertyName = "AddDateTime";
            this.addDateTime.HeaderText = "添加时间";
            this.addDateTime.Name = "addDateTime";
            this.addDateTime.Width = 200;
            // 
            // gboxShuJuZhuanShi
            // 
            this.gboxShuJuZhuanShi.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_ShanChu);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_XuanZe);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtXZDao);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblXuanZeHangDao);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtXZCong);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblXuanZeHangCong);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtTongDaoMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblTongDaoMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_DaoChu);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_PingHuaChuLi);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_ChongZhi);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_ChaXun);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_DaoRu);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtXiangMuMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblXiangMuMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.label2);
            this.gboxShuJuZhuanShi.Font = new Font("宋体", 9F);
            this.gboxShuJuZhuanShi.Location = new Point(12, 12);
            this.gboxShuJuZhuanShi.Name = "gboxShuJuZhuanShi";
            this.gboxShuJuZhuanShi.Size = new Size(951, 119);
            this.gboxShuJuZhuanShi.TabIndex = 52;
            this.gboxShuJuZhuanShi.TabStop = false;
            // 
            // btn_ShanChu
            // 
            this.btn_ShanChu.BackColor = SystemColors.Control;
            this.btn_ShanChu.Font = new Font("宋体", 10F);
            this.btn_ShanChu.Location = new Point(587, 69);
            this.btn_ShanChu.Name = "btn_ShanChu";
            this.btn_ShanChu.Size = new Size(98, 40);
            this.btn_ShanChu.TabIndex = 100;
            this.btn_ShanChu.Text = "删除";
            this.btn_ShanChu.UseVisualStyleBackColor = true;
            this.btn_ShanChu.Click += new EventHandler(this.btn_ShanChu_Click);
            // 
            // btn_XuanZe
            // 
            this.btn_XuanZe.BackColor = SystemColors.Control;
            this.btn_XuanZe.Font = new Font("宋体", 10F);
            this.btn_XuanZe.Location = new Point(862, 47);
            this.btn_XuanZe.Name = "btn_XuanZe";
            this.btn_XuanZe.Size = new Size(72, 31);
            this.btn_XuanZe.TabIndex = 99;
            this.btn_XuanZe.Text = "选 择";
            this.btn_XuanZe.UseVisualStyleBackColor = true;
            this.btn_XuanZe.Click += new EventHandler(this.btn_XuanZe_Click);
            // 
            // txtXZDao
            // 
            this.txtXZDao.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtXZDao.Location = new Point(797, 67);
            this.txtXZDao.Name = "txtXZDao";
            this.txtXZDao.Size = new Size(37, 21);
            this.txtXZDao.TabIndex = 98;
            // 
            // lblXuanZeHangDao
            // 
            this.lblXuanZeHangDao.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblXuanZeHangDao.Location = new Point(702, 71);
            this.lblXuanZeHangDao.Name = "lblXuanZeHangDao";
            this.lblXuanZeHangDao.Size = new Size(88, 17);
            this.lblXuanZeHangDao.TabIndex = 97;
            this.lblXuanZeHangDao.Text = "选择行到";
            this.lblXuanZeHangDao.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtXZCong
            // 
            this.txtXZCong.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtXZCong.Location = new Point(797, 35);
            this.txtXZCong.Name = "txtXZCong";
            this.txtXZCong.Size = new Size(37, 21);
            this.txtXZCong.TabIndex = 96;
            // 
            // lblXuanZeHangCong
            // 
            this.lblXuanZeHangCong.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblXuanZeHangCong.Location = new Point(700, 39);
            this.lblXuanZeHangCong.Name = "lblXuanZeHangCong";
            this.lblXuanZeHangCong.Size = new Size(90, 20);
            this.lblXuanZeHangCong.TabIndex = 95;
            this.lblXuanZeHangCong.Text = "选择行从";
            this.lblXuanZeHangCong.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtTongDaoMingCheng
            // 
            this.txtTongDaoMingCheng.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtTongDaoMingCheng.Location = new Point(105, 77);
            this.txtTongDaoMingCheng.Name = "txtTongDaoMingCheng";
            this.txtTongDaoMingCheng.Size = new Size(170, 21);
            this.txtTongDaoMingCheng.TabIndex = 91;
            // 
            // lblTongDaoMingCheng
            // 
            this.lblTongDaoMingCheng.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTongDaoMingCheng.Location = new Point(39, 71);
            this.lblTongDaoMingCheng.Name = "lblTongDaoMingCheng";
            this.lblTongDaoMingCheng.Size = new Size(60, 31);
            this.lblTongDaoMingCheng.TabIndex = 90;
            this.lblTongDaoMingCheng.Text = "通道名称";
            this.lblTongDaoMingCheng.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btn_DaoChu
            // 
            this.btn_DaoChu.BackColor = Color.Green;
            this.btn_DaoChu.Font = new Font("宋体", 10F);
            this.btn_DaoChu.ForeColor = Color.White;
            this.btn_DaoChu.Location = new Point(468, 16);
            this.btn_DaoChu.Name = "btn_DaoChu";
            this.btn_DaoChu.Size = new Size(97, 43);
            this.btn_DaoChu.TabIndex = 89;
            this.btn_DaoChu.Text = "导出";
            this.btn_DaoChu.UseVisualStyleBackColor = false;
            this.btn_DaoChu.Click += new EventHandler(this.btn_DaoChu_Click);
            // 
            // btn_PingHuaChuLi
            // 
            this.btn_PingHuaChuLi.BackColor = SystemColors.Control;
            this.btn_PingHuaChuLi.Font = new Font("宋体", 10F);
            this.btn_PingHuaChuLi.Location = new Point(587, 17);
            this.btn_PingHuaChuLi.Name = "btn_PingHuaChuLi";
            this.btn_PingHuaChuLi.Size = new Size(98, 40);
            this.btn_PingHuaChuLi.TabIndex = 88;
            this.btn_PingHuaChuLi.Text = "平滑处理";
            this.btn_PingHuaChuLi.UseVisualStyleBackColor = true;
            this.btn_PingHuaChuLi.Click += new EventHandler(this.btn_PingHuaChuLi_Click);
            // 
            // btn_ChongZhi
            // 
            this.btn_ChongZhi.BackColor = SystemColors.Control;
            this.btn_ChongZhi.Font = new Font("宋体", 10F);
            this.btn_ChongZhi.Location = new Point(342, 69);
            this.btn_ChongZhi.Name = "btn_ChongZhi";
            this.btn_ChongZhi.Size = new Size(98, 40);
            this.btn_ChongZhi.TabIndex = 88;
            this.btn_ChongZhi.Text = "重置";
            this.btn_ChongZhi.UseVisualStyleBackColor = true;
            this.btn_ChongZhi.Click += new EventHandler(this.btn_ChongZhi_Click);
            // 
            // btn_ChaXun
            // 
            this.btn_ChaXun.BackColor = SystemColors.Control;
            this.btn_ChaXun.Font = new Font("宋体", 10F);
            this.btn_ChaXun.Location = new Point(342, 16);
            this.btn_ChaXun.Name = "btn_ChaXun";
            this.btn_ChaXun.Size = new Size(98, 40);
            this.btn_ChaXun.TabIndex = 88;
            this.btn_ChaXun.Text = "查询";
            this.btn_ChaXun.UseVisualStyleBackColor = true;
            this.btn_ChaXun.Click += new EventHandler(this.btn_ChaXun_Click);
            // 
            // btn_DaoRu
            // 
            this.btn_DaoRu.BackColor = SystemColors.Control;
            this.btn_DaoRu.Font = new Font("宋体", 10F);
            this.btn_DaoRu.Location = new Point(468, 69);
            this.btn_DaoRu.Name = "btn_DaoRu";
            this.btn_DaoRu.Size = new Size(98, 40);
            this.btn_DaoRu.TabIndex = 88;
            this.btn_DaoRu.Text = "导入";
            this.btn_DaoRu.UseVisualStyleBackColor = true;
            this.btn_DaoRu.Click += new EventHandler(this.btn_DaoRu_Click);
            // 
            // txtXiangMuMingCheng
            // 
            this.txtXiangMuMingCheng.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtXiangMuMingCheng.Location = new Point(105, 29);
            this.txtXiangMuMingCheng.Name = "txtXiangMuMingCheng";
            this.txtXiangMuMingCheng.Size = new Size(170, 21);
            this.txtXiangMuMingCheng.TabIndex = 12;
            // 
            // lblXiangMuMingCheng
            // 
            this.lblXiangMuMingCheng.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblXiangMuMingCheng.Location = new Point(39, 25);
            this.lblXiangMuMingCheng.Name = "lblXiangMuMingCheng";
            this.lblXiangMuMingCheng.Size = new Size(60, 31);
            this.lblXiangMuMingCheng.TabIndex = 2;
            this.lblXiangMuMingCheng.Text = "项目名称";
            this.lblXiangMuMingCheng.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 11F);
            this.label2.Location = new Point(687, 202);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "分钟";
            // 
            // plJiaZai
            // 
            this.plJiaZai.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.plJiaZai.BackColor = Color.LawnGreen;
            this.plJiaZai.Font = new Font("宋体", 20F);
            this.plJiaZai.Location = new Point(329, 257);
            this.plJiaZai.Name = "plJiaZai";
            this.plJiaZai.Size = new Size(295, 52);
            this.plJiaZai.TabIndex = 90;
            this.plJiaZai.Text = "加载中....";
            this.plJiaZai.TextAlign = ContentAlignment.MiddleCenter;
            this.plJiaZai.Visible = false;
            // 
            // YSTongDaoGuanLi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(975, 567);
            this.Controls.Add(this.plJiaZai);
            this.Controls.Add(this.gboxShuJuZhuanShi);
            this.Controls.Add(this.dgv1);
            this.Name = "YSTongDaoGuanLi";
            this.ShowIcon = false;
            this.Text = "原始通道管理";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.gboxShuJuZhuanShi.ResumeLayout(false);
            this.gboxShuJuZhuanShi.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
