/*
 * Checks the descriptive-statistics viewer on the eight-score sample. Each test builds a viewer
 * over a fresh analysis and loads it. It then reads results from the statistics grid by row label
 * and from the histogram chart. Controls are changed by setting their properties directly, and the
 * grid and chart are read straight after, so each change must show at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Blaze.Tests
{
    public class DescriptiveStatsTests
    {
        /// <summary>
        /// LoadAnalysis is called before returning so that the grid and chart are filled when the
        /// tests read them.
        /// </summary>
        static DescriptiveStatsViewer Open()
        {
            DescriptiveStatsViewer View = new DescriptiveStatsViewer(new DescriptiveStatsAnalysis(TestData.Load(TestData.EightScores)));
            View.LoadAnalysis();
            return View;
        }

        /// <summary>
        /// Looks up a statistic by its row label, colon included. A label with no row yields null,
        /// which the tests use to check that a row is hidden.
        /// </summary>
        static string Stat(Control View, string Name)
        {
            return TestData.GridValue(View, "statsGrid", Name);
        }

        [Fact]
        public void AFieldGetsItsHistogramAndStatistics()
        {
            DescriptiveStatsViewer View = Open();
            Assert.Equal("8", Stat(View, "Count:"));
            // Scores 2, 4, 4, 4, 5, 5, 7, 9 sum to 40, giving mean 5. The median averages the
            // middle pair 4 and 5, and 4 is the mode with three occurrences.
            Assert.Equal("5.00", Stat(View, "Mean:"));
            // The standard error is 2.138 / √8 ≈ 0.756, and 5 ± 1.96 × 0.756 = 5 ± 1.48 gives this
            // interval.
            Assert.Equal("3.52 to 6.48", Stat(View, "95% confidence interval:"));
            Assert.Equal("4.50", Stat(View, "Median:"));
            Assert.Equal("4.00", Stat(View, "Mode:"));
            Assert.Equal("2.14", Stat(View, "Standard deviation:"));
            Assert.Equal("0.76", Stat(View, "Standard error:"));
            Assert.Equal("7.00", Stat(View, "Range:"));
            // Two standard deviations span 0.72 to 9.28, which holds all eight scores.
            Assert.Contains("100.0", Stat(View, "Values between -2 and 2 SD:"));

            Chart Hist = TestData.Find<Chart>(View, "histChart");
            Assert.Equal(10, Hist.Series[0].Points.Count);
            // Ten bins over 2 to 9 are 0.7 wide. The third bin, from 3.4 to 4.1, holds the three
            // 4s, and its height is a fraction of the count, 3/8.
            Assert.Equal(3.0 / 8, Hist.Series[0].Points[2].YValues[0]);
            Assert.Equal(5.0, Hist.ChartAreas[0].AxisX.StripLines[0].IntervalOffset);

            // The entries x and seven are not numbers and are mixed with valid ones; the checks
            // below show that the valid ones still produce rows.
            TestData.Find<TextBox>(View, "percentilesTxt").Text = "25, x";
            TestData.Find<TextBox>(View, "highlightTxt").Text = "7, seven";
            Assert.Equal("4.00", Stat(View, "Percentile 25:"));
            // (7 − 5) / 2.138 ≈ 0.94. Six of eight scores lie below 7, giving 75 percent, and the
            // highlighted 7 adds a strip line beside the mean's.
            Assert.Equal("0.94", Stat(View, "z-score of 7:"));
            Assert.Contains("75.0", Stat(View, "Values below 7:"));
            Assert.Equal(2, Hist.ChartAreas[0].AxisX.StripLines.Count);
        }

        [Fact]
        public void TheControlsChangeBinsBarsMeanAndRows()
        {
            DescriptiveStatsViewer View = Open();
            Chart Hist = TestData.Find<Chart>(View, "histChart");

            TestData.Find<ComboBox>(View, "binningCbo").SelectedIndex = 1;
            Assert.Equal(HistogramBinningMethod.Stdev, View.Analysis.BinningMethod);
            Assert.Equal(8, Hist.Series[0].Points.Count);
            TestData.Find<CheckBox>(View, "cdfChk").Checked = true;
            // As a cumulative distribution the last bar reaches 1, compared to nine places because
            // summed fractions may not be exact.
            Assert.Equal(1.0, Hist.Series[0].Points.Last().YValues[0], 9);
            TestData.Find<CheckBox>(View, "polygonChk").Checked = true;
            Assert.Equal(SeriesChartType.Line, Hist.Series[0].ChartType);

            // Index 1 reports the median as the mean and renames the row, so the label tells the
            // two apart.
            TestData.Find<ComboBox>(View, "meanTypeCbo").SelectedIndex = 1;
            Assert.Equal("4.50", Stat(View, "Mean (median):"));
            TestData.Find<ComboBox>(View, "meanTypeCbo").SelectedIndex = 0;
            Assert.Equal("5.00", Stat(View, "Mean:"));
            Assert.Null(Stat(View, "95% confidence interval:"));

            TestData.Find<CheckBox>(View, "stdevAxisChk").Checked = false;
            Assert.Null(Stat(View, "Values between -2 and 2 SD:"));

            // After Recalculate, Group a keeps the scores 2, 4, 5 and 7, so four rows remain.
            View.Analysis.Filters = new Dictionary<string, List<string>> { { "Group", new List<string> { "a" } } };
            View.Recalculate();
            Assert.Equal("4", Stat(View, "Count:"));
            Assert.Equal("Group: a", TestData.Find<Label>(View, "filterLbl").Text);
        }
    }
}
