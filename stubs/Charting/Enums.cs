// Stand-in for the chart enumerations of System.Windows.Forms.DataVisualization.Charting:
// only the members this program names.
using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum GradientStyle { None, TopBottom, DiagonalLeft, HorizontalCenter }

    public enum ChartDashStyle { Solid, Dash }

    public enum TextOrientation { Auto, Horizontal }

    public enum AxisEnabled { Auto, True, False }

    [Flags]
    public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, WordWrap = 4 }

    public enum SeriesChartType { Column, Line, Point }

    public enum ChartColorPalette { None, Grayscale }
}
