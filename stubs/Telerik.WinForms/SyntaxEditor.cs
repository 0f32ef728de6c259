// Stand-in for the control library: the syntax editor. It shows its Document's text in a
// read-only text box, keeps the taggers registered with it (they colour nothing here), takes its
// colours from its palette and raises CommandExecuted after Ctrl+C copies the selection or, with
// none, the current line.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinForms.SyntaxEditor.Commands;
using Telerik.WinForms.SyntaxEditor.Core.Editor;
using Telerik.WinForms.SyntaxEditor.Core.Tagging;
using Telerik.WinForms.SyntaxEditor.Core.Text;
using Telerik.WinForms.SyntaxEditor.Settings.PaletteManager;

namespace Telerik.WinForms.SyntaxEditor.Core.Text
{
    public class TextSnapshot
    {
        private readonly string text;

        internal TextSnapshot(string text)
        {
            this.text = text;
        }

        public string GetText()
        {
            return this.text;
        }
    }

    public class TextDocument
    {
        public TextDocument()
            : this(string.Empty)
        {
        }

        public TextDocument(string text)
        {
            this.CurrentSnapshot = new TextSnapshot(text ?? string.Empty);
        }

        public TextSnapshot CurrentSnapshot { get; private set; }
    }
}

namespace Telerik.WinForms.SyntaxEditor.Core.Editor
{
    public class Selection
    {
        private readonly TextBox textBox;

        internal Selection(TextBox textBox)
        {
            this.textBox = textBox;
        }

        public bool IsEmpty
        {
            get { return this.textBox.SelectionLength == 0; }
        }
    }
}

namespace Telerik.WinForms.SyntaxEditor.Core.Tagging
{
    public interface ITag
    {
    }

    public interface ITagger<T> where T : ITag
    {
    }

    public class ClassificationTag : ITag
    {
    }

    public class FoldingRegionTag : ITag
    {
    }
}

namespace Telerik.WinForms.Controls.SyntaxEditor.Taggers
{
    public class CSharpTagger : ITagger<ClassificationTag>
    {
        public CSharpTagger(RadSyntaxEditorElement editor)
        {
        }
    }

    public class CSharpFoldingTagger : ITagger<FoldingRegionTag>
    {
        public CSharpFoldingTagger(RadSyntaxEditorElement editor)
        {
        }
    }

    public class VisualBasicTagger : ITagger<ClassificationTag>
    {
        public VisualBasicTagger(RadSyntaxEditorElement editor)
        {
        }
    }

    public class VisualBasicFoldingTagger : ITagger<FoldingRegionTag>
    {
        public VisualBasicFoldingTagger(RadSyntaxEditorElement editor)
        {
        }
    }
}

namespace Telerik.WinForms.SyntaxEditor.Settings.PaletteManager
{
    public class SyntaxEditorPalette
    {
        internal SyntaxEditorPalette(Color background, Color text)
        {
            this.Background = background;
            this.Text = text;
        }

        public Color Background { get; private set; }

        public Color Text { get; private set; }
    }
}

namespace Telerik.WinForms.Controls.SyntaxEditor.Palettes
{
    public static class SyntaxPalettes
    {
        public static readonly SyntaxEditorPalette Light = new SyntaxEditorPalette(Color.White, Color.Black);

        public static readonly SyntaxEditorPalette NeutralDark = new SyntaxEditorPalette(Color.FromArgb(30, 30, 30), Color.FromArgb(220, 220, 220));
    }
}

namespace Telerik.WinForms.SyntaxEditor.Commands
{
    public class SyntaxEditorCommand
    {
        internal SyntaxEditorCommand(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Only CopyCommand exists in this stub; the library's SyntaxEditorCommands also holds other
    /// editing commands, such as paste and undo.
    /// </summary>
    public class SyntaxEditorCommands
    {
        internal SyntaxEditorCommands()
        {
            this.CopyCommand = new SyntaxEditorCommand("Copy");
        }

        public SyntaxEditorCommand CopyCommand { get; private set; }
    }

    public class CommandExecutedEventArgs : EventArgs
    {
        public CommandExecutedEventArgs(SyntaxEditorCommand command)
        {
            this.Command = command;
        }

        public SyntaxEditorCommand Command { get; private set; }
    }
}

namespace Telerik.WinControls.UI
{
    public class TaggersRegistry
    {
        private readonly List<object> taggers = new List<object>();

        public bool IsTaggerRegistered<T>(ITagger<T> tagger) where T : ITag
        {
            return this.taggers.Contains(tagger);
        }

        public void RegisterTagger<T>(ITagger<T> tagger) where T : ITag
        {
            this.taggers.Add(tagger);
        }

        public void UnregisterTagger<T>(ITagger<T> tagger) where T : ITag
        {
            this.taggers.Remove(tagger);
        }
    }

    public class RadSyntaxEditorElement : LightVisualElement
    {
        private TextDocument document = new TextDocument();

        internal TextBox TextBox { get; set; }

        public bool IsReadOnly
        {
            get { return this.TextBox.ReadOnly; }
            set { this.TextBox.ReadOnly = value; }
        }

        public Padding BorderThickness
        {
            get { return this.ElementTree.Control.Padding; }
            set { this.ElementTree.Control.Padding = value; }
        }

        public Selection Selection { get; internal set; }

        public TextDocument Document
        {
            get { return this.document; }
            set
            {
                this.document = value ?? new TextDocument();
                this.TextBox.Text = this.document.CurrentSnapshot.GetText().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            }
        }
    }

    public class RadSyntaxEditor : RadControl
    {
        private readonly TextBox textBox = new TextBox();
        private SyntaxEditorPalette palette;

        public RadSyntaxEditor()
        {
            this.textBox.Multiline = true;
            this.textBox.WordWrap = false;
            this.textBox.ScrollBars = ScrollBars.Both;
            this.textBox.BorderStyle = BorderStyle.None;
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.Font = new Font(FontFamily.GenericMonospace, 10f);
            this.textBox.KeyDown += this.TextBox_KeyDown;
            this.Controls.Add(this.textBox);
            this.SyntaxEditorElement.TextBox = this.textBox;
            this.SyntaxEditorElement.Selection = new Selection(this.textBox);
            this.TaggersRegistry = new TaggersRegistry();
            this.Commands = new SyntaxEditorCommands();
        }

        public event EventHandler<CommandExecutedEventArgs> CommandExecuted;

        public RadSyntaxEditorElement SyntaxEditorElement { get; private set; }

        public TaggersRegistry TaggersRegistry { get; private set; }

        public SyntaxEditorCommands Commands { get; private set; }

        public TextDocument Document
        {
            get { return this.SyntaxEditorElement.Document; }
            set { this.SyntaxEditorElement.Document = value; }
        }

        public SyntaxEditorPalette Palette
        {
            get { return this.palette; }
            set
            {
                this.palette = value;
                this.textBox.BackColor = value.Background;
                this.textBox.ForeColor = value.Text;
            }
        }

        protected override void CreateChildItems(RadElement parent)
        {
            this.SyntaxEditorElement = new RadSyntaxEditorElement();
            parent.Children.Add(this.SyntaxEditorElement);
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                string text = this.textBox.SelectedText;
                if (text.Length == 0)
                {
                    int line = this.textBox.GetLineFromCharIndex(this.textBox.SelectionStart);
                    text = line < this.textBox.Lines.Length ? this.textBox.Lines[line] + Environment.NewLine : string.Empty;
                }
                if (text.Length > 0)
                {
                    Clipboard.SetText(text);
                }
                this.CommandExecuted?.Invoke(this, new CommandExecutedEventArgs(this.Commands.CopyCommand));
            }
        }
    }
}
