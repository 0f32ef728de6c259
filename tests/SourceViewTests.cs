/*
 * Checks the source-code view of an example screen: the C#, VB and example toggles, the file menu,
 * copying, and how ExampleInfo picks and orders source files. Each test opens an example through
 * ExampleScreenTests.Open and switches views with the toggle buttons. It then compares the
 * editor's current snapshot with the file read from disk under Utils.WorkingPath, so the expected
 * text comes from the real example folder. Registered reaches into private tagger fields by
 * reflection to see which syntax taggers the editor holds at that moment.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace Telerik.QuickStart.WinControls.Tests
{
    public class SourceViewTests
    {
        private static RadSyntaxEditor Editor(ExampleScreen screen)
        {
            return TestApp.Find<RadSyntaxEditor>(screen, "radSyntaxEditor1");
        }

        /// <summary>
        /// The whole text of the editor's current document snapshot, meaning what the view shows
        /// right now.
        /// </summary>
        private static string Shown(ExampleScreen screen)
        {
            return Editor(screen).Document.CurrentSnapshot.GetText();
        }

        private static bool Registered(ExampleScreen screen, string tagger)
        {
            // Reads the private tagger field by name. The tagger's type must implement exactly one
            // interface, whose first generic argument is taken as the tag type; otherwise Single
            // throws.
            object value = typeof(ExampleScreen).GetField(tagger, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
            System.Type tagType = value.GetType().GetInterfaces().Single().GetGenericArguments()[0];
            // IsTaggerRegistered is generic in the tag type, so it is closed over the type found
            // above and then invoked on the editor's registry with the tagger instance.
            return (bool)typeof(TaggersRegistry).GetMethod("IsTaggerRegistered").MakeGenericMethod(tagType).Invoke(Editor(screen).TaggersRegistry, new[] { value });
        }

        private static string Source(string path)
        {
            // The expected text comes straight from disk, read relative to Utils.WorkingPath.
            return File.ReadAllText(Path.Combine(Utils.WorkingPath, path));
        }

        [Fact]
        public void CSharpAndVbShowTheExampleFilesWithTheirTaggers()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "Buttons/FirstLook");
                TestApp.Find<RadToggleButton>(screen, "cSharpToggleButton").PerformClick();
                // For FirstLook, the C# view opens on ExampleText.cs, the first entry in the file
                // list checked in the next test.
                Assert.Equal(Source("Common/Helpers/ExampleText.cs"), Shown(screen));
                // Child index 0 is the front of the z-order, so the code preview panel must be on
                // top.
                Assert.Equal(0, screen.Controls.GetChildIndex(TestApp.Find<RadPanel>(screen, "codePreviewPanel")));
                Assert.True(Editor(screen).SyntaxEditorElement.IsReadOnly);
                // Only the C# tagger pair may be registered in the C# view. Switching to VB must
                // swap both pairs rather than add to them.
                Assert.True(Registered(screen, "cSharpTagger") && Registered(screen, "cSharpFoldingTagger"));
                Assert.False(Registered(screen, "vbTagger") || Registered(screen, "vbFoldingTagger"));

                TestApp.Find<RadToggleButton>(screen, "vbToggleButton").PerformClick();
                Assert.Equal(Source("Common/Helpers/ExampleText.vb"), Shown(screen));
                Assert.True(Registered(screen, "vbTagger") && Registered(screen, "vbFoldingTagger"));
                Assert.False(Registered(screen, "cSharpTagger") || Registered(screen, "cSharpFoldingTagger"));
            }
        }

        [Fact]
        public void TheFileMenuListsTheFilesAndLoadsThePickedOne()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "Buttons/FirstLook");
                TestApp.Find<RadToggleButton>(screen, "cSharpToggleButton").PerformClick();
                RadDropDownButton files = TestApp.Find<RadDropDownButton>(screen, "sourceFilesDropDownButton");
                // For FirstLook, the menu lists only file names, in this order.
                Assert.Equal(new[] { "ExampleText.cs", "Form1.cs" }, files.Items.Select(i => i.Text));

                RadMenuItem form1 = (RadMenuItem)files.Items[1];
                form1.PerformClick();
                Assert.Equal(Source("Buttons/FirstLook/Form1.cs"), Shown(screen));
                // The button caption is built from the picked item's Tag, wrapped in fixed text
                // before and after it.
                Assert.Equal("Current file: " + form1.Tag + " . Click to select another file", files.Text);
            }
        }

        [Fact]
        public void CopyPutsTheShownTextOnTheClipboardAndEditorCopiesAreTracked()
        {
            // TrackingConfig turns analytics on, which the Ctrl+C check below needs in order to
            // find its line in standard output.
            using (TestApp app = new TestApp(TestApp.TrackingConfig))
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "Buttons/ToggleButton");
                TestApp.Find<RadToggleButton>(screen, "cSharpToggleButton").PerformClick();
                TestApp.Find<RadButton>(screen, "copySourceButton").PerformClick();
                // The copy button puts the full text of the shown file on the clipboard, and it
                // must match the file on disk character for character.
                Assert.Equal(Source("Buttons/ToggleButton/Form1.cs"), Clipboard.GetText());

                // Ctrl+C is sent to the single TextBox inside the editor, and TestApp.Output
                // captures whatever is written to standard output meanwhile.
                TextBox text = Editor(screen).Controls.OfType<TextBox>().Single();
                string output = TestApp.Output(() => TestApp.KeyDown(text, Keys.Control | Keys.C));
                Assert.Contains("Analytics: Code {Copy=Copy}", output);
            }
        }

        [Fact]
        public void ExactlyOneViewToggleIsOnAndPressingItAgainKeepsIt()
        {
            using (TestApp app = new TestApp())
            {
                ExampleScreen screen = ExampleScreenTests.Open(app, "Buttons/ToggleButton");
                RadToggleButton example = TestApp.Find<RadToggleButton>(screen, "exampleToggleButton");
                RadToggleButton cSharp = TestApp.Find<RadToggleButton>(screen, "cSharpToggleButton");
                RadToggleButton vb = TestApp.Find<RadToggleButton>(screen, "vbToggleButton");
                // Clicking the already checked C# toggle a second time must not uncheck it, which
                // leaves exactly one of the three toggles on.
                cSharp.PerformClick();
                cSharp.PerformClick();
                Assert.Equal(new[] { false, true, false }, new[] { example.IsChecked, cSharp.IsChecked, vb.IsChecked });

                example.PerformClick();
                Assert.Equal(new[] { true, false, false }, new[] { example.IsChecked, cSharp.IsChecked, vb.IsChecked });
                // Turning the example view back on brings the example panel to the front of the
                // z-order.
                Assert.Equal(0, screen.Controls.GetChildIndex(TestApp.Find<RadPanel>(screen, "examplePanel")));
            }
        }

        [Fact]
        public void AnExampleWithoutVbFilesShowsAnEmptyDocument()
        {
            using (TestApp app = new TestApp())
            {
                // CustomTheme has no VB files, so the VB view gets an empty document, a bare
                // "Current file" caption and an empty menu.
                ExampleScreen screen = ExampleScreenTests.Open(app, "Buttons/CustomTheme");
                TestApp.Find<RadToggleButton>(screen, "cSharpToggleButton").PerformClick();
                TestApp.Find<RadToggleButton>(screen, "vbToggleButton").PerformClick();
                Assert.Equal(string.Empty, Shown(screen));
                Assert.Equal("Current file", TestApp.Find<RadDropDownButton>(screen, "sourceFilesDropDownButton").Text);
                Assert.Empty(TestApp.Find<RadDropDownButton>(screen, "sourceFilesDropDownButton").Items);
            }
        }

        [Fact]
        public void ExampleFilesLeaveOutExcludedNamesAndSortCSharpAndVbAlike()
        {
            // Builds a throwaway tree under the temp folder, with an example folder, a Properties
            // subfolder and a common folder. Each file holds its own relative path as its text.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string example = Path.Combine(folder, "Example");
            string common = Path.Combine(folder, "Common");
            Directory.CreateDirectory(Path.Combine(example, "Properties"));
            Directory.CreateDirectory(common);
            foreach (string name in new[] { "Example/Form1.cs", "Example/Form1.Designer.cs", "Example/Program.cs", "Example/Properties/AssemblyInfo.cs", "Example/Form1.vb", "Example/Form1.Designer.vb", "Common/Data.cs", "Common/Data.vb" })
            {
                File.WriteAllText(Path.Combine(folder, name), name);
            }
            try
            {
                // Points the lookup at the example folder and at the common folder.
                ExampleInfo info = new ExampleInfo { ExampleTypeName = "Any/Example", SourceFilesPath = example, CommonFolderPaths = common };
                string[] cSharp = info.GetExampleFiles("*.cs").Select(Path.GetFileName).ToArray();
                // Program.cs and Properties/AssemblyInfo.cs are left out, Data.cs from the common
                // folder is included, and the result is sorted by file name.
                Assert.Equal(new[] { "Data.cs", "Form1.cs", "Form1.Designer.cs" }, cSharp);
                // Changing each VB name's extension to .cs must give the same list, so both
                // languages exclude and order files alike.
                Assert.Equal(cSharp, info.GetExampleFiles("*.vb").Select(f => Path.GetFileName(Path.ChangeExtension(f, ".cs"))));
            }
            finally
            {
                // Deletes the whole tree recursively, even when an assertion above has failed.
                Directory.Delete(folder, true);
            }
        }
    }
}
