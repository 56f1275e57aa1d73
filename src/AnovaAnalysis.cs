/*
 * Holds the settings for an ANOVA run on a DataSet: the numeric measure, the grouping field, the
 * significance level, whether only significant post-hoc results are kept, and the orange colour
 * scheme.
 */
using System.IO;
using System.Xml;

namespace Blaze
{
    public class AnovaAnalysis : IAnalysisItem
    {
        public DataSet Data { get; set; }
        public string Measure { get; set; }
        public string FieldToTest { get; set; }
        public double Alpha { get; set; }
        public bool SigPostHocOnly { get; set; }

        public System.Drawing.Color ColorStart { get; set; }
        public System.Drawing.Color ColorEnd { get; set; }
        public System.Drawing.Color ColorBorder { get; set; }

        public AnovaAnalysis(DataSet D)
        {
            Data = D;
            Alpha = 0.05;
            // Takes the first numeric and the first non-numeric header names, so the DataSet needs
            // at least one of each, or the list indexing throws.
            Measure = D.NumericalFieldNames()[0];
            FieldToTest = D.NonNumericalFieldNames()[0];
            SigPostHocOnly = false;
            TypeOfAnalysis = AnalysisType.Anova;
            ColorStart = ColorDetails.OrangeStart;
            ColorEnd = ColorDetails.OrangeEnd;
            ColorBorder = ColorDetails.OrangeBorder;
        }

        public string Name { get; set; }
        
        public void Load(StringReader InStream)
        {
        }

        public void WriteToXmlStream(XmlTextWriter Writer)
        {
        }

        public AnalysisType TypeOfAnalysis { get; set; }
    }
}
