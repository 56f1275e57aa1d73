/*
 * Shows the histogram and descriptive statistics of one numeric field of the analysis data,
 * restricted by its filters. Each control built in InitializeComponent passes its edit into
 * Analysis through Change. LoadAnalysis goes the other way: it copies the analysis settings into
 * the controls while loading is set, then calls Recalculate once. Recalculate queries the filtered
 * values, has CalcChart draw the bins and strip lines, and fills the statistics grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Blaze
{
    /// <summary>
    /// The histogram and descriptive statistics of one numeric field, each setting of the
    /// analysis with a control that edits it.
    /// </summary>
    public class DescriptiveStatsViewer : AnalysisViewer
    {
        const string HistogramAndStatsTitle = "Histogram and statistics";
        const string HistogramTitle = "Histogram only";
        const string StatsTitle = "Statistics only";

        /// <summary>
        /// Each title matches the method at the same index, both when a pick is stored and when
        /// LoadAnalysis selects a title, so both arrays must keep the same length and order.
        /// </summary>
        static readonly string[] BinningTitles = { "Fixed width bins", "Standard deviation bins" };
        static readonly HistogramBinningMethod[] BinningMethods = { HistogramBinningMethod.FixedWidthBins, HistogramBinningMethod.Stdev };
        /// <summary>
        /// Paired by index with MeanTypes, in the same way as the binning arrays.
        /// </summary>
        static readonly string[] MeanTitles = { "Arithmetic mean", "Median", "Mean with 95% confidence interval" };
        static readonly TypeOfMean[] MeanTypes = { TypeOfMean.ArithmeticMean, TypeOfMean.Median, TypeOfMean.PopMeanNormalCI };

        public DescriptiveStatsAnalysis Analysis { get; set; }

        private ComboBox measureCbo;
        private NumericUpDown binsNud = new NumericUpDown();
        private ComboBox binningCbo;
        private ComboBox meanTypeCbo;
        private CheckBox cdfChk = new CheckBox();
        private CheckBox polygonChk = new CheckBox();
        private CheckBox stdevAxisChk = new CheckBox();
        private NumericUpDown lowerStdevNud = new NumericUpDown();
        private NumericUpDown upperStdevNud = new NumericUpDown();
        private TextBox percentilesTxt = new TextBox();
        private TextBox highlightTxt = new TextBox();
        private Chart histChart;
        private DataGridView statsGrid;

        public DescriptiveStatsViewer(DescriptiveStatsAnalysis A)
        {
            Analysis = A;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            // The size comes first, so that the anchored controls keep their places when it changes.
            Size = new Size(760, 530);
            measureCbo = NewCombo("measureCbo", 80, 10, 180, Measure => Analysis.Measure = Measure);
            AddFilter(275, 10, "Select the data to describe", () => Analysis.Data, () => Analysis.Filters, Selection => Analysis.Filters = Selection);

            binsNud.Name = "binsNud";
            binsNud.SetBounds(80, 42, 50, 23);
            binsNud.Minimum = 1;
            binsNud.Maximum = 100;
            binsNud.ValueChanged += (s, e) => Change(() => Analysis.NumberOfBins = (int)binsNud.Value);
            binningCbo = NewCombo("binningCbo", 140, 42, 170, Title => Analysis.BinningMethod = BinningMethods[Array.IndexOf(BinningTitles, Title)]);
            binningCbo.Items.AddRange(BinningTitles);
            meanTypeCbo = NewCombo("meanTypeCbo", 380, 42, 230, Title => Analysis.MeanType = MeanTypes[Array.IndexOf(MeanTitles, Title)]);
            meanTypeCbo.Items.AddRange(MeanTitles);

            cdfChk.Name = "cdfChk";
            cdfChk.Text = "Cumulative";
            cdfChk.SetBounds(10, 74, 100, 23);
            cdfChk.CheckedChanged += (s, e) => Change(() => Analysis.DisplayAsCDF = cdfChk.Checked);
            polygonChk.Name = "polygonChk";
            polygonChk.Text = "Frequency polygon";
            polygonChk.SetBounds(115, 74, 140, 23);
            polygonChk.CheckedChanged += (s, e) => Change(() => Analysis.DisplayAsFreqPolygon = polygonChk.Checked);
            stdevAxisChk.Name = "stdevAxisChk";
            stdevAxisChk.Text = "Share of values between";
            stdevAxisChk.SetBounds(260, 74, 170, 23);
            stdevAxisChk.CheckedChanged += (s, e) => Change(() => Analysis.DisplayStdevAxis = stdevAxisChk.Checked);
            foreach (NumericUpDown Nud in new[] { lowerStdevNud, upperStdevNud })
            {
                Nud.Minimum = -10;
                Nud.Maximum = 10;
                Nud.DecimalPlaces = 1;
                Nud.Increment = 0.5M;
                Nud.ValueChanged += (s, e) => Change(() =>
                {
                    Analysis.LowerStdevAxis = (double)lowerStdevNud.Value;
                    Analysis.UpperStdevAxis = (double)upperStdevNud.Value;
                });
            }
            lowerStdevNud.Name = "lowerStdevNud";
            lowerStdevNud.SetBounds(435, 74, 50, 23);
            upperStdevNud.Name = "upperStdevNud";
            upperStdevNud.SetBounds(515, 74, 50, 23);

            percentilesTxt.Name = "percentilesTxt";
            percentilesTxt.SetBounds(80, 106, 180, 23);
            percentilesTxt.TextChanged += (s, e) => Change(() => Analysis.Percentiles = ParseList<int>(percentilesTxt.Text, int.TryParse));
            highlightTxt.Name = "highlightTxt";
            highlightTxt.SetBounds(380, 106, 230, 23);
            highlightTxt.TextChanged += (s, e) => Change(() => Analysis.HighlightedValues = ParseList<double>(highlightTxt.Text, double.TryParse));

            histChart = NewChart("histChart", 1);
            histChart.SetBounds(10, 140, 430, 380);
            histChart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            histChart.ChartAreas[0].AxisX.LabelStyle.Format = "0.00";
            statsGrid = NewGrid("statsGrid", "Statistic", "Value");
            statsGrid.SetBounds(450, 140, 300, 380);
            statsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;

            Controls.AddRange(new Control[] {
                NewLabel("Measure:", 10, 10), measureCbo,
                NewLabel("Bins:", 10, 42), binsNud, binningCbo, NewLabel("Mean:", 330, 42), meanTypeCbo,
                cdfChk, polygonChk, stdevAxisChk, lowerStdevNud, NewLabel("and", 490, 74), upperStdevNud, NewLabel("standard deviations", 570, 74),
                NewLabel("Percentiles:", 10, 106), percentilesTxt, NewLabel("Highlight values:", 270, 106), highlightTxt,
                histChart, statsGrid });
        }

        /// <summary>
        /// Matches the signatures of int.TryParse and double.TryParse, so ParseList can take either
        /// method group.
        /// </summary>
        private delegate bool TryParser<T>(string S, out T Value);

        /// <summary>
        /// Numbers separated by commas; an entry that isn't a number is left out.
        /// </summary>
        private static List<T> ParseList<T>(string Text, TryParser<T> TryParse)
        {
            // Empty text splits into one empty entry, which fails to parse and so gives an empty
            // list; "10, x, 90" gives 10 and 90.
            List<T> R = new List<T>();
            foreach (string Entry in Text.Split(','))
            {
                T Value;
                if (TryParse(Entry.Trim(), out Value)) R.Add(Value);
            }
            return R;
        }


        #region IViewer
        public override void LoadAnalysis()
        {
            // Setting the controls below may raise their change events; loading stays true until
            // every value is in place, and then the single Recalculate follows.
            loading = true;
            Analysis.Measure = FillCombo(measureCbo, Analysis.Data.NumericalFieldNames(), Analysis.Measure);
            // NumericUpDown throws on a value outside its range, so the stored bin count must lie
            // in 1 to 100 and the standard deviation bounds in -10 to 10.
            binsNud.Value = Analysis.NumberOfBins;
            // A method missing from BinningMethods gives index -1, which leaves the combo with
            // nothing selected.
            binningCbo.SelectedIndex = Array.IndexOf(BinningMethods, Analysis.BinningMethod);
            meanTypeCbo.SelectedIndex = Array.IndexOf(MeanTypes, Analysis.MeanType);
            cdfChk.Checked = Analysis.DisplayAsCDF;
            polygonChk.Checked = Analysis.DisplayAsFreqPolygon;
            stdevAxisChk.Checked = Analysis.DisplayStdevAxis;
            lowerStdevNud.Value = (decimal)Analysis.LowerStdevAxis;
            upperStdevNud.Value = (decimal)Analysis.UpperStdevAxis;
            // Joined with commas, so ParseList reads the same numbers back when the text changes.
            percentilesTxt.Text = string.Join(", ", Analysis.Percentiles);
            highlightTxt.Text = string.Join(", ", Analysis.HighlightedValues);
            loading = false;
            Recalculate();
        }

        public override void Recalculate()
        {
            filterLbl.Text = SetFilter.ConvertFilterToText(Analysis.Filters);
            // The points, the grid rows and the strip lines are all cleared before the query, so a
            // null result leaves an empty view rather than the previous one.
            Series S = histChart.Series[0];
            S.Points.Clear();
            statsGrid.Rows.Clear();
            histChart.ChartAreas[0].AxisX.StripLines.Clear();
            double[,] Values = Functions.QueryDataset(Analysis.Data, Analysis.Filters, Analysis.Measure);
            if (Values == null) return;

            double Mean = Functions.AverageValues(Values);
            double StdDev = Functions.StandardDevS(Values);
            CalcChart(Values, Mean);

            statsGrid.Rows.Add("Count:", Functions.CountValues(Values));
            switch (Analysis.MeanType)
            {
                case TypeOfMean.ArithmeticMean:
                    statsGrid.Rows.Add("Mean:", Mean.ToString("0.00"));
                    break;
                case TypeOfMean.Median:
                    statsGrid.Rows.Add("Mean (median):", Functions.MedianValue(Values).ToString("0.00"));
                    break;
                case TypeOfMean.PopMeanNormalCI:
                    // Half-width of a normal 95% interval: with mean 10 and standard error 0.5 it
                    // is 0.98, shown as 9.02 to 10.98.
                    double HalfWidth = 1.96 * Functions.StandardErrorOfMean(Values);
                    statsGrid.Rows.Add("Mean:", Mean.ToString("0.00"));
                    statsGrid.Rows.Add("95% confidence interval:", (Mean - HalfWidth).ToString("0.00") + " to " + (Mean + HalfWidth).ToString("0.00"));
                    break;
            }
            // Added for every mean type, so when Median is chosen the median appears twice.
            statsGrid.Rows.Add("Median:", Functions.MedianValue(Values).ToString("0.00"));
            statsGrid.Rows.Add("Mode:", Functions.ModeValue(Values).ToString("0.00"));
            statsGrid.Rows.Add("Standard deviation:", StdDev.ToString("0.00"));
            statsGrid.Rows.Add("Variance:", Functions.VarianceS(Values).ToString("0.00"));
            statsGrid.Rows.Add("Standard error:", Functions.StandardErrorOfMean(Values).ToString("0.00"));
            statsGrid.Rows.Add("Minimum:", Functions.MinValue(Values).ToString("0.00"));
            statsGrid.Rows.Add("Maximum:", Functions.MaxValue(Values).ToString("0.00"));
            statsGrid.Rows.Add("Range:", Functions.RangeOfValues(Values).ToString("0.00"));
            statsGrid.Rows.Add("Skew:", Functions.Skew(Values).ToString("0.00"));
            statsGrid.Rows.Add("Kurtosis:", Functions.Kurtosis(Values).ToString("0.00"));
            foreach (int P in Analysis.Percentiles)
            {
                statsGrid.Rows.Add("Percentile " + P + ":", Functions.CalculatePercentile(Values, P).ToString("0.00"));
            }
            foreach (double V in Analysis.HighlightedValues)
            {
                // Each highlighted value adds two rows: its z-score and the share of values below
                // it, where "P1" shows 0.253 as 25.3%.
                statsGrid.Rows.Add("z-score of " + V + ":", ((V - Mean) / StdDev).ToString("0.00"));
                statsGrid.Rows.Add("Values below " + V + ":", Functions.PercentageLessThan(Values, V).ToString("P1"));
            }
            if (Analysis.DisplayStdevAxis)
            {
                statsGrid.Rows.Add("Values between " + Analysis.LowerStdevAxis + " and " + Analysis.UpperStdevAxis + " SD:",
                    Functions.PercentageValuesBetweenZScores(Values, Mean, StdDev, Analysis.LowerStdevAxis, Analysis.UpperStdevAxis).ToString("P1"));
            }
        }

        private void CalcChart(double[,] Values, double Mean)
        {
            // Only fixed width bins use NumberOfBins.
            DataBin[] Bins = Analysis.BinningMethod == HistogramBinningMethod.Stdev
                ? Functions.CreateCountedRangesByStdev(Values)
                : Functions.CreateCountedRanges(Values, Analysis.NumberOfBins);
            ChartArea Area = histChart.ChartAreas[0];
            // The axis runs from the first bin's lower edge to the last bin's upper edge and takes
            // the first bin's width as its interval, so Bins must hold at least one bin.
            Area.AxisX.Minimum = Bins[0].Lower;
            Area.AxisX.Maximum = Bins[Bins.Length - 1].Upper;
            Area.AxisX.Interval = Bins[0].Upper - Bins[0].Lower;
            Area.AxisX.Title = Analysis.Measure;
            // The cumulative view is capped at 1.0, and NaN leaves the maximum to the chart's
            // automatic scaling.
            Area.AxisY.Maximum = Analysis.DisplayAsCDF ? 1.0 : double.NaN;

            Series S = histChart.Series[0];
            // A point width of 1 makes each column fill its whole bin, so neighbouring columns
            // touch.
            S["PointWidth"] = "1";
            S.ChartType = Analysis.DisplayAsFreqPolygon ? SeriesChartType.Line : SeriesChartType.Column;
            ColorSeries(S, Analysis.ColorStart, Analysis.ColorEnd, Analysis.ColorBorder);
            foreach (DataBin Bin in Bins)
            {
                S.Points.AddXY(Bin.Midpoint, Analysis.DisplayAsCDF ? Bin.CumulativePercentage : Bin.Percentage);
            }

            // Strip lines mark the mean with a near label and each highlighted value with a far
            // label.
            Area.AxisX.StripLines.Add(ChartUtil.CreateNewStripLine(histChart, "Mean\n" + Mean.ToString("0.00"), Mean, StringAlignment.Near));
            foreach (double V in Analysis.HighlightedValues)
            {
                Area.AxisX.StripLines.Add(ChartUtil.CreateNewStripLine(histChart, V.ToString(), V, StringAlignment.Far));
            }
        }

        public override List<string> GetItemsAvailableToCopy()
        {
            return new List<string> { HistogramAndStatsTitle, HistogramTitle, StatsTitle };
        }

        public override Bitmap RenderItemAsBitmap(string Item)
        {
            if (Item == HistogramTitle) return ControlImage.Draw(histChart);
            if (Item == StatsTitle) return ControlImage.Draw(statsGrid);
            // Any other item, including the combined title, draws the whole view.
            return ControlImage.Draw(this);
        }
        #endregion
    }
}
