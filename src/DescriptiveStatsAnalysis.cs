/*
 * Holds the settings of one descriptive statistics analysis over a DataSet: measured field,
 * filters, percentiles, highlighted values, binning, mean type, standard deviation axis range and
 * colours. The constructor fills each setting with a default that callers can change through the
 * public properties. Only a type marker is written to XML.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Drawing;

namespace Blaze
{
    public class DescriptiveStatsAnalysis : IAnalysisItem
    {
        // DATA
        public string Name { get { return name; } set { name = value; } }
        /// <summary>
        /// Backing field for Name, so a new analysis is called Untitled until it is renamed.
        /// </summary>
        private string name = "Untitled";
        public string Measure { get; set; }
        public Dictionary<string, List<string>> Filters { get; set; }
        public bool DisplayStdevAxis { get; set; }
        public double LowerStdevAxis { get; set; }
        public double UpperStdevAxis { get; set; }
        public List<int> Percentiles { get; set; }
        public List<double> HighlightedValues { get; set; }
        public DataSet Data { get; set; }
        public bool DisplayAsCDF { get; set; }
        public double MaxYAxisValue { get; set; }
        public HistogramBinningMethod BinningMethod { get; set; }
        public int NumberOfBins { get; set; }
        public TypeOfMean MeanType { get; set; }
        public bool DisplayAsFreqPolygon { get; set; }
        public AnalysisType TypeOfAnalysis { get; set; }
        public Color ColorStart { get; set; }
        public Color ColorEnd { get; set; }
        public Color ColorBorder { get; set; }

        public DescriptiveStatsAnalysis(DataSet D)
        {
            // Initialize and set the data
            Data = D;

            // Set the defaults
            Filters = new Dictionary<string, List<string>>();
            MeanType = TypeOfMean.PopMeanNormalCI;
            TypeOfAnalysis = AnalysisType.DescriptiveStats;
            // The standard deviation axis defaults to the range -2 to 2.
            LowerStdevAxis = -2;
            UpperStdevAxis = 2;
            Percentiles = new List<int>();
            HighlightedValues = new List<double>();
            // Takes the first name returned by NumericalFieldNames, so the data set is expected to
            // offer at least one numerical field.
            Measure = D.NumericalFieldNames()[0];
            BinningMethod = HistogramBinningMethod.FixedWidthBins;
            NumberOfBins = 10;
            DisplayStdevAxis = true;
            DisplayAsFreqPolygon = false;
            // The colours are copied from the orange set in ColorDetails.
            ColorStart = ColorDetails.OrangeStart;
            ColorEnd = ColorDetails.OrangeEnd;
            ColorBorder = ColorDetails.OrangeBorder;
        }

        public void Load(StringReader InStream)
        {
        }

        public void WriteToXmlStream(XmlTextWriter Writer)
        {
            // Writes a single element named type holding the text desc, and writes none of the
            // other settings.
            Writer.WriteStartElement("type");
            Writer.WriteValue("desc");
            Writer.WriteEndElement();
        }

    }


 }
