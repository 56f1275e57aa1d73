/*
 * Checks the chi-square viewer on 36 rows of colour, size and shop. It covers the test of
 * independence with its association measures and linked field combos. It also covers the
 * goodness-of-fit test, with editable expected proportions and a filter. ColoursAndSizes writes
 * the counts out as one CSV line per item and loads them through TestData. Open sets the test type
 * before LoadAnalysis builds the view, and the assertions then read the viewer's grids, labels and
 * charts by name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Blaze.Tests
{
    public class ChiSquareTests
    {
        /// <summary>
        /// Colour by Size: red 10 S, 5 L; blue 4 S, 8 L; green 3 S, 6 L. Shop is x for the first
        /// row of each pair and y for the second.
        /// </summary>
        static DataSet ColoursAndSizes()
        {
            // Each entry gives a colour, a size and how many rows to write, so red,S,10 becomes
            // ten lines of red,S.
            StringBuilder Csv = new StringBuilder("Colour,Size,Shop\n");
            // The counter runs across all entries, not per entry, so shops alternate over the
            // whole file: red S takes rows 0 to 9 (5 x, 5 y) and red L rows 10 to 14 (x at 10, 12
            // and 14), giving red 8 in shop x.
            int Row = 0;
            foreach (var Cell in new[] { "red,S,10", "red,L,5", "blue,S,4", "blue,L,8", "green,S,3", "green,L,6" })
            {
                string[] Parts = Cell.Split(',');
                for (int i = 0; i < int.Parse(Parts[2]); i++)
                    Csv.Append(Parts[0] + "," + Parts[1] + "," + (Row++ % 2 == 0 ? "x" : "y") + "\n");
            }
            return TestData.Load(Csv.ToString());
        }

        static ChiSquareViewer Open(ChiSqTestType TestType)
        {
            // The test type is set on the analysis before the viewer exists, and goodness of fit
            // then shows no association combo.
            ChiSquareAnalysis A = new ChiSquareAnalysis(ColoursAndSizes());
            A.ChiSqTestType = TestType;
            ChiSquareViewer View = new ChiSquareViewer(A);
            View.LoadAnalysis();
            return View;
        }

        static string Result(Control View, string Name)
        {
            // Takes the value beside a statistic's label in resultsGrid, so the name must match
            // the label text, colon included.
            return TestData.GridValue(View, "resultsGrid", Name);
        }

        [Fact]
        public void TestOfIndependenceCrossesTwoFields()
        {
            ChiSquareViewer View = Open(ChiSqTestType.TestOfIndependence);
            // By hand: chi-square 3.901 on 2 df, p = exp(-3.901 / 2) = 0.1422, V = sqrt(3.901 / 36).
            Assert.Equal("3.901", Result(View, "Chi-square:"));
            Assert.Equal("2", Result(View, "Degrees of freedom:"));
            Assert.Equal("0.1422", Result(View, "P value:"));
            Assert.Equal("0.329", Result(View, "Cramer's V:"));
            Assert.Equal("Do not reject null hypothesis", TestData.Find<Label>(View, "resultsLbl").Text);
            DataGridView Counts = TestData.Find<DataGridView>(View, "countsGrid");
            // Rows are sizes and columns are colours.
            Assert.Equal("S", Counts.Rows[0].Cells[0].Value);
            // Each cell shows the observed count, then the expected one: 15 red times 17 S over 36
            // gives 7.08.
            Assert.Equal("10 (7.08)", Counts.Rows[0].Cells[1].Value);
            // One point for each cell of the 2 by 3 table.
            Assert.Equal(6, TestData.Find<Chart>(View, "countsChart").Series[0].Points.Count);
        }

        [Fact]
        public void TheControlsOfTheTestOfIndependence()
        {
            ChiSquareViewer View = Open(ChiSqTestType.TestOfIndependence);
            // Edited data reload the view without adding its controls again.
            View.Reload();
            Assert.Single(View.Controls.Find("fieldYCbo", true));
            Assert.Equal(1, View.Controls.Cast<Control>().Count(c => c.Text == "by:"));
            TestData.Find<ComboBox>(View, "associationCbo").SelectedIndex = 1;
            // Pearson's C is sqrt(3.901 / (3.901 + 36)) = 0.313.
            Assert.Equal("0.313", Result(View, "Pearson's C:"));
            TestData.Find<ComboBox>(View, "associationCbo").SelectedIndex = 2;
            // Sakoda: C / sqrt((k - 1) / k) with k = 2.
            Assert.Equal("0.442", Result(View, "Sakoda's adjusted C:"));

            // The second field is never the first.
            ComboBox FieldY = TestData.Find<ComboBox>(View, "fieldYCbo");
            // The second combo lists every field except the one chosen first, here Colour.
            Assert.Equal(new[] { "Size", "Shop" }, FieldY.Items.Cast<string>());
            TestData.Find<ComboBox>(View, "fieldXCbo").SelectedItem = "Size";
            Assert.Equal(new[] { "Colour", "Shop" }, FieldY.Items.Cast<string>());
            // FieldY was Size, which is now the first field, so it becomes Colour; the table is
            // only transposed, and chi-square stays 3.901.
            Assert.Equal("Colour", View.Analysis.FieldY);
            Assert.Equal("3.901", Result(View, "Chi-square:"));

            TestData.Find<ComboBox>(View, "alphaCbo").SelectedItem = "0.15";
            // An alpha of 0.15 is above p = 0.1422, so the same data now reject.
            Assert.Equal("Reject null hypothesis", TestData.Find<Label>(View, "resultsLbl").Text);
        }

        [Fact]
        public void GoodnessOfFitComparesCountsWithExpectedProportions()
        {
            ChiSquareViewer View = Open(ChiSqTestType.GoodnessOfFit);
            // Red 15, blue 12, green 9 against 12 each: (9 + 0 + 9) / 12 = 1.5 on 2 df, p = exp(-0.75).
            Assert.Equal("1.500", Result(View, "Chi-square:"));
            Assert.Equal("2", Result(View, "Degrees of freedom:"));
            Assert.Equal("0.4724", Result(View, "P value:"));
            // Goodness of fit has a single field, so the association combo is never added.
            Assert.Empty(View.Controls.Find("associationCbo", true));
            Chart Counts = TestData.Find<Chart>(View, "countsChart");
            // Series 1 holds the expected counts: 36 spread evenly over three colours gives 12
            // each.
            Assert.Equal(ColorDetails.GrayCompStart, Counts.Series[1].Color);
            Assert.Equal(12.0, Counts.Series[1].Points[0].YValues[0]);

            // Expected 0.25, 0.5, 0.25 of 36: 9, 18, 9 gives 36 / 9 + 36 / 18 + 0 = 6.
            DataGridView Grid = TestData.Find<DataGridView>(View, "countsGrid");
            Grid.Rows[0].Cells[2].Value = "0.25";
            Grid.Rows[1].Cells[2].Value = "0.5";
            Grid.Rows[2].Cells[2].Value = "0.25";
            // Editing a proportion recomputes that row's expected count at once: 0.25 of 36 is 9,
            // shown to two places.
            Assert.Equal("9.00", Grid.Rows[0].Cells[3].Value);
            Assert.Equal("6.000", Result(View, "Chi-square:"));
            Grid.Rows[1].Cells[2].Value = "a lot";
            // Text that is not a number is refused, and the cell goes back to its last valid
            // proportion.
            Assert.Equal("0.5", Grid.Rows[1].Cells[2].Value);

            View.Analysis.Filter = new Dictionary<string, List<string>> { { "Shop", new List<string> { "x" } } };
            // Setting Filter on the analysis does nothing until Recalculate is called.
            View.Recalculate();
            Assert.Equal("Shop: x", TestData.Find<Label>(View, "filterLbl").Text);
            // With shop x only, red counts 5 S and 3 L rows, 8 in all, and the cell holds the
            // number rather than text.
            Assert.Equal(8, Grid.Rows[0].Cells[1].Value);
        }
    }
}
