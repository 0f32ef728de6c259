/*
 * Drives the application through TestApp to check the theme menu, the Theme value kept in the
 * config file, following a change of the Windows theme, the analytics consent dialog, the opt-out
 * app setting and the lines the analytics monitor prints. Helpers pick menu items by their text,
 * read saved values straight from the config XML and call the form's non-public theme-change
 * handler by reflection. The Windows theme is the current user's registry value that
 * WindowsSettings.CurrentWindowsTheme reads; SetWindowsTheme writes it there and leaves it set, so
 * each test that depends on it sets it first.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;
using Telerik.QuickStart.WinControls.Analytics;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace Telerik.QuickStart.WinControls.Tests
{
    public class AppThemeAndAnalyticsTests
    {
        private const string PersonalizeKey = @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";

        private static void SetWindowsTheme(int appsUseLightTheme)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(PersonalizeKey))
            {
                key.SetValue("AppsUseLightTheme", appsUseLightTheme);
            }
        }

        private static void ChooseTheme(TestApp app, string text)
        {
            // First throws when no item has that text, and the cast throws when the match is not a
            // RadMenuItem, so a renamed menu entry fails the test here.
            RadDropDownButton menu = app.Find<RadDropDownButton>("chooseThemeDropDownButton");
            ((RadMenuItem)menu.Items.First(i => i.Text == text)).PerformClick();
        }

        private static string Saved(TestApp app, string element)
        {
            XmlDocument config = new XmlDocument();
            config.Load(app.ConfigFile);
            // The XmlNodeList indexer gives null for a missing element, so InnerText then throws;
            // a test that gets string.Empty has seen the element present but empty.
            return config.GetElementsByTagName(element)[0].InnerText;
        }

        private static void RaiseWindowsThemeChanged(TestApp app)
        {
            // Calls RadForm's non-public OnWindowsThemeChanged on the form with the theme now in
            // the registry, as if Windows had announced the change.
            typeof(RadForm).GetMethod("OnWindowsThemeChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(app.Form, new object[] { new WindowsThemeChangedEventArgs(WindowsSettings.CurrentWindowsTheme) });
        }

        [Fact]
        public void TheMenuAppliesLightDarkOrTheSystemThemeAndSavesTheChoice()
        {
            using (TestApp app = new TestApp())
            {
                ChooseTheme(app, "Dark theme");
                // The four values are compared as one array so a failure shows them all: the form
                // theme, Utils.QsfThemeName, the button caption and the saved Theme element.
                Assert.Equal(new[] { "FluentDark", "FluentDark", "Dark", "Dark" },
                    new[] { app.Form.ThemeName, Utils.QsfThemeName, app.Find<RadDropDownButton>("chooseThemeDropDownButton").Text, Saved(app, "Theme") });

                ChooseTheme(app, "Light theme");
                Assert.Equal("Fluent", app.Form.ThemeName);
                Assert.Equal("Light", Saved(app, "Theme"));

                // 0 makes Windows report Dark, so the system choice has to give FluentDark rather
                // than Fluent.
                SetWindowsTheme(0);
                ChooseTheme(app, "Use system setting");
                Assert.Equal("FluentDark", app.Form.ThemeName);
                Assert.Equal("System", Saved(app, "Theme"));
            }
        }

        [Fact]
        public void TheSavedThemeIsReadAtStartAndAnOlderConfigStartsOnTheSystemTheme()
        {
            using (TestApp app = new TestApp("<config><EnableAnalytics>No</EnableAnalytics><Theme>Dark</Theme></config>"))
            {
                // No registry value is set before this app, so FluentDark has to come from the
                // saved Dark.
                Assert.Equal("FluentDark", app.Form.ThemeName);
            }

            SetWindowsTheme(1);
            using (TestApp app = new TestApp("<config><EnableAnalytics>No</EnableAnalytics></config>"))
            {
                Assert.Equal("Fluent", app.Form.ThemeName);
                Assert.Equal("System", app.Find<RadDropDownButton>("chooseThemeDropDownButton").Text);
                // The config had no Theme element, yet reading it back gives string.Empty rather
                // than throwing, so a Theme element with no text is now in the file.
                Assert.Equal(string.Empty, Saved(app, "Theme"));
            }
        }

        [Fact]
        public void AWindowsThemeChangeIsFollowedOnlyOnTheSystemChoice()
        {
            SetWindowsTheme(1);
            using (TestApp app = new TestApp("<config><EnableAnalytics>No</EnableAnalytics><Theme>System</Theme></config>"))
            {
                SetWindowsTheme(0);
                // The registry now says Dark while the form started on Fluent, so only following
                // the change gives FluentDark.
                RaiseWindowsThemeChanged(app);
                Assert.Equal("FluentDark", app.Form.ThemeName);

                ChooseTheme(app, "Light theme");
                // The registry still holds 0, so staying on Fluent shows the change is ignored
                // once Light is chosen.
                RaiseWindowsThemeChanged(app);
                Assert.Equal("Fluent", app.Form.ThemeName);
            }
        }

        [Fact]
        public void TheFirstStartAsksForConsentAndSavesTheAnswer()
        {
            // The answer is set up before the app is created; the handler ticks the box and
            // presses OK.
            TestApp.AnswerDialog<AnalyticsDialog>(dialog =>
            {
                TestApp.Find<RadCheckBox>(dialog, "checkBoxAgree").IsChecked = true;
                TestApp.Find<RadButton>(dialog, "buttonOk").PerformClick();
            });
            using (TestApp app = new TestApp("<config></config>"))
            {
                Assert.Equal("Yes", Saved(app, "EnableAnalytics"));
                Assert.NotNull(app.Form.AnalyticsMonitor);
            }

            // Closing the dialog without OK is saved as No.
            TestApp.AnswerDialog<AnalyticsDialog>(dialog => dialog.Close());
            using (TestApp app = new TestApp(null))
            {
                Assert.Equal("No", Saved(app, "EnableAnalytics"));
                Assert.Null(app.Form.AnalyticsMonitor);
            }

            // When the answer cannot be saved, a message tells so and the program starts without
            // analytics.
            TestApp.AnswerDialog<AnalyticsDialog>(dialog =>
            {
                TestApp.Find<RadCheckBox>(dialog, "checkBoxAgree").IsChecked = true;
                // The message box answer is set up before the dialog closes, so it is in place for
                // the message that the failed save brings up.
                TestApp.AnswerMessageBox("OK");
                dialog.Close();
            });
            using (TestApp app = new TestApp(null, configIsFolder: true))
            {
                Assert.Equal(ApplicationStatus.Home, app.State.ApplicationStatus);
                Assert.Null(app.Form.AnalyticsMonitor);
            }
        }

        [Fact]
        public void WithConsentStartNavigationSearchAndExitAreTrackedAndWithoutItNothingIs()
        {
            string output = TestApp.Output(() =>
            {
                using (TestApp app = new TestApp(TestApp.TrackingConfig))
                {
                    // Disposing the app inside the Output call lets the Exit and Uptime lines be
                    // captured too; the Start and Navigation Home lines come without any step
                    // here.
                    app.Form.StatesManager.ChangeApplicationState(ApplicationStatus.Search, "look");
                }
            });
            foreach (string line in new[] { "Application {Start=Start}", "Navigation {Home=Home}", "Search {look=look}", "Application {Exit=Exit}", "Application {Uptime=00:00:00}" })
            {
                Assert.Contains("Analytics: " + line, output);
            }

            using (TestApp app = new TestApp())
            {
                // A default TestApp tracks nothing, so the same search must print no output at
                // all.
                Assert.Empty(TestApp.Output(() => app.Form.StatesManager.ChangeApplicationState(ApplicationStatus.Search, "look")));
            }
        }

        [Fact]
        public void TheImprovementLabelOpensTheConsentDialog()
        {
            using (TestApp app = new TestApp())
            {
                bool shown = false;
                TestApp.AnswerDialog<AnalyticsDialog>(dialog =>
                {
                    shown = true;
                    dialog.Close();
                });
                // Deleting the config first means the No read afterwards can only come from
                // answering this dialog.
                File.Delete(app.ConfigFile);
                TestApp.MouseClick(app.Form.HomeScreen.productImprovementPageLabel, new System.Drawing.Point(3, 3));
                Assert.True(shown);
                Assert.Equal("No", Saved(app, "EnableAnalytics"));
            }
        }

        [Fact]
        public void TheGlobalOptOutHidesTheLabelAsksNothingAndTracksNothing()
        {
            string configFile = typeof(MainForm).Assembly.Location + ".config";
            string original = File.ReadAllText(configFile);
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(typeof(MainForm).Assembly.Location);
            // DisableAnalytics goes into the .config file beside the program's assembly, not into
            // the file behind app.ConfigFile.
            configuration.AppSettings.Settings.Add("DisableAnalytics", "true");
            configuration.Save();
            try
            {
                using (TestApp app = new TestApp("<config></config>"))
                {
                    Assert.False(app.Form.HomeScreen.productImprovementPageLabel.Visible);
                    Assert.Null(app.Form.AnalyticsMonitor);
                    // No EnableAnalytics anywhere in the file shows the consent answer was never
                    // saved.
                    Assert.DoesNotContain("EnableAnalytics", File.ReadAllText(app.ConfigFile));
                }
            }
            finally
            {
                // The file text is restored in finally so later tests start without the opt-out
                // even when an assertion fails.
                File.WriteAllText(configFile, original);
            }
        }

        [Fact]
        public void TheMonitorSplitsNamesTimesFeaturesAndDropsCancelledOnes()
        {
            QSFAnalitycsMonitor monitor = null;
            // The constructor's own output goes to a separate Output call so only the tracked
            // calls below reach the checked text.
            TestApp.Output(() => monitor = new QSFAnalitycsMonitor());
            string output = TestApp.Output(() =>
            {
                // Worked trace: the text before the first dot, Grid, is the category; of the rest,
                // Sort Asc/Desc:x.Extra, the part after the next dot is dropped and space, slash
                // and colon become underscores, giving Sort_Asc_Desc_x.
                monitor.TrackAtomicFeature("Grid.Sort Asc/Desc:x.Extra");
                monitor.TrackFeatureEnd("Grid.NeverStarted");
                monitor.TrackFeatureStart("Grid.Paging");
                // A matched start and end prints the elapsed time under the key Uptime for the
                // Grid category.
                monitor.TrackFeatureEnd("Grid.Paging");
                monitor.TrackFeatureStart("Grid.Filter");
                monitor.TrackFeatureCancel("Grid.Filter");
                // After the cancel no timing line appears for Filter; only Grid {Filter=Filter} is
                // printed for it.
                monitor.TrackFeatureEnd("Grid.Filter");
                // The error line names the exception type and its message, not the feature passed
                // in.
                monitor.TrackError("Grid.Paging", new InvalidOperationException("Broken"));
            });
            // Splitting on new lines without empty entries makes the check exact: these four
            // lines, in this order, and nothing else.
            Assert.Equal(new[]
            {
                "Analytics: Grid {Sort_Asc_Desc_x=Sort_Asc_Desc_x}",
                "Analytics: Grid {Uptime=00:00:00}",
                "Analytics: Grid {Filter=Filter}",
                "Analytics: Error {InvalidOperationException=Broken}"
            }, output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
