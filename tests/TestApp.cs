using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telerik.QuickStart.WinControls.Tests
{
    /// <summary>
    /// Starts the program as Program does, in a temporary settings folder whose config.xml holds
    /// the given text (none when null), and closes it at the end of the test.
    /// </summary>
    internal sealed class TestApp : IDisposable
    {
        public const string AnsweredConfig = "<config><EnableAnalytics>No</EnableAnalytics><Theme>Light</Theme></config>";

        public TestApp(string config = AnsweredConfig, bool show = true)
        {
            Utils.EntryAssembly = typeof(MainForm).Assembly;
            this.Home = Path.Combine(Path.GetTempPath(), "quickstart-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.GetDirectoryName(this.ConfigFile));
            if (config != null)
            {
                File.WriteAllText(this.ConfigFile, config);
            }
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(this.Home, ".config"));

            this.Form = new MainForm();
            if (show)
            {
                this.Form.Show();
                DoEvents();
            }
        }

        public string Home { get; private set; }

        public string ConfigFile
        {
            get { return Path.Combine(this.Home, ".config", "Telerik", "WinForms", "Examples", "config.xml"); }
        }

        public MainForm Form { get; private set; }

        public ApplicationState State
        {
            get { return ApplicationStatesManager.Instance.CurrentState; }
        }

        public static void DoEvents()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The control of that name anywhere below the root.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        public T Find<T>(string name) where T : Control
        {
            return Find<T>(this.Form, name);
        }

        public void Dispose()
        {
            this.Form.Close();
            this.Form.Dispose();
            DoEvents();
            Directory.Delete(this.Home, true);
        }
    }
}
