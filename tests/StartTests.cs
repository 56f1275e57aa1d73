using System.Windows.Forms;
using Xunit;

namespace Blaze.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheChooserWithItsTrialLicence()
        {
            using (MainForm Main = new MainForm())
            {
                Assert.IsType<NewDocumentTypeViewer>(Main.CurrentViewer);
                Assert.Null(Main.CurrentAnalysis);
                Assert.True(LicState.IsValid);
                Assert.True(LicState.IsTrial);
                Assert.StartsWith("TRIAL VERSION. EXPIRES", TestData.Find<Label>((Control)Main.CurrentViewer, "licensedToLbl").Text);
            }
        }
    }
}
