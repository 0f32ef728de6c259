/*
 * Provides helpers that find an example by its path and open it, then tests the example screen:
 * its labels and description, the themes and settings tabs, previous and next navigation, back
 * navigation with disposal, and the collapsible tools panel. Open switches the main form's state
 * and returns the form's one ExampleScreen. Because that same screen object serves every example,
 * a test can keep the reference across several Open calls. ExampleInstance then changes to the new
 * example's form each time.
 */
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace Telerik.QuickStart.WinControls.Tests
{
    public class ExampleScreenTests
    {
        /// <summary>
        /// Populates a throwaway drop-down through the shared loader and picks the item whose Tag
        /// holds the ExampleInfo with the given path. First throws if no example has that path, so
        /// a mistyped path fails the calling test at once.
        /// </summary>
        internal static ExampleInfo Example(string path)
        {
            RadDropDownList box = new RadDropDownList();
            ExamplesLoader.Instance.PopulateSearchBox(box);
            return box.Items.Select(i => (ExampleInfo)i.Tag).First(e => e.ExampleTypeName == path);
        }

        internal static ExampleScreen Open(TestApp app, string path)
        {
            // The ExampleInfo is passed as the state's payload, and Open returns the screen the
            // form shows for that state.
            app.Form.StatesManager.ChangeApplicationState(ApplicationStatus.Example, Example(path));
            return app.Form.ExampleScreen;
        }

        [Fact]
        public void AnExampleIsHostedWithItsNamesAndDescription()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = Open(app, "Buttons/FirstLook");
                Assert.IsType<Telerik.Examples.WinControls.Buttons.FirstLook.Form1>(TestApp.Find<RadPanel>(screen, "examplePanel").Controls[0]);
                Assert.Equal("BUTTONS |", TestApp.Find<RadLabel>(screen, "controlNameLabel").Text);
                Assert.Equal("First Look", TestApp.Find<RadLabel>(screen, "exampleNameLabel").Text);
                string description = TestApp.Find<RadLabel>(screen, "exampleDescriptionLabel").LabelElement.Text;
                // The description must keep its line break and lose any markup, so no '<' survives
                // in the label's text.
                Assert.StartsWith("The three kinds of button side by side", description);
                Assert.Contains("\nThe label counts every click.", description);
                Assert.DoesNotContain("<", description);
                // Going Home and opening the example again means the height check runs after a
                // fresh open, not on the layout from the first one.
                app.Form.StatesManager.ChangeApplicationState(ApplicationStatus.Home);
                Open(app, "Buttons/FirstLook");
                // The collapsible description panel is expected to be exactly 40 pixels taller
                // than its label.
                Assert.Equal(TestApp.Find<RadLabel>(screen, "exampleDescriptionLabel").Height + 40, TestApp.Find<RadCollapsiblePanel>(screen, "descriptionCollapsiblePanel").Height);

                Open(app, "GettingStarted/Overview");
                // An example that stands for a whole section shows the section name with no " |"
                // suffix and an empty example name.
                Assert.Equal("Getting Started", TestApp.Find<RadLabel>(screen, "controlNameLabel").Text);
                Assert.Equal(string.Empty, TestApp.Find<RadLabel>(screen, "exampleNameLabel").Text);
            }
        }

        [Fact]
        public void SettingsShowInTheSettingsTabAndExamplesWithoutThemShowTheThemesTab()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = Open(app, "Buttons/ToggleButton");
                RadPageView pageView = TestApp.Find<RadPageView>(screen, "themesAndSettingsPageView");
                // Page 1 is the settings tab and page 0 the themes tab.
                RadPageViewPage settings = pageView.Pages[1];
                Assert.Same(settings, pageView.SelectedPage);
                Assert.Equal(ElementVisibility.Visible, settings.Item.Visibility);
                // The example is expected to put exactly two controls into its settings panel, and
                // that panel is moved into the settings page and given the page view's theme.
                Assert.Equal(2, screen.ExampleInstance.SettingsPanel.PanelContainer.Controls.Count);
                Assert.Same(settings, screen.ExampleInstance.SettingsPanel.Parent);
                Assert.Equal(pageView.ThemeName, screen.ExampleInstance.SettingsPanel.ThemeName);
                pageView.SelectedPage = pageView.Pages[0];
                // The themes panel is expected to need a vertical scrollbar once its tab is shown.
                Assert.True(TestApp.Find<RadScrollablePanel>(screen, "themesScrollablePanel").VerticalScrollbar.Visible);

                Open(app, "Buttons/FirstLook");
                Assert.Same(pageView.Pages[0], pageView.SelectedPage);
                // For an example without settings, the settings tab is hidden but the page view
                // itself stays visible on the themes tab.
                Assert.Equal(ElementVisibility.Hidden, settings.Item.Visibility);
                Assert.True(pageView.Visible);
            }
        }

        [Fact]
        public void PreviousAndNextWalkTheControlsExamplesAndStopAtTheEnds()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = Open(app, "Buttons/FirstLook");
                RadButton previous = TestApp.Find<RadButton>(screen, "previousExampleButton");
                RadButton next = TestApp.Find<RadButton>(screen, "nextExampleButton");
                // FirstLook is the first Buttons example, so Previous starts disabled.
                Assert.False(previous.Enabled);

                // This is the order that Next is expected to visit after FirstLook; CustomTheme is
                // the last, so Next must be disabled after the loop.
                string[] expected = { "Buttons/ToggleButton", "Buttons/RepeatButton", "Buttons/CustomTheme" };
                foreach (string path in expected)
                {
                    next.PerformClick();
                    Assert.Equal(path, app.State.ExampleInfo.ExampleTypeName);
                }
                Assert.False(next.Enabled);
                previous.PerformClick();
                Assert.Equal("Buttons/RepeatButton", app.State.ExampleInfo.ExampleTypeName);

                Open(app, "GettingStarted/Overview");
                // A section-level example is not part of any example sequence, so both buttons are
                // disabled.
                Assert.False(previous.Enabled || next.Enabled);
            }
        }

        [Fact]
        public void BackReturnsAndLeavingDisposesTheExample()
        {
            using (TestApp app = new TestApp())
            {
                // Starting from AllControls gives the back history a screen to end on.
                app.Form.StatesManager.ChangeApplicationState(ApplicationStatus.AllControls);
                ExampleScreen screen = Open(app, "Buttons/FirstLook");
                ExamplesForm first = screen.ExampleInstance;
                Open(app, "Buttons/ToggleButton");
                // Opening another example must dispose the previous example's form.
                Assert.True(first.IsDisposed);

                ExamplesForm second = screen.ExampleInstance;
                // Back from the second example returns to the first one, which is again an Example
                // state, and the form it leaves is disposed.
                TestApp.Find<RadButton>(screen, "backButton").PerformClick();
                Assert.Equal(ApplicationStatus.Example, app.State.ApplicationStatus);
                Assert.True(second.IsDisposed);
                TestApp.Find<RadButton>(screen, "backButton").PerformClick();
                Assert.Equal(ApplicationStatus.AllControls, app.State.ApplicationStatus);
                // Once the screen is left for a non-example state, no example instance is kept.
                Assert.Null(screen.ExampleInstance);
            }
        }

        [Fact]
        public void SidePanelToggleCollapsesAndRestoresTheToolsPanel()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = Open(app, "Buttons/ToggleButton");
                RadToggleButton toggle = TestApp.Find<RadToggleButton>(screen, "optionsExpanderToggleButton");
                toggle.PerformClick();
                // Collapsed, the tools panel is 30 pixels wide and hides the description and the
                // tabs; a second click brings back the 240-pixel width and both parts.
                Assert.Equal(30, TestApp.Find<RadPanel>(screen, "toolsPanel").Width);
                Assert.False(TestApp.Find<RadCollapsiblePanel>(screen, "descriptionCollapsiblePanel").Visible);
                Assert.False(TestApp.Find<RadPageView>(screen, "themesAndSettingsPageView").Visible);

                toggle.PerformClick();
                Assert.Equal(240, TestApp.Find<RadPanel>(screen, "toolsPanel").Width);
                Assert.True(TestApp.Find<RadCollapsiblePanel>(screen, "descriptionCollapsiblePanel").Visible);
                Assert.True(TestApp.Find<RadPageView>(screen, "themesAndSettingsPageView").Visible);
            }
        }
    }
}
