// Stand-in for the control library: buttons, toggle and repeat buttons, check box, drop-down button
// with its menu items. A toggle button raises Click first and then a cancellable
// ToggleStateChanging before it changes state; a shortcut in a button's Shortcuts clicks it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class RadButtonElement : LightVisualElement
    {
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.ButtonFillElement = new FillPrimitive();
            this.BorderElement = new BorderPrimitive();
            this.TextElement = new TextPrimitive();
            this.Shortcuts = new List<RadShortcut>();
            this.TextAlignment = ContentAlignment.MiddleCenter;
            this.ImageAlignment = ContentAlignment.MiddleCenter;
        }

        public FillPrimitive ButtonFillElement { get; private set; }

        public BorderPrimitive BorderElement { get; private set; }

        public TextPrimitive TextElement { get; private set; }

        public List<RadShortcut> Shortcuts { get; private set; }

        internal bool IsHighlighted { get; set; }

        /// <summary>
        /// Colours come from ThemeColors by theme name, plus a highlight for a toggled-on button.
        /// In the control library the element is painted from the loaded theme's styles, with hover
        /// and pressed states.
        /// </summary>
        protected override void PaintElement(Graphics graphics)
        {
            RadControl control = this.ElementTree.Control as RadControl;
            string themeName = control != null ? control.ThemeName : string.Empty;
            Rectangle bounds = this.Bounds;
            if (this.ButtonFillElement.Visibility == ElementVisibility.Visible)
            {
                Color fill = this.IsHighlighted ? ThemeColors.Accent : ThemeColors.Surface(themeName);
                using (Brush brush = new SolidBrush(fill))
                {
                    graphics.FillRectangle(brush, bounds);
                }
            }
            if (this.BorderElement.Visibility == ElementVisibility.Visible)
            {
                using (Pen pen = new Pen(ThemeColors.Border(themeName)))
                {
                    graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }

            Rectangle content = this.ContentRectangle;
            if (this.Image != null)
            {
                DrawImage(graphics, this.Image, content, this.ImageLayout, this.ImageAlignment);
            }
            Color foreColor = this.IsHighlighted && this.ButtonFillElement.Visibility == ElementVisibility.Visible ? Color.White : this.ForeColor;
            TextPainter.DrawText(graphics, this.Text, this.TextElement.Font, content, this.Enabled ? foreColor : SystemColors.GrayText, this.TextFlags);
        }
    }

    public class RadButtonBase : RadControl
    {
        public RadButtonBase()
        {
            this.SetStyle(ControlStyles.StandardClick | ControlStyles.Selectable, true);
        }

        public RadButtonElement ButtonElement { get; private set; }

        protected override void CreateChildItems(RadElement parent)
        {
            this.ButtonElement = new RadButtonElement();
            parent.Children.Add(this.ButtonElement);
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.ButtonElement.Text = value;
            }
        }

        public Image Image
        {
            get { return this.ButtonElement.Image; }
            set { this.ButtonElement.Image = value; }
        }

        public void PerformClick()
        {
            this.OnClick(EventArgs.Empty);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.ButtonElement.Enabled = this.Enabled;
            this.Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
            {
                this.PerformClick();
            }
        }
    }

    public class RadButton : RadButtonBase, IButtonControl
    {
        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value)
        {
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Form form = this.FindForm();
            if (form != null && this.DialogResult != DialogResult.None)
            {
                form.DialogResult = this.DialogResult;
            }
        }
    }

    /// <summary>
    /// Raises Click while it is held down: once after a short delay, then every 100 ms.
    /// </summary>
    public class RadRepeatButton : RadButtonBase
    {
        private readonly Timer repeatTimer = new Timer();

        public RadRepeatButton()
        {
            this.repeatTimer.Tick += this.RepeatTimer_Tick;
        }

        private void RepeatTimer_Tick(object sender, EventArgs e)
        {
            this.repeatTimer.Interval = 100;
            this.OnClick(EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                this.repeatTimer.Interval = 400;
                this.repeatTimer.Start();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.repeatTimer.Stop();
            base.OnMouseUp(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.repeatTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class StateChangingEventArgs : EventArgs
    {
        public StateChangingEventArgs(ToggleState oldValue, ToggleState newValue)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public ToggleState OldValue { get; private set; }

        public ToggleState NewValue { get; private set; }

        public bool Cancel { get; set; }
    }

    public delegate void StateChangingEventHandler(object sender, StateChangingEventArgs args);

    public class RadToggleButton : RadButtonBase
    {
        private ToggleState toggleState;

        public event StateChangingEventHandler ToggleStateChanging;

        public event EventHandler ToggleStateChanged;

        /// <summary>
        /// Every change, by click or by code, may be cancelled in ToggleStateChanging.
        /// </summary>
        public ToggleState ToggleState
        {
            get { return this.toggleState; }
            set
            {
                if (this.toggleState == value)
                {
                    return;
                }
                StateChangingEventArgs args = new StateChangingEventArgs(this.toggleState, value);
                this.ToggleStateChanging?.Invoke(this, args);
                if (args.Cancel)
                {
                    return;
                }
                this.toggleState = value;
                this.ButtonElement.IsHighlighted = value == ToggleState.On;
                this.Invalidate();
                this.ToggleStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsChecked
        {
            get { return this.toggleState == ToggleState.On; }
            set { this.ToggleState = value ? ToggleState.On : ToggleState.Off; }
        }

        public CheckState CheckState
        {
            get { return this.toggleState == ToggleState.On ? CheckState.Checked : this.toggleState == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate; }
            set { this.ToggleState = value == CheckState.Checked ? ToggleState.On : value == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate; }
        }

        /// <summary>
        /// Click is raised before the button flips its own state.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.ToggleState = this.toggleState == ToggleState.On ? ToggleState.Off : ToggleState.On;
        }
    }

    /// <summary>
    /// This check box has only a bool state and no ToggleStateChanging, so a change cannot be
    /// cancelled and there is no indeterminate state. The control library's RadCheckBox derives
    /// from RadToggleButton and has both.
    /// </summary>
    public class RadCheckBox : RadControl
    {
        private bool isChecked;

        public RadCheckBox()
        {
            this.SetStyle(ControlStyles.StandardClick | ControlStyles.Selectable, true);
        }

        public event EventHandler ToggleStateChanged;

        public bool IsChecked
        {
            get { return this.isChecked; }
            set
            {
                if (this.isChecked != value)
                {
                    this.isChecked = value;
                    this.Invalidate();
                    this.ToggleStateChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.IsChecked = !this.IsChecked;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int boxSize = Math.Min(13, this.Height - 2);
            Rectangle boxBounds = new Rectangle(1, (this.Height - boxSize) / 2, boxSize, boxSize);
            using (Pen pen = new Pen(ThemeColors.Border(this.ThemeName)))
            {
                e.Graphics.DrawRectangle(pen, boxBounds);
            }
            if (this.isChecked)
            {
                using (Pen pen = new Pen(ThemeColors.Accent, 2))
                {
                    e.Graphics.DrawLines(pen, new[] { new Point(boxBounds.Left + 3, boxBounds.Top + boxSize / 2), new Point(boxBounds.Left + boxSize / 2 - 1, boxBounds.Bottom - 3), new Point(boxBounds.Right - 2, boxBounds.Top + 3) });
                }
            }
            Rectangle textBounds = new Rectangle(boxSize + 5, 0, this.Width - boxSize - 5, this.Height);
            TextPainter.DrawText(e.Graphics, this.Text, this.Font, textBounds, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public class RadMenuItem : RadItem
    {
        public RadMenuItem()
        {
        }

        public RadMenuItem(string text)
        {
            this.Text = text;
        }

        public void PerformClick()
        {
            this.OnClick(EventArgs.Empty);
        }
    }

    /// <summary>
    /// A button that opens a menu of its items; picking one clicks that item.
    /// </summary>
    public class RadDropDownButton : RadButtonBase
    {
        public RadDropDownButton()
        {
            this.Items = new RadItemCollection();
            this.ButtonElement.TextAlignment = ContentAlignment.MiddleLeft;
        }

        public RadItemCollection Items { get; private set; }

        /// <summary>
        /// The menu is a WinForms ContextMenuStrip, built anew on each click and disposed after it
        /// closes. Items that are not RadMenuItem show as text that does nothing when picked. In
        /// the control library, the items drop down in a themed RadDropDownMenu.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (RadItem item in this.Items)
            {
                RadMenuItem menuItem = item as RadMenuItem;
                ToolStripItem entry = menu.Items.Add(item.Text);
                if (menuItem != null)
                {
                    entry.Click += (sender, args) => menuItem.PerformClick();
                }
            }
            menu.Closed += (sender, args) => this.BeginInvoke(new Action(menu.Dispose));
            this.FindForm().Activate();
            menu.Show(this, new Point(0, this.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Point[] arrow = { new Point(this.Width - 14, this.Height / 2 - 2), new Point(this.Width - 6, this.Height / 2 - 2), new Point(this.Width - 10, this.Height / 2 + 2) };
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                e.Graphics.FillPolygon(brush, arrow);
            }
        }
    }
}
