using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Blaze
{
    /// <summary>
    /// Shows a data set in a grid, row 0 holding the field names, and takes a CSV file or typed
    /// cells. OK closes only when the data fit the analysis; Cancel keeps the old data.
    /// </summary>
    public class DataSetEditor : Form
    {
        private const int EmptyColumns = 5;

        private AnalysisType analysisType;
        private string dataName;
        private DataGridView dataGrid;

        /// <summary>
        /// The data given to the editor, or the grid's data once OK has accepted them.
        /// </summary>
        public DataSet Data { get; private set; }

        public DataSetEditor(DataSet D, AnalysisType T)
        {
            InitializeComponent();
            Data = D;
            analysisType = T;
            FillGrid(D);
        }

        private void InitializeComponent()
        {
            Button openBtn = new Button();
            Label hintLbl = new Label();
            Button okBtn = new Button();
            Button cancelBtn = new Button();
            dataGrid = new DataGridView();
            Panel topPanel = new Panel();
            FlowLayoutPanel bottomPanel = new FlowLayoutPanel();

            openBtn.Text = "Open CSV file...";
            openBtn.Size = new Size(110, 25);
            openBtn.Location = new Point(8, 8);
            openBtn.Click += openBtn_Click;
            hintLbl.Text = "Open a comma delimited file or type the data: the first row holds the field names.";
            hintLbl.AutoSize = true;
            hintLbl.ForeColor = Color.DimGray;
            hintLbl.Location = new Point(126, 13);
            topPanel.Controls.Add(openBtn);
            topPanel.Controls.Add(hintLbl);
            topPanel.Dock = DockStyle.Top;
            topPanel.Height = 40;

            dataGrid.Name = "dataGrid";
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.BackgroundColor = Color.White;
            dataGrid.AllowUserToAddRows = true;

            okBtn.Text = "OK";
            okBtn.Click += okBtn_Click;
            cancelBtn.Text = "Cancel";
            cancelBtn.DialogResult = DialogResult.Cancel;
            bottomPanel.FlowDirection = FlowDirection.RightToLeft;
            bottomPanel.Padding = new Padding(4);
            bottomPanel.Controls.Add(cancelBtn);
            bottomPanel.Controls.Add(okBtn);
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Height = 40;

            Controls.Add(dataGrid);
            Controls.Add(topPanel);
            Controls.Add(bottomPanel);
            AcceptButton = okBtn;
            CancelButton = cancelBtn;
            ClientSize = new Size(615, 420);
            StartPosition = FormStartPosition.CenterParent;
            Font = new Font("Segoe UI", 8.25F);
            Text = "Data";
        }

        /// <summary>
        /// One column per field, or a few empty columns when there are no data.
        /// </summary>
        private void FillGrid(DataSet D)
        {
            dataName = D.Name;
            dataGrid.Rows.Clear();
            dataGrid.Columns.Clear();
            int Cols = Math.Max(D.GetColCount(), D.GetRowCount() == 0 ? EmptyColumns : 0);
            for (int c = 0; c < Cols; c++)
            {
                dataGrid.Columns.Add("c" + c, ((char)('A' + c % 26)).ToString());
            }
            foreach (List<object> Row in D.RawData)
            {
                dataGrid.Rows.Add(Row.Take(Cols).Select(v => v == null ? "" : v.ToString()).ToArray());
            }
        }

        /// <summary>
        /// Reads a CSV file into a new data set and shows it.
        /// </summary>
        public void LoadFile(string FileName)
        {
            DataSet D = new DataSet();
            D.LoadData(FileName);
            FillGrid(D);
        }

        /// <summary>
        /// Turns the grid into a new data set, as the CSV reading would: rows whose first cell is
        /// empty are dropped, the fields end at the last named column, and a column is numeric
        /// unless one of its non-empty values isn't a number. Returns how the data fit the analysis.
        /// </summary>
        internal DataSetValidateResult ApplyGrid(out DataSet D)
        {
            List<List<object>> Rows = new List<List<object>>();
            foreach (DataGridViewRow GridRow in dataGrid.Rows)
            {
                if (GridRow.IsNewRow) continue;
                List<object> Row = GridRow.Cells.Cast<DataGridViewCell>().Select(c => (object)(c.Value == null ? "" : c.Value.ToString().Trim())).ToList();
                if ((string)Row[0] != string.Empty) Rows.Add(Row);
            }

            List<TypeCode> Types = new List<TypeCode>();
            if (Rows.Count > 0)
            {
                int Cols = Rows[0].FindLastIndex(v => (string)v != string.Empty) + 1;
                for (int r = 0; r < Rows.Count; r++) Rows[r] = Rows[r].Take(Cols).ToList();
                for (int c = 0; c < Cols; c++)
                {
                    double Value;
                    bool Numeric = Rows.Skip(1).All(r => (string)r[c] == string.Empty || double.TryParse((string)r[c], out Value));
                    Types.Add(Numeric ? TypeCode.Double : TypeCode.String);
                }
            }

            D = new DataSet();
            D.Name = dataName;
            D.RawData = Rows;
            D.RawDataFieldTypes = Types;
            switch (analysisType)
            {
                case AnalysisType.DescriptiveStats: return D.IsCompatibleForDescriptiveStatistics();
                case AnalysisType.CompareMeans: return D.IsCompatibleForTTest();
                case AnalysisType.Anova: return D.IsCompatibleForAnova();
                case AnalysisType.ChiSquareGof: return D.IsCompatibleForChiSqGoF();
                default: return D.IsCompatibleForChiSqToI();
            }
        }

        /// <summary>
        /// What the data lack for a result other than Valid.
        /// </summary>
        internal static string DescribeProblem(DataSetValidateResult Result)
        {
            switch (Result)
            {
                case DataSetValidateResult.MissingNumericalColumn: return "The data need a numeric field.";
                case DataSetValidateResult.MissingCategoricalColumn: return "The data need a category field (a field of text values).";
                case DataSetValidateResult.TooFewCategoricalColumns: return "The data need a second category field (a field of text values).";
                default: return "The data need a row of field names and at least one row of values.";
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            DataSet D;
            DataSetValidateResult Result = ApplyGrid(out D);
            if (Result == DataSetValidateResult.Valid)
            {
                Data = D;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(DescribeProblem(Result), "Missing data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void openBtn_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog Dialog = new OpenFileDialog())
            {
                Dialog.Filter = "Comma delimited files (*.csv)|*.csv|All files (*.*)|*.*";
                if (Dialog.ShowDialog() == DialogResult.OK)
                {
                    LoadFile(Dialog.FileName);
                }
            }
        }
    }
}
