/*
 * Checks the themes list on an example screen: which theme it selects, how a selection is applied
 * to the running example and reported to analytics, the restart prompt when leaving Material, and
 * how the list reacts to the application theme. Select picks an item by its text and pumps events,
 * so selection handlers have run before anything is asserted. Prompts are answered with
 * TestApp.AnswerMessageBox, queued before the selection because the modal box blocks the selection
 * call until it closes.
 */
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace Telerik.QuickStart.WinControls.Tests
{
    public class ThemeTests
    {
        private static RadListControl Themes(ExampleScreen screen)
        {
            return TestApp.Find<RadListControl>(screen, "themesListControl");
        }

        private static void Select(ExampleScreen screen, string theme)
        {
            RadListControl themes = Themes(screen);
            // First throws if no item has that text.
            themes.SelectedItem = themes.Items.First(i => i.Text == theme);
            TestApp.DoEvents();
        }

        [Fact]
        public void TheApplicationThemeIsTheSelectedDefaultAndTheSelectionStays()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "Buttons/FirstLook");
                RadListControl themes = Themes(screen);
                // The list has one item per entry in Utils.ThemesColors, and every item carries an
                // image.
                Assert.Equal(Utils.ThemesColors.Count, themes.Items.Count);
                Assert.All(themes.Items, i => Assert.NotNull(i.Image));
                // The application theme, Fluent under the default config, is marked with a
                // (Default) suffix and is selected when the screen opens.
                Assert.Equal("Fluent(Default)", themes.SelectedItem.Text);

                // Clearing the selection is refused, and the default stays selected.
                themes.SelectedIndex = -1;
                Assert.Equal("Fluent(Default)", themes.SelectedItem.Text);
                Select(screen, "FluentDark");
                // Going back to Home resets the list, so the FluentDark choice made for the
                // example does not survive.
                app.Form.StatesManager.ChangeApplicationState(ApplicationStatus.Home);
                Assert.Equal("Fluent(Default)", themes.SelectedItem.Text);
            }
        }

        [Fact]
        public void ASelectedThemeIsAppliedToTheExampleAndTracked()
        {
            // Analytics must be on for the theme selection to write its line to standard output.
            using (TestApp app = new TestApp(TestApp.TrackingConfig))
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "Buttons/FirstLook");
                bool raised = false;
                screen.ExampleInstance.ExampleThemeChanged += (sender, e) => raised = true;
                string output = TestApp.Output(() => Select(screen, "FluentDark"));

                Assert.Contains("Analytics: Theme {FluentDark=FluentDark}", output);
                Assert.True(raised);
                Assert.Equal("FluentDark", screen.ExampleInstance.CurrentThemeName);
                Assert.Equal("FluentDark", TestApp.Find<RadButton>(screen.ExampleInstance, "radButton1").ThemeName);
                // Selecting the dark theme also turns the example panel's background black.
                Assert.Equal(System.Drawing.Color.Black, TestApp.Find<RadPanel>(screen, "examplePanel").BackColor);
            }
        }

        [Fact]
        public void LeavingAMaterialThemeAsksToRestartTheExample()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "Buttons/FirstLook");
                Select(screen, "Material");
                ExamplesForm materialExample = screen.ExampleInstance;

                // Answering No cancels the switch: the list goes back to Material and the same
                // example instance stays.
                TestApp.AnswerMessageBox("No");
                Select(screen, "Windows11");
                Assert.Equal("Material", Themes(screen).SelectedItem.Text);
                Assert.Same(materialExample, screen.ExampleInstance);

                // Answering Yes disposes the Material example and builds a new one that runs under
                // Windows11.
                TestApp.AnswerMessageBox("Yes");
                Select(screen, "Windows11");
                Assert.Equal("Windows11", Themes(screen).SelectedItem.Text);
                Assert.True(materialExample.IsDisposed);
                Assert.Equal("Windows11", screen.ExampleInstance.CurrentThemeName);
            }
        }

        [Fact]
        public void ACustomThemeExampleHasNoThemesTabAndRunsUnderFluent()
        {
            // The config asks for the dark application theme. Even so, a custom-theme example runs
            // under Fluent, with its themes tab collapsed and the page view hidden.
            using (TestApp app = new TestApp("<config><EnableAnalytics>No</EnableAnalytics><Theme>Dark</Theme></config>"))
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "Buttons/CustomTheme");
                RadPageView pageView = TestApp.Find<RadPageView>(screen, "themesAndSettingsPageView");
                Assert.Equal(ElementVisibility.Collapsed, pageView.Pages[0].Item.Visibility);
                Assert.False(pageView.Visible);
                Assert.Equal("Fluent", screen.ExampleInstance.CurrentThemeName);
            }
        }

        [Fact]
        public void ChangingTheApplicationThemeRebuildsTheList()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "Buttons/FirstLook");
                RadDropDownButton menu = app.Find<RadDropDownButton>("chooseThemeDropDownButton");
                ((RadMenuItem)menu.Items.First(i => i.Text == "Dark theme")).PerformClick();
                // Switching the application to the dark theme rebuilds the list, so
                // FluentDark(Default) is selected and Fluent(Default) is gone.
                Assert.Equal("FluentDark(Default)", Themes(screen).SelectedItem.Text);
                Assert.DoesNotContain(Themes(screen).Items, i => i.Text == "Fluent(Default)");
            }
        }

        [Fact]
        public void TheThemeViewerButtonOpensTheThemeViewer()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "Buttons/FirstLook");
                RadToggleButton button = TestApp.Find<RadToggleButton>(screen, "launchThemeViewerToggleButton");
                button.PerformClick();
                Form viewer = Application.OpenForms.OfType<Telerik.Examples.WinControls.Tools.ThemeViewer.Form1>().Single();
                Assert.True(viewer.Visible);
                // The toggle opens the viewer but does not stay checked afterwards.
                Assert.False(button.IsChecked);
                viewer.Close();
            }
        }
    }
}
