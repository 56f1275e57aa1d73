/*
 * Checks the compare-means viewer on the two-set data from TestData: the summary grids, the Welch,
 * equal-variance and paired t tests, and the Mann-Whitney U test with its two- and one-tailed p.
 * Changing testTypeCbo or the tail radio button recomputes the same viewer in place. So the first
 * test drives one viewer through several tests in turn, and each assertion depends on the choices
 * made before it.
 */
using System.Windows.Forms;
using Xunit;

namespace Blaze.Tests
{
    public class CompareMeansTests
    {
        static CompareMeansViewer OpenTwoSets()
        {
            // Every call builds a new viewer, so a tail or test chosen in one test does not carry
            // into the other.
            CompareMeansViewer View = new CompareMeansViewer(TestData.TwoSetsAnalysis());
            View.LoadAnalysis();
            return View;
        }

        static string Result(Control View, string Statistic)
        {
            // Reads the value beside a statistic's label in resultsGrid, so the label text must
            // match exactly.
            return TestData.GridValue(View, "resultsGrid", Statistic);
        }

        [Fact]
        public void TwoSetsChosenByCategoryAreComparedByEachTest()
        {
            CompareMeansViewer View = OpenTwoSets();
            Assert.Equal("Group: a", TestData.Find<Label>(View, "set1TitleLbl").Text);
            Assert.Equal("5.61", TestData.Find<DataGridView>(View, "set1StatsGrid").Rows[0].Cells[1].Value);
            Assert.Equal("4.66", TestData.Find<DataGridView>(View, "set2StatsGrid").Rows[0].Cells[1].Value);
            // Welch: t 4.544, df 12.49, two-tailed p 0.000608.
            Assert.Equal("4.54", Result(View, "T statistic:"));
            Assert.Equal("12.49", Result(View, "Degrees of freedom:"));
            Assert.Equal("Reject null hypothesis", TestData.Find<Label>(View, "resultsLbl").Text);
            // The label reports p as a percentage: 0.000608 is 0.06 %.
            Assert.Contains("0.06", TestData.Find<Label>(View, "pvalueReportingLbl").Text);

            ComboBox TestType = TestData.Find<ComboBox>(View, "testTypeCbo");
            TestType.SelectedItem = "T Test (equal variances)";
            // With equal variances the df is 8 + 8 - 2 = 14 for two sets of eight, where Welch
            // gave 12.49.
            Assert.Equal("14.00", Result(View, "Degrees of freedom:"));
            Assert.Contains("0.05", TestData.Find<Label>(View, "pvalueReportingLbl").Text);

            TestType.SelectedItem = "T Test (paired)";
            Assert.Equal("4.41", Result(View, "T statistic:"));
            // Paired, the eight pairs give 8 - 1 = 7 degrees of freedom.
            Assert.Equal("7.00", Result(View, "Degrees of freedom:"));
            // Two-tailed p 0.00312 halves to 0.00156 for one tail.
            TestData.Find<RadioButton>(View, "oneTailRad").Checked = true;
            // The one-tailed value of 0.00156 shows as 0.16 %.
            Assert.Contains("0.16", TestData.Find<Label>(View, "pvalueReportingLbl").Text);

            TestType.SelectedItem = "Mann-Whitney U Test";
            Assert.Equal("3.00", Result(View, "U statistic:"));
            // Row 0 of the stats grid reads 5.65 under Mann-Whitney where the t tests show 5.61,
            // so that grid's first statistic depends on the chosen test.
            Assert.Equal("5.65", TestData.Find<DataGridView>(View, "set1StatsGrid").Rows[0].Cells[1].Value);
        }

        [Fact]
        public void TheMannWhitneyPIsTwoSidedAndHalvedForOneTail()
        {
            CompareMeansViewer View = OpenTwoSets();
            TestData.Find<ComboBox>(View, "testTypeCbo").SelectedItem = "Mann-Whitney U Test";
            // Normal approximation without corrections: z = (3 - 32) / 9.52, two-sided p 0.00229, one-sided 0.00116.
            Assert.Contains("0.23 %", TestData.Find<Label>(View, "pvalueReportingLbl").Text);
            TestData.Find<RadioButton>(View, "oneTailRad").Checked = true;
            Assert.Contains("0.12 %", TestData.Find<Label>(View, "pvalueReportingLbl").Text);
        }
    }
}
