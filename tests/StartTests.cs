/*
 * Opens the main window and checks its first state. The new-document chooser is shown with no
 * analysis, and the trial licence is valid and announced on the chooser's licence label.
 */
using System.Windows.Forms;
using Xunit;

namespace Blaze.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheChooserWithItsTrialLicence()
        {
            // The using block disposes the form, so later tests start without it.
            using (MainForm Main = new MainForm())
            {
                Main.Show();
                Assert.IsType<NewDocumentTypeViewer>(Main.CurrentViewer);
                Assert.Null(Main.CurrentAnalysis);
                Assert.True(LicState.IsValid);
                Assert.True(LicState.IsTrial);
                Assert.StartsWith("TRIAL VERSION. EXPIRES", TestData.Find<Label>((Control)Main.CurrentViewer, "licensedToLbl").Text);
                // The licence key's OK button lies inside the licence panel, where it can be clicked.
                Control Licence = TestData.Find<Control>((Control)Main.CurrentViewer, "licenseCtrl");
                Assert.True(Licence.ClientRectangle.Contains(TestData.Find<Button>(Licence, "validateBtn").Bounds));
            }
        }
    }
}
