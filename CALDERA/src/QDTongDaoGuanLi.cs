/*
 * Lists, filters, exports, imports, deletes and passes on channel records kept in BD_YW_QDTongDao
 * (one header row per channel) and BD_YW_QDTongDaoMX (its numbered values). The constructor
 * localises the form from the global language table and then runs the query once, so the grid is
 * filled on open. The grid's check-box column is shared state: export, delete and curve processing
 * read it, and the row-range button writes it. Export writes a GB2312 CSV with TableToCsv, and
 * import reads the same layout back, appending the suffix "QD" to every channel ID before it
 * inserts headers and details in one SQL batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ClassLibrary;
using ClassLibrary.UserClass;

namespace CALDERA
{
    public partial class QDTongDaoGuanLi : Form
    {
        /// <summary>
        /// Holds the language table taken from Globalspace.YuYanBao in JiaZaiYuYanBao; rows are
        /// looked up by their BianHao key and their NeiRong text is used.
        /// </summary>
        public DataTable dt = new DataTable();

        #region Msg
        /// <summary>
        /// Message texts filled from the language table by JiaZaiYuYanBao; a key missing from that
        /// table leaves its message as an empty string.
        /// </summary>
        string MessageXuanZeJiLu = "";
        string QXZDaoChuShuJu = "";
        string QXZWenJianJia = "";
        string DCChengGong = "";
        string QXZWenJian = "";
        string DQXiTongYCZ = "";
        string QingJianCha = "";
        string SJDaoRuCG = "";
        string DQZuiDuoChuLiXianDuan = "";
        string QXZZhengQueFW = "";
        string ShanChuChengGong = "";

        #endregion


        public QDTongDaoGuanLi()
        {
            InitializeComponent();

            // Stops the grid from adding a column per result field, so only the designer columns
            // appear, bound through their DataPropertyName values.
            dgv1.AutoGenerateColumns = false;
            string[] s = { "CheckBox" };
            DataGridViewStyleHelper.SetGridStyle(this.dgv1, s);

            // Localisation runs before the first query, so the grid is filled with the final fonts
            // and header texts already set.
            JiaZaiYuYanBao();
            btn_ChaXun_Click(null, null);
        }
        #region   加载语言包------------------------
        /// <summary>
        /// Makes two passes over the language table: the first finds the font name and size, and
        /// the second applies them along with each control's text. The font must be known before
        /// any control is set, which is why the passes are separate. If a key appears more than
        /// once, the last row wins.
        /// </summary>
        private void JiaZaiYuYanBao()
        {
            dt = Globalspace.YuYanBao;
            string ZiTi = "宋体";
            int ZiHao = 10;
            // Defaults are 宋体 at size 10, kept when the table has no ZiTi or ZiHao rows.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                if (dt.Rows[j]["BianHao"].ToString() == "ZiTi")
                {
                    ZiTi = dt.Rows[j]["NeiRong"].ToString();
                }
                if (dt.Rows[j]["BianHao"].ToString() == "ZiHao")
                {
                    // int.Parse throws on a non-numeric size, and the constructor does not catch
                    // it.
                    ZiHao = int.Parse(dt.Rows[j]["NeiRong"].ToString());
                }
            }

            txtXiangMuMingCheng.Font = new Font(ZiTi, ZiHao);
            txtTongDaoMingCheng.Font = new Font(ZiTi, ZiHao);
            txtXZCong.Font = new Font(ZiTi, ZiHao);
            txtXZDao.Font = new Font(ZiTi, ZiHao);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemQDTongDaoGL")
                {
                    this.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiangMuMingCheng")
                {
                    lblXiangMuMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXiangMuMingCheng.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng")
                {
                    lblTongDaoMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblTongDaoMingCheng.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ChaXun")
                {
                    btn_ChaXun.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_ChaXun.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ChongZhi")
                {
                    btn_ChongZhi.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_ChongZhi.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DaoChu")
                {
                    btn_DaoChu.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_DaoChu.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DaoRu")
                {
                    btn_DaoRu.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_DaoRu.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QuXianChuLi")
                {
                    btn_QiuDaoChuLi.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_QiuDaoChuLi.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ShanChu")
                {
                    btn_ShanChu.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_ShanChu.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeHangCong")
                {
                    lblXuanZeHangCong.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXuanZeHangCong.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeHangDao")
                {
                    lblXuanZeHangDao.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXuanZeHangDao.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                {
                    btn_XuanZe.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_XuanZe.Font = new Font(ZiTi, ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JiaZaiZhong")
                {
                    plJiaZai.Text = dt.Rows[i]["NeiRong"].ToString();
                    plJiaZai.Font = new Font(ZiTi, ZiHao);
                }
                // Set on every row of the table; the result is the same as setting it once.
                dgv1.Font = new Font(ZiTi, ZiHao);
                // The key "XuanZe" sets both the select button text above and the check-box column
                // header.
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                {
                    CheckBox.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ID")
                {
                    id.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng")
                {
                    TongDaoMingCheng.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiangMuMingCheng")
                {
                    XiangMuMingCheng.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "AddShiJian")
                {
                    addDateTime.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                // The remaining keys only fill the message fields used later by the button
                // handlers.
                if (dt.Rows[i]["BianHao"].ToString() == "MessageXuanZeJiLu")
                {
                    MessageXuanZeJiLu = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZDaoChuShuJu")
                {
                    QXZDaoChuShuJu = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZWenJianJia")
                {
                    QXZWenJianJia = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DCChengGong")
                {
                    DCChengGong = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZWenJian")
                {
                    QXZWenJian = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DQXiTongYCZ")
                {
                    DQXiTongYCZ = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QingJianCha")
                {
                    QingJianCha = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "SJDaoRuCG")
                {
                    SJDaoRuCG = dt.Rows[i]["NeiRong"].ToString();
                }
                
                if (dt.Rows[i]["BianHao"].ToString() == "DQZuiDuoChuLiXianDuan")
                {
                    DQZuiDuoChuLiXianDuan = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZZhengQueFW")
                {
                    QXZZhengQueFW = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ShanChuChengGong")
                {
                    ShanChuChengGong = dt.Rows[i]["NeiRong"].ToString();
                }
            }
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; for example, a'b
        /// becomes a''b.
        /// </summary>
        private static string ZhuanYi(string zhi)
        {
            return zhi.Replace("'", "''");
        }

        #region 查询
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            try
            {
                // "where 1=1" lets each optional filter be appended as " and ..." without tracking
                // whether it is the first condition.
                string SqlStr = "select * from BD_YW_QDTongDao where 1=1 ";
                List<SqlParameter> CanShu = new List<SqlParameter>();
                if (txtXiangMuMingCheng.Text.Trim() != "")
                {
                    SqlStr += " and XiangMuMingCheng like '%' + @XiangMuMingCheng + '%'";
                    // The emptiness test trims the text, but the parameter holds the untrimmed
                    // text, so surrounding spaces still take part in the LIKE match.
                    CanShu.Add(new SqlParameter("@XiangMuMingCheng", txtXiangMuMingCheng.Text));
                }
                if (txtTongDaoMingCheng.Text.Trim() != "")
                {
                    SqlStr += " and TongDaoMingCheng like '%' + @TongDaoMingCheng + '%'";
                    CanShu.Add(new SqlParameter("@TongDaoMingCheng", txtTongDaoMingCheng.Text));
                }

                // Newest records come first, which is the order the row-range selector counts in.
                SqlStr += "  order by AddDateTime desc ";
                DataTable DtJieGuo = SqlCommandExecuter.ExecuteQuery(SqlStr, CanShu.ToArray());
                dgv1.DataSource = DtJieGuo;
            }
            catch (Exception ex)
            {
                // Any query failure shows only the exception message and leaves the grid's
                // previous contents in place.
                SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Clears both filters and queries again, so the grid shows all records.
        /// </summary>
        private void btn_ChongZhi_Click(object sender, EventArgs e)
        {
            txtTongDaoMingCheng.Text = "";
            txtXiangMuMingCheng.Text = "";
            btn_ChaXun_Click(null, null);
        }
        #region 导出
        /// <summary>
        /// Gathers the checked channel IDs, loads each channel with its detail values, asks for a
        /// file name and a folder, and writes a CSV. The CSV's columns match what btn_DaoRu_Click
        /// reads back.
        /// </summary>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            #region 查询到导出
            int ShuMu = 0;
            string str_ID = "";
            if (dgv1.Rows.Count > 0)
            {
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    // EditedFormattedValue also counts a check box the user has ticked but not yet
                    // committed, for example the cell still in edit mode.
                    if (dgv1.Rows[i].Cells["CheckBox"].EditedFormattedValue.ToString() == "True")
                    {
                        str_ID += "'" + ZhuanYi(dgv1.Rows[i].Cells["id"].Value.ToString()) + "',";
                        ShuMu++;
                    }
                }
            }

            if (ShuMu == 0)
            {
                SystemMessageManager.ShowSystemMessage(QXZDaoChuShuJu);
                return;
            }
            // Removes the trailing comma from the quoted ID list; for example, 'A','B', becomes
            // 'A','B'.
            str_ID = str_ID.Substring(0, str_ID.Length - 1);
            // With the left join, a channel with no detail rows still gives one line, with empty
            // XuHao and ShuZhi after ToString.
            DataTable DtTi = SqlCommandExecuter.ExecuteQuery("select a.TongDaoID,a.XiangMuMingCheng,a.TongDaoMingCheng,b.XuHao,b.ShuZhi from dbo.BD_YW_QDTongDao a left join BD_YW_QDTongDaoMX b on a.TongDaoID=b.TongDaoID where a.TongDaoID in (" + str_ID + ")");

            DataTable DtTi1 = new DataTable();
            DtTi1.Columns.Add("TongDaoID", typeof(string));
            DtTi1.Columns.Add("XiangMuMingCheng", typeof(string));
            DtTi1.Columns.Add("TongDaoMingCheng", typeof(string));
            DtTi1.Columns.Add("XuHao", typeof(string));
            DtTi1.Columns.Add("ShuZhi", typeof(string));
            // Copies every value into string columns, so DBNull values become empty text in the
            // CSV.
            for (int i = 0; i < DtTi.Rows.Count; i++)
            {
                DataRow dr = DtTi1.NewRow();
                dr["TongDaoID"] = DtTi.Rows[i]["TongDaoID"].ToString();
                dr["XiangMuMingCheng"] = DtTi.Rows[i]["XiangMuMingCheng"].ToString();
                dr["TongDaoMingCheng"] = DtTi.Rows[i]["TongDaoMingCheng"].ToString();
                dr["XuHao"] = DtTi.Rows[i]["XuHao"].ToString();
                dr["ShuZhi"] = DtTi.Rows[i]["ShuZhi"].ToString();
                DtTi1.Rows.Add(dr);
            }
            #endregion
            //文件名称-----------------------------
            string WenJianMingChengtxt = "";
            WenJianMingCheng frmWJMC = new WenJianMingCheng();
            // A cancelled dialog leaves the name empty, and the check below then ends the export
            // without writing.
            if (frmWJMC.ShowDialog() == DialogResult.OK)
            {
                WenJianMingChengtxt = frmWJMC.WenJianMingChengtxt;
            }
            if (WenJianMingChengtxt == "")
            {
                return;
            }

            //文件名称结束-----------------------------

            folderBrowserDialog1.Description = QXZWenJianJia;
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            folderBrowserDialog1.ShowNewFolderButton = true;
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The ".csv" extension is added here. TableToCsv replaces characters that are not
            // allowed in file names.
            TableToCsv(DtTi1, folderBrowserDialog1.SelectedPath, WenJianMingChengtxt + ".csv");
            SystemMessageManager.ShowSystemMessage(DCChengGong);
        }
        #endregion


        #region 导入
        /// <summary>
        /// Reads a comma-separated GB2312 file whose first line names the columns, groups the rows
        /// into channel headers, and refuses the import if any resulting ID already exists.
        /// Otherwise it inserts all headers and details in one batch and refreshes the grid.
        /// </summary>
        private void btn_DaoRu_Click(object sender, EventArgs e)
        {

            try
            {
                //从文件中读取到文件数组-------------------
                DataTable DtWenJian = new DataTable();
                string daoruwenjian = "";
                OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
                OpenFileDialog1.Multiselect = true;
                OpenFileDialog1.Title = QXZWenJian;
                OpenFileDialog1.InitialDirectory = "D:\\";
                OpenFileDialog1.Filter = "CSV文件(*.csv)|*.csv|所有文件(*.*)|*.*";
                OpenFileDialog1.ShowHelp = true;

                if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    daoruwenjian = OpenFileDialog1.FileName;
                }
                else
                {
                    return;
                }

                FileStream fileStream = new FileStream(daoruwenjian, FileMode.Open);

                StreamReader sr = new StreamReader(fileStream, Encoding.GetEncoding("gb2312"));

                string str = "";

                bool isFirst = true;
                // Each line is split on every comma with no quote handling, so a quoted value
                // containing a comma is split across columns.
                while ((str = sr.ReadLine()) != null)
                {
                    string[] fields = str.Split(new char[] { ',' }, StringSplitOptions.None);
                    if (isFirst)
                    {
                        foreach (string item in fields)
                        {
                            DtWenJian.Columns.Add(item);
                        }
                        isFirst = false;
                    }
                    else
                    {
                        DataRow dr = DtWenJian.NewRow();
                        for (int i = 0; i < DtWenJian.Columns.Count; i++)
                        {
                            // Short lines are padded with empty strings, and fields beyond the
                            // header count are dropped.
                            dr[i] = i < fields.Length ? fields[i] : "";
                        }
                        DtWenJian.Rows.Add(dr);
                    }
                }
                sr.Close();
                fileStream.Close();

                #region   插入数据库

                // Shown during the insert and hidden again on every exit path below, including the
                // catch.
                plJiaZai.Visible = true;

                DataTable DtTi = new DataTable();
                DtTi.Columns.Add("TongDaoID", typeof(string));
                DtTi.Columns.Add("XiangMuMingCheng", typeof(string));
                DtTi.Columns.Add("TongDaoMingCheng", typeof(string));

                string chi = "";
                string str_TingDaoID = "";
                string str_ChuLi = "";
                string QZhui = "QD";
                // Reading the columns TongDaoID, XiangMuMingCheng, TongDaoMingCheng, XuHao and
                // ShuZhi by name throws if the file lacks one of them; the catch below reports it.
                for (int i = 0; i < DtWenJian.Rows.Count; i++)
                {
                    #region

                    // Compares only with the previous row, so a channel's rows must be adjacent to
                    // give one header. For example, IDs A, A, B, A give headers AQD, BQD, AQD.
                    if (chi != DtWenJian.Rows[i]["TongDaoID"].ToString() + QZhui)
                    {
                        DataRow dr = DtTi.NewRow();
                        chi = DtWenJian.Rows[i]["TongDaoID"].ToString() + QZhui;
                        str_TingDaoID = str_TingDaoID + "'" + ZhuanYi(DtWenJian.Rows[i]["TongDaoID"].ToString() + QZhui) + "',";
                        dr["TongDaoID"] = DtWenJian.Rows[i]["TongDaoID"].ToString() + QZhui;
                        dr["XiangMuMingCheng"] = DtWenJian.Rows[i]["XiangMuMingCheng"].ToString();
                        dr["TongDaoMingCheng"] = DtWenJian.Rows[i]["TongDaoMingCheng"].ToString();

                        DtTi.Rows.Add(dr);
                    }

                    #endregion
                }

                // A file with no data rows leaves the ID list empty, and Substring(0, -1) then
                // throws into the catch. If any ID is already stored, the matches are listed and
                // nothing is written.
                DataTable DtSQLIDS = SqlCommandExecuter.ExecuteQuery("select * from BD_YW_QDTongDao where TongDaoID in (" + str_TingDaoID.Substring(0, str_TingDaoID.Length - 1) + ")");
                if (DtSQLIDS.Rows.Count > 0)
                {
                    for (int z = 0; z < DtSQLIDS.Rows.Count; z++)
                    {
                        str_ChuLi = str_ChuLi + "'" + DtSQLIDS.Rows[z]["TongDaoID"].ToString() + "',";
                    }
                    SystemMessageManager.ShowSystemMessage(DQXiTongYCZ + "（" + str_ChuLi + "）" + QingJianCha);
                    plJiaZai.Visible = false;
                    return;
                }


                #region 存储数据到数据表
                // With xact_abort on, a runtime error in either insert aborts the whole
                // transaction.
                string SqStr = "set xact_abort on begin tran    ";
                SqStr += " insert into BD_YW_QDTongDao (TongDaoID,XiangMuMingCheng,TongDaoMingCheng,AddDateTime)( ";
                for (int i = 0; i < DtTi.Rows.Count; i++)
                {
                    SqStr += " select '" + ZhuanYi(DtTi.Rows[i]["TongDaoID"].ToString()) + "','" + ZhuanYi(DtTi.Rows[i]["XiangMuMingCheng"].ToString()) + "','" + ZhuanYi(DtTi.Rows[i]["TongDaoMingCheng"].ToString()) + "',getdate() union all ";
                }
                // Cuts the last "union all " (ten characters) and keeps the space before it. For
                // example, "select 'x' union all " becomes "select 'x' ".
                SqStr = SqStr.Substring(0, SqStr.Length - 10);
                SqStr += " )  ";
                // Headers and details are sent as one batch in one transaction. If the detail insert
                // fails, the header rows are rolled back as well.
                #endregion

                #region 存储明细数据

                SqStr += " insert into BD_YW_QDTongDaoMX (TongDaoID,XuHao,ShuZhi)( ";
                // Every file row becomes one detail row, with the same "QD"-suffixed ID as its
                // header. A file exported earlier therefore comes back with IDs such as AQD
                // becoming AQDQD.
                for (int i = 0; i < DtWenJian.Rows.Count; i++)
                {
                    SqStr += " select '" + ZhuanYi(DtWenJian.Rows[i]["TongDaoID"].ToString() + QZhui) + "','" + ZhuanYi(DtWenJian.Rows[i]["XuHao"].ToString()) + "','" + ZhuanYi(DtWenJian.Rows[i]["ShuZhi"].ToString()) + "' union all ";
                }
                SqStr = SqStr.Substring(0, SqStr.Length - 10);
                SqStr += " )  commit ";

                // Runs through the query helper; no result is read from it.
                SqlCommandExecuter.ExecuteQuery(SqStr);

                #endregion
                SystemMessageManager.ShowSystemMessage(SJDaoRuCG);
                plJiaZai.Visible = false;
                btn_ChaXun_Click(null, null);
                #endregion
            }
            catch (Exception ex)
            {
                // Shows the full exception text, stack included, not only the message.
                SystemMessageManager.ShowSystemMessage(ex.ToString());
                plJiaZai.Visible = false;
            }
        }

        #endregion

        #region 求导处理

        /// <summary>
        /// Collects the checked rows (id, channel name and project name) and opens TDChuLi with
        /// them, as long as no more than 12 are checked. Zero checked rows still opens the dialog
        /// with an empty table.
        /// </summary>
        private void btn_QiuDaoChuLi_Click(object sender, EventArgs e)
        {
            DataTable DtCelueGanRao1 = new DataTable();
            DtCelueGanRao1.Columns.Add("id", typeof(string));
            DtCelueGanRao1.Columns.Add("TongDaoMingCheng", typeof(string));
            DtCelueGanRao1.Columns.Add("XiangMuMingCheng", typeof(string));
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // Rows whose check box was never set have a null Value and are skipped. Values set
                // to the string "True" by the row-range button and boolean true both print as
                // "True".
                if (ConvertHelper.IsNull(this.dgv1.Rows[i].Cells["CheckBox"].Value)) { continue; }
                if (dgv1.Rows[i].Cells["CheckBox"].Value.ToString() == "True")
                {
                    DataRow dr = DtCelueGanRao1.NewRow();
                    dr["id"] = dgv1.Rows[i].Cells["id"].Value.ToString();
                    dr["TongDaoMingCheng"] = dgv1.Rows[i].Cells["TongDaoMingCheng"].Value.ToString();
                    dr["XiangMuMingCheng"] = dgv1.Rows[i].Cells["XiangMuMingCheng"].Value.ToString();
                    DtCelueGanRao1.Rows.Add(dr);
                }
            }

            // Above 12 selected channels (the dialog has 12 charts) a message is shown instead.
            if (DtCelueGanRao1.Rows.Count > 12)
            {
                SystemMessageManager.ShowSystemMessage(DQZuiDuoChuLiXianDuan);
                return;
            }

            // The string "曲线" is passed to TDChuLi as it stands, together with the collected rows.
            TDChuLi frmTDChuLi = new TDChuLi("曲线", DtCelueGanRao1);

            frmTDChuLi.ShowDialog();
        }
        #endregion

        #region 选择
        /// <summary>
        /// Checks grid rows by a 1-based, inclusive range from the two text boxes, after clearing
        /// every other check.
        /// </summary>
        private void btn_XuanZe_Click(object sender, EventArgs e)
        {
            int congHang = ConvertHelper.ToInt32(txtXZCong.Text);
            int daoHang = ConvertHelper.ToInt32(txtXZDao.Text);

            // Rejects a start below 1 and a start after the end.
            if (congHang < 1 || congHang > daoHang)
            {
                SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                return;
            }
            // Rejects only a range that lies wholly past the last row; a range that runs past the
            // end is clipped by the loop below.
            if (congHang > dgv1.Rows.Count && daoHang > dgv1.Rows.Count)
            {
                SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                return;
            }
            // Clears every row first, so the new range replaces any earlier selection instead of
            // adding to it.
            for (int j = 0; j < this.dgv1.Rows.Count; j++)
            {
                dgv1.Rows[j].Cells["CheckBox"].Value = "False";
            }
            // For example, with 5 rows and a range of 3 to 9, indexes 2 to 4 are checked, which
            // are rows 3 to 5.
            for (int i = congHang - 1; i < daoHang && i < dgv1.Rows.Count; i++)
            {
                dgv1.Rows[i].Cells["CheckBox"].Value = "True";
            }
        }
        #endregion

        /// <summary>
        /// Writes a header line of column names and then one line per row that is not deleted, each
        /// ended with "\n" and encoded as GB2312. A table with no columns makes the header
        /// Substring throw.
        /// </summary>
        public static void TableToCsv(DataTable dt, string directoryName, string fileName)
        {

            // Swaps characters that are not allowed in Windows file names for their full-width
            // forms; for example, a/b:c becomes a／b：c. Only the file name is changed, not the
            // directory.
            fileName = fileName.Replace("\\", "＼");
            fileName = fileName.Replace("/", "／");
            fileName = fileName.Replace(":", "：");
            fileName = fileName.Replace("*", "＊");

            fileName = fileName.Replace("?", "？");
            fileName = fileName.Replace("<", "＜");
            fileName = fileName.Replace(">", "＞");
            fileName = fileName.Replace("|", "｜");


            string strLine = "";


            #region
            // FileMode.Create replaces any existing file of the same name without asking.
            FileStream fileStream = new FileStream(directoryName + "\\" + fileName, FileMode.Create);

            // GB2312, the encoding the import reads.
            StreamWriter sw = new StreamWriter(new BufferedStream(fileStream), System.Text.Encoding.GetEncoding("gb2312"));

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                strLine = strLine + dt.Columns[i].ColumnName + ",";
            }
            // Drops the trailing comma; for example, columns A and B give the line "A,B\n".
            strLine = strLine.Substring(0, strLine.Length - 1) + "\n";
            sw.Write(strLine);

            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    string strLine1 = "";
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Commas inside values are removed, not quoted, so the value 1,5 is
                        // written as 15 and keeps the column count intact.
                        strLine1 = strLine1 + row[i].ToString().Replace(",", "") + ",";
                    }
                    strLine1 = strLine1.Substring(0, strLine1.Length - 1) + "\n";
                    sw.Write(strLine1);
                }
            }

            // Closing the writer flushes the BufferedStream; closing the stream after that has
            // nothing left to write.
            sw.Close();
            fileStream.Close();


            #endregion
        }

        #region 删除
        /// <summary>
        /// Deletes every checked channel, both the header row and all its detail rows, then shows a
        /// message and queries again.
        /// </summary>
        private void btn_ShanChu_Click(object sender, EventArgs e)
        {
            #region 删除选中的
            string YiXuanZe_SQL = "";

            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                if (ConvertHelper.IsNull(this.dgv1.Rows[i].Cells["CheckBox"].Value)) { continue; }
                if (dgv1.Rows[i].Cells["CheckBox"].Value.ToString() == "True")
                {
                    YiXuanZe_SQL = YiXuanZe_SQL + "'" + ZhuanYi(dgv1.Rows[i].Cells["id"].Value.ToString()) + "',";
                }
            }

            #endregion

            // An empty list means no row was checked, so nothing is sent to the database.
            if (YiXuanZe_SQL == "")
            {
                SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                return;
            }
            // Both deletes go in one batch between begin tran and commit, and use the same quoted
            // ID list.
            SqlCommandExecuter.ExecuteQuery("begin tran    " +
                "delete from BD_YW_QDTongDao where TongDaoID in (" + YiXuanZe_SQL.Substring(0, YiXuanZe_SQL.Length - 1) + ") " +
                "delete from BD_YW_QDTongDaoMX where TongDaoID in (" + YiXuanZe_SQL.Substring(0, YiXuanZe_SQL.Length - 1) + ") commit");

            SystemMessageManager.ShowSystemMessage(ShanChuChengGong);
            // Querying again removes the deleted rows from the grid and clears the check boxes,
            // because the grid is rebound.
            btn_ChaXun_Click(null, null);
        }
        #endregion
    }
}
