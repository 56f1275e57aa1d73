// Stand-in for the chart elements of System.Windows.Forms.DataVisualization.Charting: they hold
// what is set on them so that Chart can paint it plainly.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class LabelStyle
    {
        /// <summary>
        /// Null until set, and Chart then falls back to its own Font; in the real library a label
        /// style starts with a default font.
        /// </summary>
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public string Format { get; set; } = "";
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public Color LineColor { get; set; } = Color.LightGray;
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class TickMark
    {
        public Color LineColor { get; set; } = Color.Black;
    }

    public class StripLine
    {
        public Color BorderColor { get; set; } = Color.DimGray;
        public ChartDashStyle BorderDashStyle { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.DimGray;
        public double IntervalOffset { get; set; }
        public string Text { get; set; } = "";
        public StringAlignment TextAlignment { get; set; } = StringAlignment.Far;
        public StringAlignment TextLineAlignment { get; set; } = StringAlignment.Near;
        public TextOrientation TextOrientation { get; set; }
    }

    public class StripLinesCollection : List<StripLine> { }

    public class Axis
    {
        public AxisEnabled Enabled { get; set; }
        public double Interval { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public int LabelAutoFitMinFontSize { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public Grid MinorGrid { get; } = new Grid { Enabled = false };
        public TickMark MinorTickMark { get; } = new TickMark();
        /// <summary>NaN until set: the chart then takes the range from its points.</summary>
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
        public StripLinesCollection StripLines { get; } = new StripLinesCollection();
        public TextOrientation TextOrientation { get; set; }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; }
        public Color TitleForeColor { get; set; } = Color.Black;
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public GradientStyle BackGradientStyle { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis { Enabled = AxisEnabled.False };
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis { Enabled = AxisEnabled.False };
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        /// <summary>The text under the point; set when the point was added with a text X value.</summary>
        public string AxisLabel { get; set; } = "";
        public Color Color { get; set; } = Color.Empty;
    }

    /// <summary>Tells its chart of each change, so that the chart paints the new points.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        internal Control Owner { get; set; }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); Changed(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }

        void Changed()
        {
            if (Owner != null) Owner.Invalidate();
        }

        public DataPoint AddXY(double xValue, double yValue)
        {
            DataPoint p = new DataPoint { XValue = xValue, YValues = new[] { yValue } };
            Add(p);
            return p;
        }

        /// <summary>A text X value places the point at its position (1, 2, ...) and labels it.</summary>
        public DataPoint AddXY(string xValue, double yValue)
        {
            DataPoint p = AddXY(Count + 1, yValue);
            p.AxisLabel = xValue;
            return p;
        }
    }

    public class Series
    {
        readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; } = Color.SteelBlue;
        public Color BorderColor { get; set; } = Color.Empty;
        public Color BackSecondaryColor { get; set; } = Color.Empty;
        public GradientStyle BackGradientStyle { get; set; }
        public Font Font { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();

        /// <summary>Custom properties such as "PointWidth".</summary>
        public string this[string name]
        {
            get { string v; return customProperties.TryGetValue(name, out v) ? v : null; }
            set { customProperties[name] = value; }
        }
    }

    public class ChartAreaCollection : List<ChartArea> { }

    public class SeriesCollection : Collection<Series>
    {
        readonly Control owner;

        internal SeriesCollection(Control owner) { this.owner = owner; }

        protected override void InsertItem(int index, Series item)
        {
            // Adding a series here only links its points to the chart and does not repaint, and a
            // series set through the indexer gets no owner; the real collection ties every series
            // to its chart however it is added.
            item.Points.Owner = owner;
            base.InsertItem(index, item);
        }
    }
}
