/*
 * Manages smoothing channels stored as a header table and a detail table of numbered values, shown
 * in a grid that supports search, checkbox selection, CSV export and import, deletion, and handing
 * a selection to a derivative-processing form. The constructor loads the language pack, which
 * fills the captions, fonts and the message strings that every handler later shows, and then runs
 * the search once so the grid starts filled. Search is the shared refresh step: reset, import and
 * delete all finish by calling it. Export and import use the same column layout and the gb2312
 * encoding, so a file written by TableToCsv can be read back by the import handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using ClassLibrary.UserClass;
using ClassLibrary;
using System.IO;

namespace CALDERA {
    public partial class PHTongDaoGuanLi: Form {
        public PHTongDaoGuanLi() {
			//构造函数.
			InitializeComponent();
            // Turning off auto-generation keeps the grid to the designer columns, each bound
            // through its DataPropertyName, so extra columns returned by "select *" stay hidden.
            dgv1.AutoGenerateColumns = false;
            DataGridViewStyleHelper.SetGridStyle(dgv1, "CheckBox");
            // The language pack must load before the first query so that an error during that
            // query is reported in the loaded fonts and captions.
            JiaZaiYuYanBao();
			// The handlers never read sender or e, so passing nulls is enough to run the initial
			// search.
			btn_ChaXun_Click(null, null);
        }
        /// <summary>
        /// Reads the language pack rows as key/value pairs (BianHao to NeiRong) and applies them to
        /// captions, column headers, fonts and the message fields; any key that is missing leaves
        /// the designer text or an empty message string in place.
        /// </summary>
        private void JiaZaiYuYanBao() {
            dt = Globalspace.YuYanBao;
            string LieBiaoZiTi = "宋体";
            int LieBiaoZiHao = 10;
            // A first pass finds the font name and size before anything is styled, so the second
            // pass uses the final values whatever the row order; without them it uses 宋体 at size
            // 10.
            for(int i = 0; i < dt.Rows.Count; i++) {
                if(dt.Rows[i]["BianHao"].ToString() == "ZiTi") {
                    LieBiaoZiTi = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "ZiHao") {
                    // The ZiHao value must be an integer string, because int.Parse throws on
                    // anything else and that would stop the form from being built.
                    LieBiaoZiHao = int.Parse(dt.Rows[i]["NeiRong"].ToString());
                }
            }
            this.dgv1.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
            this.txtXiangMuMingCheng.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
            this.txtTongDaoMingCheng.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
            this.txtXZCong.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
            this.txtXZDao.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
            for(int i = 0; i < dt.Rows.Count; i++) {
                if(dt.Rows[i]["BianHao"].ToString() == "MenuItemPHTongDaoGL") {
                    this.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                if(dt.Rows[i]["BianHao"].ToString() == "XiangMuMingCheng") {
                    this.lblXiangMuMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.lblXiangMuMingCheng.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                if(dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng") {
                    this.lblTongDaoMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.lblTongDaoMingCheng.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                if(dt.Rows[i]["BianHao"].ToString() == "ChaXun") {
                    this.btn_ChaXun.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btn_ChaXun.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                if(dt.Rows[i]["BianHao"].ToString() == "ChongZhi") {
                    this.btn_ChongZhi.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btn_ChongZhi.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                if(dt.Rows[i]["BianHao"].ToString() == "DaoChu") {
                    this.btn_DaoChu.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btn_DaoChu.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                if(dt.Rows[i]["BianHao"].ToString() == "DaoRu") {
                    this.btn_DaoRu.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btn_DaoRu.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                if(dt.Rows[i]["BianHao"].ToString() == "QDChuLi") {
                    this.btn_QiuDaoChuLi.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btn_QiuDaoChuLi.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                if(dt.Rows[i]["BianHao"].ToString() == "ShanChu") {
                    this.btn_ShanChu.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btn_ShanChu.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                if(dt.Rows[i]["BianHao"].ToString() == "XuanZeHangCong") {
                    this.lblXuanZeHangCong.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.lblXuanZeHangCong.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                if(dt.Rows[i]["BianHao"].ToString() == "XuanZeHangDao") {
                    this.lblXuanZeHangDao.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.lblXuanZeHangDao.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                if(dt.Rows[i]["BianHao"].ToString() == "XuanZe") {
                    this.btn_XuanZe.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btn_XuanZe.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                if(dt.Rows[i]["BianHao"].ToString() == "JiaZaiZhong") {
                    this.plJiaZai.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.plJiaZai.Font = new Font(LieBiaoZiTi, LieBiaoZiHao);
                }
                // The key XuZe also sets the button caption above, so the button and the checkbox
                // column header always share the same text.
                if(dt.Rows[i]["BianHao"].ToString() == "XuanZe") {
                    this.CheckBox.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "ID") {
                    this.id.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng") {
                    this.TongDaoMingCheng.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "XiangMuMingCheng") {
                    this.XiangMuMingCheng.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "AddShiJian") {
                    this.addDateTime.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "MessageXuanZeJiLu") {
                    MessageXuanZeJiLu = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "QXZDaoChuShuJu") {
                    QXZDaoChuShuJu = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "QXZWenJianJia") {
                    QXZWenJianJia = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "DCChengGong") {
                    DCChengGong = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "QXZWenJian") {
                    QXZWenJian = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "DQXiTongYCZ") {
                    DQXiTongYCZ = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "QingJianCha") {
                    QingJianCha = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "SJDaoRuCG") {
                    SJDaoRuCG = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "DQZuiDuoChuLiXianDuan") {
                    DQZuiDuoChuLiXianDuan = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "QXZZhengQueFW") {
                    QXZZhengQueFW = dt.Rows[i]["NeiRong"].ToString();
                }
                if(dt.Rows[i]["BianHao"].ToString() == "ShanChuChengGong") {
                    ShanChuChengGong = dt.Rows[i]["NeiRong"].ToString();
                }
            }
        }

        /// <summary>
        /// Builds a query that always starts with "where 1=1", so each optional filter can be
        /// appended with " and " whatever the other filter holds; both filters are parameterized
        /// LIKE matches.
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e) {
			try {
                string sqlTongDao = "select * from BD_YW_PHTongDao where 1=1 ";
                List<SqlParameter> paras = new List<SqlParameter>();
                if(txtXiangMuMingCheng.Text.Trim() != "") {
                    sqlTongDao += " and XiangMuMingCheng like @XiangMuMingCheng";
                    // The emptiness test trims, but the parameter keeps the raw text, so an input
                    // of "abc " searches for "%abc %" and does not match "abc" followed directly
                    // by other text.
                    paras.Add(new SqlParameter("@XiangMuMingCheng", "%" + txtXiangMuMingCheng.Text + "%"));
                }
                if(txtTongDaoMingCheng.Text.Trim() != "") {
                    sqlTongDao += " and TongDaoMingCheng like @TongDaoMingCheng";
                    paras.Add(new SqlParameter("@TongDaoMingCheng", "%" + txtTongDaoMingCheng.Text + "%"));
                }
				// Newest channels come first, which is the order the row-range selection counts
				// from.
				sqlTongDao += "  order by AddDateTime desc ";
                DataTable tbl = SqlCommandExecuter.ExecuteQuery(sqlTongDao, paras.ToArray());
                this.dgv1.DataSource = tbl;
			} catch(Exception ex) {
				SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
			}
		}

		/// <summary>
		/// Clearing both filters before searching makes the search return every channel.
		/// </summary>
		private void btn_ChongZhi_Click(object sender, EventArgs e) {
            txtTongDaoMingCheng.Text = "";
            txtXiangMuMingCheng.Text = "";
            btn_ChaXun_Click(null, null);
        }

		/// <summary>
		/// Exports the checked channels together with their detail values to a CSV file, asking
		/// first for a file name and then for a folder.
		/// </summary>
		private void btn_DaoChu_Click(object sender, EventArgs e) {
            int cou = 0;
            string id = "";
            DataTable dtOut1, dtOut;
            if(this.dgv1.Rows.Count > 0) {
				for(int j = 0; j < this.dgv1.Rows.Count; j++) {
					// EditedFormattedValue also counts a checkbox that is still being edited, so a
					// tick the user has just made is seen even before it is committed to the cell.
					if(this.dgv1.Rows[j].Cells["CheckBox"].EditedFormattedValue.ToString() == "True") {
						// Each ID is wrapped in quotes with embedded quotes doubled, which builds
						// an IN list: three checked IDs a, b and c give "'a','b','c'," and the
						// Substring below drops the final comma.
						id = id + "'" + this.dgv1.Rows[j].Cells["id"].Value.ToString().Replace("'", "''") + "',";
						cou++;
					}
				}
			}
			if(cou == 0) {
				SystemMessageManager.ShowSystemMessage(QXZDaoChuShuJu);
				return;
			}
			id = id.Substring(0, id.Length - 1);
            // The left join returns one output row for each detail row; a channel with no detail
            // rows still gives one row, with empty XuHao and ShuZhi.
            string sqlTongDao = "select a.TongDaoID,a.XiangMuMingCheng,a.TongDaoMingCheng,b.XuHao,b.ShuZhi from dbo.BD_YW_PHTongDao a left join BD_YW_PHTongDaoMX b on a.TongDaoID=b.TongDaoID where a.TongDaoID in (" + id + ")";
			dtOut1 = SqlCommandExecuter.ExecuteQuery(sqlTongDao);
            // Every value is copied as a string, so DBNull from the left join becomes an empty
            // cell rather than a typed null.
            dtOut = new DataTable();
            dtOut.Columns.Add("TongDaoID", typeof(string));
            dtOut.Columns.Add("XiangMuMingCheng", typeof(string));
            dtOut.Columns.Add("TongDaoMingCheng", typeof(string));
            dtOut.Columns.Add("XuHao", typeof(string));
            dtOut.Columns.Add("ShuZhi", typeof(string));
            for(int j = 0; j < dtOut1.Rows.Count; j++) {
                DataRow dr = dtOut.NewRow();
                dr["TongDaoID"] = dtOut1.Rows[j]["TongDaoID"].ToString();
                dr["XiangMuMingCheng"] = dtOut1.Rows[j]["XiangMuMingCheng"].ToString();
                dr["TongDaoMingCheng"] = dtOut1.Rows[j]["TongDaoMingCheng"].ToString();
                dr["XuHao"] = dtOut1.Rows[j]["XuHao"].ToString();
                dr["ShuZhi"] = dtOut1.Rows[j]["ShuZhi"].ToString();
                dtOut.Rows.Add(dr);
            }
            string MRFilePath = "";
            WenJianMingCheng fr = new WenJianMingCheng();
            if(fr.ShowDialog() == DialogResult.OK) {
                MRFilePath = fr.WenJianMingChengtxt;
            }
            // An empty name, whether the dialog was cancelled or returned blank, ends the export
            // before the folder dialog appears.
            if(MRFilePath == "") {
                return;
            }
			folderBrowserDialog1.Description = QXZWenJianJia;            
			folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
			folderBrowserDialog1.ShowNewFolderButton = true;
			if(folderBrowserDialog1.ShowDialog() != DialogResult.OK) {
				return;
			}
            // The ".csv" extension is always added here, so the name dialog should supply only the
            // base name.
            TableToCsv(dtOut, folderBrowserDialog1.SelectedPath, MRFilePath + ".csv");
            SystemMessageManager.ShowSystemMessage(DCChengGong);
        }
        /// <summary>
        /// Imports channels from a CSV file whose header row must contain TongDaoID,
        /// XiangMuMingCheng, TongDaoMingCheng, XuHao and ShuZhi; the file is rejected if any
        /// resulting ID already exists, and otherwise header and detail rows are inserted in one
        /// transaction.
        /// </summary>
        private void btn_DaoRu_Click(object sender, EventArgs e) {
            try {
                DataTable Dt = new DataTable();
                //配置对话框
                string strOpenFileName = "";
                // Multiselect is enabled, but only FileName, the first chosen file, is read.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                //是否支持多选
                openFileDialog.Multiselect = true;
                //对话框标题
                openFileDialog.Title = QXZWenJian;
                //文件初始路径
                openFileDialog.InitialDirectory = @"D:\";
                //文件选择格式
                openFileDialog.Filter = "CSV文件(*.csv)|*.csv|所有文件(*.*)|*.*";
                //如果有帮助按钮，设为true按钮就会显示帮助
                openFileDialog.ShowHelp = true;
                if(openFileDialog.ShowDialog() == DialogResult.OK) {
                    //获取文件路径信息
                    strOpenFileName = openFileDialog.FileName;
                } else {
                    return;
                }

                FileStream fs = new FileStream(strOpenFileName, System.IO.FileMode.Open);
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("gb2312"));
                string strLine = "";
                bool IsColumns = true;
                while((strLine = sr.ReadLine()) != null) {
                    // Fields are split on every comma with no quote handling; a line with fewer
                    // fields than the header fills the missing cells with empty strings, and extra
                    // fields are ignored.
                    string[] aryLine = strLine.Split(new char[] { ',' }, StringSplitOptions.None);
                    if(IsColumns) {
                        //创建Datatable表的列
                        foreach(string tableColumn in aryLine) {
                            // The first line supplies the column names; a repeated name makes
                            // Columns.Add throw, and a missing required name makes the lookups
                            // below throw, and the catch reports either case.
                            Dt.Columns.Add(tableColumn);
                        }
                        IsColumns = false;
                        continue;
                    }
                    DataRow dr = Dt.NewRow();
                    for(int j = 0; j < Dt.Columns.Count; j++) {
                        dr[j] = j < aryLine.Length ? aryLine[j] : "";
                    }
                    //往数据表里面增加一行
                    Dt.Rows.Add(dr);
                }
                sr.Close();
                fs.Close();
                // The loading label stays visible until one of the return paths or the catch hides
                // it again.
                this.plJiaZai.Visible = true;
                DataTable dtOut = new DataTable();
                dtOut.Columns.Add("TongDaoID", typeof(string));
                dtOut.Columns.Add("XiangMuMingCheng", typeof(string));
                dtOut.Columns.Add("TongDaoMingCheng", typeof(string));
                string shuzitmep = "";
                string TongDaoID = "";
                string CuoWuXianShi = "";
                string tmpPH="PH";
                // A new header row is created only when the ID differs from the previous row, so
                // the detail lines of one channel must be consecutive: IDs A, A, B give the two
                // channels APH and BPH.
                for(int j = 0; j < Dt.Rows.Count; j++) {
                    if(shuzitmep != Dt.Rows[j]["TongDaoID"].ToString() + tmpPH) {
                        DataRow dr = dtOut.NewRow();
                        shuzitmep = Dt.Rows[j]["TongDaoID"].ToString() + tmpPH;
                        // The "PH" suffix is added to every ID taken from the file, including IDs
                        // that already end with it, so an exported ID X1PH would be imported as
                        // X1PHPH.
                        TongDaoID = TongDaoID + "'" + (Dt.Rows[j]["TongDaoID"].ToString() + tmpPH).Replace("'", "''") + "',";
                        dr["TongDaoID"] = Dt.Rows[j]["TongDaoID"].ToString() + tmpPH;
                        dr["XiangMuMingCheng"] = Dt.Rows[j]["XiangMuMingCheng"].ToString();
                        dr["TongDaoMingCheng"] = Dt.Rows[j]["TongDaoMingCheng"].ToString();
                        dtOut.Rows.Add(dr);
                    }
                }
                //判断ID是否重复
                string sqlHeThong = "select * from BD_YW_PHTongDao where TongDaoID in (" + TongDaoID.Substring(0, TongDaoID.Length - 1) + ")";
                DataTable dtHeThong = SqlCommandExecuter.ExecuteQuery(sqlHeThong);
                // If any ID already exists, nothing is inserted; all clashing IDs are listed in
                // one message so they can be removed from the file together.
                if(dtHeThong.Rows.Count > 0) {
                    for(int j = 0; j < dtHeThong.Rows.Count; j++) {
                        CuoWuXianShi = CuoWuXianShi + "'" + dtHeThong.Rows[j]["TongDaoID"].ToString() + "',";
                    }
                    SystemMessageManager.ShowSystemMessage(DQXiTongYCZ + "（" + CuoWuXianShi + "）" + QingJianCha);
                    this.plJiaZai.Visible = false;
                    return;
                }
                // With xact_abort on, SQL Server rolls back the whole transaction after any
                // runtime error, so the header and detail inserts succeed or fail together.
                string sql = "set xact_abort on begin tran    ";
                sql += " insert into BD_YW_PHTongDao (TongDaoID,XiangMuMingCheng,TongDaoMingCheng,AddDateTime)( ";
                for(int j = 0; j < dtOut.Rows.Count; j++) {
                    // Each row becomes a "select ... union all" term with its quotes doubled, and
                    // all rows are inserted by one statement; AddDateTime comes from the server
                    // clock.
                    sql = sql + " select '" + dtOut.Rows[j]["TongDaoID"].ToString().Replace("'", "''") + "','" + dtOut.Rows[j]["XiangMuMingCheng"].ToString().Replace("'", "''") +
                        "','" + dtOut.Rows[j]["TongDaoMingCheng"].ToString().Replace("'", "''") + "',getdate() union all ";
                }
                // The trailing " union all " is 11 characters, so removing 10 drops "union all "
                // and leaves a harmless trailing space before the closing parenthesis.
                sql = sql.Substring(0, sql.Length - 10);
                sql += " ) ";
                sql += " insert into BD_YW_PHTongDaoMX (TongDaoID,XuHao,ShuZhi)( ";
                // Detail rows come straight from the file lines, one per line, and take the same
                // "PH" suffix so that they match the header IDs inserted above.
                for(int j = 0; j < Dt.Rows.Count; j++) {
                    sql = sql + " select '" + (Dt.Rows[j]["TongDaoID"].ToString() + tmpPH).Replace("'", "''") + "','" + Dt.Rows[j]["XuHao"].ToString().Replace("'", "''") +
                        "','" + Dt.Rows[j]["ShuZhi"].ToString().Replace("'", "''") + "' union all ";
                }
                sql = sql.Substring(0, sql.Length - 10);
                sql += " )  commit ";
                SqlCommandExecuter.ExecuteQuery(sql);
                SystemMessageManager.ShowSystemMessage(SJDaoRuCG);
                this.plJiaZai.Visible = false;
                // The grid is refreshed with the current filters, so the new channels are shown
                // only if they match those filters.
                btn_ChaXun_Click(null, null);
            } catch(Exception mm) {
                SystemMessageManager.ShowSystemMessage(mm.ToString());
                this.plJiaZai.Visible = false;
            }
        }
		/// <summary>
		/// Passes at most 12 checked channels to TDChuLi in derivative mode as a table of id,
		/// channel name and project name.
		/// </summary>
		private void btn_QiuDaoChuLi_Click(object sender, EventArgs e) {
			DataTable dtNew = new DataTable();
			dtNew.Columns.Add("id", typeof(string));  
			dtNew.Columns.Add("TongDaoMingCheng", typeof(string));
			dtNew.Columns.Add("XiangMuMingCheng", typeof(string));
			for(int i = 0; i < dgv1.Rows.Count; i++) {
				// Only the committed cell Value is read, unlike export, so a checkbox still in
				// edit mode is not counted here.
				if(!ConvertHelper.IsNull(this.dgv1.Rows[i].Cells["CheckBox"].Value)) {
					if(this.dgv1.Rows[i].Cells["CheckBox"].Value.ToString() == "True") {
						DataRow dr = dtNew.NewRow();
						dr["id"] = dgv1.Rows[i].Cells["id"].Value.ToString();
						dr["TongDaoMingCheng"] = dgv1.Rows[i].Cells["TongDaoMingCheng"].Value.ToString();
						dr["XiangMuMingCheng"] = dgv1.Rows[i].Cells["XiangMuMingCheng"].Value.ToString();
						dtNew.Rows.Add(dr);
					}
				}
			}
			// Twelve is the limit: selecting 13 rows shows the limit message and opens nothing,
			// while selecting 0 to 12 rows opens the form.
			if(dtNew.Rows.Count > 12) {
				SystemMessageManager.ShowSystemMessage(DQZuiDuoChuLiXianDuan);
				return;
			}
			TDChuLi fr = new TDChuLi("求导", dtNew);
			fr.ShowDialog();
        }

        /// <summary>
        /// Checks a block of rows by their 1-based grid positions and unchecks every other row.
        /// </summary>
        private void btn_XuanZe_Click(object sender, EventArgs e) {
            int min = ConvertHelper.ToInt32(txtXZCong.Text);
            int max = ConvertHelper.ToInt32(txtXZDao.Text);
            if(min > max) {
                SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                return;
            }
            // The range must lie within 1 and the row count; with 10 rows, 3 to 5 passes and
            // checks indexes 2, 3 and 4, while 0 to 4 or 8 to 11 is rejected.
            if(min < 1 || (max) > dgv1.Rows.Count) {
                SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                return;
            }
            for(int i = 0; i < dgv1.Rows.Count; i++) {
                // Setting the string "False" or "True" works with the other handlers, which
                // compare Value.ToString() with "True".
                dgv1.Rows[i].Cells["CheckBox"].Value = "False";
            }
            for(int i = (min - 1); i < max; i++) {
                dgv1.Rows[i].Cells["CheckBox"].Value = "True";
            }
        }
        /// <summary>
        /// Writes a DataTable as a gb2312 CSV file, with a header line and one line per row, each
        /// line ending in "\n".
        /// </summary>
        public static void TableToCsv(DataTable dt, string mFilePath, string mFileName) {
            // Characters that Windows does not allow in file names are swapped for their
            // full-width forms, so a name such as "a/b" is saved as "a／b" instead of being read as
            // a folder path.
            mFileName = mFileName.Replace(@"\", @"＼");
            mFileName = mFileName.Replace(@"/", @"／");
            mFileName = mFileName.Replace(@":", @"：");
            mFileName = mFileName.Replace(@"*", @"＊");
            mFileName = mFileName.Replace(@"?", @"？");
            mFileName = mFileName.Replace(@"<", @"＜");
            mFileName = mFileName.Replace(@">", @"＞");
            mFileName = mFileName.Replace(@"|", @"｜");
            string colname = "";
            // FileMode.Create overwrites any file that already has the same name in the folder.
            FileStream objFileStream = new FileStream(mFilePath + "\\" + mFileName, FileMode.Create);
            StreamWriter objStreamWriter = new StreamWriter(new BufferedStream(objFileStream), System.Text.Encoding.GetEncoding("gb2312"));
            //写列名+换行;
            for(int i = 0; i < dt.Columns.Count; i++) {
                colname += dt.Columns[i].ColumnName + ",";
            }
            colname = colname.Substring(0, colname.Length - 1) + "\n";
            objStreamWriter.Write(colname);
            //写内容
            foreach(DataRow objDataRow in dt.Rows) {
                // Rows marked as deleted are skipped; reading their values through the indexer
                // would throw.
                if(objDataRow.RowState != DataRowState.Deleted) {
                    string stringData = "";
                    for(int j = 0; j < dt.Columns.Count; j++) {
                        // Commas are removed from values because fields are not quoted, which
                        // keeps every line at the header's column count when read back by the
                        // comma split on import.
                        stringData += objDataRow[j].ToString().Replace(",", "") + ",";
                    }
                    // The substring drops the last separator, so a row with values 1, A and 5 is
                    // written as "1,A,5\n".
                    stringData = stringData.Substring(0, stringData.Length - 1) + "\n";  //列值+换行
                    objStreamWriter.Write(stringData);//写内容+换行
                }
            }
            objStreamWriter.Close();
            objFileStream.Close();
        }
        /// <summary>
        /// Deletes the checked channels from the header table and their detail rows from the detail
        /// table in one transaction, then refreshes the grid.
        /// </summary>
        private void btn_ShanChu_Click(object sender, EventArgs e) {
            string ids = "";
            for(int i = 0; i < this.dgv1.Rows.Count; i++) {
                if(!ConvertHelper.IsNull(this.dgv1.Rows[i].Cells["CheckBox"].Value)) {
                    if(this.dgv1.Rows[i].Cells["CheckBox"].Value.ToString() == "True") {
                        ids += "'" + this.dgv1.Rows[i].Cells["id"].Value.ToString().Replace("'", "''") + "',";
                    }
                }
            }
            // An empty ID list means no row is checked, so the handler shows the selection prompt
            // and runs no SQL.
            if(ids == "") {
                SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                return;
            }
            string sql = "begin tran    ";
            // The same quoted IN list, without its final comma, drives both deletes, so header and
            // detail rows are removed for exactly the same IDs.
            sql += "delete from BD_YW_PHTongDao where TongDaoID in (" + ids.Substring(0, ids.Length - 1) + ") ";
            sql += "delete from BD_YW_PHTongDaoMX where TongDaoID in (" + ids.Substring(0, ids.Length - 1) + ") ";
            sql += "commit";
            SqlCommandExecuter.ExecuteQuery(sql);
            SystemMessageManager.ShowSystemMessage(ShanChuChengGong);
            btn_ChaXun_Click(null, null);
        }
    }
}
