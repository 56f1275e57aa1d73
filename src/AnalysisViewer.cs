using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Blaze
{
    /// <summary>
    /// What the descriptive statistics, ANOVA and chi-square views have alike: each control edits
    /// a setting of the analysis and recalculates, and they build their parts the same way.
    /// </summary>
    public abstract class AnalysisViewer : UserControl, IViewer
    {
        /// <summary>
        /// True while LoadAnalysis fills the controls, so that their events store nothing.
        /// </summary>
        protected bool loading = false;

        /// <summary>
        /// The conclusion against the significance level, in the compare view's words.
        /// </summary>
        protected Label resultsLbl = new Label();
        protected Label significantLbl = new Label();

        /// <summary>
        /// The rows used, as text beside the filter button that AddFilter puts in.
        /// </summary>
        protected Label filterLbl;
        private FilterWindow filterWindow;

        protected AnalysisViewer()
        {
            BackColor = Color.White;
            Font = new Font("Segoe UI", 8.25F);
        }

        public abstract void LoadAnalysis();
        public abstract void Recalculate();
        public abstract List<string> GetItemsAvailableToCopy();
        public abstract Bitmap RenderItemAsBitmap(string Item);

        public void Reload()
        {
            LoadAnalysis();
        }

        /// <summary>
        /// The charts read their colours from the analysis, so recalculating applies new ones.
        /// </summary>
        public void ApplyColor()
        {
            Recalculate();
        }

        /// <summary>
        /// The first item to copy is the whole view.
        /// </summary>
        public Bitmap Print()
        {
            return RenderItemAsBitmap(GetItemsAvailableToCopy()[0]);
        }

        /// <summary>
        /// A control's edit: stores it in the analysis and recalculates, unless the controls are
        /// being filled from the analysis.
        /// </summary>
        protected void Change(Action Store)
        {
            if (loading) return;
            Store();
            Recalculate();
        }

        /// <summary>
        /// Puts the conclusion labels at the top of Parent.
        /// </summary>
        protected void AddConclusion(Control Parent, int Width)
        {
            resultsLbl.Name = "resultsLbl";
            resultsLbl.Font = new Font("Segoe UI", 12F);
            resultsLbl.SetBounds(0, 0, Width, 24);
            significantLbl.Name = "significantLbl";
            significantLbl.ForeColor = Color.DimGray;
            significantLbl.SetBounds(0, 26, Width, 20);
            Parent.Controls.Add(resultsLbl);
            Parent.Controls.Add(significantLbl);
        }

        protected void ShowConclusion(double P, double Alpha)
        {
            if (P <= Alpha)
            {
                resultsLbl.Text = "Reject null hypothesis";
                significantLbl.Text = "(The difference is significantly different)";
            }
            else
            {
                resultsLbl.Text = "Do not reject null hypothesis";
                significantLbl.Text = "(The difference is not significantly different)";
            }
        }

        /// <summary>
        /// A filter button at X, Y with its text beside it: a click opens a FilterWindow on
        /// Data with Selection ticked (or closes the open one), and each tick stores the rows chosen and
        /// recalculates.
        /// </summary>
        protected void AddFilter(int X, int Y, string Title, Func<DataSet> Data, Func<Dictionary<string, List<string>>> Selection, Action<Dictionary<string, List<string>>> Store)
        {
            Button FilterBtn = new Button();
            FilterBtn.Text = "Filter...";
            FilterBtn.SetBounds(X, Y - 1, 75, 25);
            FilterBtn.Click += (s, e) => filterWindow = FilterWindow.Toggle(filterWindow, FilterBtn, Title, Data(), Selection(), () =>
            {
                Store(filterWindow.Filter.CurrentSelection);
                Recalculate();
            });
            filterLbl = NewLabel("", X + 85, Y);
            filterLbl.Name = "filterLbl";
            Controls.Add(FilterBtn);
            Controls.Add(filterLbl);
        }

        protected ComboBox NewCombo(string Name, int X, int Y, int Width, Action<string> Store)
        {
            ComboBox Cbo = new ComboBox();
            Cbo.Name = Name;
            Cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            Cbo.SetBounds(X, Y, Width, 23);
            Cbo.SelectedIndexChanged += (s, e) => Change(() => Store((string)Cbo.SelectedItem));
            return Cbo;
        }

        /// <summary>
        /// The significance levels that the compare view offers.
        /// </summary>
        protected ComboBox NewAlphaCombo(int X, int Y, Action<double> Store)
        {
            ComboBox Cbo = NewCombo("alphaCbo", X, Y, 60, Alpha => Store(double.Parse(Alpha)));
            Cbo.Items.AddRange(new object[] { "0.01", "0.05", "0.10", "0.15" });
            return Cbo;
        }

        /// <summary>
        /// Lists Items and selects Current, or the first item when Current isn't among them.
        /// Returns the item selected.
        /// </summary>
        protected static string FillCombo(ComboBox Cbo, List<string> Items, string Current)
        {
            Cbo.Items.Clear();
            Cbo.Items.AddRange(Items.ToArray());
            Cbo.SelectedItem = Items.Contains(Current) ? Current : Items[0];
            return (string)Cbo.SelectedItem;
        }

        protected static DataGridView NewGrid(string Name, params string[] Columns)
        {
            DataGridView Grid = new DataGridView();
            Grid.Name = Name;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.ReadOnly = true;
            Grid.RowHeadersVisible = false;
            Grid.BackgroundColor = Color.White;
            Grid.BorderStyle = BorderStyle.None;
            Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            foreach (string Column in Columns)
            {
                Grid.Columns.Add(Column, Column);
            }
            return Grid;
        }

        protected static Chart NewChart(string Name, int Series)
        {
            Chart C = new Chart();
            C.Name = Name;
            ChartArea Area = new ChartArea();
            Area.AxisY.Minimum = 0;
            C.ChartAreas.Add(Area);
            for (int i = 0; i < Series; i++)
            {
                C.Series.Add(new Series());
            }
            return C;
        }

        protected static void ColorSeries(Series S, Color Start, Color End, Color Border)
        {
            S.Color = Start;
            S.BackSecondaryColor = End;
            S.BorderColor = Border;
            S.BackGradientStyle = GradientStyle.DiagonalLeft;
        }

        protected static Label NewLabel(string Text, int X, int Y)
        {
            Label L = new Label();
            L.Text = Text;
            L.AutoSize = true;
            L.Location = new Point(X, Y + 3);
            return L;
        }
    }
}
