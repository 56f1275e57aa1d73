using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Blaze
{
    public partial class Print : Form
    {
        IViewer viewer;
        public Print() { InitializeComponent(); }

        /// <summary>
        /// This must be called before the form is used, because printDiag and printDoc exist only
        /// after this call. Checking landscapeRad last fires its CheckedChanged handler, which
        /// needs printDoc already created and makes landscape the default.
        /// </summary>
        public void InitializePrint(IViewer Viewer)
        {
            viewer = Viewer;
            printDiag = new PrintDialog();
            printDoc = new PrintDocument();
            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
            printPreview.Document = printDoc;
            printPreview.UseAntiAlias = true;
            printDiag.Document = printDoc;
            landscapeRad.Checked = true;
        }

        void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // this will be the resolution (DPI) for our bitmap
            // we need to set it so we can scale the resutls correctly since we are drawing
            // onto a bitmap that has much larger resolution than the print page.
            e.Graphics.PageUnit = GraphicsUnit.Inch;

            // PageUnit is Inch, so the bitmap's size in inches (pixels / DPI) decides how large it
            // prints.
            Bitmap b = viewer.Print();
            Graphics g = Graphics.FromImage(b);

            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            printDoc.DefaultPageSettings.PrinterResolution.X = (int)g.DpiX;
            printDoc.DefaultPageSettings.PrinterResolution.Y = (int)g.DpiY;

            // MarginBounds is in hundredths of an inch. A real printer's origin sits at the hard
            // margin, so it is subtracted; the preview's origin is the page corner.
            RectangleF adjustedMarginBounds = e.MarginBounds;
            if (!printDoc.PrintController.IsPreview)
            {
                adjustedMarginBounds.Offset(-e.PageSettings.HardMarginX , -e.PageSettings.HardMarginY);
            }
            else
            {
                // Mono's preview page keeps the portrait PageBounds in landscape, so the margins
                // are taken around the page the preview draws.
                adjustedMarginBounds = Rectangle.Inflate(e.PageBounds, -e.MarginBounds.Left, -e.MarginBounds.Top);
            }

            // This centres the bitmap in the margins. Margin X 100 and width 900 with a 1200 px
            // bitmap at 200 DPI gives 1 + (9 - 6) / 2 = 2.5 in. A bitmap wider than the margins
            // gets an offset left of X.
            float xOffset = (adjustedMarginBounds.X / 100f) + ((adjustedMarginBounds.Width / 100f) - (b.Width / g.DpiX)) / 2f;
            float yOffset = (adjustedMarginBounds.Y / 100f) + ((adjustedMarginBounds.Height / 100f) - (b.Height / g.DpiY)) / 2f;

            // The bitmap's own resolution may be 0 (Mono), so it is drawn at the size in inches
            // computed above rather than at the size its resolution would give.
            e.Graphics.DrawImage(b, xOffset, yOffset, b.Width / g.DpiX, b.Height / g.DpiY);
            g.Dispose();
            b.Dispose();
        }

        void PrintDoc()
        {
            // The preview leaves its own controller on the document, which would only preview again.
            printDoc.PrintController = new StandardPrintController();
            printPreview.Document.Print();
        }

        #region Tool Handlers
        private void settingsBtn_Click(object sender, EventArgs e)
        {
            DialogResult DR = printDiag.ShowDialog();

            // this means we didn't hit cancel
            if (DR != DialogResult.Cancel)
            {
                // check the document to see if landscape or portrait
                if (printDoc.DefaultPageSettings.Landscape) landscapeRad.Checked = true;
                else if (printDoc.DefaultPageSettings.Landscape == false) portraitRad.Checked = true;
            }
        }

        private void landscapeRad_CheckedChanged(object sender, EventArgs e)
        {
            if (landscapeRad.Checked) printDoc.DefaultPageSettings.Landscape = true;
            else printDoc.DefaultPageSettings.Landscape = false;
            // The preview rebuilds with the new orientation.
            printPreview.InvalidatePreview();
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            PrintDoc();
        }
        #endregion
    }
}
