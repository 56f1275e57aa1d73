using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Blaze
{
    /// <summary>
    /// The parts that the descriptive statistics, ANOVA and chi-square views build alike.
    /// </summary>
    static class ViewerParts
    {
        public static DataGridView NewGrid(string Name, params string[] Columns)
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

        public static Chart NewChart(string Name, int Series)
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

        public static void ColorSeries(Series S, Color Start, Color End, Color Border)
        {
            S.Color = Start;
            S.BackSecondaryColor = End;
            S.BorderColor = Border;
            S.BackGradientStyle = GradientStyle.DiagonalLeft;
        }

        public static Label NewLabel(string Text, int X, int Y)
        {
            Label L = new Label();
            L.Text = Text;
            L.AutoSize = true;
            L.Location = new Point(X, Y + 3);
            return L;
        }

        /// <summary>
        /// The picture of Item as it shows.
        /// </summary>
        public static Bitmap Render(Control Item)
        {
            Bitmap B = new Bitmap(Item.Width, Item.Height);
            Item.DrawToBitmap(B, new Rectangle(0, 0, Item.Width, Item.Height));
            return B;
        }
    }
}
