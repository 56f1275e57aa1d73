using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Blaze
{
    /// <summary>
    /// Chi-square settings for both tests: goodness of fit reads FieldX and its expected
    /// proportions, the test of independence crosses FieldX with FieldY.
    /// </summary>
    public class ChiSquareAnalysis : IAnalysisItem
    {
        public string Name { get; set; }
        public DataSet Data { get; set; }
        public AnalysisType TypeOfAnalysis { get; set; }
        public ChiSqTestType ChiSqTestType { get; set; }
        public string FieldX { get; set; }
        public string FieldY { get; set; }
        public double Alpha { get; set; }
        public MeasureOfAssociation MeasureOfAssociation { get; set; }
        /// <summary>
        /// The rows used, as Functions.QueryDataset takes them; empty means every row.
        /// </summary>
        public Dictionary<string, List<string>> Filter { get; set; }
        /// <summary>
        /// Goodness of fit: the expected share of each value of FieldX; a value left out gets an
        /// equal share.
        /// </summary>
        public Dictionary<string, double> ExpectedProportions { get; set; }
        public Color ColorStart { get; set; }
        public Color ColorEnd { get; set; }
        public Color ColorBorder { get; set; }

        /// <summary>
        /// Uses the first two non-numeric fields as FieldX and FieldY; the dataset needs one.
        /// </summary>
        public ChiSquareAnalysis(DataSet D)
        {
            Data = D;
            Alpha = 0.05;
            List<string> Fields = D.NonNumericalFieldNames();
            FieldX = Fields[0];
            FieldY = Fields.Count > 1 ? Fields[1] : Fields[0];
            MeasureOfAssociation = MeasureOfAssociation.CramersV;
            Filter = new Dictionary<string, List<string>>();
            ExpectedProportions = new Dictionary<string, double>();
            TypeOfAnalysis = AnalysisType.ChiSquareToI;
            ChiSqTestType = ChiSqTestType.TestOfIndependence;
            ColorStart = ColorDetails.OrangeStart;
            ColorEnd = ColorDetails.OrangeEnd;
            ColorBorder = ColorDetails.OrangeBorder;
        }

        public void Load(StringReader InStream)
        {
        }

        public void WriteToXmlStream(XmlTextWriter Writer)
        {
        }
    }
}
