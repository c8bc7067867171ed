namespace CALDERA
{
    partial class QuXianChuLi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chartA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.button1 = new System.Windows.Forms.Button();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.chartB = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btnGS = new System.Windows.Forms.Button();
            this.btnDXS = new System.Windows.Forms.Button();
            this.btnQD = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.chartA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartB)).BeginInit();
            this.SuspendLayout();
            // 
            // chartA
            // 
            chartArea1.AlignWithChartArea = "ChartArea2";
            chartArea1.Name = "ChartArea1";
            chartArea2.Name = "ChartArea2";
            this.chartA.ChartAreas.Add(chartArea1);
            this.chartA.ChartAreas.Add(chartArea2);
            this.chartA.Location = new System.Drawing.Point(12, 12);
            this.chartA.Name = "chartA";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Name = "Data";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Name = "Fit";
            series3.ChartArea = "ChartArea2";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Name = "Residual";
            this.chartA.Series.Add(series1);
            this.chartA.Series.Add(series2);
            this.chartA.Series.Add(series3);
            this.chartA.Size = new System.Drawing.Size(665, 509);
            this.chartA.TabIndex = 51;
            this.chartA.Text = "chart2";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(719, 353);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 52;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dgData
            // 
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgData.Location = new System.Drawing.Point(699, 70);
            this.dgData.Name = "dgData";
            this.dgData.RowTemplate.Height = 23;
            this.dgData.Size = new System.Drawing.Size(240, 150);
            this.dgData.TabIndex = 53;
            // 
            // chartB
            // 
            chartArea3.Name = "ChartArea1";
            this.chartB.ChartAreas.Add(chartArea3);
            this.chartB.Location = new System.Drawing.Point(960, 12);
            this.chartB.Name = "chartB";
            series4.ChartArea = "ChartArea1";
            series4.IsVisibleInLegend = false;
            series4.Name = "Series1";
            series5.ChartArea = "ChartArea1";
            series5.Enabled = false;
            series5.IsVisibleInLegend = false;
            series5.Name = "Series2";
            this.chartB.Series.Add(series4);
            this.chartB.Series.Add(series5);
            this.chartB.Size = new System.Drawing.Size(674, 535);
            this.chartB.TabIndex = 54;
            this.chartB.Text = "chart2";
            // 
            // btnGS
            // 
            this.btnGS.Location = new System.Drawing.Point(855, 259);
            this.btnGS.Name = "btnGS";
            this.btnGS.Size = new System.Drawing.Size(75, 23);
            this.btnGS.TabIndex = 55;
            this.btnGS.Text = "高斯";
            this.btnGS.UseVisualStyleBackColor = true;
            this.btnGS.Click += new System.EventHandler(this.btnGS_Click);
            // 
            // btnDXS
            // 
            this.btnDXS.Location = new System.Drawing.Point(855, 306);
            this.btnDXS.Name = "btnDXS";
            this.btnDXS.Size = new System.Drawing.Size(75, 23);
            this.btnDXS.TabIndex = 56;
            this.btnDXS.Text = "多项式";
            this.btnDXS.UseVisualStyleBackColor = true;
            this.btnDXS.Click += new System.EventHandler(this.btnDXS_Click);
            // 
            // btnQD
            // 
            this.btnQD.Location = new System.Drawing.Point(855, 353);
            this.btnQD.Name = "btnQD";
            this.btnQD.Size = new System.Drawing.Size(75, 23);
            this.btnQD.TabIndex = 57;
            this.btnQD.Text = "求导";
            this.btnQD.UseVisualStyleBackColor = true;
            this.btnQD.Click += new System.EventHandler(this.btnQD_Click);
            // 
            // QuXianChuLi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1646, 555);
            this.Controls.Add(this.btnQD);
            this.Controls.Add(this.btnDXS);
            this.Controls.Add(this.btnGS);
            this.Controls.Add(this.chartB);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.chartA);
            this.Name = "QuXianChuLi";
            this.ShowIcon = false;
            this.Text = "曲线处理";
            this.Load += new System.EventHandler(this.QuXianChuLi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartB)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataVisualization.Charting.Chart chartA;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartB;
        private System.Windows.Forms.Button btnGS;
        private System.Windows.Forms.Button btnDXS;
        private System.Windows.Forms.Button btnQD;
    }
}
