/*
 * The controls and the filter button store their settings in Analysis and recalculate. Recalculate
 * refreshes the filter text and clears the chart. It then builds the observed and expected count
 * matrices in one of two ways, chosen by ChiSqTestType: the counts of one field against its
 * expected proportions, or a cross table of two fields. From these it computes the statistic,
 * degrees of freedom and p value, a measure of association for the test of independence, and the
 * conclusion. In goodness of fit the grid's proportion column can be edited; each edit is stored
 * in ExpectedProportions and the view recalculates. Changing FieldX refills the FieldY list
 * without it.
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
    /// The chi-square goodness of fit test of one category field, or the test of independence of
    /// two, as the analysis' ChiSqTestType says.
    /// </summary>
    public class ChiSquareViewer : AnalysisViewer
    {
        const string AllTitle = "Chart and results";
        const string ChartTitle = "Chart only";
        const string ResultsTitle = "Results only";
        const string ProportionColumn = "Expected proportion";

        /// <summary>
        /// These two arrays are parallel: the title at index i names the measure at index i, and
        /// the association combo maps between them by position in both directions.
        /// </summary>
        static readonly string[] AssociationTitles = { "Cramer's V", "Pearson's C", "Sakoda's adjusted C" };
        static readonly MeasureOfAssociation[] Associations = { MeasureOfAssociation.CramersV, MeasureOfAssociation.PearsonsC, MeasureOfAssociation.SakodasAdjC };

        public ChiSquareAnalysis Analysis { get; set; }

        private ComboBox fieldXCbo;
        private ComboBox fieldYCbo;
        private ComboBox alphaCbo;
        private ComboBox associationCbo;
        private Chart countsChart;
        private Panel resultsPanel = new Panel();
        private DataGridView resultsGrid;
        private DataGridView countsGrid;

        public ChiSquareViewer(ChiSquareAnalysis A)
        {
            Analysis = A;
            InitializeComponent();
        }

        /// <summary>
        /// Read from the analysis on every use, so the view, the controls it adds and the
        /// recalculation all follow the same test type.
        /// </summary>
        private bool IsGoodnessOfFit
        {
            get { return Analysis.ChiSqTestType == ChiSqTestType.GoodnessOfFit; }
        }

        private void InitializeComponent()
        {
            // The size comes first, so that the anchored controls keep their places when it changes.
            Size = new Size(760, 560);
            fieldXCbo = NewCombo("fieldXCbo", 80, 10, 150, Field =>
            {
                Analysis.FieldX = Field;
                ShowFieldY();
            });
            fieldYCbo = NewCombo("fieldYCbo", 290, 10, 150, Field => Analysis.FieldY = Field);
            alphaCbo = NewAlphaCombo(80, 42, Alpha => Analysis.Alpha = Alpha);
            associationCbo = NewCombo("associationCbo", 290, 42, 150, Title => Analysis.MeasureOfAssociation = Associations[Array.IndexOf(AssociationTitles, Title)]);
            associationCbo.Items.AddRange(AssociationTitles);
            AddFilter(460, 10, "Select the data to test", () => Analysis.Data, () => Analysis.Filter, Selection => Analysis.Filter = Selection);

            countsChart = NewChart("countsChart", 2);
            countsChart.SetBounds(10, 75, 360, 470);
            countsChart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom;
            countsChart.ChartAreas[0].AxisX.Title = "Observed counts";

            AddConclusion(resultsPanel, 370);
            resultsGrid = NewGrid("resultsGrid", "Statistic", "Value");
            resultsGrid.SetBounds(0, 50, 370, 125);
            countsGrid = NewGrid("countsGrid");
            countsGrid.SetBounds(0, 185, 370, 285);
            countsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom;
            countsGrid.CellValueChanged += countsGrid_CellValueChanged;
            resultsPanel.Controls.AddRange(new Control[] { resultsGrid, countsGrid });
            resultsPanel.SetBounds(380, 75, 370, 470);
            resultsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom;

            Controls.AddRange(new Control[] {
                NewLabel("Field:", 10, 10), fieldXCbo, NewLabel("Alpha:", 10, 42), alphaCbo,
                countsChart, resultsPanel });
            // The test type is set before the view is made; only the test of independence
            // has a second field and a measure of association.
            if (!IsGoodnessOfFit)
            {
                Controls.AddRange(new Control[] { NewLabel("by:", 250, 10), fieldYCbo, NewLabel("Association:", 210, 42), associationCbo });
            }
        }

        /// <summary>
        /// The second field of the test of independence: any non-numerical field but FieldX.
        /// </summary>
        private void ShowFieldY()
        {
            // The goodness of fit test has no second field, so its FieldY list is never filled.
            if (IsGoodnessOfFit) return;
            // ShowFieldY runs both from LoadAnalysis, while loading is set, and from fieldXCbo's
            // edit inside Change, while it is clear. Forcing it true stops FillCombo's selection
            // event from storing and recalculating halfway through; restoring it lets the outer
            // Change recalculate once.
            bool WasLoading = loading;
            loading = true;
            // FieldX is left out so a field is never crossed with itself: with fields A, B and C
            // and FieldX B, the list is A and C, and a FieldY of B falls back to A.
            Analysis.FieldY = FillCombo(fieldYCbo, Analysis.Data.NonNumericalFieldNames().Where(f => f != Analysis.FieldX).ToList(), Analysis.FieldY);
            loading = WasLoading;
        }

        public override void LoadAnalysis()
        {
            loading = true;
            // FieldX is filled first, because the FieldY list depends on it.
            Analysis.FieldX = FillCombo(fieldXCbo, Analysis.Data.NonNumericalFieldNames(), Analysis.FieldX);
            ShowFieldY();
            alphaCbo.SelectedItem = Analysis.Alpha.ToString("0.00");
            associationCbo.SelectedIndex = Array.IndexOf(Associations, Analysis.MeasureOfAssociation);
            loading = false;
            Recalculate();
        }

        public override void Recalculate()
        {
            // Refreshed on every recalculation, since a tick in the filter window only stores the
            // selection and recalculates.
            filterLbl.Text = SetFilter.ConvertFilterToText(Analysis.Filter);
            // Only the chart is cleared here; each counting method handles countsGrid itself.
            foreach (Series S in countsChart.Series) S.Points.Clear();
            resultsGrid.Rows.Clear();
            ColorSeries(countsChart.Series[0], Analysis.ColorStart, Analysis.ColorEnd, Analysis.ColorBorder);
            // Series 1 holds the expected counts, in gray; only the goodness of fit test adds
            // points to it.
            ColorSeries(countsChart.Series[1], ColorDetails.GrayCompStart, ColorDetails.GrayCompEnd, ColorDetails.GrayCompBorder);

            double[,] Observed;
            double[,] Expected;
            if (IsGoodnessOfFit) CountCategories(out Observed, out Expected);
            else CrossFields(out Observed, out Expected);

            double ChiSq = Functions.ChiSquare(Observed, Expected);
            int Dof = Functions.DegreesOfFreedom(Observed);
            double P = Functions.ChiSqProbGreaterThan(ChiSq, Dof);
            resultsGrid.Rows.Add("Chi-square:", ChiSq.ToString("0.000"));
            resultsGrid.Rows.Add("Degrees of freedom:", Dof);
            resultsGrid.Rows.Add("P value:", P.ToString("0.0000"));
            // A measure of association is shown only for the test of independence.
            if (!IsGoodnessOfFit)
            {
                switch (Analysis.MeasureOfAssociation)
                {
                    case MeasureOfAssociation.CramersV:
                        resultsGrid.Rows.Add("Cramer's V:", Functions.CramersV(Observed).ToString("0.000"));
                        break;
                    case MeasureOfAssociation.PearsonsC:
                        resultsGrid.Rows.Add("Pearson's C:", Functions.PearsonsC(Observed).ToString("0.000"));
                        break;
                    // Covers Sakoda's adjusted C and any other value.
                    default:
                        resultsGrid.Rows.Add("Sakoda's adjusted C:", Functions.SakodasAdjC(Observed).ToString("0.000"));
                        break;
                }
            }
            ShowConclusion(P, Analysis.Alpha);
        }

        /// <summary>
        /// Goodness of fit: the observed count of each value of FieldX in the filtered rows, and
        /// the counts its expected proportions give. The grid shows both and takes the proportions.
        /// </summary>
        private void CountCategories(out double[,] Observed, out double[,] Expected)
        {
            // Values with an empty name are dropped, so blank entries of FieldX are not counted as
            // a category.
            DataBin[] Bins = Functions.CreateHistogramData(Functions.QueryDatasetAsString(Analysis.Data, Analysis.Filter, Analysis.FieldX))
                .Where(b => !string.IsNullOrEmpty(b.Name)).ToArray();
            double Total = Bins.Sum(b => b.Count);
            // Example: with 4 values and only A stored at 0.4, the others get 0.25 each, so the
            // proportions add to 1.15.
            double[] Proportions = Bins.Select(b => Analysis.ExpectedProportions.ContainsKey(b.Name) ? Analysis.ExpectedProportions[b.Name] : 1.0 / Bins.Length).ToArray();
            double ProportionSum = Proportions.Sum();
            Observed = new double[Bins.Length, 1];
            Expected = new double[Bins.Length, 1];

            // Writing cell values raises CellValueChanged; with loading set, Change stores nothing
            // for these writes.
            loading = true;
            // The rows are rebuilt only when the layout no longer matches: a different column
            // count (as the cross table leaves), row count or value names. Otherwise the existing
            // rows are kept and only their cells are rewritten.
            if (countsGrid.Columns.Count != 4 || countsGrid.Rows.Count != Bins.Length || Bins.Where((b, i) => (string)countsGrid.Rows[i].Cells[0].Value != b.Name).Any())
            {
                countsGrid.Rows.Clear();
                countsGrid.Columns.Clear();
                countsGrid.Columns.Add("Value", Analysis.FieldX);
                countsGrid.Columns.Add("Observed", "Observed");
                countsGrid.Columns.Add(ProportionColumn, ProportionColumn);
                countsGrid.Columns.Add("Expected", "Expected");
                countsGrid.ReadOnly = false;
                // Only the proportion column can be edited.
                foreach (DataGridViewColumn Column in countsGrid.Columns) Column.ReadOnly = Column.Name != ProportionColumn;
                foreach (DataBin Bin in Bins) countsGrid.Rows.Add(Bin.Name);
            }
            for (int i = 0; i < Bins.Length; i++)
            {
                Observed[i, 0] = Bins[i].Count;
                // Dividing by the sum makes the expected counts add up to Total even when the
                // proportions don't: with Total 100 and the example above, A expects 100 × 0.4 /
                // 1.15 = 34.78 and each other value 21.74.
                Expected[i, 0] = Total * Proportions[i] / ProportionSum;
                countsGrid.Rows[i].Cells[1].Value = Bins[i].Count;
                // Shown rounded, e.g. 1/3 as "0.333"; only an edited value is stored.
                countsGrid.Rows[i].Cells[2].Value = Proportions[i].ToString("0.###");
                countsGrid.Rows[i].Cells[3].Value = Expected[i, 0].ToString("0.00");
                countsChart.Series[0].Points.AddXY(Bins[i].Name, Observed[i, 0]);
                countsChart.Series[1].Points.AddXY(Bins[i].Name, Expected[i, 0]);
            }
            loading = false;
            countsChart.ChartAreas[0].AxisX.Title = "Observed and expected counts of " + Analysis.FieldX;
        }

        /// <summary>
        /// Test of independence: the counts of each pair of values of FieldY (rows) and FieldX
        /// (columns) in the filtered rows, with the counts independence would give.
        /// </summary>
        private void CrossFields(out double[,] Observed, out double[,] Expected)
        {
            Observed = Functions.ChiSquareObserved(Analysis.Data, Analysis.Filter, Analysis.FieldX, Analysis.FieldY);
            Expected = Functions.ChiSquareExpected(Observed);
            // The loops index Observed[y, x] by the positions in these lists, so the row and
            // column labels follow the order GetFieldItems gives.
            List<string> XValues = Analysis.Data.GetFieldItems(Analysis.FieldX);
            List<string> YValues = Analysis.Data.GetFieldItems(Analysis.FieldY);

            // The cross table is rebuilt on every recalculation.
            countsGrid.Rows.Clear();
            countsGrid.Columns.Clear();
            countsGrid.Columns.Add("Value", Analysis.FieldY + " \\ " + Analysis.FieldX);
            foreach (string X in XValues) countsGrid.Columns.Add(X, X);
            for (int y = 0; y < YValues.Count; y++)
            {
                object[] Row = new object[XValues.Count + 1];
                Row[0] = YValues[y];
                for (int x = 0; x < XValues.Count; x++)
                {
                    // Observed count, then expected count in brackets, e.g. "12 (9.50)".
                    Row[x + 1] = Observed[y, x] + " (" + Expected[y, x].ToString("0.00") + ")";
                    // One bar per pair of values, labelled "x / y".
                    countsChart.Series[0].Points.AddXY(XValues[x] + " / " + YValues[y], Observed[y, x]);
                }
                countsGrid.Rows.Add(Row);
            }
            countsChart.ChartAreas[0].AxisX.Title = "Observed counts of " + Analysis.FieldX + " / " + Analysis.FieldY;
        }

        /// <summary>
        /// An edited expected proportion; an entry that isn't a number is put back.
        /// </summary>
        private void countsGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header, and edits in other columns or in the cross table are ignored.
            if (!IsGoodnessOfFit || e.RowIndex < 0 || countsGrid.Columns[e.ColumnIndex].Name != ProportionColumn) return;
            Change(() =>
            {
                double Proportion;
                object Value = countsGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                // Text that isn't a number stores nothing, but Change still recalculates, and
                // CountCategories writes the stored or default proportion back into the cell.
                if (Value != null && double.TryParse(Value.ToString(), out Proportion))
                    Analysis.ExpectedProportions[(string)countsGrid.Rows[e.RowIndex].Cells[0].Value] = Proportion;
            });
        }

        public override List<string> GetItemsAvailableToCopy()
        {
            // AllTitle comes first, which is what Print draws.
            return new List<string> { AllTitle, ChartTitle, ResultsTitle };
        }

        public override Bitmap RenderItemAsBitmap(string Item)
        {
            if (Item == ChartTitle) return ControlImage.Draw(countsChart);
            if (Item == ResultsTitle) return ControlImage.Draw(resultsPanel);
            // AllTitle, or any other name, draws the whole view.
            return ControlImage.Draw(this);
        }
    }
}
