/*
 * A window for editing the rows of table BD_JC_TongDao in a grid. On load it applies captions and
 * a font from Globalspace.YuYanBao, then binds the grid to a query of that table. Saving copies
 * every grid cell into a string-only DataTable and replaces the whole table in one transaction
 * with a parameterized batch insert. It then shows a message and reloads. Refresh reruns the load
 * step, and exit disposes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CALDERA.Properties;
using ClassLibrary;
using ClassLibrary.UserClass;

namespace CALDERA
{
	public class TongTaoSheZhi : ClassLibrary.UserClass.Window
	{
		private System.ComponentModel.IContainer components;
		private DataGridView dgv1;
		private ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton saveToolStripButton;
		private System.Windows.Forms.ToolStripButton referhToolStripButton;
		private System.Windows.Forms.ToolStripButton TuiChuStripButton;

		/// <summary>
		/// Grid columns bind by DataPropertyName to the columns of the load query. GetDgvToTable
		/// names its columns after each column's Name, so the save code's lookups such as "XuHao"
		/// depend on these designer names.
		/// </summary>
		DataGridViewTextBoxColumn id;
		DataGridViewTextBoxColumn XuHao;
		DataGridViewTextBoxColumn TongDaoMingCheng;
		DataGridViewTextBoxColumn YanSe;
		DataGridViewTextBoxColumn XianDuan;
		DataGridViewTextBoxColumn KuanDu;
		DataGridViewTextBoxColumn JianGe;
		DataGridViewTextBoxColumn XDanWei;
		DataGridViewTextBoxColumn XCong;
		DataGridViewTextBoxColumn XDao;
		DataGridViewTextBoxColumn YDanWei;
		DataGridViewTextBoxColumn YCong;
		DataGridViewTextBoxColumn YDao;

		/// <summary>
		/// Text shown after a save. It stays empty until JiaZaiYuYanBao finds a "BaoCunChengGong"
		/// row.
		/// </summary>
		string BaoCunChengGong = "";

		/// <summary>
		/// 不能用static
		/// </summary>
		public DataTable dt = new DataTable();



		public TongTaoSheZhi()
		{
			InitializeComponent();
		}

		private void saveToolStripButton_Click(object sender, EventArgs e)
		{
			#region
			try
			{
				DataTable dtComResult = GetDgvToTable(this.dgv1);

				// With xact_abort on, any error rolls back the whole transaction, so the delete
				// and the inserts succeed or fail together.
				string strsql = "set xact_abort on  begin tran  delete from  BD_JC_TongDao  ";
				strsql += " insert into BD_JC_TongDao (XuHao,TongDaoMingCheng,YanSe,XianDuan,KuanDu,JianGe,XDanWei,XCong,XDao,YDanWei,YCong,YDao)( ";
				List<SqlParameter> parameters = new List<SqlParameter>();

				// An empty grid sends no SQL at all, so the table is not cleared, yet the success
				// message below still appears.
				if (dtComResult.Rows.Count > 0)
				{
					for (int i = 0; i < dtComResult.Rows.Count; i++)
					{
						string _XuHao = dtComResult.Rows[i]["XuHao"].ToString();
						string _TongDaoMingCheng = dtComResult.Rows[i]["TongDaoMingCheng"].ToString();
						string _YanSe = dtComResult.Rows[i]["YanSe"].ToString();
						string _XianDuan = dtComResult.Rows[i]["XianDuan"].ToString();
						string _KuanDu = dtComResult.Rows[i]["KuanDu"].ToString();
						string _JianGe = dtComResult.Rows[i]["JianGe"].ToString();
						string _XDanWei = dtComResult.Rows[i]["XDanWei"].ToString();
						string _XCong = dtComResult.Rows[i]["XCong"].ToString();
						string _XDao = dtComResult.Rows[i]["XDao"].ToString();
						string _YDanWei = dtComResult.Rows[i]["YDanWei"].ToString();
						string _YCong = dtComResult.Rows[i]["YCong"].ToString();
						string _YDao = dtComResult.Rows[i]["YDao"].ToString();
						#region
						string[] values = { _XuHao, _TongDaoMingCheng, _YanSe, _XianDuan, _KuanDu, _JianGe, _XDanWei, _XCong, _XDao, _YDanWei, _YCong, _YDao };
						strsql += " select ";
						for (int j = 0; j < values.Length; j++)
						{
							// Names are unique per row and column; for example, row 1, column 2
							// becomes @p1_2. Each row becomes "select @pi_0,...,@pi_11", and the
							// rows are joined by "union all".
							string name = "@p" + i + "_" + j;
							strsql += (j == 0 ? "" : ",") + name;
							parameters.Add(new SqlParameter(name, values[j]));
						}
						strsql += " union all ";
						#endregion
					}
					// The trailing " union all " is 11 characters long. Cutting 10 removes "union
					// all " and leaves a harmless space before the closing parenthesis.
					strsql = strsql.Substring(0, strsql.Length - 10);
					strsql += " )  commit ";

					// Every parameter is a string, so the server converts values to the column
					// types; a cell that doesn't convert makes the batch fail and roll back.
					SqlCommandExecuter.ExecuteQuery(strsql, parameters.ToArray());
				}
				SystemMessageManager.ShowSystemMessage(this.BaoCunChengGong); //保存成功
				// The grid is reloaded so it shows the rows as stored rather than as typed.
				TongTaoSheZhi_Load(null, null);
			}
			catch (Exception ex)
			{
				// Failures are only reported as messages and are not rethrown, so the form stays
				// open with the user's edits intact.
				SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
			}
			#endregion
		}
		private void TongTaoSheZhi_Load(object sender, EventArgs e)
		{
			#region
			try
			{
				JiaZaiYuYanBao();
				// The query does not select id, so the hidden id column stays empty and is
				// inserted as nothing.
				DataTable dtBS = SqlCommandExecuter.ExecuteQuery("select XuHao, TongDaoMingCheng,YanSe,XianDuan ,KuanDu ,JianGe ,XDanWei ,XCong  ,XDao ,YDanWei ,YCong ,YDao  from BD_JC_TongDao  ");

				this.dgv1.DataSource = dtBS;
			}
			catch (Exception ex)
			{
				SystemMessageManager.ShowSystemMessage(ex.Message.ToString());
			}
			#endregion
		}
		/// <summary>
		/// 加载语言包
		/// </summary>
		private void JiaZaiYuYanBao()
		{
			// Each load replaces dt with the shared language table, whose rows pair a BianHao key
			// with its NeiRong text.
			dt = Globalspace.YuYanBao;
			// These defaults apply when no ZiTi or ZiHao row exists. A non-numeric ZiHao makes
			// int.Parse throw, and the load handler's catch reports it.
			string ZiTi = "宋体";
			int ZiHao = 10;
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				#region
				if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")
				{
					ZiTi = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
				{
					ZiHao = int.Parse(dt.Rows[i]["NeiRong"].ToString());
				}

				#endregion
			}
			// The first pass has to finish so the font is known before any caption is set. Keys
			// with no matching row keep their designer text.
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				#region
				if (dt.Rows[i]["BianHao"].ToString() == "MenuItemTongDaoSheZhi")
				{
					this.Text = dt.Rows[i]["NeiRong"].ToString();
					this.Font = new Font(ZiTi, ZiHao);
				}
				if (dt.Rows[i]["BianHao"].ToString() == "BaoCun")
				{
					this.saveToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
					this.saveToolStripButton.Font = new Font(ZiTi, ZiHao);
				}

				if (dt.Rows[i]["BianHao"].ToString() == "ShuaXin")
				{
					this.referhToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
					this.referhToolStripButton.Font = new Font(ZiTi, ZiHao);
				}
				if (dt.Rows[i]["BianHao"].ToString() == "TuiChu")
				{
					this.TuiChuStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
					this.TuiChuStripButton.Font = new Font(ZiTi, ZiHao);
				}
				// This runs once for each row. If the language table is empty, the grid keeps its
				// designer font.
				this.dgv1.Font = new Font(ZiTi, ZiHao);
				if (dt.Rows[i]["BianHao"].ToString() == "ID")
				{
					this.id.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "XuHao")
				{
					this.XuHao.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng")
				{
					this.TongDaoMingCheng.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "YanSe")
				{
					this.YanSe.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "XianDuan")
				{
					this.XianDuan.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "KuanDu")
				{
					this.KuanDu.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "JianGe")
				{
					this.JianGe.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "XDanWei")
				{
					this.XDanWei.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "XCong")
				{
					this.XCong.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "XDao")
				{
					this.XDao.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "YDanWei")
				{
					this.YDanWei.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "YCong")
				{
					this.YCong.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}
				if (dt.Rows[i]["BianHao"].ToString() == "YDao")
				{
					this.YDao.HeaderText = dt.Rows[i]["NeiRong"].ToString();
				}

				#region   消息框

				if (dt.Rows[i]["BianHao"].ToString() == "BaoCunChengGong")
				{
					this.BaoCunChengGong = dt.Rows[i]["NeiRong"].ToString();  //保存成功！
				}

				#endregion
				#endregion

			}
		}
		/// <summary>
		/// Produces a table whose values are all strings; Convert.ToString turns null cells into
		/// empty strings. AllowUserToAddRows is false, so no blank new-row placeholder is copied.
		/// </summary>
		public DataTable GetDgvToTable(DataGridView dgv)
		{
			DataTable dtResult = new DataTable();
			#region
			for (int i = 0; i < dgv.Columns.Count; i++)
			{
				DataColumn dc = new DataColumn(dgv.Columns[i].Name.ToString());
				dtResult.Columns.Add(dc);
			}

			for (int j = 0; j < dgv.Rows.Count; j++)
			{
				DataRow dr = dtResult.NewRow();
				for (int k = 0; k < dgv.Columns.Count; k++)
				{
					dr[k] = Convert.ToString(dgv.Rows[j].Cells[k].Value);
				}
				dtResult.Rows.Add(dr);
			}
			#endregion
			return dtResult;
		}

		private void referhToolStripButton_Click(object sender, EventArgs e)
		{
			TongTaoSheZhi_Load(null, null);
		}

		private void TuiChuStripButton_Click(object sender, EventArgs e)
		{
			// Disposing the form closes it and discards any unsaved grid edits without a prompt.
			this.Dispose();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is not assigned in InitializeComponent, so only base.Dispose does any
			// work here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TongTaoSheZhi));
			this.dgv1 = new System.Windows.Forms.DataGridView();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.referhToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.TuiChuStripButton = new System.Windows.Forms.ToolStripButton();
			this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.XuHao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TongDaoMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.YanSe = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.XianDuan = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.KuanDu = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.JianGe = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.XDanWei = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.XCong = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.XDao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.YDanWei = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.YCong = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.YDao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgv1
			// 
			this.dgv1.AllowUserToAddRows = false;
			this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.XuHao,
            this.TongDaoMingCheng,
            this.YanSe,
            this.XianDuan,
            this.KuanDu,
            this.JianGe,
            this.XDanWei,
            this.XCong,
            this.XDao,
            this.YDanWei,
            this.YCong,
            this.YDao});
			this.dgv1.Location = new System.Drawing.Point(4, 35);
			this.dgv1.Margin = new System.Windows.Forms.Padding(4);
			this.dgv1.Name = "dgv1";
			this.dgv1.RowTemplate.Height = 23;
			this.dgv1.Size = new System.Drawing.Size(1413, 689);
			this.dgv1.TabIndex = 47;
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripButton,
            this.referhToolStripButton,
            this.TuiChuStripButton});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(1429, 27);
			this.toolStrip.TabIndex = 49;
			this.toolStrip.Text = "ToolStrip";
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
			this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Size = new System.Drawing.Size(59, 24);
			this.saveToolStripButton.Text = "保存";
			this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
			// 
			// referhToolStripButton
			// 
			this.referhToolStripButton.Image = global::CALDERA.Properties.Resources.RefreshDocView;
			this.referhToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.referhToolStripButton.Name = "referhToolStripButton";
			this.referhToolStripButton.Size = new System.Drawing.Size(59, 24);
			this.referhToolStripButton.Text = "刷新";
			this.referhToolStripButton.Click += new System.EventHandler(this.referhToolStripButton_Click);
			// 
			// TuiChuStripButton
			// 
			this.TuiChuStripButton.Image = global::CALDERA.Properties.Resources.Close;
			this.TuiChuStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TuiChuStripButton.Name = "TuiChuStripButton";
			this.TuiChuStripButton.Size = new System.Drawing.Size(59, 24);
			this.TuiChuStripButton.Text = "退出";
			this.TuiChuStripButton.Click += new System.EventHandler(this.TuiChuStripButton_Click);
			// 
			// id
			// 
			this.id.DataPropertyName = "id";
			this.id.HeaderText = "id编号";
			this.id.Name = "id";
			this.id.Visible = false;
			this.id.Width = 80;
			// 
			// XuHao
			// 
			this.XuHao.DataPropertyName = "XuHao";
			this.XuHao.HeaderText = "序号";
			this.XuHao.Name = "XuHao";
			this.XuHao.Width = 120;
			// 
			// TongDaoMingCheng
			// 
			this.TongDaoMingCheng.DataPropertyName = "TongDaoMingCheng";
			this.TongDaoMingCheng.FillWeight = 80F;
			this.TongDaoMingCheng.HeaderText = "通道名称";
			this.TongDaoMingCheng.Name = "TongDaoMingCheng";
			this.TongDaoMingCheng.Width = 120;
			// 
			// YanSe
			// 
			this.YanSe.DataPropertyName = "YanSe";
			this.YanSe.FillWeight = 50F;
			this.YanSe.HeaderText = "颜色";
			this.YanSe.Name = "YanSe";
			this.YanSe.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// XianDuan
			// 
			this.XianDuan.DataPropertyName = "XianDuan";
			this.XianDuan.FillWeight = 80F;
			this.XianDuan.HeaderText = "线段";
			this.XianDuan.Name = "XianDuan";
			this.XianDuan.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.XianDuan.Visible = false;
			this.XianDuan.Width = 80;
			// 
			// KuanDu
			// 
			this.KuanDu.DataPropertyName = "KuanDu";
			this.KuanDu.FillWeight = 80F;
			this.KuanDu.HeaderText = "宽度";
			this.KuanDu.Name = "KuanDu";
			this.KuanDu.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.KuanDu.Visible = false;
			this.KuanDu.Width = 80;
			// 
			// JianGe
			// 
			this.JianGe.DataPropertyName = "JianGe";
			this.JianGe.FillWeight = 110F;
			this.JianGe.HeaderText = "间隔";
			this.JianGe.Name = "JianGe";
			this.JianGe.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.JianGe.Visible = false;
			this.JianGe.Width = 80;
			// 
			// XDanWei
			// 
			this.XDanWei.DataPropertyName = "XDanWei";
			this.XDanWei.FillWeight = 110F;
			this.XDanWei.HeaderText = "X轴单位";
			this.XDanWei.Name = "XDanWei";
			// 
			// XCong
			// 
			this.XCong.DataPropertyName = "XCong";
			this.XCong.FillWeight = 80F;
			this.XCong.HeaderText = "X轴数值范围从";
			this.XCong.Name = "XCong";
			this.XCong.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.XCong.Visible = false;
			// 
			// XDao
			// 
			this.XDao.DataPropertyName = "XDao";
			this.XDao.FillWeight = 80F;
			this.XDao.HeaderText = "X轴范围到";
			this.XDao.Name = "XDao";
			this.XDao.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.XDao.Visible = false;
			// 
			// YDanWei
			// 
			this.YDanWei.DataPropertyName = "YDanWei";
			this.YDanWei.FillWeight = 80F;
			this.YDanWei.HeaderText = "Y轴单位";
			this.YDanWei.Name = "YDanWei";
			// 
			// YCong
			// 
			this.YCong.DataPropertyName = "YCong";
			this.YCong.HeaderText = "Y轴范围从";
			this.YCong.Name = "YCong";
			this.YCong.Visible = false;
			// 
			// YDao
			// 
			this.YDao.DataPropertyName = "YDao";
			this.YDao.HeaderText = "Y轴范围到";
			this.YDao.Name = "YDao";
			this.YDao.Visible = false;
			// 
			// TongTaoSheZhi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1429, 739);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.dgv1);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "TongTaoSheZhi";
			this.ShowIcon = false;
			this.Text = "通道设置";
			this.Load += new System.EventHandler(this.TongTaoSheZhi_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
