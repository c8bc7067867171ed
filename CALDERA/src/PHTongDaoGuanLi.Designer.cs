using System.Drawing;

namespace CALDERA {
    partial class PHTongDaoGuanLi {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gboxShuJuZhuanShi = new System.Windows.Forms.GroupBox();
            this.btn_XuanZe = new System.Windows.Forms.Button();
            this.txtXZDao = new System.Windows.Forms.TextBox();
            this.lblXuanZeHangDao = new System.Windows.Forms.Label();
            this.txtXZCong = new System.Windows.Forms.TextBox();
            this.lblXuanZeHangCong = new System.Windows.Forms.Label();
            this.txtTongDaoMingCheng = new System.Windows.Forms.TextBox();
            this.lblTongDaoMingCheng = new System.Windows.Forms.Label();
            this.btn_DaoChu = new System.Windows.Forms.Button();
            this.btn_QiuDaoChuLi = new System.Windows.Forms.Button();
            this.btn_ChongZhi = new System.Windows.Forms.Button();
            this.btn_ChaXun = new System.Windows.Forms.Button();
            this.btn_ShanChu = new System.Windows.Forms.Button();
            this.btn_DaoRu = new System.Windows.Forms.Button();
            this.txtXiangMuMingCheng = new System.Windows.Forms.TextBox();
            this.lblXiangMuMingCheng = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XiangMuMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TongDaoMingCheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.plJiaZai = new System.Windows.Forms.Label();
            this.gboxShuJuZhuanShi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // gboxShuJuZhuanShi
            // 
            this.gboxShuJuZhuanShi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_XuanZe);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtXZDao);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblXuanZeHangDao);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtXZCong);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblXuanZeHangCong);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtTongDaoMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblTongDaoMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_DaoChu);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_QiuDaoChuLi);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_ChongZhi);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_ChaXun);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_ShanChu);
            this.gboxShuJuZhuanShi.Controls.Add(this.btn_DaoRu);
            this.gboxShuJuZhuanShi.Controls.Add(this.txtXiangMuMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.lblXiangMuMingCheng);
            this.gboxShuJuZhuanShi.Controls.Add(this.label2);
            this.gboxShuJuZhuanShi.Font = new System.Drawing.Font("宋体", 9F);
            this.gboxShuJuZhuanShi.Location = new System.Drawing.Point(12, 12);
            this.gboxShuJuZhuanShi.Name = "gboxShuJuZhuanShi";
            this.gboxShuJuZhuanShi.Size = new System.Drawing.Size(951, 119);
            this.gboxShuJuZhuanShi.TabIndex = 54;
            this.gboxShuJuZhuanShi.TabStop = false;
            // 
            // btn_XuanZe
            // 
            this.btn_XuanZe.BackColor = System.Drawing.SystemColors.Control;
            this.btn_XuanZe.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_XuanZe.Location = new System.Drawing.Point(862, 47);
            this.btn_XuanZe.Name = "btn_XuanZe";
            this.btn_XuanZe.Size = new System.Drawing.Size(72, 31);
            this.btn_XuanZe.TabIndex = 99;
            this.btn_XuanZe.Text = "选 择";
            this.btn_XuanZe.UseVisualStyleBackColor = true;
            this.btn_XuanZe.Click += new System.EventHandler(this.btn_XuanZe_Click);
            // 
            // txtXZDao
            // 
            this.txtXZDao.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXZDao.Location = new System.Drawing.Point(796, 67);
            this.txtXZDao.Name = "txtXZDao";
            this.txtXZDao.Size = new System.Drawing.Size(37, 21);
            this.txtXZDao.TabIndex = 98;
            // 
            // lblXuanZeHangDao
            // 
            this.lblXuanZeHangDao.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXuanZeHangDao.Location = new System.Drawing.Point(699, 69);
            this.lblXuanZeHangDao.Name = "lblXuanZeHangDao";
            this.lblXuanZeHangDao.Size = new System.Drawing.Size(91, 23);
            this.lblXuanZeHangDao.TabIndex = 97;
            this.lblXuanZeHangDao.Text = "选择行到";
            this.lblXuanZeHangDao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtXZCong
            // 
            this.txtXZCong.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXZCong.Location = new System.Drawing.Point(796, 35);
            this.txtXZCong.Name = "txtXZCong";
            this.txtXZCong.Size = new System.Drawing.Size(37, 21);
            this.txtXZCong.TabIndex = 96;
            // 
            // lblXuanZeHangCong
            // 
            this.lblXuanZeHangCong.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXuanZeHangCong.Location = new System.Drawing.Point(697, 37);
            this.lblXuanZeHangCong.Name = "lblXuanZeHangCong";
            this.lblXuanZeHangCong.Size = new System.Drawing.Size(93, 18);
            this.lblXuanZeHangCong.TabIndex = 95;
            this.lblXuanZeHangCong.Text = "选择行从";
            this.lblXuanZeHangCong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTongDaoMingCheng
            // 
            this.txtTongDaoMingCheng.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTongDaoMingCheng.Location = new System.Drawing.Point(105, 77);
            this.txtTongDaoMingCheng.Name = "txtTongDaoMingCheng";
            this.txtTongDaoMingCheng.Size = new System.Drawing.Size(170, 21);
            this.txtTongDaoMingCheng.TabIndex = 91;
            // 
            // lblTongDaoMingCheng
            // 
            this.lblTongDaoMingCheng.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTongDaoMingCheng.Location = new System.Drawing.Point(39, 71);
            this.lblTongDaoMingCheng.Name = "lblTongDaoMingCheng";
            this.lblTongDaoMingCheng.Size = new System.Drawing.Size(60, 31);
            this.lblTongDaoMingCheng.TabIndex = 90;
            this.lblTongDaoMingCheng.Text = "通道名称";
            this.lblTongDaoMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_DaoChu
            // 
            this.btn_DaoChu.BackColor = System.Drawing.Color.Green;
            this.btn_DaoChu.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_DaoChu.ForeColor = System.Drawing.Color.White;
            this.btn_DaoChu.Location = new System.Drawing.Point(468, 16);
            this.btn_DaoChu.Name = "btn_DaoChu";
            this.btn_DaoChu.Size = new System.Drawing.Size(97, 43);
            this.btn_DaoChu.TabIndex = 89;
            this.btn_DaoChu.Text = "导出";
            this.btn_DaoChu.UseVisualStyleBackColor = false;
            this.btn_DaoChu.Click += new System.EventHandler(this.btn_DaoChu_Click);
            // 
            // btn_QiuDaoChuLi
            // 
            this.btn_QiuDaoChuLi.BackColor = System.Drawing.SystemColors.Control;
            this.btn_QiuDaoChuLi.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_QiuDaoChuLi.Location = new System.Drawing.Point(589, 17);
            this.btn_QiuDaoChuLi.Name = "btn_QiuDaoChuLi";
            this.btn_QiuDaoChuLi.Size = new System.Drawing.Size(98, 40);
            this.btn_QiuDaoChuLi.TabIndex = 88;
            this.btn_QiuDaoChuLi.Text = "求导处理";
            this.btn_QiuDaoChuLi.UseVisualStyleBackColor = true;
            this.btn_QiuDaoChuLi.Click += new System.EventHandler(this.btn_QiuDaoChuLi_Click);
            // 
            // btn_ChongZhi
            // 
            this.btn_ChongZhi.BackColor = System.Drawing.SystemColors.Control;
            this.btn_ChongZhi.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_ChongZhi.Location = new System.Drawing.Point(342, 69);
            this.btn_ChongZhi.Name = "btn_ChongZhi";
            this.btn_ChongZhi.Size = new System.Drawing.Size(98, 40);
            this.btn_ChongZhi.TabIndex = 88;
            this.btn_ChongZhi.Text = "重置";
            this.btn_ChongZhi.UseVisualStyleBackColor = true;
            this.btn_ChongZhi.Click += new System.EventHandler(this.btn_ChongZhi_Click);
            // 
            // btn_ChaXun
            // 
            this.btn_ChaXun.BackColor = System.Drawing.SystemColors.Control;
            this.btn_ChaXun.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_ChaXun.Location = new System.Drawing.Point(342, 16);
            this.btn_ChaXun.Name = "btn_ChaXun";
            this.btn_ChaXun.Size = new System.Drawing.Size(98, 40);
            this.btn_ChaXun.TabIndex = 88;
            this.btn_ChaXun.Text = "查询";
            this.btn_ChaXun.UseVisualStyleBackColor = true;
            this.btn_ChaXun.Click += new System.EventHandler(this.btn_ChaXun_Click);
            // 
            // btn_ShanChu
            // 
            this.btn_ShanChu.BackColor = System.Drawing.SystemColors.Control;
            this.btn_ShanChu.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_ShanChu.Location = new System.Drawing.Point(589, 69);
            this.btn_ShanChu.Name = "btn_ShanChu";
            this.btn_ShanChu.Size = new System.Drawing.Size(98, 40);
            this.btn_ShanChu.TabIndex = 88;
            this.btn_ShanChu.Text = "删除";
            this.btn_ShanChu.UseVisualStyleBackColor = true;
            this.btn_ShanChu.Click += new System.EventHandler(this.btn_ShanChu_Click);
            // 
            // btn_DaoRu
            // 
            this.btn_DaoRu.BackColor = System.Drawing.SystemColors.Control;
            this.btn_DaoRu.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_DaoRu.Location = new System.Drawing.Point(468, 69);
            this.btn_DaoRu.Name = "btn_DaoRu";
            this.btn_DaoRu.Size = new System.Drawing.Size(98, 40);
            this.btn_DaoRu.TabIndex = 88;
            this.btn_DaoRu.Text = "导入";
            this.btn_DaoRu.UseVisualStyleBackColor = true;
            this.btn_DaoRu.Click += new System.EventHandler(this.btn_DaoRu_Click);
            // 
            // txtXiangMuMingCheng
            // 
            this.txtXiangMuMingCheng.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXiangMuMingCheng.Location = new System.Drawing.Point(105, 29);
            this.txtXiangMuMingCheng.Name = "txtXiangMuMingCheng";
            this.txtXiangMuMingCheng.Size = new System.Drawing.Size(170, 21);
            this.txtXiangMuMingCheng.TabIndex = 12;
            // 
            // lblXiangMuMingCheng
            // 
            this.lblXiangMuMingCheng.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXiangMuMingCheng.Location = new System.Drawing.Point(39, 23);
            this.lblXiangMuMingCheng.Name = "lblXiangMuMingCheng";
            this.lblXiangMuMingCheng.Size = new System.Drawing.Size(60, 31);
            this.lblXiangMuMingCheng.TabIndex = 2;
            this.lblXiangMuMingCheng.Text = "项目名称";
            this.lblXiangMuMingCheng.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F);
            this.label2.Location = new System.Drawing.Point(687, 202);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "分钟";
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
            this.CheckBox,
            this.id,
            this.XiangMuMingCheng,
            this.TongDaoMingCheng,
            this.addDateTime});
            this.dgv1.Location = new System.Drawing.Point(12, 155);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(951, 400);
            this.dgv1.TabIndex = 53;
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
            // plJiaZai
            // 
            this.plJiaZai.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plJiaZai.BackColor = System.Drawing.Color.LawnGreen;
            this.plJiaZai.Font = new System.Drawing.Font("宋体", 20F);
            this.plJiaZai.Location = new System.Drawing.Point(313, 290);
            this.plJiaZai.Name = "plJiaZai";
            this.plJiaZai.Size = new System.Drawing.Size(295, 52);
            this.plJiaZai.TabIndex = 100;
            this.plJiaZai.Text = "加载中....";
            this.plJiaZai.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.plJiaZai.Visible = false;
            // 
            // PHTongDaoGuanLi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 567);
            this.Controls.Add(this.plJiaZai);
            this.Controls.Add(this.gboxShuJuZhuanShi);
            this.Controls.Add(this.dgv1);
            this.Name = "PHTongDaoGuanLi";
            this.ShowIcon = false;
            this.Text = "平滑通道管理";
            this.gboxShuJuZhuanShi.ResumeLayout(false);
            this.gboxShuJuZhuanShi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gboxShuJuZhuanShi;
        private System.Windows.Forms.Button btn_XuanZe;
        private System.Windows.Forms.TextBox txtXZDao;
        private System.Windows.Forms.Label lblXuanZeHangDao;
        private System.Windows.Forms.TextBox txtXZCong;
        private System.Windows.Forms.Label lblXuanZeHangCong;
        private System.Windows.Forms.TextBox txtTongDaoMingCheng;
        private System.Windows.Forms.Label lblTongDaoMingCheng;
        private System.Windows.Forms.Button btn_DaoChu;
        private System.Windows.Forms.Button btn_QiuDaoChuLi;
        private System.Windows.Forms.Button btn_ChongZhi;
        private System.Windows.Forms.Button btn_ChaXun;
        private System.Windows.Forms.Button btn_DaoRu;
        private System.Windows.Forms.TextBox txtXiangMuMingCheng;
        private System.Windows.Forms.Label lblXiangMuMingCheng;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btn_ShanChu;
        public System.Data.DataTable dt = new System.Data.DataTable();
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
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn XiangMuMingCheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn TongDaoMingCheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn addDateTime;
        private System.Windows.Forms.Label plJiaZai;
    }
}
