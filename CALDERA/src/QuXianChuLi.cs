/*
 * Fits a curve to a sampled signal, either as a Gaussian or as a Chebyshev-style polynomial
 * through the GM library, and shows the samples, fit and residual on chartA with R² and χ²
 * figures. button1_Click (also run from the constructor) loads TestData.Data into Points, picks
 * the Gaussian fit and calls FitNow, which fills FittedParams; ConstructData then rebuilds
 * ConstructedFunc from them, CalcR2X2 scores it, and ShowData redraws. Every step reads the
 * samples through SelectedPoints, which is either the whole of Points or the slice cut by
 * SelectedRange. The three other buttons skip that path: each reloads Points from TestData.Data3,
 * fits directly, rebuilds chartB through init and plots on it, with btnQD plotting first and
 * second derivatives from Differential instead of the fit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;
using System.Drawing.Printing;

namespace CALDERA
{
    public partial class QuXianChuLi : Form
    {
        /// <summary>
        /// Fitted curve evaluated at each selected sample; it is built with SelectedPoints.Length
        /// entries, so CalcR2X2 and ShowData can pair it with the data index by index.
        /// </summary>
        double[] ConstructedFunc;
        //导数
        double[] QiuDaoFunc;
        //导数2
        double[] QiuDaoFunc2;
        /// <summary>
        /// Raw parameters from the GM fit; its length depends on the fit type (six for a Gaussian,
        /// GM.PolyMax() for the polynomial) and it is null whenever the fit failed or has not run.
        /// </summary>
        double[] FittedParams;
        /// <summary>
        /// Full sample buffer, a copy of a TestData array so fitting never touches the source
        /// arrays.
        /// </summary>
        double[] Points;
        /// <summary>
        /// Copy of the Points slice described by _SelectedRange; kept in step by the SelectedRange
        /// setter.
        /// </summary>
        double[] _SelectedPoints;
        SubRange _SelectedRange;
        /// <summary>
        /// Setting a range copies that slice of Points into _SelectedPoints; End is exclusive, so
        /// Start 10 and End 30 copy the 20 samples at indexes 10 to 29.
        /// </summary>
        SubRange SelectedRange
        {
            get { return _SelectedRange; }
            set
            {
                // A range covering the whole array is stored as null so the rest of the code
                // treats it as "no selection"; Points is only read when value is non-null, so null
                // can be assigned before any data is loaded.
                if (value != null && value.Start == 0 && value.End == Points.Length)
                {
                    value = null;
                }
                _SelectedRange = value;
                if (value == null)
                    _SelectedPoints = null;
                else
                {
                    int s = value.Start;
                    int n = value.End - s;
                    _SelectedPoints = new double[n];
                    Array.Copy(Points, s, _SelectedPoints, 0, n);
                }
            }
        }
        /// <summary>
        /// Fit chosen from FitTypes; WhichFit and ShowData dereference it, so it must be set before
        /// FitNow runs.
        /// </summary>
        TypeAndName SelectedFit;
        /// <summary>
        /// Result code of the last fit: -1 before any fit, 0 or more on success, negative on
        /// failure; ConstructData only builds a curve when it is not negative.
        /// </summary>
        int FitRes = -1;
        double[] ExponentialPhaseAdjust;
        /// <summary>
        /// Seconds spent in the last GM fit call, measured by FitNow.
        /// </summary>
        double TimeTaken;
        /// <summary>
        /// Time of the first sample in seconds; together with DT it gives each sample's plotted
        /// time.
        /// </summary>
        double T0;
        double RSquared = Double.NaN;
        double ChiSquared = Double.NaN;
        string InfoText = "";
        /// <summary>
        /// Order used for the polynomial formula and the list of coefficients in the info text;
        /// with 5 the text lists a0 to a5.
        /// </summary>
        int Degree = 5;
        double DT = 0.01;
        int CursorPosition = -1;

        /// <summary>
        /// Raised while ShowData rebuilds the chart series and lowered after, so it is non-zero
        /// only during that rebuild.
        /// </summary>
        int InternalChange = 0;

        /// <summary>
        /// Fit types offered by this form, each paired with its display name; button1_Click looks
        /// the Gaussian entry up here.
        /// </summary>
        TypeAndName[] FitTypes = new TypeAndName[]
        {
       new TypeAndName { Type = CALDERA.GM.FitType.GeneralData, Name="Chebyshev Polynomial"},
      new TypeAndName { Type = CALDERA.GM.FitType.Gaussian, Name="Gaussian"},
        };

        /// <summary>
        /// Chart keyword that makes each point's tooltip show its series name.
        /// </summary>
        const string kToolTipFormat = "#SERIESNAME";
        /// <summary>
        /// Parameter values are printed with seven significant digits, times with four.
        /// </summary>
        const string kDFmt = "G7";
        const string kTFmt = "G4";
        const double ChartXFactor = 1000;  //chart should really be in ms, but currently is in s; factor to show it properly, until it's fixed
        /// <summary>
        /// Builds the form, warns without stopping if the GM library reports a different API
        /// version, sets the tooltips, and then loads and fits the default data by calling
        /// button1_Click directly.
        /// </summary>
        public QuXianChuLi()
        {
            InitializeComponent();
            chartA.BackColor = Color.FromArgb(192, 255, 192);
            this.KeyPreview = true;


            if (!GM.VersionOK())
            {
                MessageBox.Show("Warning: GMResource.DLL API version mismatch (have " + GM.Version() + ", want " + 4 + ").  Things may not work as expected.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
            foreach (Series s in chartA.Series)
                s.ToolTip = kToolTipFormat;
            

            button1_Click(null, null);

        }

        private void QuXianChuLi_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Samples all fitting and display work uses: the selected slice when a range is set,
        /// otherwise the whole of Points; null only when Points itself is null.
        /// </summary>
        double[] SelectedPoints
        {
            get
            {
                if (Points == null || _SelectedPoints == null || _SelectedRange == null)
                {
                    return Points;
                }
                else
                    return _SelectedPoints;
            }
        }
        GM.FitType WhichFit()
        {
            return SelectedFit.Type;
        }
        /// <summary>
        /// Runs the selected fit on SelectedPoints and hands over to ConstructData; with no data it
        /// only refreshes the display, which then reports "No Data".
        /// </summary>
        void FitNow()
        {

            // Cleared first so that an early return or a failed fit never leaves an old curve or
            // parameter set paired with new data.
            ConstructedFunc = null;
            FittedParams = null;
            if (SelectedPoints == null)
            {
                ShowData(true);
                return;
            }

            const int Components = 5; //一共有5项,计算得：6
            int nParams = 0;

            // Sizes the parameter buffer per fit type; with Components = 5, Exponential gets 3 +
            // 15 = 18 slots, Harmonic 3 + 30 = 33, and the fixed-shape fits 6 or 5. A type not
            // listed leaves nParams at 0.
            switch (WhichFit())
            {
                case CALDERA.GM.FitType.GeneralData:
                    nParams = GM.PolyMax();
                    break;
                case CALDERA.GM.FitType.Exponential:
                    nParams = 3 + Components * 3;
                    break;
                case CALDERA.GM.FitType.Harmonic:
                    nParams = 3 + 2 * Components * 3;
                    break;
                case CALDERA.GM.FitType.Harmonic_Decay:
                    nParams = 2 * 3 + 3;
                    break;
                case CALDERA.GM.FitType.Trended_Exp:
                case CALDERA.GM.FitType.Gaussian:
                case CALDERA.GM.FitType.Lorenzian:
                case CALDERA.GM.FitType.Sinc:
                    nParams = 2 * 3;
                    break;
                case CALDERA.GM.FitType.Kinetics:
                case CALDERA.GM.FitType.Log:
                case CALDERA.GM.FitType.Logistic:
                    nParams = 5;
                    break;
            }
            FittedParams = new double[nParams];
            Stopwatch sw = Stopwatch.StartNew();
            // Only the polynomial and Gaussian fits call into GM; every other type falls to the
            // default and is reported as failed.
            switch (WhichFit())
            {
                case CALDERA.GM.FitType.GeneralData:
                    // The polynomial transform cannot report failure, so FitRes is set to 0 by
                    // hand.
                    GM.ForwardCTransform(SelectedPoints, FittedParams, SelectedPoints.Length, Components);
                    FitRes = 0;
                    break;
                case CALDERA.GM.FitType.Gaussian:
                    FitRes = GM.FitOneGaussian(1, SelectedPoints.Length, SelectedPoints, FittedParams);
                    break;
                default:
                    FitRes = -4;         //GM will never get called so set to error condition
                    break;
            }
            sw.Stop();
            // Tick count divided by tick frequency gives seconds, independent of the timer
            // resolution.
            TimeTaken = ((double)sw.ElapsedTicks) / ((double)Stopwatch.Frequency);
            ConstructData();

        }
        /// <summary>
        /// True when no parameter is NaN, and also true for an empty array.
        /// </summary>
        bool NaNCheck()
        {
            return FittedParams.All(t => !Double.IsNaN(t));
        }

        /// <summary>
        /// Construct the fit
        /// </summary>
        void ConstructData()
        {
            // Rebuilds the fitted curve from FittedParams when the fit succeeded, posts the
            // parameters one per line through SystemMessageManager, then scores the fit and
            // redraws.
            const int Components = 5;//定义Components=5给出FitNow()里那些和

            if (FitRes >= 0)
            {

                // A NaN parameter stops here before any curve is built, so the display shows the
                // data without a fit.
                if (!NaNCheck())
                {
                    ShowData(true);
                    return;
                }

                ConstructedFunc = new double[SelectedPoints.Length];
                string s;
                switch (WhichFit())
                {
                    case CALDERA.GM.FitType.GeneralData:
                        // The inverse transform is given Components + 1 = 6, one more than the
                        // forward transform in FitNow received.
                        GM.InverseCTransform(ConstructedFunc, FittedParams, ConstructedFunc.Length, Components + 1);
                        string gh = "";
                        for (int i = 0; i < FittedParams.Length; i++)
                        {
                            gh = gh + FittedParams[i].ToString() + "\r";
                        }
                        SystemMessageManager.ShowSystemMessage(gh);
                        break;
                    case CALDERA.GM.FitType.Gaussian:
                        GM.ConstructGaussian(1, ConstructedFunc.Length, ConstructedFunc, FittedParams);

                        s = "";
                        for (int i = 0; i < FittedParams.Length; i++)
                        {
                            s = s + FittedParams[i].ToString() + "\r";
                        }
                        SystemMessageManager.ShowSystemMessage(s);
                        break;
                    default:
                        ConstructedFunc = null;
                        break;
                }
            }
            else
            {
                // On failure both arrays are dropped so ShowData reports "Not Fitted Yet" rather
                // than stale numbers.
                FittedParams = null;
                ConstructedFunc = null;
            }
            //现在计算结果
            CalcR2X2();
            ShowData(true);
        }
        /// <summary>
        /// Scores ConstructedFunc against SelectedPoints; either is NaN when there is nothing to
        /// compare or the lengths differ.
        /// </summary>
        void CalcR2X2()
        {
            if (ConstructedFunc == null || SelectedPoints == null || SelectedPoints.Length != ConstructedFunc.Length)
            {
                RSquared = Double.NaN;
                ChiSquared = Double.NaN;
                return;
            }
            double residSquared = 0;
            double yiSquared = 0;
            double chiSquared = 0;
            // R² here is 1 minus the residual sum over the sum of squared data values; for y = [2,
            // 4] and fit = [1, 4], the sums are 1 and 20, so R² = 0.95, and χ² = 1²/2 + 0²/4 =
            // 0.5.
            for (int i = 0; i < SelectedPoints.Length; i++)
            {
                double y = SelectedPoints[i];
                double yc = ConstructedFunc[i];
                double diff = y - yc;
                yiSquared += y * y;
                residSquared += diff * diff;
                // Each residual is divided by its own data value, so a zero sample with a non-zero
                // residual makes the sum infinite, which is turned into NaN below.
                chiSquared += diff * diff / y;
            }
            // Data that is all zeros leaves no denominator, so R² is reported as invalid.
            if (yiSquared > 0)
                RSquared = 1 - residSquared / yiSquared;
            else
                RSquared = Double.NaN;
            if (Double.IsInfinity(RSquared))
                RSquared = Double.NaN;
            if (Double.IsInfinity(chiSquared))
                ChiSquared = Double.NaN;
            else
                ChiSquared = chiSquared;
        }
        //显示改变 
        void ShowData(bool dataOrSelChanged)
        {
            bool components = false;

            if (dataOrSelChanged)
            {
                // Data must be changed
                InternalChange++;

                List<string> cols = new List<string>();
                cols.Add("Time");
                cols.Add("Data");
                cols.Add("Fit");
                cols.Add("Residual");
                if (components)
                {
                    for (int i = 0; i < Degree; i++)
                    {
                        cols.Add("Term " + (i + 1));
                    }
                }

            }


            InfoText = "";
            if (dataOrSelChanged)
            {
                DataPointCollection dataPoints = chartA.Series["Data"].Points;
                DataPointCollection fitPoints = chartA.Series["Fit"].Points;
                DataPointCollection residPoints = chartA.Series["Residual"].Points;
                dataPoints.Clear();
                fitPoints.Clear();
                residPoints.Clear();

                DataRow row;
                // For plotting, we will use approximate time... it's not critical
                double time;

                // Only the three designer series (Data, Fit, Residual) are kept; any extra term
                // series from an earlier call is removed first.
                while (chartA.Series.Count > 3)
                    chartA.Series.RemoveAt(3);
                Series[] series = null;
                if (components)
                {
                    series = new Series[Degree];
                    for (int i = 0; i < Degree; i++)
                    {
                        series[i] = new Series();
                        series[i].ChartArea = "ChartArea1";
                        series[i].Name = "Term " + (i + 1);
                        series[i].ChartType = SeriesChartType.FastLine;
                        series[i].ToolTip = kToolTipFormat;
                        chartA.Series.Add(series[i]);
                    }
                }

                if (SelectedPoints != null)
                {
                    DataTable tab = new DataTable();
                    //Note columns MUST be added before rows

                    tab.Columns.Add("0", typeof(string));
                    tab.Columns.Add("1", typeof(string));
                    tab.Columns.Add("2", typeof(string));
                    tab.Columns.Add("3", typeof(string));
                    tab.Columns.Add("4", typeof(string));
                    tab.Columns.Add("5", typeof(string));
                    tab.Columns.Add("6", typeof(string));
                    tab.Columns.Add("7", typeof(string));
                    tab.Columns.Add("8", typeof(string));
                    tab.Columns.Add("9", typeof(string));

                    // One row per sample is filled alongside the chart points, holding time, data,
                    // fit and residual in columns 0 to 3.
                    double[] comps = new double[Degree];
                    for (int i = 0; i < SelectedPoints.Length; i++)
                    {
                        row = tab.NewRow();
                        // Time is counted from the start of the full buffer, so a selection keeps
                        // its true position; with T0 = 0, DT = 0.01 and Start = 10, sample 5 sits
                        // at 0.15 s and is plotted at 150 after ChartXFactor.
                        time = T0 + DT * i + ((SelectedRange == null) ? 0 : (DT * SelectedRange.Start));
                        double y = SelectedPoints[i];
                        dataPoints.Add(new DataPoint(time * ChartXFactor, y));
                        row["0"] = time;
                        row["1"] = y;

                        if (ConstructedFunc != null)
                        {

                            double yf = ConstructedFunc[i];
                            row["2"] = yf;
                            // Fit values outside ±1e9 are kept in the row but left off the chart,
                            // and their residual is skipped too, so one runaway value cannot
                            // flatten the axis scale.
                            if (yf > -1e9 && yf < 1e9)
                            {
                                fitPoints.Add(new DataPoint(time * ChartXFactor, yf));
                                double yr = y - yf;
                                row["3"] = yr;
                                if (yr > -1e9 && yr < 1e9)
                                    residPoints.Add(new DataPoint(time * ChartXFactor, yr));
                            }
                        }
                        tab.Rows.Add(row);
                    }
                }
                dgData.ResumeLayout();

                InternalChange--;
            }
            var sb = new StringBuilder(1024);

            if (SelectedPoints == null)
                sb.AppendLine("No Data");
            // Parameter lines are only written when a fit exists, because the cases below index
            // into FittedParams.
            if (FittedParams == null)
            {
                sb.AppendLine("Not Fitted Yet");
                sb.AppendLine();
            }
            else
            {
                sb.AppendLine("Fit information");
                sb.AppendLine();
                string s;
                if (Double.IsNaN(RSquared))
                    s = "R² Invalid";
                else
                    s = "R² = " + RSquared.ToString("F7");
                sb.AppendLine(s);

                if (Double.IsNaN(ChiSquared))
                    s = "χ² Invalid";
                else
                    s = "χ² = " + ChiSquared.ToString("F7");
                sb.AppendLine(s);
                sb.AppendLine();
                if (SelectedPoints != null)
                {
                    if (SelectedRange != null)
                    {
                        sb.AppendLine("Selection of " + SelectedPoints.Length + " points");
                        // The selection bounds are turned from sample indexes into milliseconds
                        // with the same DT and ChartXFactor used for plotting.
                        sb.AppendLine("From " +
                            (ChartXFactor * SelectedRange.Start * DT).ToString(kTFmt) + " to " +
                            (ChartXFactor * SelectedRange.End * DT).ToString(kTFmt) + " milliseconds");
                    }
                    else
                    {
                        sb.AppendLine(Points.Length + " points");
                    }
                    sb.AppendLine();
                }
                string formula = FormulaFor(SelectedFit.Type, Degree);
                sb.AppendLine(SelectedFit.Name);
                sb.AppendLine(formula);
                sb.AppendLine();
                chartA.Titles.Clear();
                chartA.Titles.Add(formula);
                int degree = Degree;
                // The polynomial case prints Degree + 1 coefficients, so FittedParams must hold at
                // least that many; the Gaussian case reads indexes 2 to 5 of its six entries.
                switch (WhichFit())
                {
                    case CALDERA.GM.FitType.GeneralData:
                        sb.AppendLine("Degree: " + degree);
                        sb.AppendLine();
                        for (int i = 0; i < degree + 1; i++)
                        {
                            string nm = "a" + i;
                            sb.AppendLine(nm + " = " + FittedParams[i].ToString(kDFmt));
                        }
                        break;
                    case CALDERA.GM.FitType.Gaussian:

                        sb.AppendLine("a0 = " + FittedParams[2].ToString(kDFmt));
                        sb.AppendLine("a1 = " + FittedParams[3].ToString(kDFmt));
                        sb.AppendLine("mean = " + FittedParams[4].ToString(kDFmt));
                        sb.AppendLine("σ = " + FittedParams[5].ToString(kDFmt));
                        break;
                }
            }
            InfoText = sb.ToString();
                // A chart error during refresh is shown in a message box instead of escaping the
                // caller.
                try
                {
                    chartA.Refresh();
            }
                catch (Exception e)
                {
                    MessageBox.Show("Charting component error: " + e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        }
        /// <summary>
        /// Returns a readable formula for a fit type; polynomial, exponential and harmonic forms
        /// grow with degree, while the others return a fixed string at once and skip the join.
        /// </summary>
        string FormulaFor(CALDERA.GM.FitType fit, int degree)
        {
            var parts = new List<string>();
            switch (fit)
            {
                case CALDERA.GM.FitType.GeneralData:
                    // Degree 5 gives six terms, from a0.T0(t) to a5.T5(t).
                    for (int i = 0; i < degree + 1; i++)
                    {
                        parts.Add("a" + i + ".T" + i + "(t)");
                    }
                    break;
                case CALDERA.GM.FitType.Exponential:
                    parts.Add("a0");
                    for (int i = 1; i < degree + 1; i++)
                    {
                        parts.Add("a" + i + ".exp(-k" + i + ".t)");
                    }
                    break;
                case CALDERA.GM.FitType.Harmonic:
                    parts.Add("a0");
                    // Each step adds a sine and a cosine term with odd and even indexes; degree 2
                    // yields a0 + a1.sin(w1.t) + a2.cos(w2.t) + a3.sin(w3.t) + a4.cos(w4.t).
                    for (int i = 0; i < degree; i++)
                    {
                        var iodd = 2 * i + 1;
                        var ieven = 2 * i + 2;
                        parts.Add("a" + iodd + ".sin(w" + iodd + ".t)");
                        parts.Add("a" + ieven + ".cos(w" + ieven + ".t)");
                    }
                    break;
                case CALDERA.GM.FitType.Trended_Exp:
                    return "a0 + a1.t + a2.exp(-k.t)";
                case CALDERA.GM.FitType.Harmonic_Decay:
                    return "a0 + a1.cos(w1.t)exp(-k1.t) + a2.sin(w2.t)exp(-k2.t)";
                case CALDERA.GM.FitType.Gaussian:
                    return "a0 + a1.exp(-(t - mean)²/(2.σ²))";
                case CALDERA.GM.FitType.Lorenzian:
                    return "offset + amp/(1 + k².(t - t0)²)";
                case CALDERA.GM.FitType.Sinc:
                    return "a0 + a1.sin(w.(t - t0))/(t - t0)";
                case CALDERA.GM.FitType.Kinetics:
                    return "a0 + a1.t/(k + t) ";
                case CALDERA.GM.FitType.Log:
                    return "a0 + a1.log(1 + k.t)";
                case CALDERA.GM.FitType.Logistic:
                    return "Ka.exp(Kc.t)/(Kb + exp(Kc.t))";
                default:
                    return "?";
            }
            var ret = new StringBuilder(1000);
            bool first = true;
            // Joins the parts with " + " and no leading separator.
            foreach (var s in parts)
            {
                if (!first)
                {
                    ret.Append(" + ");
                }
                else first = false;
                ret.Append(s);
            }
            return ret.ToString();
        }

        /// <summary>
        /// Restores the default state: the whole of TestData.Data, its time base, the Gaussian fit
        /// and degree 5; the constructor relies on it to show a first fit.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)

        {
            // Cleared before Points is replaced so no range can point into the old buffer.
            SelectedRange = null;    // reset to whole thing

            DT = CALDERA.TestData.DT;
            T0 = CALDERA.TestData.T0;
            // The chart cursor steps one sample at a time, expressed in chart units.
            chartA.ChartAreas[0].CursorX.Interval = DT * ChartXFactor;


            Points = new double[CALDERA.TestData.Data.Length];
            Array.Copy(CALDERA.TestData.Data, Points, TestData.Data.Length);

            SelectedFit = FitTypes.First(x => x.Type == CALDERA.GM.FitType.Gaussian);

            // FunctionChanged already fits once; the second FitNow runs after Degree is set, so
            // the final display uses degree 5.
            FunctionChanged();
            Degree = 5;
            FitNow();
        }
        void FunctionChanged()
        {
            FitNow();

        }

        /// <summary>
        /// 计算第一个高斯曲线函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGS_Click(object sender, EventArgs e)
        {
            ConstructedFunc = null;
            FittedParams = null;
            Points = new double[CALDERA.TestData.Data3.Length];
            Array.Copy(CALDERA.TestData.Data3, Points, TestData.Data3.Length);

            const int Params = 6;
            int nParams = Params;

            FittedParams = new double[nParams];
            Stopwatch sw = Stopwatch.StartNew();
            // SelectedPoints returns Points here as long as no range is set, so the fit runs on
            // the freshly loaded Data3.
            FitRes = GM.FitOneGaussian(1, SelectedPoints.Length, SelectedPoints, FittedParams);
            sw.Stop();
            ConstructedFunc = new double[SelectedPoints.Length];

            GM.ConstructGaussian(1, ConstructedFunc.Length, ConstructedFunc, FittedParams);

            // init clears chartB's series, so it must run before any point is added.
            init();

            for (int i = 0; i < SelectedPoints.Length; i++)
            {
                chartB.Series[0].Points.AddXY(i + 1, SelectedPoints[i]);

            }


            for (int i = 0; i < ConstructedFunc.Length; i++)
            {
                chartB.Series[1].Points.AddXY(i + 1, ConstructedFunc[i]);
            }

        }
        /// <summary>
        /// 计算高斯曲线的一阶、二阶导数
        /// </summary>

        private void btnQD_Click(object sender, EventArgs e)
        {
            ConstructedFunc = null;
            FittedParams = null;
            QiuDaoFunc = null;
            Points = new double[CALDERA.TestData.Data3.Length];
            Array.Copy(CALDERA.TestData.Data3, Points, TestData.Data3.Length);

            const int Params = 6;
            int nParams = Params;

            FittedParams = new double[nParams];
            Stopwatch sw = Stopwatch.StartNew();
            FitRes = GM.FitOneGaussian(1, SelectedPoints.Length, SelectedPoints, FittedParams);
            sw.Stop();
            ConstructedFunc = new double[SelectedPoints.Length];

            GM.ConstructGaussian(1, ConstructedFunc.Length, ConstructedFunc, FittedParams);
            QiuDaoFunc = new double[ConstructedFunc.Length];
            // Differential returns a new array, so the array allocated on the line above is
            // replaced.
            QiuDaoFunc = Differential(ConstructedFunc, ConstructedFunc.Length);

            QiuDaoFunc2 = new double[QiuDaoFunc.Length];
            QiuDaoFunc2 = Differential(QiuDaoFunc, QiuDaoFunc.Length);
            init();

            for (int i = 0; i < QiuDaoFunc2.Length; i++)
            {
                chartB.Series[0].Points.AddXY(i, QiuDaoFunc2[i]);
            }
            for (int i = 0; i < QiuDaoFunc.Length; i++)
            {
                chartB.Series[1].Points.AddXY(i, QiuDaoFunc[i]);
            }

        }

        /// <summary>
        /// Rebuilds chartB from nothing: one area named C1 and two spline series, red for series 0
        /// and teal for series 1, which the button handlers fill by index.
        /// </summary>
        private void init()
        {
            chartB.Visible = true;

            chartB.ChartAreas.Clear();
            ChartArea chartArea = new ChartArea("C1");

            chartB.ChartAreas.Add(chartArea);
            //添加series
            chartB.Series.Clear();


            Series s1 = new Series("原曲线");
            s1.ChartArea = "C1";
            chartB.Series.Add(s1);
            chartB.Series[0].Color = ColorTranslator.FromHtml("#FF0000");
            chartB.Series[0].ChartType = SeriesChartType.Spline;
            chartB.Series[0].Points.Clear();

            Series s2 = new Series("绘制曲线");
            s2.ChartArea = "C1";
            chartB.Series.Add(s2);
            chartB.Series[1].Color = ColorTranslator.FromHtml("#008080");
            chartB.Series[1].ChartType = SeriesChartType.Spline;
            chartB.Series[1].Points.Clear();

            //y轴起点从0开始
            chartB.ChartAreas[0].AxisY.IsStartedFromZero = true;

            // Lets the chart choose the number of x-axis labels to suit the width.
            chartB.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;


            chartB.ChartAreas[0].AxisX.Title = "X轴";
            chartB.ChartAreas[0].AxisX.TitleFont = new Font("Microsoft Sans Serif", 4);
            chartB.ChartAreas[0].AxisY.Title = "Y轴";
            chartB.ChartAreas[0].AxisY.TitleFont = new Font("Microsoft Sans Serif", 4);

            chartB.ChartAreas[0].BorderDashStyle = ChartDashStyle.Dash;

            chartB.Titles.Clear();
            chartB.Titles.Add("S01");
            chartB.Titles[0].Text = "汇总图片";
            chartB.Titles[0].ForeColor = System.Drawing.Color.RoyalBlue;
            chartB.Titles[0].Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
        }

        /// <summary>
        /// Loads Data3 and runs the polynomial transform with the same arguments FitNow and
        /// ConstructData use (5 forward, 6 inverse), then plots data and rebuilt curve on chartB
        /// from x = 1.
        /// </summary>
        private void btnDXS_Click(object sender, EventArgs e)
        {
            ConstructedFunc = null;
            FittedParams = null;
            Points = new double[CALDERA.TestData.Data3.Length];
            Array.Copy(CALDERA.TestData.Data3, Points, TestData.Data3.Length);

            int nParams = GM.PolyMax();

            FittedParams = new double[nParams];
            Stopwatch sw = Stopwatch.StartNew();
            GM.ForwardCTransform(SelectedPoints, FittedParams, SelectedPoints.Length, 5);
            sw.Stop();
            ConstructedFunc = new double[SelectedPoints.Length];
            GM.InverseCTransform(ConstructedFunc, FittedParams, ConstructedFunc.Length, 6);

            init();

            for (int i = 0; i < SelectedPoints.Length; i++)
            {
                chartB.Series[0].Points.AddXY(i + 1, SelectedPoints[i]);

            }


            for (int i = 0; i < ConstructedFunc.Length; i++)
            {
                chartB.Series[1].Points.AddXY(i + 1, ConstructedFunc[i]);
                
            }
        }
        //求导函数
        public static double[] Differential(double[] input_list,int nPoints)
        {
            // Reads straight from input_list; no copy is made and the input is not written.
            double[] output_list = input_list;

            double[] differential = new double[input_list.Length];

            int t, s;

            double step = 1;
            // f'(t) ≈ (−f[t+2] + 8f[t+1] − 8f[t−1] + f[t−2]) / 12; for f = t² sampled as 0, 1, 4,
            // 9, 16, t = 2 gives (−16 + 72 − 8 + 0)/12 = 4, which is 2t.
            for (t = 2; t <= nPoints - 3; t++)
            {

                differential[t] = (-output_list[t + 2] + 8 * output_list[t + 1] - 8 * output_list[t - 1] + output_list[t - 2]) / (step * 12);
            }
    
            {
                // the leftmost point is the first and second point.
                t = 2;//Begin with second point
                s = 0;//The left points to be filled the value of 'differential'.
                // k and b describe the line through (t, d[t]) and (t+1, d[t+1]); with d[2] = 4 and
                // d[3] = 6, k = 2 and b = 12 − 12 = 0, so d[0] = 0 and d[1] = 2, again 2t.
                double k = differential[t + 1] - differential[t];
                double b = differential[t] * (t + 1) - differential[t + 1] * t;
                differential[s] = k * s + b;
                s = 1;
                k = differential[t + 1] - differential[t];
                b = differential[t] * (t + 1) - differential[t + 1] * t;
                differential[s] = k * s + b;



                // The right end extends the line through the last two interior values at nPoints −
                // 4 and nPoints − 3; both ends therefore need nPoints of at least 6 for these
                // values to be computed ones.
                t = nPoints - 4;//Begin with second point from the end
                s = nPoints - 2;//The left points to be filled the value of 'differential'.
                k = differential[t + 1] - differential[t];
                b = differential[t] * (t + 1) - differential[t + 1] * t;
                differential[s] = k * s + b;
                s = nPoints - 1;
                k = differential[t + 1] - differential[t];
                b = differential[t] * (t + 1) - differential[t + 1] * t;
                differential[s] = k * s + b;

            }

            return differential;

        }

        /// <summary>
        /// Sample index range with Start inclusive and End exclusive, as the SelectedRange setter
        /// reads it.
        /// </summary>
        private class SubRange
        {
            public int Start;
            public int End;
        }

        /// <summary>
        /// Pairs a GM fit type with the name shown for it in the info text.
        /// </summary>
        private class TypeAndName
        {
            public GM.FitType Type;
            public string Name;

            /// <summary>
            /// True for the fit types whose formula length depends on the degree in FormulaFor.
            /// </summary>
            public bool VariableDegree
            {
                get
                {
                    return Type == GM.FitType.Exponential || Type == GM.FitType.Harmonic || Type == GM.FitType.GeneralData;
                }
            }

            public bool ComponentsAllowed
            {
                get { return Type == GM.FitType.Exponential; }
            }
        }
    }

}
