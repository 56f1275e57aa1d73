using System;
using System.Drawing;
using System.Windows.Forms;

namespace Blaze
{
    /// <summary>
    /// The main window: a toolbar above one view at a time, first the analysis chooser.
    /// </summary>
    public class MainForm : Form
    {
        private NewDocumentTypeViewer chooser;
        private Panel viewHost;
        private ToolStripDropDownButton copyBtn;

        /// <summary>
        /// The view shown and its analysis; the analysis is null while the chooser shows.
        /// </summary>
        public IViewer CurrentViewer { get; private set; }
        public IAnalysisItem CurrentAnalysis { get; private set; }

        public MainForm()
        {
            InitializeComponent();
            chooser = new NewDocumentTypeViewer();
            chooser.OnNewCompareMeans += chooser_OnNewCompareMeans;
            chooser.OnNewAnova += (Analysis) => OpenAnalysis(new AnovaViewer(Analysis), Analysis);
            chooser.OnNewDescriptiveStats += (Analysis) => OpenAnalysis(new DescriptiveStatsViewer(Analysis), Analysis);
            chooser.OnNewChiSquareGof += (Analysis) => OpenChiSquare(Analysis, AnalysisType.ChiSquareGof, ChiSqTestType.GoodnessOfFit);
            chooser.OnNewChiSquareToI += (Analysis) => OpenChiSquare(Analysis, AnalysisType.ChiSquareToI, ChiSqTestType.TestOfIndependence);
            ShowView(chooser, null);
        }

        private void InitializeComponent()
        {
            ToolStrip toolbar = new ToolStrip();
            toolbar.Renderer = new ToolbarRenderer();
            toolbar.GripStyle = ToolStripGripStyle.Hidden;
            toolbar.Items.Add(new ToolStripButton("New analysis", Properties.Resources.new16, newBtn_Click));
            toolbar.Items.Add(new ToolStripButton("Edit data", Properties.Resources.open16, editBtn_Click));
            copyBtn = new ToolStripDropDownButton("Copy", Properties.Resources.paste16);
            // The toolbar's renderer paints no background, which a drop-down needs.
            copyBtn.DropDown.RenderMode = ToolStripRenderMode.Professional;
            toolbar.Items.Add(copyBtn);
            toolbar.Items.Add(new ToolStripButton("Print", null, printBtn_Click));
            toolbar.Items.Add(new ToolStripButton("Colours", null, colorBtn_Click));

            viewHost = new Panel();
            viewHost.Dock = DockStyle.Fill;
            viewHost.AutoScroll = true;
            viewHost.BackColor = Color.White;

            Controls.Add(viewHost);
            Controls.Add(toolbar);
            BackColor = Color.White;
            ClientSize = new Size(800, 680);
            Font = new Font("Segoe UI", 8.25F);
            Icon = Properties.Resources.Icon1;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Blaze";
        }

        /// <summary>
        /// Puts View in place of the one shown. The chooser is kept, so it keeps its data.
        /// </summary>
        private void ShowView(Control View, IAnalysisItem Analysis)
        {
            viewHost.Controls.Clear();
            View.Dock = DockStyle.Fill;
            viewHost.Controls.Add(View);
            CurrentViewer = (IViewer)View;
            CurrentAnalysis = Analysis;
            // The Copy drop-down lists the view's items; the chooser has none.
            copyBtn.DropDownItems.Clear();
            if (Analysis == null) return;
            foreach (string Item in CurrentViewer.GetItemsAvailableToCopy())
            {
                copyBtn.DropDownItems.Add(Item, null, copyItem_Click);
            }
        }

        private void chooser_OnNewCompareMeans(CompareMeansAnalysis Analysis)
        {
            CompareMeansViewer View = new CompareMeansViewer(Analysis);
            OpenAnalysis(View, Analysis);
            View.DisplayFirstTimeUI();
        }

        /// <summary>
        /// Shows the view of a new analysis and fills it.
        /// </summary>
        internal void OpenAnalysis(Control View, IAnalysisItem Analysis)
        {
            ShowView(View, Analysis);
            CurrentViewer.LoadAnalysis();
        }

        /// <summary>
        /// Only which event fired tells which chi-square test was chosen.
        /// </summary>
        private void OpenChiSquare(ChiSquareAnalysis Analysis, AnalysisType Type, ChiSqTestType TestType)
        {
            Analysis.TypeOfAnalysis = Type;
            Analysis.ChiSqTestType = TestType;
            OpenAnalysis(new ChiSquareViewer(Analysis), Analysis);
        }

        private void newBtn_Click(object sender, EventArgs e)
        {
            ShowView(chooser, null);
        }

        private void editBtn_Click(object sender, EventArgs e)
        {
            if (CurrentAnalysis == null) return;
            using (DataSetEditor Editor = new DataSetEditor(CurrentAnalysis.Data, CurrentAnalysis.TypeOfAnalysis))
            {
                if (Editor.ShowDialog(this) == DialogResult.OK)
                {
                    TakeData(Editor.Data);
                }
            }
        }

        /// <summary>
        /// The open analysis takes edited data and its view shows them.
        /// </summary>
        internal void TakeData(DataSet Data)
        {
            CurrentAnalysis.Data = Data;
            CurrentViewer.Reload();
        }

        private void copyItem_Click(object sender, EventArgs e)
        {
            CopyItem(((ToolStripItem)sender).Text);
        }

        /// <summary>
        /// Puts the picture of an item of the view's copy list on the clipboard.
        /// </summary>
        internal void CopyItem(string Item)
        {
            Clipboard.SetImage(CurrentViewer.RenderItemAsBitmap(Item));
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            if (CurrentAnalysis == null) return;
            using (Print PrintForm = new Print())
            {
                PrintForm.InitializePrint(CurrentViewer);
                PrintForm.ShowDialog(this);
            }
        }

        private void colorBtn_Click(object sender, EventArgs e)
        {
            if (CurrentAnalysis == null) return;
            using (ColorPicker Picker = new ColorPicker(CurrentViewer))
            {
                Picker.AnalysisItem = CurrentAnalysis;
                Picker.ShowDialog(this);
            }
        }
    }
}
