using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Blaze
{
    /// <summary>
    /// Compare-two-sets settings: the numeric field to measure, the rows of each set, the test and
    /// its tails, and the significance level.
    /// </summary>
    public class CompareMeansAnalysis : IAnalysisItem
    {
        public enum TailType { TwoTailed, OneTailed }

        public enum CompareAnalysisType { TTestUnEqVar, TTestEqVar, TTestPaired, MannWhitneyUTest }

        public string Name { get; set; }
        public DataSet Data { get; set; }
        public string Measure { get; set; }
        public double Alpha { get; set; }
        public TailType Tail { get; set; }
        public CompareAnalysisType ComparisonType { get; set; }
        /// <summary>
        /// The rows of each set, as Functions.QueryDataset takes them; empty means every row.
        /// </summary>
        public Dictionary<string, List<string>> Set1Filter { get; set; }
        public Dictionary<string, List<string>> Set2Filter { get; set; }
        public AnalysisType TypeOfAnalysis { get; set; }
        public Color ColorStart { get; set; }
        public Color ColorEnd { get; set; }
        public Color ColorBorder { get; set; }

        /// <summary>
        /// Uses the first numeric field as the measure, so the dataset needs one.
        /// </summary>
        public CompareMeansAnalysis(DataSet D)
        {
            Data = D;
            Alpha = 0.05;
            Measure = D.NumericalFieldNames()[0];
            Tail = TailType.TwoTailed;
            ComparisonType = CompareAnalysisType.TTestUnEqVar;
            Set1Filter = new Dictionary<string, List<string>>();
            Set2Filter = new Dictionary<string, List<string>>();
            TypeOfAnalysis = AnalysisType.CompareMeans;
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
