/*
 * Each control's edit goes through Change, which stores the setting in Analysis and recalculates;
 * LoadAnalysis first fills the controls with loading set, so nothing is stored, and then
 * recalculates once. Recalculate queries each group of FieldToTest on its own and plots the group
 * means. With at least two groups it also pads their values into one matrix for the F test, fills
 * the ANOVA table and the conclusion, then lists the Tukey-Kramer comparisons. The copy items draw
 * the chart, the results panel or the whole view.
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
    /// One-way ANOVA of a numeric field across the groups of a category field, with the
    /// Tukey-Kramer post test and a chart of the group means.
    /// </summary>
    public class AnovaViewer : AnalysisViewer
    {
        const string ResultsTitle = "ANOVA table and post test";
        const string ChartTitle = "Chart of the group means";
        const string AllTitle = "Chart and results";

        /// <summary>
        /// Read and written by every control; LoadAnalysis also writes back the fields the combos
        /// fall back to.
        /// </summary>
        public AnovaAnalysis Analysis { get; set; }

        private ComboBox measureCbo;
        private ComboBox fieldCbo;
        private ComboBox alphaCbo;
        private CheckBox sigOnlyChk = new CheckBox();
        private Chart meansChart;
        private Panel resultsPanel = new Panel();
        private DataGridView anovaGrid;
        private DataGridView postHocGrid;

        public AnovaViewer(AnovaAnalysis A)
        {
            Analysis = A;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            // The size comes first, so that the anchored controls keep their places when it changes.
            Size = new Size(760, 560);
            measureCbo = NewCombo("measureCbo", 80, 10, 160, Measure => Analysis.Measure = Measure);
            fieldCbo = NewCombo("fieldCbo", 320, 10, 160, Field => Analysis.FieldToTest = Field);
            alphaCbo = NewAlphaCombo(80, 42, Alpha => Analysis.Alpha = Alpha);
            sigOnlyChk.Name = "sigOnlyChk";
            sigOnlyChk.Text = "List only the significant comparisons";
            sigOnlyChk.SetBounds(160, 42, 260, 23);
            sigOnlyChk.CheckedChanged += (s, e) => Change(() => Analysis.SigPostHocOnly = sigOnlyChk.Checked);

            meansChart = NewChart("meansChart", 1);
            meansChart.SetBounds(10, 75, 330, 470);
            meansChart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom;

            AddConclusion(resultsPanel, 400);
            anovaGrid = NewGrid("anovaGrid", "Source", "Sum of squares", "df", "Mean square", "F", "p");
            anovaGrid.SetBounds(0, 50, 400, 90);
            postHocGrid = NewGrid("postHocGrid", "Comparison", "Difference", "Lower", "Upper", "Significant");
            postHocGrid.SetBounds(0, 170, 400, 300);
            postHocGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom;
            resultsPanel.Controls.AddRange(new Control[] { anovaGrid,
                NewLabel("Tukey-Kramer post test (95% confidence intervals of the differences)", 0, 146), postHocGrid });
            resultsPanel.SetBounds(350, 75, 400, 470);
            resultsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom;

            Controls.AddRange(new Control[] {
                NewLabel("Measure:", 10, 10), measureCbo, NewLabel("across:", 260, 10), fieldCbo,
                NewLabel("Alpha:", 10, 42), alphaCbo, sigOnlyChk, meansChart, resultsPanel });
        }


        #region IViewer
        public override void LoadAnalysis()
        {
            loading = true;
            // When the stored field is no longer in the list, FillCombo selects the first one, and
            // assigning the result keeps the analysis in step with what is shown.
            Analysis.Measure = FillCombo(measureCbo, Analysis.Data.NumericalFieldNames(), Analysis.Measure);
            Analysis.FieldToTest = FillCombo(fieldCbo, Analysis.Data.NonNumericalFieldNames(), Analysis.FieldToTest);
            // The "0.00" format gives the combo's own item text, e.g. 0.1 becomes "0.10".
            alphaCbo.SelectedItem = Analysis.Alpha.ToString("0.00");
            sigOnlyChk.Checked = Analysis.SigPostHocOnly;
            // Cleared before Recalculate, because the control events raised while filling stored
            // nothing and did not recalculate.
            loading = false;
            Recalculate();
        }

        public override void Recalculate()
        {
            // Everything is cleared first, so the early return for fewer than two groups leaves
            // empty grids and no conclusion.
            Series S = meansChart.Series[0];
            S.Points.Clear();
            anovaGrid.Rows.Clear();
            postHocGrid.Rows.Clear();
            resultsLbl.Text = "";
            significantLbl.Text = "";

            // One column per group, its values at the top and NaN below, as FTestAnova takes them.
            List<Set> Sets = new List<Set>();
            List<double[]> Columns = new List<double[]>();
            foreach (string Group in Analysis.Data.GetFieldItems(Analysis.FieldToTest))
            {
                // A selection holding only this group, so the query returns just that group's
                // values of the measure.
                Dictionary<string, List<string>> Selection = new Dictionary<string, List<string>> { { Analysis.FieldToTest, new List<string> { Group } } };
                double[,] Values = Functions.QueryDataset(Analysis.Data, Selection, Analysis.Measure);
                // A group the query returns nothing for is left out of both the chart and the
                // test.
                if (Values == null) continue;
                Columns.Add(Values.Cast<double>().Where(v => !double.IsNaN(v)).ToArray());
                // The name, mean and count of each group are what the Tukey-Kramer test compares.
                Sets.Add(new Set { Name = Group, Mean = Functions.AverageValues(Values), Count = Functions.CountValues(Values) });
            }
            ColorSeries(S, Analysis.ColorStart, Analysis.ColorEnd, Analysis.ColorBorder);
            meansChart.ChartAreas[0].AxisX.Title = "Mean " + Analysis.Measure + " by " + Analysis.FieldToTest;
            foreach (Set G in Sets)
            {
                S.Points.AddXY(G.Name, G.Mean);
            }
            // The chart still shows one or zero means, but no test is run.
            if (Sets.Count < 2) return;

            // One row per value of the longest group: groups of 3 and 5 values give a 5 by 2
            // matrix, and the shorter column gets 2 NaN.
            double[,] Data = new double[Columns.Max(c => c.Length), Columns.Count];
            for (int c = 0; c < Columns.Count; c++)
            {
                for (int r = 0; r < Data.GetLength(0); r++)
                    Data[r, c] = r < Columns[c].Length ? Columns[c][r] : double.NaN;
            }
            double F, DofBetween, DofWithin, MeanSqBetween, MeanSqWithin, SSBetween, SSWithin;
            double P = Functions.FTestAnova(Data, out F, out DofBetween, out DofWithin, out MeanSqBetween, out MeanSqWithin, out SSBetween, out SSWithin);
            anovaGrid.Rows.Add("Between groups", SSBetween.ToString("0.00"), DofBetween, MeanSqBetween.ToString("0.00"), F.ToString("0.00"), P.ToString("0.0000"));
            anovaGrid.Rows.Add("Within groups", SSWithin.ToString("0.00"), DofWithin, MeanSqWithin.ToString("0.00"), "", "");

            ShowConclusion(P, Analysis.Alpha);

            // The post test reuses the within-group mean square and degrees of freedom of the
            // ANOVA above.
            foreach (ConfidenceInterval CI in Functions.TukeyKramerTest95(Sets, MeanSqWithin, DofWithin))
            {
                // The setting only hides rows; the test itself is the same.
                if (Analysis.SigPostHocOnly && !CI.IsSignificant) continue;
                postHocGrid.Rows.Add(CI.Name, CI.Value.ToString("0.00"), CI.Lower.ToString("0.00"), CI.Upper.ToString("0.00"), CI.IsSignificant ? "Yes" : "No");
            }
        }

        public override List<string> GetItemsAvailableToCopy()
        {
            // AllTitle comes first, which is what Print draws.
            return new List<string> { AllTitle, ChartTitle, ResultsTitle };
        }

        public override Bitmap RenderItemAsBitmap(string Item)
        {
            if (Item == ChartTitle) return ControlImage.Draw(meansChart);
            if (Item == ResultsTitle) return ControlImage.Draw(resultsPanel);
            // AllTitle, or any other name, draws the whole view.
            return ControlImage.Draw(this);
        }
        #endregion
    }
}
