/*
 * Start page where the user picks one of five statistical analyses from a list. Selecting an item
 * updates the description label, the thumbnail and the techniques label. A double-click or the
 * button runs CreateNewAnalysis, which checks the license and opens a data editor for the chosen
 * type. If the editor returns OK, it builds the matching analysis from the edited DataSet and
 * raises that type's event. The DataSet is kept between runs, so a later analysis starts from the
 * data edited last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Blaze
{
    public partial class NewDocumentTypeViewer : UserControl, IViewer
    {
        /// <summary>
        /// These values must match the order of the items added to analysisTypeLBox in the
        /// designer; reordering the list without changing them would open the wrong editor and
        /// raise the wrong event.
        /// </summary>
        private const int DescStatsIndex = 0;
        private const int CompareTwoIndex = 1;
        private const int AnovaIndex = 2;
        private const int ChiSqGoFIndex = 3;
        private const int ChiSqToIIndex = 4;

        public delegate void NewDescriptiveStatsHandler(DescriptiveStatsAnalysis Analysis); public event NewDescriptiveStatsHandler OnNewDescriptiveStats;
        public delegate void NewCompareMeansHandler(CompareMeansAnalysis Analysis); public event NewCompareMeansHandler OnNewCompareMeans;
        public delegate void NewAnovaHandler(AnovaAnalysis Analysis); public event NewAnovaHandler OnNewAnova;
        /// <summary>
        /// Both chi-square kinds share this handler type and the same ChiSquareAnalysis class, so
        /// only which event is raised tells a subscriber whether it is goodness of fit or
        /// independence.
        /// </summary>
        public delegate void NewChiSquareHandler(ChiSquareAnalysis Analysis); public event NewChiSquareHandler OnNewChiSquareGof;
        public event NewChiSquareHandler OnNewChiSquareToI;

        /// <summary>
        /// Shared by every analysis created here: DisplayDataEditor creates it on first use and
        /// replaces it with the editor's result on OK.
        /// </summary>
        private DataSet data;
        DataSetValidateResult validationResult = DataSetValidateResult.Valid;

        public NewDocumentTypeViewer()
        {
            InitializeComponent();
            licenseCtrl.ValidateLicense();

            // Setting the index raises SelectedIndexChanged, which is already wired by
            // InitializeComponent, so the labels and thumbnail switch to the descriptive
            // statistics text in place of the designer's default description.
            analysisTypeLBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens a modal DataSetEditor on the stored data for the given type. On OK, E.Data becomes
        /// the stored data; on any other result the stored data is kept and Cancel is returned. The
        /// editor is disposed when the using block ends.
        /// </summary>
        DialogResult DisplayDataEditor(AnalysisType T)
        {
            if (data == null) data = new DataSet();
            using (DataSetEditor E = new DataSetEditor(data, T))
            {
                if (E.ShowDialog() == DialogResult.OK)
                {
                    data = E.Data;
                    return DialogResult.OK;
                }
                else return DialogResult.Cancel;
            }
        }

        private void CreateNewAnalysis()
        {
            // Returns before any editor opens, so no analysis event is raised without a valid
            // license state.
            if (LicState.IsValid == false)
            {
                MessageBox.Show("You do not have a valid license, so you won't be able to use Blaze." + "\n\nPlease visit http://www.vendor-site.example to buy a license key.", "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            // The selected index picks both the editor's AnalysisType and the event raised; an
            // index outside 0 to 4, such as -1 with nothing selected, matches no branch and
            // nothing happens.
            if (analysisTypeLBox.SelectedIndex == DescStatsIndex)
            {
                if (DisplayDataEditor(AnalysisType.DescriptiveStats) == DialogResult.OK)
                {
                    DescriptiveStatsAnalysis A = new DescriptiveStatsAnalysis(data);
                    // The analysis is built only after the editor returns OK; with no subscriber
                    // it is created and then discarded.
                    if (OnNewDescriptiveStats != null) OnNewDescriptiveStats(A);
                }
            }
            else if (analysisTypeLBox.SelectedIndex == CompareTwoIndex)
            {
                if (DisplayDataEditor(AnalysisType.CompareMeans) == DialogResult.OK)
                {
                    CompareMeansAnalysis A = new CompareMeansAnalysis(data);
                    if (OnNewCompareMeans != null) OnNewCompareMeans(A);
                }
            }
            else if (analysisTypeLBox.SelectedIndex == AnovaIndex)
            {
                if (DisplayDataEditor(AnalysisType.Anova) == DialogResult.OK)
                {
                    AnovaAnalysis A = new AnovaAnalysis(data);
                    if (OnNewAnova != null) OnNewAnova(A);
                }
            }
            else if (analysisTypeLBox.SelectedIndex == ChiSqGoFIndex)
            {
                if (DisplayDataEditor(AnalysisType.ChiSquareGof) == DialogResult.OK)
                {
                    ChiSquareAnalysis A = new ChiSquareAnalysis(data);
                    if (OnNewChiSquareGof != null) OnNewChiSquareGof(A);
                }
            }
            else if (analysisTypeLBox.SelectedIndex == ChiSqToIIndex)
            {
                if (DisplayDataEditor(AnalysisType.ChiSquareToI) == DialogResult.OK)
                {
                    ChiSquareAnalysis A = new ChiSquareAnalysis(data);
                    if (OnNewChiSquareToI != null) OnNewChiSquareToI(A);
                }
            }
        }

        #region IViewer Members
        public void ApplyColor() { }
        public void LoadAnalysis() { }
        public void Reload() { }
        public void Recalculate() { }
        public System.Drawing.Bitmap Print() { return null; }
        public System.Drawing.Bitmap RenderItemAsBitmap(string Item) { return null; }
        public List<string> GetItemsAvailableToCopy() { return null; }
        #endregion

        /// <summary>
        /// Each Display*Info method overwrites the same three controls for one analysis, taking the
        /// thumbnail from the project's resources.
        /// </summary>
        private void DisplayDescStatsInfo()
        {
            analysisTypeDescLbl.Text = "Create a histogram, calculate the mean, standard deviation and other commonly used statistics. Determine the z-scores and percentiles.";
            analysisThumbPicBx.Image = global::Blaze.Properties.Resources.Hist;
            statsTechniquesLbl.Text = "Descriptive statistics, histograms, percentiles, z-scores, probabilities.";
        }

        private void DisplayCompareTwoInfo() 
        {
            analysisTypeDescLbl.Text = "Use a Student t-Test or a Mann-Whitney U test to determine whether the mean (or median) values of two sets of data are significantly different.";
            analysisThumbPicBx.Image = global::Blaze.Properties.Resources.TTest;
            statsTechniquesLbl.Text = "Student t-Test (equal variance, unequal variance or paired) and Mann-Whitney U test.";
        }

        private void DisplayAnovaInfo()
        {
            analysisTypeDescLbl.Text = "Use a one-way Anova test to determine whether the mean values of multiple sets of data are significantly different.";
            analysisThumbPicBx.Image = global::Blaze.Properties.Resources.Anova;
            statsTechniquesLbl.Text = "One-way ANOVA and the Tukey-Kramer post test comparison.";
        }

        private void DisplayChiSqGoFInfo()
        {
            analysisTypeDescLbl.Text = "Use a Chi Square goodness of fit test to determine whether the proportions of data are significantly different from what is expected.";
            analysisThumbPicBx.Image = global::Blaze.Properties.Resources.ChiGoF;
            statsTechniquesLbl.Text = "Chi Square goodness of fit test.";
        }

        private void DisplayChiSqToIInfo()
        {
            analysisTypeDescLbl.Text = "Use a Chi Square test of independence to determine whether two fields in your data are statistically independent.";
            analysisThumbPicBx.Image = global::Blaze.Properties.Resources.ChiToI;
            statsTechniquesLbl.Text = "Chi Square test of independence.";
        }

        /// <summary>
        /// The button and the list double-click share this one path, so both go through the license
        /// check and the editor.
        /// </summary>
        private void createMemoBtn_Click(object sender, EventArgs e)
        {
            CreateNewAnalysis();
        }

        private void analysisTypeLBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (analysisTypeLBox.SelectedIndex == DescStatsIndex) DisplayDescStatsInfo();
            else if (analysisTypeLBox.SelectedIndex == CompareTwoIndex) DisplayCompareTwoInfo();
            else if (analysisTypeLBox.SelectedIndex == AnovaIndex) DisplayAnovaInfo();
            else if (analysisTypeLBox.SelectedIndex == ChiSqGoFIndex) DisplayChiSqGoFInfo();
            else if (analysisTypeLBox.SelectedIndex == ChiSqToIIndex) DisplayChiSqToIInfo();
        }

        private void analysisTypeLBox_DoubleClick(object sender, EventArgs e)
        {
            CreateNewAnalysis();
        }
    }
}
