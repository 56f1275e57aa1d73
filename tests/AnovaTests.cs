/*
 * Checks the ANOVA viewer on three diets with 4, 5 and 6 weights: the table, the decision, the
 * Tukey-Kramer comparisons and the means chart, all against sums worked by hand. A second test
 * checks how the field, significant-only and alpha controls change what is shown. Each test builds
 * a fresh viewer on its own analysis and calls LoadAnalysis before reading any control, which it
 * finds by name through TestData.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Blaze.Tests
{
    public class AnovaTests
    {
        // Diet a: 1, 2, 3, 2.5; b: 4, 5, 6, 7, 4.5; c: 8, 9, 10, 11, 12, 6.
        const string ThreeDiets = "Weight,Diet,Pen\n6,c,x\n1,a,x\n4,b,y\n9,c,y\n2,a,y\n5,b,x\n10,c,x\n3,a,x\n6,b,y\n" +
            "11,c,y\n2.5,a,y\n7,b,x\n12,c,x\n4.5,b,y\n8,c,y\n";

        /// <summary>
        /// Reads one cell of a named grid as text, so a cell that holds a number is compared in its
        /// ToString form; an empty cell would throw here.
        /// </summary>
        static string Row(Control View, string Grid, int Row, int Cell)
        {
            return TestData.Find<DataGridView>(View, Grid).Rows[Row].Cells[Cell].Value.ToString();
        }

        [Fact]
        public void GroupsOfDifferentSizesGetTheTableConclusionAndComparisons()
        {
            AnovaViewer View = new AnovaViewer(new AnovaAnalysis(TestData.Load(ThreeDiets)));
            View.LoadAnalysis();

            // By hand: SSB 129.11 on 2 df, SSW 31.32 on 12 df, F 24.73, p 5.5e-5.
            Assert.Equal("129.11", Row(View, "anovaGrid", 0, 1));
            Assert.Equal("2", Row(View, "anovaGrid", 0, 2));
            Assert.Equal("24.73", Row(View, "anovaGrid", 0, 4));
            // The grid rounds p to four places, so 5.5e-5 shows as 0.0001 rather than 0.
            Assert.Equal("0.0001", Row(View, "anovaGrid", 0, 5));
            Assert.Equal("31.32", Row(View, "anovaGrid", 1, 1));
            Assert.Equal("12", Row(View, "anovaGrid", 1, 2));
            Assert.Equal("Reject null hypothesis", TestData.Find<Label>(View, "resultsLbl").Text);

            // q(3, 12) = 3.773: a - b = -3.175 +- 2.895.
            Assert.Equal(3, TestData.Find<DataGridView>(View, "postHocGrid").Rows.Count);
            // Three groups give three pairs; the first listed is c - a.
            Assert.Equal("c - a", Row(View, "postHocGrid", 0, 0));
            // Row 2 holds a - b; both of its bounds lie below zero.
            Assert.Equal("-6.07", Row(View, "postHocGrid", 2, 2));
            Assert.Equal("-0.28", Row(View, "postHocGrid", 2, 3));

            Chart Means = TestData.Find<Chart>(View, "meansChart");
            Assert.Equal("c", Means.Series[0].Points[0].AxisLabel);
            // The first point is group c, at its mean: its six weights sum to 56, and 56 / 6 =
            // 9.33.
            Assert.Equal(56.0 / 6, Means.Series[0].Points[0].YValues[0], 9);
        }

        [Fact]
        public void TheControlsChangeTheGroupsAndTheComparisonsListed()
        {
            AnovaViewer View = new AnovaViewer(new AnovaAnalysis(TestData.Load(ThreeDiets)));
            View.LoadAnalysis();
            // Setting SelectedItem alone re-runs the analysis on the new field; it does not need
            // another LoadAnalysis.
            TestData.Find<ComboBox>(View, "fieldCbo").SelectedItem = "Pen";
            Assert.Equal("Pen", View.Analysis.FieldToTest);
            Assert.Equal("Do not reject null hypothesis", TestData.Find<Label>(View, "resultsLbl").Text);
            // Pens x and y do not differ, so their comparison is marked not significant.
            Assert.Equal("No", Row(View, "postHocGrid", 0, 4));

            TestData.Find<CheckBox>(View, "sigOnlyChk").Checked = true;
            // With only significant comparisons shown, the Pen analysis leaves the grid empty.
            Assert.Empty(TestData.Find<DataGridView>(View, "postHocGrid").Rows);

            TestData.Find<ComboBox>(View, "alphaCbo").SelectedItem = "0.01";
            // The alpha combo's text is written back to the analysis as the number 0.01.
            Assert.Equal(0.01, View.Analysis.Alpha);
        }
    }
}
