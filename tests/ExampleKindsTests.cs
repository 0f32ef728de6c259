/*
 * Tests the four ways an example can run: a launcher that opens a separate themed window, an
 * external program tied to the example's lifetime, a plain form in its own window, and a form
 * embedded in the example area. Each test opens an example through ExampleScreenTests.Open and
 * then checks the windows, controls or processes that result. Most tests end by pointing a small
 * subclass at a path that does not exist, with an OK answer arranged first, and check that nothing
 * is left running or hosted.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace Telerik.QuickStart.WinControls.Tests
{
    public class ExampleKindsTests
    {
        /// <summary>
        /// Overrides only the executable path, so the base form's failure handling runs against a
        /// file that cannot be found.
        /// </summary>
        private class MissingProgramForm : ExternalProcessForm
        {
            protected override string GetExecutablePath()
            {
                return "\\Missing.exe";
            }
        }

        private class MissingHostForm : ExternalExampleHostForm
        {
            protected override string GetExecutablePath()
            {
                return "\\Missing.exe";
            }
        }

        private class MissingProcessExample : ExternalProcessExample
        {
            protected override string GetExecutablePath()
            {
                return "\\Missing.exe";
            }
        }

        /// <summary>
        /// Finds running processes by reading each one's Linux /proc/&lt;id&gt;/cmdline and
        /// matching the demo executable's name. A process that exits between enumeration and the
        /// read makes the file read fail with an IOException, and that process is skipped rather
        /// than failing the test.
        /// </summary>
        private static Process[] DemoProcesses()
        {
            return Process.GetProcesses().Where(p =>
            {
                try
                {
                    return File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains("ExternalDemo.exe");
                }
                catch (IOException)
                {
                    return false;
                }
            }).ToArray();
        }

        private static void ClickLauncher(ExampleScreen screen)
        {
            // The point (5, 5) lies inside the launcher picture box, so the click lands on it.
            TestApp.MouseClick(TestApp.Find<RadPictureBox>(screen.ExampleInstance, "pictureBoxLaunchExample"), new System.Drawing.Point(5, 5));
        }

        [Fact]
        public void ALauncherOpensOneThemedWindowThatClosesWithTheExample()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "DemoApps/LaunchWindow");
                // The launcher must show an image before it is clicked.
                Assert.NotNull(TestApp.Find<RadPictureBox>(screen.ExampleInstance, "pictureBoxLaunchExample").Image);
                ClickLauncher(screen);
                // Clicking twice and then calling Single checks that a second click does not open
                // a second window.
                ClickLauncher(screen);
                RadForm window = Application.OpenForms.OfType<Telerik.Examples.WinControls.DemoApps.LaunchWindow.Form1>().Single();
                Assert.Equal(FormStartPosition.CenterScreen, window.StartPosition);
                Assert.Equal("Fluent", window.ThemeName);

                // Returning Home must close the window or at least hide it; either result passes.
                app.Form.StatesManager.ChangeApplicationState(ApplicationStatus.Home);
                Assert.True(window.IsDisposed || !window.Visible);
            }
        }

        [Fact]
        public void AnExternalProgramStartsAndEndsWithTheExample()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "DemoApps/ExternalProgram");
                ClickLauncher(screen);
                // Single requires exactly one demo process after one click, and its handle is kept
                // so the test can wait on it after leaving the example.
                Process started = DemoProcesses().Single();
                app.Form.StatesManager.ChangeApplicationState(ApplicationStatus.Home);
                Assert.True(started.WaitForExit(5000));

                // The OK answer is arranged before Show, so a message box raised during the failed
                // launch can be dismissed; DoEvents then lets the form finish disposing itself.
                TestApp.AnswerMessageBox("OK");
                MissingProgramForm missing = new MissingProgramForm();
                missing.Show();
                TestApp.DoEvents();
                Assert.True(missing.IsDisposed);
            }
        }

        [Fact]
        public void APlainFormOpensInItsOwnWindowWithoutTabs()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "Tools/ThemeViewer");
                Form viewer = Application.OpenForms.OfType<Telerik.Examples.WinControls.Tools.ThemeViewer.Form1>().Single();
                Assert.True(viewer.Visible);
                Assert.False(TestApp.Find<RadPageView>(screen, "themesAndSettingsPageView").Visible);
                // The viewer is a separate top-level form, so it is closed here and does not
                // outlive the test.
                viewer.Close();
            }
        }

        [Fact]
        public void AHostedFormIsEmbeddedWithoutBorderInTheExamplesTheme()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "DemoApps/HostedForm");
                // The hosted form must be the only RadForm in the example's panel container.
                RadForm hosted = screen.ExampleInstance.ScrollableArea.PanelContainer.Controls.OfType<RadForm>().Single();
                Assert.Equal("ExternalDemo.Form1", hosted.GetType().FullName);
                Assert.False(hosted.TopLevel);
                Assert.Equal(FormBorderStyle.None, hosted.FormBorderStyle);
                Assert.Equal(ElementVisibility.Collapsed, hosted.FormElement.TitleBar.Visibility);
                Assert.Equal(DockStyle.Fill, hosted.Dock);
                Assert.Equal("Fluent", hosted.ThemeName);

                TestApp.AnswerMessageBox("OK");
                MissingHostForm missing = new MissingHostForm();
                // CreateControl is enough to trigger the host's load of the form, with no need to
                // show it; after the failure the container must be empty.
                missing.CreateControl();
                TestApp.DoEvents();
                Assert.Empty(missing.ScrollableArea.PanelContainer.Controls);
            }
        }

        [Fact]
        public void AProcessExampleRunsTheProgramFromItsButton()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "DemoApps/ProcessExample");
                TestApp.Find<RadButton>(screen.ExampleInstance, "radButtonRun").PerformClick();
                Process started = DemoProcesses().Single();
                // The test ends the process itself; this test only checks that the button starts
                // it.
                started.Kill();
                Assert.True(started.WaitForExit(5000));

                TestApp.AnswerMessageBox("OK");
                // RunProcess on a path that cannot be found must start no demo process.
                new MissingProcessExample().RunProcess();
                Assert.Empty(DemoProcesses());
            }
        }
    }
}
