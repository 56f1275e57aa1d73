using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;

namespace Blaze {
    public partial class CompareMeansViewer : UserControl, IViewer {
# region Constants

        const string TTestUnEqVarTitle = "T Test (unequal variances)";
        const string TTestEqVarTitle = "T Test (equal variances)";
        const string TTestPairedTitle = "T Test (paired)";
        const string MannWhitneyUTestTitle = "Mann-Whitney U Test";

        const string HistogramsAndResultsTitle = "Histograms and test results";
        const string HistogramsTitle = "Histograms only";
        const string TestResultsTitle = "Test results only";

#endregion

        #region Properties

        public CompareMeansAnalysis Analysis { get; set; }

#endregion

        #region Fields
        private bool firstTime = true;
        private FilterWindow filterWindow1;
        private FilterWindow filterWindow2;

#endregion


        #region Constructor
        public CompareMeansViewer () {
            InitializeComponent();
        }
        public CompareMeansViewer ( CompareMeansAnalysis A ) : this() {
            Analysis = A;
        }
        #endregion

        #region IViewer
        /// <summary>
        /// The chart colours are read from Analysis inside CalcChart, so a full Recalc is how new
        /// colours reach the charts.
        /// </summary>
        public void ApplyColor () {
            Recalc();
        }

        // Reload the screen when the data changes, otherwise
        // the chart might not display the new data or show the correct items
        public void Reload () {
            LoadAnalysis();
        }
        public void Recalculate () {
            Recalc();
        }

        public Bitmap Print () {
            return RenderItemAsBitmap(HistogramsAndResultsTitle);
        }
        #endregion
        /// <summary>
        /// Re-syncs every control from Analysis and then recalculates exactly once.
        /// </summary>
        public void LoadAnalysis () {
            // Since we're going to change the ComboBox control, we want to suppress
            // all recalcs that change it. So, unhook event handlers that respond to
            // selection changes.
            testTypeCbo.SelectedIndexChanged -= this.testTypeCbo_SelectedIndexChanged;
            measureCbo.SelectedIndexChanged -= this.measureCbo_SelectedIndexChanged;
            alphaCbo.SelectedIndexChanged -= this.alphaCbo_SelectedIndexChanged;
            twoTailRad.CheckedChanged -= this.twoTailRad_CheckedChanged;
            oneTailRad.CheckedChanged -= this.oneTailRad_CheckedChanged;
            // Set up the static combo boxes, then set their selections
            testTypeCbo.Items.Clear();
            testTypeCbo.Items.Add(TTestEqVarTitle);
            testTypeCbo.Items.Add(TTestPairedTitle);
            testTypeCbo.Items.Add(TTestUnEqVarTitle);
            testTypeCbo.Items.Add(MannWhitneyUTestTitle);
            // This default is overwritten by the switch below, which maps the stored
            // ComparisonType. Unknown types fall back to the unequal-variance t-test.
            testTypeCbo.SelectedItem = TTestUnEqVarTitle;

            alphaCbo.SelectedItem = Analysis.Alpha.ToString();

            // Set up the variable combo box, then set its selection
            List<string> ItemsAvailable = Analysis.Data.NumericalFieldNames();
            measureCbo.Items.Clear();
            foreach (string msg in ItemsAvailable) {
                measureCbo.Items.Add(msg);
            }
            if (Analysis.Measure == null  ||  Analysis.Measure == "") {
                // Setting the index will trigger a recalculation, which we don't want because
                // the values displayed in a new analysis object don't correspond to what the
                // user is looking at right now
                measureCbo.SelectedIndex = 0;
                Analysis.Measure = measureCbo.Text;
            } else {
                measureCbo.SelectedItem = Analysis.Measure;
            }

            if (Analysis.Tail == CompareMeansAnalysis.TailType.TwoTailed) {
                twoTailRad.Checked = true;
            } else {
                oneTailRad.Checked = true;
            }

            switch (Analysis.ComparisonType) {
                case CompareMeansAnalysis.CompareAnalysisType.TTestUnEqVar:
                default:
                    testTypeCbo.SelectedItem = TTestUnEqVarTitle;
                    break;
                case CompareMeansAnalysis.CompareAnalysisType.TTestPaired:
                    testTypeCbo.SelectedItem = TTestPairedTitle;
                    break;
                case CompareMeansAnalysis.CompareAnalysisType.TTestEqVar:
                    testTypeCbo.SelectedItem = TTestEqVarTitle;
                    break;
                case CompareMeansAnalysis.CompareAnalysisType.MannWhitneyUTest:
                    testTypeCbo.SelectedItem = MannWhitneyUTestTitle;
                    break;
            }
            alphaCbo.SelectedItem = Analysis.Alpha.ToString();

            // Now that we've set selections for controls, re-enable event handlers
            testTypeCbo.SelectedIndexChanged += this.testTypeCbo_SelectedIndexChanged;
            alphaCbo.SelectedIndexChanged += this.alphaCbo_SelectedIndexChanged;
            measureCbo.SelectedIndexChanged += this.measureCbo_SelectedIndexChanged;
            twoTailRad.CheckedChanged += this.twoTailRad_CheckedChanged;
            oneTailRad.CheckedChanged += this.oneTailRad_CheckedChanged;

            Recalc();
        }

        /// <summary>
        /// Clears the bars, grids and text. The axis ranges and strip lines from the last run stay
        /// as they were.
        /// </summary>
        private void DisplayBlank () {
            set1Chart.Series[0].Points.Clear();
            set2Chart.Series[0].Points.Clear();
            resultsGrid.Rows.Clear();
            set1StatsGrid.Rows.Clear();
            set2StatsGrid.Rows.Clear();
            resultsLbl.Text = "";
            significantLbl.Text = "";
            pvalueReportingLbl.Text = "";
        }

        double[,] set1Data;
        double[,] set2Data;
        private void Recalc () {
            // We check whether the user has requested a paired t-test but the data don't correspond.

            // Create data. Find the min and max values, then create bins. Getting the full distribution
            // of data makes sense for a balanced or unbalanced t-test and still lets us create at least
            // a histogram for a Mann-Whitney U test
            double dMinValue = double.MaxValue; ;
            double dMaxValue = double.MinValue;

            double dNextValue = 0;
            double dBinWidth = 0;
            double Mean1 = 0;
            double Mean2 = 0;


            // Step 1: Grab data for the sets from whereever the user requested
            set1Data = Functions.QueryDataset(Analysis.Data, Analysis.Set1Filter, measureCbo.Text);
            set2Data = Functions.QueryDataset(Analysis.Data, Analysis.Set2Filter, measureCbo.Text);

            // If either query returns null, the whole display is blanked and nothing else is
            // calculated.
            if (set1Data == null || set2Data == null) {
                DisplayBlank();
                return;
            }

            // Check to see if we can apply a paired t-test
            if ( Analysis.ComparisonType == CompareMeansAnalysis.CompareAnalysisType.TTestPaired &&
                 set1Data.GetLength(0) != set2Data.GetLength(0) ) {
                MessageBox.Show(
                    "The paired T-Test requires that both sets be of equal size. Set 1 and set 2 are of different sizes.",
                    "Paired T-Test Not Applicable",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
                DisplayBlank();
                return;
            }


            // Step 2: Find the minimum value in the two data sets
            dNextValue = Functions.MinValue(set1Data);
            if ( dNextValue < dMinValue )
                dMinValue = dNextValue;
            dNextValue = Functions.MinValue(set2Data);
            if ( dNextValue < dMinValue)
                dMinValue = dNextValue;

            // Find the maximum value in the two data sets
            dNextValue = Functions.MaxValue(set1Data);
            if (dNextValue > dMaxValue)
                dMaxValue = dNextValue;
            dNextValue = Functions.MaxValue(set2Data);
            if (dNextValue > dMaxValue)
                dMaxValue = dNextValue;

            // Create the bins. 8 bins, each with 1/8th the range, dMinValue + k*dBinWidth, for k = 1 .. 8.
            dBinWidth = (dMaxValue - dMinValue) / 8.0;
            // Both sets share one Min, Max and bin width, so the two histograms line up bin for
            // bin. For example, Min 10 and Max 50 give a width of 5 and bins [10,15) … [45,50]. If
            // Min equals Max, the width is 0 and every value lands in the last bin.
            set1Bins = CreateBinsForSet(set1Data, dMinValue, dMaxValue, dBinWidth, 8);
            set2Bins = CreateBinsForSet(set2Data, dMinValue, dMaxValue, dBinWidth, 8);
            // CalcStats reads the set1Data and set2Data fields, so it must run after both queries
            // and the null and paired-size checks.
            CalcStats();

            // Step 3: Create two charts to describe the sets in graphical format.
            Mean1 = Functions.AverageValues(set1Data);
            Mean2 = Functions.AverageValues(set2Data);
            CalcChart(set1Chart, set1Bins, Mean1, Functions.MedianValue(set1Data));
            CalcChart(set2Chart, set2Bins, Mean2, Functions.MedianValue(set2Data));

            // Ensure both charts have the same Y axis max - to make visual comparison easier
            if ( set2Chart.ChartAreas[0].AxisY.Maximum > set1Chart.ChartAreas[0].AxisY.Maximum) {
                set1Chart.ChartAreas[0].AxisY.Maximum = set2Chart.ChartAreas[0].AxisY.Maximum;
            } else {
                set2Chart.ChartAreas[0].AxisY.Maximum = set1Chart.ChartAreas[0].AxisY.Maximum;
            }

            // Show the filter text on the set title labels
            set1TitleLbl.Text = SetFilter.ConvertFilterToText(Analysis.Set1Filter);
            set2TitleLbl.Text = SetFilter.ConvertFilterToText(Analysis.Set2Filter);
        }

        public List<string> GetItemsAvailableToCopy () {
            List<string> ItemsAvailable = new List<string>();
            ItemsAvailable.Add(HistogramsAndResultsTitle);
            ItemsAvailable.Add(HistogramsTitle);
            ItemsAvailable.Add(TestResultsTitle);
            return ItemsAvailable;
        }


        /// <summary>
        /// Render the Item as a bitmap, i.e. this renders off-screen.
        /// This code calculates the bitmap size needed, then copies the image of the item to that bitmap.
        /// If the item is not known, then the entire viewer is copied instead.
        /// </summary>
        /// <param name="Item">The item to be copied. If unknown, will return an image of the entire viewer.</param>
        /// <returns>A bitmap containing the image of the item</returns>
        public Bitmap RenderItemAsBitmap ( string Item ) {
            // Returns a new Bitmap that the caller owns and should dispose.
            Bitmap bm = null;

            // Hide the filter buttons during the copy and reset them afterwards
            set1FilterBtn.Visible = false;
            set2FilterBtn.Visible = false;
            set1BigTitleLbl.Visible = true;
            set2BigTitleLbl.Visible = true;

            if (Item == HistogramsTitle) {
                bm = ControlImage.Draw(setsGrp);
            } else if (Item == TestResultsTitle) {
                bm = ControlImage.Draw(resultsGrp);
            } else { // if unknown, return image of entire viewer.
                bm = ControlImage.Draw(this);
            }

            set1FilterBtn.Visible = true;
            set2FilterBtn.Visible = true;
            set1BigTitleLbl.Visible = false;
            set2BigTitleLbl.Visible = false;

            return bm;
        }

        /// <summary>
        /// Called immediately after adding the viewer for this analysis to the UI, usually
        /// used to pop up some introductory dialogs prodding the user to begin an analysis.
        /// </summary>
        public void DisplayFirstTimeUI () {
            DisplaySet1FilterWindow();
        }

        private void testTypeCbo_SelectedIndexChanged ( object sender, EventArgs e ) {
            // Each title maps to one ComparisonType; the Recalc that follows redraws the stats and
            // the mean or median markers.
            if ( testTypeCbo.SelectedItem.ToString() == TTestUnEqVarTitle )
                Analysis.ComparisonType = CompareMeansAnalysis.CompareAnalysisType.TTestUnEqVar;
            if (testTypeCbo.SelectedItem.ToString() == TTestEqVarTitle)
                Analysis.ComparisonType = CompareMeansAnalysis.CompareAnalysisType.TTestEqVar;
            if (testTypeCbo.SelectedItem.ToString() == TTestPairedTitle)
                Analysis.ComparisonType = CompareMeansAnalysis.CompareAnalysisType.TTestPaired;
            if (testTypeCbo.SelectedItem.ToString() == MannWhitneyUTestTitle)
                Analysis.ComparisonType = CompareMeansAnalysis.CompareAnalysisType.MannWhitneyUTest;
            Recalc();
        }

        /// <summary>
        /// Private collection of DataBins for set 1 and set 2
        /// </summary>
        private DataBin[] set1Bins;
        private DataBin[] set2Bins;

        /// <summary>
        /// Create bins (a frequency distribution) within the range Min to Max using NumBins intervals.
        /// Put each data element in the appropriate bin. Then calculate percentages within each bin.
        /// Summary: Uses incoming double[,] data to generate a DataBin[] result
        /// </summary>
        /// <param name="SetData">A two-dimensional double array containing the data to be binned</param>
        /// <param name="Min">The minimum value of data, or some value less than it</param>
        /// <param name="Max">The maximum value of data, or some value greater than it</param>
        /// <param name="Delta">The width of each bin, (Max - Min)/NumBins</param>
        /// <param name="NumBins">The number of bins to be created</param>
        /// <returns>A vector DataBin[] of bins containing respective percentages of data in the range Min to Max</returns>
        private DataBin[] CreateBinsForSet ( double[,] SetData, double Min, double Max, double Delta, int NumBins ) {
            DataBin[] TempBins = new DataBin[NumBins];
            // Initialize the bins
            for ( int x = 0; x < NumBins; x++ ) {
                TempBins[x] = new DataBin();
                TempBins[x].Lower = Min + x * Delta;
                TempBins[x].Upper = Min + (x + 1) * Delta;
                TempBins[x].Midpoint = (x + 0.5) * Delta + Min;
            }

            // Count the number of items in data set that appear in each bin
            int binIdx;
            foreach ( double next in SetData ) {
                for ( binIdx = 0; binIdx < NumBins; binIdx++ ) {
                    // The last bin also holds the maximum value
                    if ( next >= TempBins[binIdx].Lower  &&  
                        (next < TempBins[binIdx].Upper || binIdx == NumBins - 1) ) {
                        // A value matches the first bin whose half-open range [Lower, Upper) holds
                        // it. The last bin is closed at the top so that Max itself is counted. A
                        // value outside [Min, Max] is not counted in any bin.
                        TempBins[binIdx].Count += 1;
                        break;
                    }
                }
            }

            // Define the percentages
            foreach ( DataBin next in TempBins )
                    next.Percentage = (double)next.Count / SetData.GetLength(0);

            return TempBins;
        }

        // Min and max values need to be found first so each X axis is on the same scale
        // to more easily compare differences
        private void CalcChart ( Chart C, DataBin[] Bins, double Mean, double Median ) {
            System.Windows.Forms.DataVisualization.Charting.Series S = null;
            // Set the X axis range
            C.ChartAreas[0].AxisX.Minimum = Bins[0].Lower;
            C.ChartAreas[0].AxisX.Maximum = Bins[Bins.Count()-1].Upper;
            // The X interval equals one bin width, so grid lines fall on bin edges.
            C.ChartAreas[0].AxisX.Interval = Bins[0].Upper - Bins[0].Lower;

            // Create each series. A Series is the histogram being displayed, A ChartArea is the
            // screen area being displayed. Axis are well understood.
            S = C.Series[0];
            S.Points.Clear();
            // A point width of 1 makes the columns touch, as a histogram should.
            S["PointWidth"] = "1";
            S.BorderColor = Analysis.ColorBorder;
            S.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.DiagonalLeft;
            S.Color = Analysis.ColorStart;
            S.BackSecondaryColor = Analysis.ColorEnd;
            S.ChartType = SeriesChartType.Column;
            // Add the data to the series
            foreach (DataBin DB in Bins) {
                S.Points.AddXY(DB.Midpoint, DB.Percentage);
            }

            // Mark the mean (or the median) in the chart with a strip line
            C.ChartAreas[0].AxisX.StripLines.Clear();
            // Mann-Whitney compares ranks, so the marker shows the median rather than the mean.
            if ( Analysis.ComparisonType != CompareMeansAnalysis.CompareAnalysisType.MannWhitneyUTest )
                C.ChartAreas[0].AxisX.StripLines.Add(ChartUtil.CreateNewStripLine(C, "Mean\n" +
                Mean.ToString("#.00"), Mean, StringAlignment.Near));
            else
                C.ChartAreas[0].AxisX.StripLines.Add(ChartUtil.CreateNewStripLine(C, "Median\n" +
                    Median.ToString("#.00"), Median, StringAlignment.Near));

            // Set the Y axis maximum and the X axis title
            {
                double dMax = 0;
                {
                    double dNext = 0;
                    
                    // Find max of the percentages
                    foreach (DataBin next in Bins) {
                        dNext = next.Percentage;
                        if (dNext > dMax)
                            dMax = dNext;
                    }
                    // Round the tallest bar up to the next step of 0.2 so both charts use tidy
                    // ranges. For example, 0.35 becomes 0.4, exactly 0.2 stays 0.2, and anything
                    // above 0.8 becomes 1.0.
                    if (dMax > 0.2) {
                        if (dMax > 0.4) {
                            if (dMax > 0.6) {
                                if (dMax > 0.8) {
                                    dMax = 1.0;
                                } else
                                    dMax = 0.8;
                            } else
                                dMax = 0.6;
                        } else
                            dMax = 0.4;
                    } else
                        dMax = 0.2;

                    C.ChartAreas[0].AxisY.Maximum = dMax;
                    C.ChartAreas[0].AxisX.Title = Analysis.Measure;
                }
            }
        }

        private void CalcStats () {
            double dDF = 0;     // degrees of freedom
            double dP = 0;      // final calculated p value
            double dT = 0;      // calculated t statistic
            // For the Mann-Whitney test
            double dU = 0;

            bool bSignificant = false;

            resultsGrid.Rows.Clear();

            double dUMean = 0;
            double dUStddev = 0;

            // Step 1: Calculate p statistic based on the selected type of test
            switch ( Analysis.ComparisonType ) {
                default:
                case CompareMeansAnalysis.CompareAnalysisType.TTestUnEqVar:
                    dP = Functions.TTestUnEqVar(set1Data, set2Data, out dT, out dDF);
                    break;
                case CompareMeansAnalysis.CompareAnalysisType.TTestEqVar:
                    dP = Functions.TTestEqVar(set1Data, set2Data, out dT, out dDF);
                    break;
                case CompareMeansAnalysis.CompareAnalysisType.TTestPaired:
                    dP = Functions.TTestPaired(set1Data, set2Data, out dT, out dDF);
                    break;
                case CompareMeansAnalysis.CompareAnalysisType.MannWhitneyUTest:
                    dP = Functions.MannWhitneyUTest(set1Data, set2Data, out dU, out dUMean, out dUStddev);
                    break;
            }

            // Recalculate the probability based on the one-tailed distribution. The probability from the t-distribution is based on two tails.
            // To make things easier to understand for the user, we've provided them an option to select this.
            if (Analysis.Tail == CompareMeansAnalysis.TailType.OneTailed)
            {
                // The test functions return a two-tailed p, which is halved for a one-tailed test.
                // For example, a two-tailed p of 0.08 becomes 0.04, which is significant at alpha
                // 0.05.
                dP = 0.5 * dP; //this only halves dP if "One-Tailed" distrubtion is selected.
            }

            // Step 2: Report summary results to the user in the summary grid
            resultsGrid.Rows.Add(new object[] { "P value:", dP.ToString("0.00") });
            if (Analysis.ComparisonType == CompareMeansAnalysis.CompareAnalysisType.MannWhitneyUTest)
                resultsGrid.Rows.Add(new object[] { "U statistic:", dU.ToString("0.00")});
            else {
                resultsGrid.Rows.Add(new object[] { "T statistic:", dT.ToString("0.00") });
                resultsGrid.Rows.Add(new object[] { "Degrees of freedom:", dDF.ToString("0.00") });
            }
            for(int i =0; i < resultsGrid.Rows.Count; i++) {
                resultsGrid.Rows[i].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            resultsGrid.AutoResizeColumns();

            // Determine whether the results are significant
            if (dP <= Analysis.Alpha)
                bSignificant = true;

            if (bSignificant) {
                resultsLbl.Text = "Reject null hypothesis";
                significantLbl.Text = "(The difference is significantly different)";
            } else {
                resultsLbl.Text = "Do not reject null hypothesis";
                significantLbl.Text = "(The difference is not significantly different)";
            }

            // Step 3: Report individual sets stats in the set grids
            set1StatsGrid.Rows.Clear();
            // The first row shows the median for Mann-Whitney and the mean otherwise, matching the
            // chart marker.
            if (Analysis.ComparisonType == CompareMeansAnalysis.CompareAnalysisType.MannWhitneyUTest)
                set1StatsGrid.Rows.Add(new object[] { "Median:", Functions.MedianValue(set1Data).ToString("0.00") });
            else
                set1StatsGrid.Rows.Add(new object[] { "Mean:", Functions.AverageValues(set1Data).ToString("0.00") });
            set1StatsGrid.Rows.Add(new object[] { "Variance:", Functions.VarianceS(set1Data).ToString("0.00") });
            set1StatsGrid.Rows.Add(new object[] { "Count:", Functions.CountValues(set1Data) });


            set2StatsGrid.Rows.Clear();
            if (Analysis.ComparisonType == CompareMeansAnalysis.CompareAnalysisType.MannWhitneyUTest)
                set2StatsGrid.Rows.Add(new object[] { "Median:", Functions.MedianValue(set2Data).ToString("0.00") });
            else
                set2StatsGrid.Rows.Add(new object[] { "Mean:", Functions.AverageValues(set2Data).ToString("0.00") });
            set2StatsGrid.Rows.Add(new object[] { "Variance:", Functions.VarianceS(set2Data).ToString("0.00") });
            set2StatsGrid.Rows.Add(new object[] { "Count:", Functions.CountValues(set2Data) });

            // Step 4: Report the probability value, as well
            string sTestType = "";

            // Pre-format results
            if (Analysis.ComparisonType == CompareMeansAnalysis.CompareAnalysisType.MannWhitneyUTest)
            {
                sTestType = "rank sum";
            }
            else {
                sTestType = "mean";
            }

            string sTail = "";
            string sLesserGreater = "";
            if (Analysis.Tail == CompareMeansAnalysis.TailType.TwoTailed)
            {
                // Two-tailed
                pvalueReportingLbl.Text = "Assuming that there is no real difference between the " +
                    sTestType + " of " + Analysis.Measure + " in Set 1 and the " +
                    sTestType + " of " + Analysis.Measure + " in Set 2, there is a " +
                    dP.ToString("P2") + " chance of obtaining a difference in " + sTestType + "s at least as large as that observed.";
            } else {
                // One-tailed
                if (Analysis.ComparisonType == CompareMeansAnalysis.CompareAnalysisType.MannWhitneyUTest)
                {
                    // The stated null hypothesis follows the observed direction. When set 1's
                    // median is below set 2's, the text says set 1 is "not less than" set 2. The
                    // t-tests use the sign of dT instead.
                    sLesserGreater = (Functions.MedianValue(set1Data) < Functions.MedianValue(set2Data)) ? "not less than" : "not greater than";
                } else {
                    sLesserGreater = dT < 0 ? "not less than" : "not greater than";
                }
                
                pvalueReportingLbl.Text = "Assuming that the " +
                    sTestType + " of " + Analysis.Measure + " in Set 1 is " +
                    sLesserGreater + " the " +
                    sTestType + " of " + Analysis.Measure + " in Set 2, there is a " +
                    dP.ToString("P2") + " chance of obtaining a difference in " + sTestType + "s at least as large as that observed.";
            }

            sTail = Analysis.Tail == CompareMeansAnalysis.TailType.TwoTailed ? "two-tailed test" : "one-tailed test";
            string sSignificant = bSignificant ? "statistically significant" : "not statistically significant";
            pvalueReportingLbl.Text = pvalueReportingLbl.Text + " For a " + sTail + 
                " at an alpha level of " + Analysis.Alpha.ToString("0.00") + " this difference is " + sSignificant + ".";
        }

        private void measureCbo_SelectedIndexChanged ( object sender, EventArgs e ) {
            Analysis.Measure = measureCbo.SelectedItem.ToString();
            Recalc();
        }

        private void twoTailRad_CheckedChanged ( object sender, EventArgs e ) {
            if (twoTailRad.Checked) {
                Analysis.Tail = CompareMeansAnalysis.TailType.TwoTailed;
                Recalc();
            }
        }

        private void oneTailRad_CheckedChanged ( object sender, EventArgs e ) {
            if (oneTailRad.Checked) {
                Analysis.Tail = CompareMeansAnalysis.TailType.OneTailed;
                Recalc();
            }
        }

        private void alphaCbo_SelectedIndexChanged ( object sender, EventArgs e ) {
           Double dNextAlpha = 0;
            

            // If parsing fails, TryParse leaves 0, so Alpha becomes 0 and only a p of exactly 0
            // would count as significant.
            Double.TryParse(alphaCbo.SelectedItem.ToString(), out dNextAlpha);
            Analysis.Alpha = dNextAlpha;
            Recalc();
        }

        private void UnloadFilterWindow ( FilterWindow W ) {
            if ( W != null  &&  W.Visible == true ) {
                W.Close();
                W = null;
            }
        }
        private void DisplaySet1FilterWindow () {
            // The button toggles: clicking while the window is open closes it instead of opening a
            // second one.
            if ( filterWindow1 != null  &&  filterWindow1.Visible == true ) {
                UnloadFilterWindow(filterWindow1);
                return;
            }
            // Create The Filter objects for choosing values as pairs
            filterWindow1 = new FilterWindow();
            filterWindow1.Text = "Select the data for Set 1";
            filterWindow1.Filter.Data = Analysis.Data;
            filterWindow1.Filter.CurrentSelection = Analysis.Set1Filter;
            filterWindow1.Filter.FilterChanged += this.set1Filter_FilterChanged;
            filterWindow1.TopMost = true;
            // Force is needed because the window is not shown yet, so the visibility check in
            // PositionFilterPanel would otherwise skip it.
            PositionFilterPanel(filterWindow1, this.set1FilterBtn, true);
            // Only on the first run does closing the set 1 window open the set 2 window. This
            // chains the introductory prompts from DisplayFirstTimeUI.
            if (firstTime)
                filterWindow1.FormClosed += filterWindow1_FormClosed;
            filterWindow1.Show();
        }

        private void filterWindow1_FormClosed ( object sender, FormClosedEventArgs e ) {
            if (firstTime) {
                DisplaySet2FilterWindow();
                // This is cleared after the set 2 window opens, so later closes of set 1 do not
                // reopen it.
                firstTime = false;
            }
        }
        private void PositionFilterPanel ( FilterWindow W, Control Ctrl, bool Force = false ) {
            if (!Force) {
                if ( W == null  ||
                    W.Visible == false ) {
                    return;
                }
            }
            // Convert Ctrl's x and y to screen coordinates
            Point p = Ctrl.Parent.PointToScreen(new Point(Ctrl.Left, Ctrl.Top));
            // position the W control directly below the screen x and y
            W.Left = p.X;
            W.Top = p.Y + Ctrl.Height;
        }

        private void set1Filter_FilterChanged () {
            // The filter window owns the live selection; it is copied into Analysis before Recalc
            // so the query uses it.
            Analysis.Set1Filter =  filterWindow1.Filter.CurrentSelection;
            Recalc();
        }

        private void DisplaySet2FilterWindow () {
            if (filterWindow2 != null && filterWindow2.Visible == true) {
                UnloadFilterWindow(filterWindow2);
                return;
            }
            // Create The Filter objects for choosing values as pairs
            filterWindow2 = new FilterWindow();
            filterWindow2.Text = "Select the data for Set 2";
            filterWindow2.Filter.Data = Analysis.Data;
            filterWindow2.Filter.CurrentSelection = Analysis.Set2Filter;
            filterWindow2.Filter.FilterChanged += this.set2Filter_FilterChanged;
            filterWindow2.TopMost = true;
            PositionFilterPanel(filterWindow2, this.set2FilterBtn, true);
            filterWindow2.Show();
        }

        private void set2Filter_FilterChanged () {
            Analysis.Set2Filter = filterWindow2.Filter.CurrentSelection;
            Recalc();
        }

        private void setsPanel_Resize ( object sender, EventArgs e ) {

        }

        private void CompareMeansViewer_Resize ( object sender, EventArgs e ) {
            int panelWidth = 0;
            int gap = 5;
            // Split the group's width between the two set panels with a 5-pixel gap. For example,
            // a width of 559 gives (559 - 15) / 2 = 272 per panel.
            panelWidth = (setsGrp.Width - 3 * gap) / 2;
            set1Panel.Width = panelWidth;
            set2Panel.Width = panelWidth;
            set2Panel.Left = set1Panel.Left + panelWidth + gap;
            resultsGrid.Width = 237;
            // The results grid keeps its designer width of 237 and is centred in the results
            // group.
            resultsGrid.Left = (this.resultsGrp.Width - this.resultsGrid.Width) / 2;
            set1StatsGrid.Width = 171;
            // Centre the fixed-width stats grid under the chart. With a chart width of 237, (237 -
            // 171) / 2 = 33.
            set1StatsGrid.Left = (set1Chart.Width - set1StatsGrid.Width) / 2;
            set2StatsGrid.Width = 171;
            set2StatsGrid.Left = (set2Chart.Width - set2StatsGrid.Width) / 2;
        }

        private void pvalueReportingLbl_Click ( object sender, EventArgs e ) {

        }

        private void set1FilterBtn_Click ( object sender, EventArgs e ) {
            DisplaySet1FilterWindow();
        }

        private void set2FilterBtn_Click ( object sender, EventArgs e ) {
            DisplaySet2FilterWindow();
        }
    }
}
