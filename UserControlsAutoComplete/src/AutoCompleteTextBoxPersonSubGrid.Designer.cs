using System.ComponentModel;
using System.Windows.Forms;
using UserControls.AutoComplete.Helpers;

namespace UserControls.AutoComplete
{
	internal partial class AutoCompleteTextBoxPersonSubGrid : UserControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private IContainer components = null;

		public DataGridViewEx DataGridView;
		private DataGridViewTextBoxColumn SID;
		private DataGridViewTextBoxColumn PID;
		private DataGridViewTextBoxColumn HID;
		private DataGridViewTextBoxColumn PerXingMing;
		private DataGridViewTextBoxColumn PerLongSign;
		private DataGridViewTextBoxColumn PerShortSign;
		private DataGridViewTextBoxColumn PerNumSign;
		private DataGridViewTextBoxColumn PerXingBie;
		private DataGridViewTextBoxColumn PerID;
		private DataGridViewTextBoxColumn PerShenFenZhengHao;
		private DataGridViewTextBoxColumn PerChuShengRiQi;

		public AutoCompleteTextBoxPersonSubGrid()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.DataGridView = new UserControls.AutoComplete.Helpers.DataGridViewEx();
			this.SID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PerXingMing = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PerLongSign = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PerShortSign = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PerNumSign = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PerXingBie = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PerShenFenZhengHao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PerChuShengRiQi = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.DataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// DataGridView
			// 
			this.DataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SID,
            this.PID,
            this.HID,
            this.PerXingMing,
            this.PerLongSign,
            this.PerShortSign,
            this.PerNumSign,
            this.PerXingBie,
            this.PerID,
            this.PerShenFenZhengHao,
            this.PerChuShengRiQi});
			this.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DataGridView.Location = new System.Drawing.Point(0, 0);
			this.DataGridView.Name = "DataGridView";
			this.DataGridView.RowHeadersVisible = false;
			this.DataGridView.RowTemplate.Height = 23;
			this.DataGridView.Size = new System.Drawing.Size(600, 257);
			this.DataGridView.TabIndex = 1;
			// 
			// SID
			// 
			this.SID.DataPropertyName = "SID";
			this.SID.HeaderText = "子表主键";
			this.SID.Name = "SID";
			this.SID.Visible = false;
			// 
			// PID
			// 
			this.PID.DataPropertyName = "PID";
			this.PID.HeaderText = "个人主键";
			this.PID.Name = "PID";
			this.PID.Visible = false;
			// 
			// HID
			// 
			this.HID.DataPropertyName = "HID";
			this.HID.HeaderText = "家庭主键";
			this.HID.Name = "HID";
			this.HID.Visible = false;
			// 
			// PerXingMing
			// 
			this.PerXingMing.DataPropertyName = "PerXingMing";
			this.PerXingMing.HeaderText = "姓名";
			this.PerXingMing.Name = "PerXingMing";
			// 
			// PerLongSign
			// 
			this.PerLongSign.DataPropertyName = "PerLongSign";
			this.PerLongSign.HeaderText = "全拼";
			this.PerLongSign.Name = "PerLongSign";
			this.PerLongSign.Visible = false;
			// 
			// PerShortSign
			// 
			this.PerShortSign.DataPropertyName = "PerShortSign";
			this.PerShortSign.HeaderText = "简拼";
			this.PerShortSign.Name = "PerShortSign";
			this.PerShortSign.Visible = false;
			// 
			// PerNumSign
			// 
			this.PerNumSign.DataPropertyName = "PerNumSign";
			this.PerNumSign.HeaderText = "数字";
			this.PerNumSign.Name = "PerNumSign";
			this.PerNumSign.Visible = false;
			// 
			// PerXingBie
			// 
			this.PerXingBie.DataPropertyName = "PerXingBie";
			this.PerXingBie.FillWeight = 75F;
			this.PerXingBie.HeaderText = "性别";
			this.PerXingBie.Name = "PerXingBie";
			// 
			// PerID
			// 
			this.PerID.DataPropertyName = "PerID";
			this.PerID.FillWeight = 150F;
			this.PerID.HeaderText = "档案号";
			this.PerID.Name = "PerID";
			// 
			// PerShenFenZhengHao
			// 
			this.PerShenFenZhengHao.DataPropertyName = "PerShenFenZhengHao";
			this.PerShenFenZhengHao.FillWeight = 180F;
			this.PerShenFenZhengHao.HeaderText = "身份证号";
			this.PerShenFenZhengHao.Name = "PerShenFenZhengHao";
			// 
			// PerChuShengRiQi
			// 
			this.PerChuShengRiQi.DataPropertyName = "PerChuShengRiQi";
			this.PerChuShengRiQi.HeaderText = "出生日期";
			this.PerChuShengRiQi.Name = "PerChuShengRiQi";
			// 
			// AutoCompleteTextBoxPersonSubGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.DataGridView);
			this.Name = "AutoCompleteTextBoxPersonSubGrid";
			this.Size = new System.Drawing.Size(600, 257);
			((System.ComponentModel.ISupportInitialize)(this.DataGridView)).EndInit();
			this.ResumeLayout(false);

        }

		#endregion
	}
}
