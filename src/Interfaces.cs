/*
 * Declares two contracts: one for views that reload, recalculate, print and render named items as
 * bitmaps, and one for analyses that carry a name, a dataset, an analysis kind and three colours,
 * and that can be loaded from text and written as XML.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace Blaze
{
    public interface IViewer
    {
        void Reload();

        void Recalculate();

        System.Drawing.Bitmap Print();

        void LoadAnalysis();

        List<string> GetItemsAvailableToCopy();

        Bitmap RenderItemAsBitmap(string Item);

        void ApplyColor();
    }

    public interface IAnalysisItem
    {
        string Name
        {
            get;
            set;
        }

        void Load(StringReader InStream);

        void WriteToXmlStream(XmlTextWriter Writer);

        DataSet Data
        {
            get;
            set;
        }

        /// <summary>
        /// Takes one of the five AnalysisType values, from DescriptiveStats to ChiSquareToI.
        /// </summary>
        AnalysisType TypeOfAnalysis
        {
            get;
            set;
        }

        Color ColorStart { get; set; }

        Color ColorEnd { get; set; }

        Color ColorBorder { get; set; }
    }
}
