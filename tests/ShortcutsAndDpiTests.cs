/*
 * Drives the main form's keyboard shortcuts, the release label, the settings-panel validator and a
 * DPI change through a TestApp instance, and checks what each leaves behind. Shortcuts go through
 * Press, which calls the form's protected ProcessCmdKey by reflection and then pumps the message
 * queue, so handlers run as they would for a real key. Modal dialogs are answered by
 * TestApp.AnswerDialog. It has to be set up before the action that opens the dialog, because that
 * action blocks until the dialog closes.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.RadControlSpy;
using Telerik.WinControls.UI;
using Xunit;

namespace Telerik.QuickStart.WinControls.Tests
{
    public class ShortcutsAndDpiTests
    {
        /// <summary>
        /// Invokes RadForm's non-public ProcessCmdKey with an empty Message and the key
        /// combination. It then pumps events so that any form or dialog the handler opens is shown
        /// before the caller asserts.
        /// </summary>
        private static void Press(TestApp app, Keys keys)
        {
            typeof(RadForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(app.Form, new object[] { new Message(), keys });
            TestApp.DoEvents();
        }

        /// <summary>
        /// The theme name currently set on the example's settings panel, which is what Ctrl+T
        /// flips.
        /// </summary>
        private static string SettingsTheme(ExampleScreen screen)
        {
            return screen.ExampleInstance.SettingsPanel.ThemeName;
        }

        [Fact]
        public void CtrlHShowsTheOneControlSpyThemedLikeTheApplication()
        {
            using (TestApp app = new TestApp())
            {
                // Ctrl+H must open exactly one control spy. Under the default TestApp config,
                // whose theme is Light, the application theme is Fluent, and the spy must match
                // it.
                Press(app, Keys.Control | Keys.H);
                RadControlSpyForm spy = Application.OpenForms.OfType<RadControlSpyForm>().Single();
                Assert.True(spy.Visible);
                Assert.Equal("Fluent", spy.ThemeName);

                // Closing the spy hides it without disposing it, so the second Ctrl+H below must
                // show the very same instance rather than create another.
                spy.Close();
                Assert.False(spy.Visible);
                Assert.False(spy.IsDisposed);
                Press(app, Keys.Control | Keys.H);
                Assert.Same(spy, Application.OpenForms.OfType<RadControlSpyForm>().Single());
                Assert.True(spy.Visible);

                // Switching the application to the dark theme through this menu must retheme the
                // already open spy to FluentDark.
                RadDropDownButton menu = app.Find<RadDropDownButton>("chooseThemeDropDownButton");
                ((RadMenuItem)menu.Items.First(i => i.Text == "Dark theme")).PerformClick();
                Assert.Equal("FluentDark", spy.ThemeName);
                spy.Hide();
            }
        }

        [Fact]
        public void CtrlTFlipsTheSettingsThemeOnlyOnTheExampleScreen()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "Buttons/ToggleButton");
                Assert.Equal("Fluent", SettingsTheme(screen));
                // Ctrl+T alternates the settings panel between the Fluent and Windows11 families,
                // going from Fluent to Windows11 and back.
                Press(app, Keys.Control | Keys.T);
                Assert.Equal("Windows11", SettingsTheme(screen));
                Press(app, Keys.Control | Keys.T);
                Assert.Equal("Fluent", SettingsTheme(screen));

                // When the panel starts from a dark variant, the flip keeps it dark, so FluentDark
                // becomes Windows11Dark.
                ThemeResolutionService.ApplyThemeToControlTree(screen.ExampleInstance.SettingsPanel, "FluentDark");
                Press(app, Keys.Control | Keys.T);
                Assert.Equal("Windows11Dark", SettingsTheme(screen));

                // Back on the home screen, Ctrl+T must change nothing, and the status stays Home.
                app.Form.StatesManager.SetPreviousState();
                Press(app, Keys.Control | Keys.T);
                Assert.Equal(ApplicationStatus.Home, app.State.ApplicationStatus);
            }
        }

        [Fact]
        public void CtrlYChecksTheSettingsPanelOnlyOnTheExampleScreen()
        {
            using (TestApp app = new TestApp())
            {
                string caption = null;
                ExampleScreenTests.Open(app, "Buttons/RepeatButton");
                // The answer is queued before the key press because the validation box is modal,
                // so Press does not return until the box closes. The timer records the box's
                // caption and then closes it.
                TestApp.AnswerDialog<Form>(box =>
                {
                    caption = box.Text;
                    box.Close();
                }, box => box.Modal);
                Press(app, Keys.Control | Keys.Y);
                Assert.Equal("Settings panel validation", caption);

                // With the caption reset and the app back on the home screen, Ctrl+Y must open no
                // dialog, so the caption stays null.
                caption = null;
                app.Form.StatesManager.SetPreviousState();
                Press(app, Keys.Control | Keys.Y);
                Assert.Null(caption);
            }
        }

        [Fact]
        public void TheValidatorChecksWidthAndOverlapAndReportsToTraceInADesigner()
        {
            // The expected messages use a panel width of 240 pixels. inside spans y 0 to 20 and
            // under starts at y 19, so they overlap. wide ends at x 10 + 231 = 241, which is past
            // 240. left starts at x -1, which is before 0.
            RadScrollablePanel panel = new RadScrollablePanel();
            panel.Controls.Add(new Button { Name = "inside", Bounds = new Rectangle(0, 0, 240, 20) });
            panel.Controls.Add(new Button { Name = "wide", Bounds = new Rectangle(10, 30, 231, 20) });
            panel.Controls.Add(new Button { Name = "under", Bounds = new Rectangle(0, 19, 20, 5) });
            panel.Controls.Add(new Button { Name = "left", Bounds = new Rectangle(-1, 60, 20, 20) });
            panel.HorizontalScrollbar.Value = 20;
            // The validator is called with its flag set to true, the designer case named by the
            // test, and it reports to Trace. A listener writing into a StringWriter captures the
            // lines, and the finally block removes it so later tests do not write into it.
            StringWriter trace = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(trace);
            Trace.Listeners.Add(listener);
            try
            {
                ExampleSettingsPanelValidator.ValidateSettingsPanel(panel, true);
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            Assert.Equal(new[]
            {
                "inside overlaps under.",
                "wide does not fit in the panel's width of 240 pixels.",
                "left does not fit in the panel's width of 240 pixels."
            }, trace.ToString().Trim().Split('\n'));
        }

        [Fact]
        public void TheReleaseLabelWithoutAWebHandlerShowsTheAddressAndTheProgramGoesOn()
        {
            using (TestApp app = new TestApp())
            {
                string caption = null;
                // Queued before the click because the box the label opens is modal and blocks the
                // click until it is answered.
                TestApp.AnswerDialog<Form>(box =>
                {
                    caption = box.Text;
                    box.Close();
                }, box => box.Modal);
                TestApp.MouseClick(app.Find<RadLabel>("releaseLabel"), new Point(3, 3));
                Assert.Equal("Release history", caption);
                // The main form still being visible shows that the program carried on after the
                // box closed.
                Assert.True(app.Form.Visible);
            }
        }

        [Fact]
        public void ADpiChangeRescalesTheScreensTheNavigationAndTheArrow()
        {
            using (TestApp app = new TestApp())
            {
                // The DPI scale is doubled before entering All Controls so that the layout is
                // built at that factor. The widths and heights asserted below are the expected
                // values at 2x.
                app.Form.RootElement.DpiScaleFactor = new SizeF(2f, 2f);
                app.Form.StatesManager.ChangeApplicationState(ApplicationStatus.AllControls);
                Assert.Equal(498, app.Find<RadPanel>("navigationPanel").Width);
                // Pressing the expand button narrows the navigation panel from 498 to 96 pixels.
                app.Find<RadButton>("navigationExpandButton").PerformClick();
                Assert.Equal(96, app.Find<RadPanel>("navigationPanel").Width);

                AllControlsScreen screen = app.Form.AllControlsScreen;
                // The right arrow must sit 24 pixels in from the panorama's right edge. For
                // example, with a panorama 800 wide and a 40-pixel button, Left is 800 - 24 - 40 =
                // 736.
                Assert.Equal(screen.Panorama.Width - 24 - screen.NavigateRightButton.Width, screen.NavigateRightButton.Left);

                ExampleScreen exampleScreen = ExampleScreenTests.Open(app, "Buttons/FirstLook");
                Assert.Equal(98, TestApp.Find<TableLayoutPanel>(exampleScreen, "doubleBufferedTableLayoutPanel1").Height);
            }
        }
    }
}
