// Stand-in for the control library: RadControl, a System.Windows.Forms.Control that owns a root
// element, lays it out to its client area, paints it and finds elements under the mouse.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls
{
    /// <summary>
    /// Imitates the library's control base. Each RadControl builds an element tree, measures and
    /// arranges its root to the padded client area before every paint and hit test, then paints the
    /// root. Tooltip lookups and clicks reach elements through that laid-out hit test. Theme names
    /// only choose between the dark and light colours of ThemeColors, and TextPainter draws the
    /// elements' text with GDI+.
    /// </summary>
    public interface IComponentTreeHandler
    {
        RootRadElement RootElement { get; }
    }

    public class RootRadElement : VisualElement
    {
        private readonly ComponentThemableElementTree tree;
        private SizeF dpiScaleFactor = new SizeF(1f, 1f);

        internal RootRadElement(ComponentThemableElementTree tree)
        {
            this.tree = tree;
        }

        public event EventHandler DpiScaleFactorChanged;

        public override ComponentThemableElementTree ElementTree
        {
            get { return this.tree; }
        }

        public bool ApplyShapeToControl { get; set; }

        /// <summary>
        /// The scale of the monitor the control is on, 1 at 96 DPI. Setting it acts as a move to a
        /// monitor of another DPI: it raises DpiScaleFactorChanged, and a form scales itself by the
        /// ratio of the new factor to the old one.
        /// </summary>
        public SizeF DpiScaleFactor
        {
            get { return this.dpiScaleFactor; }
            set
            {
                if (this.dpiScaleFactor == value)
                {
                    return;
                }
                SizeF oldFactor = this.dpiScaleFactor;
                this.dpiScaleFactor = value;
                Telerik.WinControls.UI.RadForm form = this.tree.Control as Telerik.WinControls.UI.RadForm;
                if (form != null)
                {
                    form.ScaleToDpi(oldFactor, value, this.OnDpiScaleFactorChanged);
                }
                else
                {
                    this.OnDpiScaleFactorChanged();
                }
            }
        }

        private void OnDpiScaleFactorChanged()
        {
            this.DpiScaleFactorChanged?.Invoke(this, EventArgs.Empty);
        }

        internal static SizeF ReadScreenDpiFactor()
        {
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                return new SizeF(graphics.DpiX / 96f, graphics.DpiY / 96f);
            }
        }
    }

    public class ComponentThemableElementTree
    {
        internal ComponentThemableElementTree(Control control)
        {
            this.Control = control;
            this.RootElement = new RootRadElement(this);
        }

        public Control Control { get; private set; }

        internal bool IsLayingOut { get; set; }

        public RootRadElement RootElement { get; private set; }

        public string ThemeName
        {
            get
            {
                RadControl radControl = this.Control as RadControl;
                return radControl != null ? radControl.ThemeName : string.Empty;
            }
        }

        /// <summary>
        /// This stub only repaints the control here, while the control library applies the theme's
        /// styles to the tree's elements.
        /// </summary>
        public void ApplyThemeToElementTree()
        {
            this.Control.Invalidate();
        }

        /// <summary>
        /// The deepest visible element under the point that handles mouse input.
        /// </summary>
        public RadElement GetElementAtPoint(Point point)
        {
            RadControl radControl = this.Control as RadControl;
            if (radControl != null)
            {
                radControl.PerformElementLayout();
            }
            return this.RootElement.HitTest(point);
        }
    }

    [ToolboxItem(false)]
    public class RadControl : Control, ISupportInitialize, IComponentTreeHandler
    {
        private static readonly ToolTip toolTip = new ToolTip();
        private readonly ComponentThemableElementTree elementTree;
        private string themeName = string.Empty;
        private bool backColorSet;
        private bool foreColorSet;
        private string shownToolTip;

        public RadControl()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.elementTree = new ComponentThemableElementTree(this);
            this.elementTree.RootElement.DpiScaleFactor = RootRadElement.ReadScreenDpiFactor();
            this.CreateChildItems(this.elementTree.RootElement);
        }

        public RootRadElement RootElement
        {
            get { return this.elementTree.RootElement; }
        }

        public ComponentThemableElementTree ElementTree
        {
            get { return this.elementTree; }
        }

        /// <summary>
        /// In this stub a theme name only picks the light or dark colours of ThemeColors, whereas
        /// the control library loads that theme's styles.
        /// </summary>
        public virtual string ThemeName
        {
            get { return this.themeName; }
            set
            {
                this.themeName = value ?? string.Empty;
                this.OnThemeChanged();
                this.Invalidate(true);
            }
        }

        public virtual string ThemeClassName
        {
            get { return this.GetType().FullName; }
        }

        public bool Focusable
        {
            get { return this.GetStyle(ControlStyles.Selectable); }
            set { this.SetStyle(ControlStyles.Selectable, value); }
        }

        /// <summary>
        /// Controls that draw a surface of their own take the theme's surface colour; the others
        /// are transparent unless a colour is set.
        /// </summary>
        protected virtual bool FillsThemeSurface
        {
            get { return false; }
        }

        public override Color BackColor
        {
            get
            {
                if (this.backColorSet)
                {
                    return base.BackColor;
                }
                return this.FillsThemeSurface ? ThemeColors.Surface(this.themeName) : Color.Transparent;
            }
            set
            {
                this.backColorSet = !value.IsEmpty;
                base.BackColor = value;
            }
        }

        public override Color ForeColor
        {
            get { return this.foreColorSet ? base.ForeColor : ThemeColors.Text(this.themeName); }
            set
            {
                this.foreColorSet = !value.IsEmpty;
                base.ForeColor = value;
            }
        }

        public RadElement GetChildAt(int index)
        {
            return this.RootElement.Children[index];
        }

        /// <summary>
        /// The client area inside the padding.
        /// </summary>
        internal Rectangle ContentBounds
        {
            get
            {
                Rectangle client = this.ClientRectangle;
                return new Rectangle(client.X + this.Padding.Left, client.Y + this.Padding.Top,
                    Math.Max(0, client.Width - this.Padding.Horizontal), Math.Max(0, client.Height - this.Padding.Vertical));
            }
        }

        protected virtual void CreateChildItems(RadElement parent)
        {
        }

        protected virtual void OnThemeChanged()
        {
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        internal void PerformElementLayout()
        {
            Rectangle client = this.ContentBounds;
            this.elementTree.IsLayingOut = true;
            try
            {
                this.RootElement.Measure(client.Size);
                this.RootElement.Arrange(client);
            }
            finally
            {
                this.elementTree.IsLayingOut = false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.PerformElementLayout();
            this.RootElement.Paint(e.Graphics);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string tip = null;
            for (RadElement element = this.ElementTree.GetElementAtPoint(e.Location); element != null && tip == null; element = element.Parent)
            {
                tip = this.GetToolTip(element);
            }
            if (tip != this.shownToolTip)
            {
                this.shownToolTip = tip;
                toolTip.SetToolTip(this, tip);
            }
        }

        internal virtual string GetToolTip(RadElement element)
        {
            RadItem item = element as RadItem;
            return item != null && !string.IsNullOrEmpty(item.ToolTipText) ? item.ToolTipText : null;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            RadElement element = this.ElementTree.GetElementAtPoint(e.Location);
            if (element != null)
            {
                element.OnClick(e);
            }
        }
    }
}

namespace Telerik.WinControls.Paint
{
    /// <summary>
    /// The colours the stand-in paints with: dark theme names paint dark, all others light.
    /// </summary>
    public static class ThemeColors
    {
        public static Color Surface(string themeName)
        {
            return TelerikHelper.IsDarkTheme(themeName) ? Color.FromArgb(45, 45, 48) : Color.White;
        }

        public static Color Window(string themeName)
        {
            return TelerikHelper.IsDarkTheme(themeName) ? Color.FromArgb(30, 30, 30) : Color.FromArgb(240, 240, 240);
        }

        public static Color Text(string themeName)
        {
            return TelerikHelper.IsDarkTheme(themeName) ? Color.FromArgb(240, 240, 240) : Color.Black;
        }

        public static Color Border(string themeName)
        {
            return TelerikHelper.IsDarkTheme(themeName) ? Color.FromArgb(85, 85, 90) : Color.FromArgb(200, 200, 200);
        }

        public static Color Accent
        {
            get { return Color.FromArgb(0, 120, 215); }
        }
    }

    /// <summary>
    /// Draws text as TextRenderer's flags say: single line unless WordBreak, with an ellipsis
    /// when EndEllipsis, aligned in the bounds.
    /// </summary>
    public static class TextPainter
    {
        public static void DrawText(Graphics graphics, string text, Font font, Rectangle bounds, Color color, TextFormatFlags flags)
        {
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(color))
            {
                if ((flags & TextFormatFlags.WordBreak) == 0)
                {
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                }
                format.Trimming = StringTrimming.None;
                text = text ?? string.Empty;
                if ((flags & TextFormatFlags.EndEllipsis) != 0 && graphics.MeasureString(text, font).Width > bounds.Width)
                {
                    // Characters are dropped from the end until the text and the ellipsis fit.
                    int length = text.Length;
                    while (length > 0 && graphics.MeasureString(text.Substring(0, length) + "\u2026", font).Width > bounds.Width)
                    {
                        length--;
                    }
                    text = text.Substring(0, length).TrimEnd() + "\u2026";
                }
                format.Alignment = (flags & TextFormatFlags.HorizontalCenter) != 0 ? StringAlignment.Center :
                    (flags & TextFormatFlags.Right) != 0 ? StringAlignment.Far : StringAlignment.Near;
                format.LineAlignment = (flags & TextFormatFlags.VerticalCenter) != 0 ? StringAlignment.Center :
                    (flags & TextFormatFlags.Bottom) != 0 ? StringAlignment.Far : StringAlignment.Near;
                graphics.DrawString(text, font, brush, bounds, format);
            }
        }
    }
}
