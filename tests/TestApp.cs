using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telerik.QuickStart.WinControls.Tests
{
    /// <summary>
    /// Starts the program as Program does, in a temporary settings folder whose config.xml holds
    /// the given text (none when null), and closes it at the end of the test. With configIsFolder,
    /// a folder stands where config.xml belongs, so the file cannot be written, even by root.
    /// </summary>
    internal sealed class TestApp : IDisposable
    {
        public const string AnsweredConfig = "<config><EnableAnalytics>No</EnableAnalytics><Theme>Light</Theme></config>";
        public const string TrackingConfig = "<config><EnableAnalytics>Yes</EnableAnalytics><Theme>Light</Theme></config>";

        public TestApp(string config = AnsweredConfig, bool show = true, bool configIsFolder = false)
        {
            Utils.EntryAssembly = typeof(MainForm).Assembly;
            // Each test starts with no navigation history.
            typeof(ApplicationStatesManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            this.Home = Path.Combine(Path.GetTempPath(), "quickstart-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.GetDirectoryName(this.ConfigFile));
            if (config != null)
            {
                File.WriteAllText(this.ConfigFile, config);
            }
            if (configIsFolder)
            {
                Directory.CreateDirectory(this.ConfigFile);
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

        /// <summary>
        /// Raises the mouse events of a left click at the point, as a click by the user does.
        /// </summary>
        public static void MouseClick(Control control, Point point)
        {
            MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp", "OnClick", "OnMouseClick" })
            {
                MethodInfo method = typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
                method.Invoke(control, new object[] { name == "OnClick" ? EventArgs.Empty : args });
            }
            DoEvents();
        }

        /// <summary>
        /// What the action writes to standard output, where the analytics stand-in writes.
        /// </summary>
        public static string Output(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        /// <summary>
        /// Answers the next modal dialog of that type from a timer, while it runs its modal loop.
        /// </summary>
        public static void AnswerDialog<T>(Action<T> answer, Func<T, bool> match = null) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (match == null || match(f)));
                if (dialog != null)
                {
                    timer.Dispose();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box with the button of that text.
        /// </summary>
        public static void AnswerMessageBox(string button)
        {
            Func<Form, Button> find = box => box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", string.Empty) == button);
            AnswerDialog<Form>(box => find(box).PerformClick(), box => box.Modal && find(box) != null);
        }

        public static void KeyDown(Control control, Keys keyData)
        {
            MethodInfo method = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            method.Invoke(control, new object[] { new KeyEventArgs(keyData) });
            DoEvents();
        }

        public static Point Center(RadElement element)
        {
            Rectangle bounds = element.Bounds;
            return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
        }

        public static void ClickItem(RadListView list, string text)
        {
            list.Refresh();
            MouseClick(list, Center(list.ListViewElement.ViewElement.Children.OfType<BaseListViewVisualItem>().First(v => v.Data.Text == text)));
        }

        public static ModernLiveTileElement Tile(RadPanorama panorama, string title)
        {
            return panorama.Groups.SelectMany(g => ((TileGroupElement)g).Items).OfType<ModernLiveTileElement>().First(t => t.ExampleTitle == title);
        }

        public static void ClickTile(RadPanorama panorama, string title)
        {
            panorama.Refresh();
            MouseClick(panorama, Center(Tile(panorama, title)));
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
