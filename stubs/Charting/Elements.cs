// Stand-in for System.Windows.Forms.DataVisualization (Mono's copy is an empty shell): the chart
// elements that the program calls - chart areas with their axes, series with their data points,
// titles and legends - kept in named collections that hold what is added, in order, and that
// redraw their chart when anything in them changes. Written from the program's calls and the
// public API documentation; Chart.cs draws them.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column, Spline, FastLine }

    public enum ChartDashStyle { NotSet, Dash }

    public enum MarkerStyle { None, Circle }

    public enum IntervalAutoMode { FixedCount, VariableCount }

    /// <summary>A part of a chart; a change to it redraws the chart that holds it.</summary>
    public abstract class ChartElement
    {
        internal ChartElement Parent;
        internal Chart Chart;

        internal Chart Owner
        {
            get
            {
                var e = this;
                while (e.Parent != null)
                    e = e.Parent;
                return e.Chart;
            }
        }

        internal void Invalidate()
        {
            Owner?.Invalidate();
        }
    }

    public abstract class ChartNamedElement : ChartElement
    {
        private string name = "";

        public virtual string Name
        {
            get { return name; }
            set { name = value ?? ""; Invalidate(); }
        }
    }

    /// <summary>Keeps the elements in the order added and hands each one its chart.</summary>
    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        internal Chart Chart;
        internal ChartElement Parent;

        protected override void InsertItem(int index, T item)
        {
            item.Chart = Chart;
            item.Parent = Parent;
            base.InsertItem(index, item);
            Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            item.Chart = Chart;
            item.Parent = Parent;
            base.SetItem(index, item);
            Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Invalidate();
        }

        private void Invalidate()
        {
            if (Parent != null)
                Parent.Invalidate();
            else
                Chart?.Invalidate();
        }
    }

    /// <summary>Elements reached by position or by name; an unnamed element is named on adding
    /// (Series1, ChartArea1, ...).</summary>
    public class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        private readonly string prefix;

        internal ChartNamedElementCollection(Chart chart, string prefix)
        {
            Chart = chart;
            this.prefix = prefix;
        }

        public T this[string name]
        {
            get
            {
                int i = IndexOf(name);
                if (i < 0)
                    throw new ArgumentException(prefix + " '" + name + "' was not found in the collection.");
                return this[i];
            }
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Name == name)
                    return i;
            return -1;
        }

        protected override void InsertItem(int index, T item)
        {
            for (int n = Count + 1; item.Name.Length == 0; n++)
                if (IndexOf(prefix + n) < 0)
                    item.Name = prefix + n;
            base.InsertItem(index, item);
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart, "ChartArea") { }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart, "Series") { }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart, "Legend") { }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart, "Title") { }

        /// <summary>Adds a title named <paramref name="name"/> that shows that text.</summary>
        public Title Add(string name)
        {
            var title = new Title(name) { Name = name };
            Add(title);
            return title;
        }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        internal DataPointCollection(Series series)
        {
            Parent = series;
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }
    }

    public class ChartArea : ChartNamedElement
    {
        private ChartDashStyle borderDashStyle;
        private string alignWithChartArea = "NotSet";

        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
        }

        public ChartArea(string name) : this()
        {
            Name = name;
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Cursor CursorX { get; } = new Cursor();

        public ChartDashStyle BorderDashStyle
        {
            get { return borderDashStyle; }
            set { borderDashStyle = value; Invalidate(); }
        }

        /// <summary>Name of the area whose plot this one lines up with, left and right.</summary>
        public string AlignWithChartArea
        {
            get { return alignWithChartArea; }
            set { alignWithChartArea = value; Invalidate(); }
        }

        /// <summary>Takes both axes' automatic ends afresh from the series shown in this area.</summary>
        public void RecalculateAxesScale()
        {
            Chart chart = Owner;
            if (chart == null)
                return;
            double x0 = double.NaN, x1 = double.NaN, y0 = double.NaN, y1 = double.NaN;
            foreach (Series s in chart.SeriesIn(this))
                foreach (DataPoint p in s.Points)
                {
                    if (IsFinite(p.XValue))
                    {
                        x0 = Min(x0, p.XValue);
                        x1 = Max(x1, p.XValue);
                    }
                    if (IsFinite(p.YValues[0]))
                    {
                        y0 = Min(y0, p.YValues[0]);
                        y1 = Max(y1, p.YValues[0]);
                    }
                }
            AxisX.Scale(x0, x1);
            AxisY.Scale(y0, y1);
        }

        internal static bool IsFinite(double v)
        {
            return !double.IsNaN(v) && !double.IsInfinity(v);
        }

        private static double Min(double a, double b)
        {
            return double.IsNaN(a) || b < a ? b : a;
        }

        private static double Max(double a, double b)
        {
            return double.IsNaN(a) || b > a ? b : a;
        }
    }

    public class Cursor
    {
        public double Interval { get; set; } = 1;
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
    }

    /// <summary>An axis of a chart area. Minimum and Maximum are NaN while the axis takes them from
    /// the data, and Interval is 0 while it is chosen automatically.</summary>
    public class Axis : ChartElement
    {
        private double minimum = double.NaN, maximum = double.NaN, interval;
        private bool isStartedFromZero = true;
        private IntervalAutoMode intervalAutoMode;
        private string title = "";
        private Font titleFont = new Font("Microsoft Sans Serif", 8F);

        /// <summary>The scale in use, set by RecalculateAxesScale and on drawing.</summary>
        internal double ViewMinimum = 0, ViewMaximum = 100, ViewInterval = 20;

        /// <summary>Length of the axis in pixels at the last drawing; decides how many intervals
        /// VariableCount gives.</summary>
        internal float Pixels = 300;

        internal Axis(ChartArea area)
        {
            Parent = area;
        }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        public double Interval
        {
            get { return interval; }
            set { interval = value; Invalidate(); }
        }

        public IntervalAutoMode IntervalAutoMode
        {
            get { return intervalAutoMode; }
            set { intervalAutoMode = value; Invalidate(); }
        }

        public bool IsStartedFromZero
        {
            get { return isStartedFromZero; }
            set { isStartedFromZero = value; Invalidate(); }
        }

        /// <summary>Largest share (percent) of the area that the axis labels may take.</summary>
        public float MaximumAutoSize { get; set; } = 75;

        public string Title
        {
            get { return title; }
            set { title = value ?? ""; Invalidate(); }
        }

        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; Invalidate(); }
        }

        public LabelStyle LabelStyle { get; } = new LabelStyle();

        /// <summary>Sets the scale from the data range lo..hi (NaN when there is no data): ends
        /// that are not set are taken from the data, widened to take in zero when the axis starts
        /// from zero, and rounded out to whole intervals.</summary>
        internal void Scale(double lo, double hi)
        {
            bool autoMin = double.IsNaN(minimum), autoMax = double.IsNaN(maximum);
            if (double.IsNaN(lo))
            {
                lo = 0;
                hi = 0;
            }
            if (isStartedFromZero)
            {
                lo = Math.Min(lo, 0);
                hi = Math.Max(hi, 0);
            }
            if (!autoMin)
                lo = minimum;
            if (!autoMax)
                hi = maximum;
            if (hi <= lo && autoMax)
                hi = lo + (autoMin && lo != 0 ? Math.Abs(lo) * 0.1 : 1);
            else if (hi <= lo && autoMin)
                lo = hi - 1;
            double step = interval > 0 ? interval : NiceStep((hi - lo) / Math.Max(1, Intervals()));
            if (autoMin)
                lo = Math.Floor(lo / step) * step;
            if (autoMax)
                hi = Math.Ceiling(hi / step) * step;
            ViewMinimum = lo;
            ViewMaximum = hi;
            ViewInterval = step;
        }

        private int Intervals()
        {
            return intervalAutoMode == IntervalAutoMode.VariableCount ? (int)(Pixels / 60) : Math.Min(5, (int)(Pixels / 25));
        }

        private static double NiceStep(double raw)
        {
            if (!(raw > 0) || double.IsInfinity(raw))
                return 1;
            double unit = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / unit;
            return (f < 1.5 ? 1 : f < 3 ? 2 : f < 7 ? 5 : 10) * unit;
        }

        /// <summary>The label text of the value v, in LabelStyle.Format when set.</summary>
        internal string Label(double v)
        {
            if (Math.Abs(v) < ViewInterval * 1e-9)
                v = 0;
            return LabelStyle.Format.Length > 0 ? v.ToString(LabelStyle.Format) : v.ToString("G10");
        }
    }

    public class Series : ChartNamedElement
    {
        private SeriesChartType chartType = SeriesChartType.Column;
        private string chartArea = "", legend = "";
        private Color color = Color.Empty;
        private int borderWidth = 1;
        private bool enabled = true, isVisibleInLegend = true;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public DataPointCollection Points { get; }

        /// <summary>Name of the chart area it is drawn in; empty draws it in the first area.</summary>
        public string ChartArea
        {
            get { return chartArea; }
            set { chartArea = value ?? ""; Invalidate(); }
        }

        public string Legend
        {
            get { return legend; }
            set { legend = value ?? ""; Invalidate(); }
        }

        /// <summary>Every type is drawn as a line through the points.</summary>
        public SeriesChartType ChartType
        {
            get { return chartType; }
            set { chartType = value; Invalidate(); }
        }

        /// <summary>Line colour; Color.Empty takes one from the chart's palette.</summary>
        public Color Color
        {
            get { return color; }
            set { color = value; Invalidate(); }
        }

        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; Invalidate(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Invalidate(); }
        }

        public bool IsVisibleInLegend
        {
            get { return isVisibleInLegend; }
            set { isVisibleInLegend = value; Invalidate(); }
        }

        public string ToolTip { get; set; } = "";
    }

    public class DataPoint : ChartElement
    {
        private MarkerStyle markerStyle;
        private int markerSize = 5, markerBorderWidth = 1;
        private Color markerColor = Color.Empty, markerBorderColor = Color.Empty;
        private string label = "";
        private bool isValueShownAsLabel;

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }

        public MarkerStyle MarkerStyle
        {
            get { return markerStyle; }
            set { markerStyle = value; Invalidate(); }
        }

        public int MarkerSize
        {
            get { return markerSize; }
            set { markerSize = value; Invalidate(); }
        }

        public Color MarkerColor
        {
            get { return markerColor; }
            set { markerColor = value; Invalidate(); }
        }

        public Color MarkerBorderColor
        {
            get { return markerBorderColor; }
            set { markerBorderColor = value; Invalidate(); }
        }

        public int MarkerBorderWidth
        {
            get { return markerBorderWidth; }
            set { markerBorderWidth = value; Invalidate(); }
        }

        /// <summary>Text shown beside the point; when empty and IsValueShownAsLabel is set, the Y
        /// value is shown.</summary>
        public string Label
        {
            get { return label; }
            set { label = value ?? ""; Invalidate(); }
        }

        public bool IsValueShownAsLabel
        {
            get { return isValueShownAsLabel; }
            set { isValueShownAsLabel = value; Invalidate(); }
        }
    }

    public class Title : ChartNamedElement
    {
        private string text = "";
        private Font font = new Font("Microsoft Sans Serif", 8F);
        private Color foreColor = Color.Black;

        public Title() { }

        public Title(string text)
        {
            Text = text;
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Invalidate(); }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; Invalidate(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Invalidate(); }
        }
    }

    /// <summary>A legend, drawn at the chart's right: one line for each enabled series that is
    /// visible in the legend.</summary>
    public class Legend : ChartNamedElement
    {
    }
}
