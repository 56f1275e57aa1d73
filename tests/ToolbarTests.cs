/*
 * Drives the main window's toolbar jobs on opened analyses: printing, copying, colouring and
 * reloading data. Output is checked as printed files, pictures, clipboard contents and chart
 * colours. Open shows a main window, gives it a view and its analysis, and pumps pending messages
 * so the view is laid out before it is read. Inked measures how much of a bitmap is drawn on.
 * Tests run one at a time, since the clipboard and the PDF folder are shared.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Blaze.Tests
{
    /// <summary>
    /// The toolbar's jobs on an open analysis: print, copy, colours and edit data.
    /// </summary>
    public class ToolbarTests
    {
        static MainForm Open(Control View, IAnalysisItem A)
        {
            MainForm Main = new MainForm();
            Main.Show();
            Main.OpenAnalysis(View, A);
            // Processes queued window messages so that layout and painting caused by opening the
            // analysis finish before the caller inspects the view.
            Application.DoEvents();
            return Main;
        }

        /// <summary>
        /// Samples every second pixel in each direction, a quarter of the image. It counts pixels
        /// that are not transparent and have at least one channel below 200, so a blank white
        /// bitmap scores 0.
        /// </summary>
        static int Inked(Bitmap B)
        {
            int N = 0;
            for (int x = 0; x < B.Width; x += 2)
                for (int y = 0; y < B.Height; y += 2)
                {
                    Color C = B.GetPixel(x, y);
                    if (C.A > 0 && (C.R < 200 || C.G < 200 || C.B < 200)) N++;
                }
            return N;
        }

        [Fact]
        public void PrintingSendsThePageOfTheViewToThePrinter()
        {
            // The CUPS PDF printer writes each job into PDF in the home folder of the user who printed.
            string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(Folder);
            // A second of slack keeps a file stamped in the same second as the job from failing
            // the timestamp comparison.
            DateTime Start = DateTime.Now.AddSeconds(-1);
            CompareMeansAnalysis A = TestData.TwoSetsAnalysis();
            using (MainForm Main = Open(new CompareMeansViewer(A), A))
            using (Print PrintForm = new Print())
            {
                PrintForm.InitializePrint(Main.CurrentViewer);
                PrintForm.Show();
                // Leaving the using blocks closes both forms. The job is checked only through the
                // file the printer writes.
                TestData.Find<Button>(PrintForm, "printBtn").PerformClick();
            }

            string Pdf = null;
            // Polls every half second for up to 30 seconds for a non-empty PDF written since
            // Start, so that older files in the folder are ignored.
            for (int i = 0; i < 60 && Pdf == null; i++)
            {
                Thread.Sleep(500);
                Pdf = Directory.GetFiles(Folder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= Start && new FileInfo(f).Length > 0);
            }
            Assert.NotNull(Pdf);
            // A further half second lets the printer finish writing the file before it is
            // converted.
            Thread.Sleep(500);
            string Png = Path.Combine(Path.GetTempPath(), "blaze-printed");
            // pdftoppm renders the first page at 30 dots per inch into one PNG. With -singlefile
            // the output is the given name plus .png, with no page number.
            Process.Start("pdftoppm", "-png -r 30 -singlefile \"" + Pdf + "\" " + Png).WaitForExit();
            using (Bitmap Page = new Bitmap(Png + ".png"))
            {
                // A landscape page with the view's charts and text on it.
                Assert.True(Page.Width > Page.Height);
                // More than 300 inked samples rules out a blank page.
                Assert.True(Inked(Page) > 300);
            }
        }

        [Fact]
        public void EachCopyItemOfEachViewIsAPictureOfThatItem()
        {
            CompareMeansAnalysis Compare = TestData.TwoSetsAnalysis();
            DescriptiveStatsAnalysis Stats = new DescriptiveStatsAnalysis(TestData.Load(TestData.EightScores));
            AnovaAnalysis Anova = new AnovaAnalysis(TestData.Load(TestData.EightScores));
            ChiSquareAnalysis ChiSquare = new ChiSquareAnalysis(TestData.Load("Colour,Size\nred,S\nblue,L\nred,L\n"));
            // Each view is paired with the analysis it was built on, covering four viewer types.
            // The loop variable named Open hides the helper, which is why the call below is
            // qualified.
            foreach (KeyValuePair<Control, IAnalysisItem> Open in new Dictionary<Control, IAnalysisItem> {
                { new CompareMeansViewer(Compare), Compare }, { new DescriptiveStatsViewer(Stats), Stats },
                { new AnovaViewer(Anova), Anova }, { new ChiSquareViewer(ChiSquare), ChiSquare } })
            {
                using (MainForm Main = ToolbarTests.Open(Open.Key, Open.Value))
                {
                    List<string> Items = Main.CurrentViewer.GetItemsAvailableToCopy();
                    foreach (string Item in Items)
                    {
                        using (Bitmap B = Main.CurrentViewer.RenderItemAsBitmap(Item))
                        {
                            // The message names the viewer type and the item, so a failure points
                            // at the blank picture.
                            Assert.True(Inked(B) > 100, Open.Key.GetType().Name + ": " + Item);
                            // The first item is the whole view, the others are parts of it.
                            if (Item == Items[0]) Assert.Equal(Open.Key.Size, B.Size);
                            else Assert.True(B.Width * B.Height < Open.Key.Width * Open.Key.Height);
                        }
                        // Clearing first means any image found afterwards must come from this
                        // CopyItem call.
                        Clipboard.Clear();
                        Main.CopyItem(Item);
                        Assert.True(Clipboard.ContainsImage());
                    }
                }
            }
        }

        [Fact]
        public void EachColourRecoloursTheCharts()
        {
            CompareMeansAnalysis A = TestData.TwoSetsAnalysis();
            using (MainForm Main = Open(new CompareMeansViewer(A), A))
            using (ColorPicker Picker = new ColorPicker(Main.CurrentViewer))
            {
                // The picker is told which analysis to recolour. Each radio button must then set
                // both the analysis's start colour and the first series of both set charts.
                Picker.AnalysisItem = A;
                Chart Set1 = TestData.Find<Chart>((Control)Main.CurrentViewer, "set1Chart");
                foreach (var Choice in new[] { Tuple.Create("blueRdo", ColorDetails.BlueStart), Tuple.Create("redRdo", ColorDetails.RedStart),
                    Tuple.Create("yellowRdo", ColorDetails.YellowStart), Tuple.Create("greenRdo", ColorDetails.GreenStart),
                    Tuple.Create("grayRdo", ColorDetails.GrayStart), Tuple.Create("orangeRdo", ColorDetails.OrangeStart) })
                {
                    TestData.Find<RadioButton>(Picker, Choice.Item1).Checked = true;
                    Assert.Equal(Choice.Item2, A.ColorStart);
                    Assert.Equal(Choice.Item2, Set1.Series[0].Color);
                    Assert.Equal(Choice.Item2, TestData.Find<Chart>((Control)Main.CurrentViewer, "set2Chart").Series[0].Color);
                }
            }
        }

        [Fact]
        public void EditedDataReloadTheView()
        {
            CompareMeansAnalysis A = TestData.TwoSetsAnalysis();
            using (MainForm Main = Open(new CompareMeansViewer(A), A))
            {
                Control View = (Control)Main.CurrentViewer;
                // Set a's scores average 44.9 / 8 = 5.6125, shown as 5.61 in the first row's value
                // cell.
                Assert.Equal("5.61", TestData.Find<DataGridView>(View, "set1StatsGrid").Rows[0].Cells[1].Value);
                // TakeData replaces the data under the same view object. The Group filters still
                // apply, so set a becomes 1 and 3 with mean 2, and set b becomes 10 and 12 with
                // mean 11.
                Main.TakeData(TestData.Load("Score,Group\n1,a\n3,a\n10,b\n12,b\n"));
                Assert.Equal("2.00", TestData.Find<DataGridView>(View, "set1StatsGrid").Rows[0].Cells[1].Value);
                Assert.Equal("11.00", TestData.Find<DataGridView>(View, "set2StatsGrid").Rows[0].Cells[1].Value);
            }
        }
    }
}
