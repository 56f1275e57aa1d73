// Stand-in for the Chart control of System.Windows.Forms.DataVisualization.Charting: it holds
// its chart areas and series and paints them plainly (a column or line point per data point,
// strip lines as vertical lines with their text, the axes with a few labels).
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Series = new SeriesCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderlineColor { get; set; }
        public ChartColorPalette Palette { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the first chart area is painted, and every series is drawn in it whatever its
            // ChartArea name; the real Chart lays out and paints each of its areas.
            if (ChartAreas.Count > 0) PaintArea(e.Graphics, ChartAreas[0]);
        }

        void PaintArea(Graphics g, ChartArea area)
        {
            DataPoint[] points = Series.SelectMany(s => s.Points).ToArray();
            Font font = area.AxisX.LabelStyle.Font ?? Font;
            bool labelled = points.Any(p => p.AxisLabel != "");

            // The ranges: what the axes hold, else what the points need.
            double spacing = Spacing(points);
            double xMin = area.AxisX.Minimum, xMax = area.AxisX.Maximum;
            if (double.IsNaN(xMin)) xMin = points.Length == 0 ? 0 : points.Min(p => p.XValue) - spacing / 2;
            if (double.IsNaN(xMax)) xMax = points.Length == 0 ? 1 : points.Max(p => p.XValue) + spacing / 2;
            double yMin = area.AxisY.Minimum, yMax = area.AxisY.Maximum;
            if (double.IsNaN(yMin)) yMin = Math.Min(0, points.Length == 0 ? 0 : points.Min(p => p.YValues[0]));
            if (double.IsNaN(yMax)) yMax = points.Length == 0 ? 1 : points.Max(p => p.YValues[0]) * 1.1;
            if (xMax <= xMin) xMax = xMin + 1;
            if (yMax <= yMin) yMax = yMin + 1;

            int titleHeight = area.AxisX.Title == "" ? 0 : font.Height;
            Rectangle plot = new Rectangle(40, 8, Width - 50, Height - 16 - font.Height - titleHeight);
            if (plot.Width < 10 || plot.Height < 10) return;
            Func<double, float> px = x => (float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> py = y => (float)(plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height);

            // The area gets one flat colour and no grid lines: gradient styles, secondary colours,
            // the palette and MajorGrid are ignored here, while the real Chart paints gradients
            // and shows major grid lines by default.
            using (Brush back = new SolidBrush(area.BackColor)) g.FillRectangle(back, plot);
            using (Pen axisPen = new Pen(area.AxisX.LineColor))
            {
                g.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
            }
            using (Brush text = new SolidBrush(area.AxisY.LabelStyle.ForeColor))
            {
                foreach (double y in new[] { yMin, (yMin + yMax) / 2, yMax })
                {
                    string s = y.ToString("0.##");
                    g.DrawString(s, font, text, plot.Left - g.MeasureString(s, font).Width - 2, py(y) - font.Height / 2);
                }
                if (labelled)
                {
                    foreach (DataPoint p in points.Where(p => p.AxisLabel != ""))
                        DrawCentred(g, p.AxisLabel, font, text, px(p.XValue), plot.Bottom + 2);
                }
                else if (area.AxisX.Interval > 0 && (xMax - xMin) / area.AxisX.Interval <= 50)
                {
                    for (double x = xMin; x <= xMax + area.AxisX.Interval / 1000; x += area.AxisX.Interval)
                        DrawCentred(g, x.ToString(area.AxisX.LabelStyle.Format), font, text, px(x), plot.Bottom + 2);
                }
                else
                {
                    DrawCentred(g, xMin.ToString("0.##"), font, text, plot.Left, plot.Bottom + 2);
                    DrawCentred(g, xMax.ToString("0.##"), font, text, plot.Right, plot.Bottom + 2);
                }
                DrawCentred(g, area.AxisX.Title, area.AxisX.TitleFont ?? font, text, plot.Left + plot.Width / 2f, plot.Bottom + 2 + font.Height);
            }

            // The series: columns side by side at each point, lines through the points.
            Series[] columns = Series.Where(s => s.ChartType == SeriesChartType.Column && s.Points.Count > 0).ToArray();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.SetClip(plot);
            for (int c = 0; c < columns.Length; c++)
            {
                Series s = columns[c];
                double width = spacing * (s["PointWidth"] == null ? 0.8 : double.Parse(s["PointWidth"], Globalization.CultureInfo.InvariantCulture)) / columns.Length;
                foreach (DataPoint p in s.Points)
                {
                    double left = p.XValue - width * columns.Length / 2 + c * width;
                    RectangleF r = RectangleF.FromLTRB(px(left), py(Math.Max(p.YValues[0], yMin)), px(left + width), py(yMin));
                    using (Brush fill = new SolidBrush(p.Color.IsEmpty ? s.Color : p.Color)) g.FillRectangle(fill, r);
                    if (!s.BorderColor.IsEmpty)
                        using (Pen border = new Pen(s.BorderColor)) g.DrawRectangle(border, r.X, r.Y, r.Width, r.Height);
                }
            }
            foreach (Series s in Series.Where(s => s.ChartType != SeriesChartType.Column && s.Points.Count > 0 && s.Color.A > 0))
            {
                PointF[] pts = s.Points.Select(p => new PointF(px(p.XValue), py(p.YValues[0]))).ToArray();
                using (Pen pen = new Pen(s.BorderColor.IsEmpty ? s.Color : s.BorderColor, 2))
                using (Brush fill = new SolidBrush(s.Color))
                {
                    if (s.ChartType == SeriesChartType.Line && pts.Length > 1) g.DrawLines(pen, pts);
                    // Each point of a line series gets a 6-pixel dot here, whereas the real Chart
                    // marks line points only when a marker style is set.
                    foreach (PointF p in pts) g.FillEllipse(fill, p.X - 3, p.Y - 3, 6, 6);
                }
            }

            // The strip lines: a vertical line at each offset with its text beside it.
            foreach (StripLine line in area.AxisX.StripLines.Where(l => l.IntervalOffset >= xMin && l.IntervalOffset <= xMax))
            {
                float x = px(line.IntervalOffset);
                using (Pen pen = new Pen(line.BorderColor))
                using (Brush text = new SolidBrush(line.ForeColor))
                {
                    if (line.BorderDashStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
                    g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                    Font f = line.Font ?? font;
                    float w = g.MeasureString(line.Text, f).Width;
                    g.DrawString(line.Text, f, text, line.TextAlignment == StringAlignment.Near && x + w < plot.Right ? x + 2 : x - w - 2, plot.Top);
                }
            }
            g.ResetClip();
        }

        static void DrawCentred(Graphics g, string s, Font font, Brush brush, float x, float y)
        {
            g.DrawString(s, font, brush, x - g.MeasureString(s, font).Width / 2, y);
        }

        /// <summary>The smallest distance between two points, the width a column may take.</summary>
        static double Spacing(DataPoint[] points)
        {
            double[] xs = points.Select(p => p.XValue).Distinct().OrderBy(x => x).ToArray();
            double spacing = double.MaxValue;
            for (int i = 1; i < xs.Length; i++) spacing = Math.Min(spacing, xs[i] - xs[i - 1]);
            return spacing == double.MaxValue ? 1 : spacing;
        }
    }
}
