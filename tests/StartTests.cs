/*
 * Starts the program with the default TestApp config and checks its first screen. The status must
 * be Home, the home screen must be parented directly to the main form, and the side list must show
 * its two groups and five catalogue entries in this order.
 */
using System.Linq;
using Telerik.WinControls.UI;
using Xunit;

namespace Telerik.QuickStart.WinControls.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensOnHomeWithTheCatalogueInTheSideList()
        {
            using (TestApp app = new TestApp())
            {
                Assert.Equal(ApplicationStatus.Home, app.State.ApplicationStatus);
                Assert.Same(app.Form, app.Form.HomeScreen.Parent);

                RadListView sideList = app.Find<RadListView>("highlighedControlsListView");
                Assert.Equal(new[] { "NEW", "HIGHLIGHTED" }, sideList.Groups.Select(g => g.Text));
                Assert.Equal(new[] { "First Look", "Launch Window", "Buttons", "Toggle Button States and Settings", "Theme Viewer" }, sideList.Items.Select(i => i.Text));
            }
        }
    }
}
