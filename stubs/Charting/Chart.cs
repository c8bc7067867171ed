// Stand-in for System.Windows.Forms.DataVisualization (Mono's copy is an empty shell): the Chart
// control with a plain renderer. It draws the background, the titles at the top, a legend at the
// right when the chart has one, and each chart area as a plot rectangle (several areas share the
// client area in a grid) with axes, grid lines, numeric labels, axis titles, and every enabled
// series as a line in its colour and width, with the markers and labels its points carry.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// Series without a colour take these in turn by their index; the library's default palette
        /// is BrightPastel, so the colours differ from it.
        /// </summary>
        private static readonly Color[] Palette =
        {
            Color.SteelBlue, Color.DarkOrange, Color.Firebrick, Color.SeaGreen, Color.MediumPurple,
            Color.Goldenrod, Color.Teal, Color.SlateGray, Color.OliveDrab, Color.Sienna
        };

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Titles = new TitleCollection(this);
            Legends = new LegendCollection(this);
            BackColor = Color.White;
            Size = new Size(300, 300);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public TitleCollection Titles { get; }
        public LegendCollection Legends { get; }

        public void BeginInit() { }

        public void EndInit()
        {
            Invalidate();
        }

        /// <summary>The series drawn in the area: those naming it, and unassigned ones in the
        /// first area.</summary>
        internal IEnumerable<Series> SeriesIn(ChartArea area)
        {
            return Series.Where(s => s.Enabled && (s.ChartArea == area.Name ||
                s.ChartArea.Length == 0 && ChartAreas.Count > 0 && ChartAreas[0] == area));
        }

        private Color ColorOf(Series s)
        {
            return s.Color.IsEmpty ? Palette[Series.IndexOf(s) % Palette.Length] : s.Color;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = ClientRectangle;
            r.Inflate(-4, -4);

            // Every title is drawn centred across the top, one below another; the library places
            // each Title by its own Docking and Alignment, which are not read here.
            foreach (Title t in Titles)
            {
                if (t.Text.Length == 0)
                    continue;
                int h = (int)g.MeasureString(t.Text, t.Font, r.Width).Height + 2;
                using (var b = new SolidBrush(t.ForeColor))
                using (var f = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(t.Text, t.Font, b, new RectangleF(r.X, r.Y, r.Width, h), f);
                r.Y += h;
                r.Height -= h;
            }

            var entries = Series.Where(s => s.Enabled && s.IsVisibleInLegend).ToList();
            // Only whether any legend exists counts here, and one legend at the right lists every
            // enabled series; the library lays out each Legend by its own settings such as Docking
            // and Enabled.
            if (Legends.Count > 0 && entries.Count > 0)
            {
                int w = (int)entries.Max(s => g.MeasureString(s.Name, Font).Width) + 30;
                DrawLegend(g, entries, new Rectangle(r.Right - w, r.Y, w, r.Height));
                r.Width -= w + 4;
            }

            if (ChartAreas.Count == 0 || r.Width < 20 || r.Height < 20)
                return;
            int rows = (int)Math.Ceiling(Math.Sqrt(ChartAreas.Count));
            int cols = (ChartAreas.Count + rows - 1) / rows;
            var plots = new Rectangle[ChartAreas.Count];
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                var cell = new Rectangle(r.X + r.Width * (i % cols) / cols, r.Y + r.Height * (i / cols) / rows,
                    r.Width / cols, r.Height / rows);
                plots[i] = PlaceArea(g, ChartAreas[i], cell);
            }
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                int j = ChartAreas.IndexOf(ChartAreas[i].AlignWithChartArea);
                if (j < 0 || j == i)
                    continue;
                int left = Math.Max(plots[i].Left, plots[j].Left), right = Math.Min(plots[i].Right, plots[j].Right);
                plots[i] = Rectangle.FromLTRB(left, plots[i].Top, right, plots[i].Bottom);
                plots[j] = Rectangle.FromLTRB(left, plots[j].Top, right, plots[j].Bottom);
            }
            for (int i = 0; i < ChartAreas.Count; i++)
                DrawArea(g, ChartAreas[i], plots[i]);
        }

        /// <summary>Scales the area's axes and returns its plot rectangle inside the cell, leaving
        /// room for the axis labels and titles.</summary>
        private Rectangle PlaceArea(Graphics g, ChartArea area, Rectangle cell)
        {
            Axis x = area.AxisX, y = area.AxisY;
            x.Pixels = cell.Width;
            y.Pixels = cell.Height;
            area.RecalculateAxesScale();
            int lineH = (int)g.MeasureString("0", Font).Height;
            float labelW = Ticks(y).Select(v => g.MeasureString(y.Label(v), Font).Width).DefaultIfEmpty(0).Max();
            labelW = Math.Min(labelW, cell.Width * (y.MaximumAutoSize > 0 ? y.MaximumAutoSize : 75) / 100);
            int left = cell.Left + (int)labelW + 6 + (y.Title.Length > 0 ? (int)y.TitleFont.GetHeight(g) + 2 : 0);
            int bottom = cell.Bottom - lineH - 4 - (x.Title.Length > 0 ? (int)x.TitleFont.GetHeight(g) + 2 : 0);
            float lastW = g.MeasureString(x.Label(x.ViewMaximum), Font).Width;
            var plot = Rectangle.FromLTRB(left, cell.Top + lineH / 2 + 2, cell.Right - (int)(lastW / 2) - 2, bottom);
            if (plot.Width < 10 || plot.Height < 10)
                plot = cell;
            x.Pixels = plot.Width;
            y.Pixels = plot.Height;
            area.RecalculateAxesScale();
            return plot;
        }

        private static IEnumerable<double> Ticks(Axis a)
        {
            double step = a.ViewInterval;
            if (!(step > 0) || !(a.ViewMaximum > a.ViewMinimum) || (a.ViewMaximum - a.ViewMinimum) / step > 1000)
                yield break;
            double first = Math.Ceiling(a.ViewMinimum / step - 1e-9);
            for (int i = 0; (first + i) * step <= a.ViewMaximum + step * 1e-9; i++)
                yield return (first + i) * step;
        }

        private void DrawArea(Graphics g, ChartArea area, Rectangle plot)
        {
            Axis x = area.AxisX, y = area.AxisY;
            if (!(x.ViewMaximum > x.ViewMinimum) || !(y.ViewMaximum > y.ViewMinimum))
            {
                g.DrawString("Axis maximum must be greater than minimum (" + area.Name + ")", Font, Brushes.Red, plot);
                return;
            }
            Func<double, float> px = v => Clamp(plot.Left + (float)((v - x.ViewMinimum) / (x.ViewMaximum - x.ViewMinimum) * plot.Width));
            Func<double, float> py = v => Clamp(plot.Bottom - (float)((v - y.ViewMinimum) / (y.ViewMaximum - y.ViewMinimum) * plot.Height));

            using (var grid = new Pen(Color.FromArgb(160, 160, 160)))
            using (var center = new StringFormat { Alignment = StringAlignment.Center })
            using (var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (var textBrush = new SolidBrush(ForeColor))
            {
                int lineH = (int)g.MeasureString("0", Font).Height;
                foreach (double v in Ticks(x))
                {
                    float p = px(v);
                    g.DrawLine(grid, p, plot.Top, p, plot.Bottom + 3);
                    g.DrawString(x.Label(v), Font, textBrush, p, plot.Bottom + 4, center);
                }
                foreach (double v in Ticks(y))
                {
                    float p = py(v);
                    g.DrawLine(grid, plot.Left - 3, p, plot.Right, p);
                    g.DrawString(y.Label(v), Font, textBrush, plot.Left - 4, p, right);
                }
                if (x.Title.Length > 0)
                    g.DrawString(x.Title, x.TitleFont, textBrush, plot.Left + plot.Width / 2f, plot.Bottom + lineH + 6, center);
                if (y.Title.Length > 0)
                {
                    GraphicsState state = g.Save();
                    float labelsW = Ticks(y).Select(v => g.MeasureString(y.Label(v), Font).Width).DefaultIfEmpty(0).Max();
                    g.TranslateTransform(plot.Left - labelsW - 6 - y.TitleFont.GetHeight(g), plot.Top + plot.Height / 2f);
                    g.RotateTransform(-90);
                    g.DrawString(y.Title, y.TitleFont, textBrush, 0, 0, center);
                    g.Restore(state);
                }
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (area.BorderDashStyle == ChartDashStyle.Dash)
                using (var border = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(border, plot);

            GraphicsState clip = g.Save();
            g.SetClip(plot);
            foreach (Series s in SeriesIn(area))
            {
                // Every series is drawn as a line whatever its chart type, while the library draws
                // each series by its ChartType, whose default is Column.
                using (var pen = new Pen(ColorOf(s), Math.Max(1, s.BorderWidth)) { LineJoin = LineJoin.Round })
                {
                    var line = new List<PointF>();
                    foreach (DataPoint p in s.Points)
                    {
                        if (ChartArea.IsFinite(p.XValue) && ChartArea.IsFinite(p.YValues[0]))
                            line.Add(new PointF(px(p.XValue), py(p.YValues[0])));
                        else
                            DrawLine(g, pen, line);
                    }
                    DrawLine(g, pen, line);
                }
            }
            g.Restore(clip);

            foreach (Series s in SeriesIn(area))
                foreach (DataPoint p in s.Points)
                {
                    if (!ChartArea.IsFinite(p.XValue) || !ChartArea.IsFinite(p.YValues[0]))
                        continue;
                    float cx = px(p.XValue), cy = py(p.YValues[0]);
                    // Only circle markers are drawn; the library also draws its other marker
                    // styles, such as Square, Diamond and Triangle.
                    if (p.MarkerStyle == MarkerStyle.Circle)
                    {
                        var box = new RectangleF(cx - p.MarkerSize / 2f, cy - p.MarkerSize / 2f, p.MarkerSize, p.MarkerSize);
                        using (var fill = new SolidBrush(p.MarkerColor.IsEmpty ? ColorOf(s) : p.MarkerColor))
                            g.FillEllipse(fill, box);
                        if (!p.MarkerBorderColor.IsEmpty && p.MarkerBorderWidth > 0)
                            using (var edge = new Pen(p.MarkerBorderColor, p.MarkerBorderWidth))
                                g.DrawEllipse(edge, box);
                    }
                    string text = p.Label.Length > 0 ? p.Label : p.IsValueShownAsLabel ? p.YValues[0].ToString() : "";
                    if (text.Length > 0)
                    {
                        SizeF size = g.MeasureString(text, Font);
                        float tx = Math.Max(plot.Left, Math.Min(cx - size.Width / 2, plot.Right - size.Width));
                        using (var b = new SolidBrush(ForeColor))
                            g.DrawString(text, Font, b, tx, cy - size.Height - p.MarkerSize / 2f - 1);
                    }
                }
        }

        private static void DrawLine(Graphics g, Pen pen, List<PointF> line)
        {
            if (line.Count > 1)
                g.DrawLines(pen, line.ToArray());
            line.Clear();
        }

        private static float Clamp(float v)
        {
            return Math.Max(-100000f, Math.Min(100000f, v));
        }

        private void DrawLegend(Graphics g, List<Series> entries, Rectangle box)
        {
            int lineH = (int)g.MeasureString("0", Font).Height + 2;
            int h = Math.Min(box.Height, lineH * entries.Count + 6);
            g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width - 1, h);
            GraphicsState state = g.Save();
            g.SetClip(new Rectangle(box.X, box.Y, box.Width, h));
            using (var b = new SolidBrush(ForeColor))
                for (int i = 0; i < entries.Count; i++)
                {
                    int top = box.Y + 3 + i * lineH;
                    using (var pen = new Pen(ColorOf(entries[i]), 3))
                        g.DrawLine(pen, box.X + 5, top + lineH / 2, box.X + 20, top + lineH / 2);
                    g.DrawString(entries[i].Name, Font, b, box.X + 24, top);
                }
            g.Restore(state);
        }
    }
}
