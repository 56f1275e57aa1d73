using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace Blaze
{
    public static class ChartUtil
    {
        /// <summary>
        /// A dashed vertical marker at Value on the X axis with Text beside it, in the style of
        /// the chart's designer strip lines.
        /// </summary>
        public static StripLine CreateNewStripLine(Chart C, string Text, double Value, StringAlignment Alignment)
        {
            StripLine S = new StripLine();
            S.BorderColor = Color.DimGray;
            S.BorderDashStyle = ChartDashStyle.Dash;
            S.Font = C.Font;
            S.ForeColor = Color.DimGray;
            S.IntervalOffset = Value;
            S.Text = Text;
            S.TextAlignment = Alignment;
            S.TextOrientation = TextOrientation.Horizontal;
            return S;
        }
    }
}
