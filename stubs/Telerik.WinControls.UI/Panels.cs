// Stand-in for the control library: label (an "<html>" text is shown without its markup), panel,
// separator, scrollable panel with its own scroll bars, collapsible panel, page view, picture box
// and the double-buffered table layout panel.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Builds these controls from plain WinForms controls and GDI drawing. The scrollable panel
    /// moves its undocked children by hand as its own scroll bars change. The collapsible panel
    /// shrinks to a fixed header height. The page view paints its tab strip and hit-tests clicks
    /// against the same item bounds.
    /// </summary>
    public class DoubleBufferedTableLayoutPanel : TableLayoutPanel
    {
        public DoubleBufferedTableLayoutPanel()
        {
            this.DoubleBuffered = true;
        }
    }

    public class RadLabelElement : LightVisualElement
    {
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.LabelImage = new LightVisualElement();
        }

        /// <summary>
        /// Holds how the label's image is laid out.
        /// </summary>
        public LightVisualElement LabelImage { get; private set; }

        protected override void PaintElement(Graphics graphics)
        {
            this.ImageLayout = this.LabelImage.ImageLayout;
            base.PaintElement(graphics);
        }

        public override string Text
        {
            get { return base.Text; }
            // The markup is stripped to plain text here, whereas Telerik's label renders its
            // HTML-like formatting such as bold and colour.
            set { base.Text = PlainText(value); }
        }

        /// <summary>
        /// Text that starts with "&lt;html&gt;" is markup: its tags are dropped, and line and
        /// paragraph breaks become new lines.
        /// </summary>
        internal static string PlainText(string text)
        {
            if (text == null || !text.StartsWith("<html>", StringComparison.OrdinalIgnoreCase))
            {
                return text;
            }
            string plain = Regex.Replace(text, @"\s*[\r\n]\s*", " ");
            plain = Regex.Replace(plain, @"<\s*(br|/p|/li|/h\d|/div)\s*/?>", "\n", RegexOptions.IgnoreCase);
            plain = Regex.Replace(plain, "<[^>]*>", string.Empty);
            plain = plain.Replace("&nbsp;", " ").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&amp;", "&");
            return Regex.Replace(plain, @" *\n *", "\n").Trim();
        }
    }

    public class RadLabel : RadControl
    {
        public RadLabel()
        {
            this.AutoSize = true;
            this.SetStyle(ControlStyles.StandardClick, true);
        }

        public RadLabelElement LabelElement { get; private set; }

        protected override void CreateChildItems(RadElement parent)
        {
            this.LabelElement = new RadLabelElement();
            this.LabelElement.TextWrap = true;
            parent.Children.Add(this.LabelElement);
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.LabelElement.Text = value;
                this.AdjustSize();
            }
        }

        public Image Image
        {
            get { return this.LabelElement.Image; }
            set { this.LabelElement.Image = value; }
        }

        public ContentAlignment TextAlignment
        {
            get { return this.LabelElement.TextAlignment; }
            set { this.LabelElement.TextAlignment = value; }
        }

        /// <summary>
        /// Only stored and never read here; Telerik's label uses it to turn an ampersand in the
        /// text into an underlined access key.
        /// </summary>
        public bool UseMnemonic { get; set; }

        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set
            {
                base.AutoSize = value;
                this.AdjustSize();
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.AdjustSize();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.AdjustSize();
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            this.AdjustSize();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.AdjustSize();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            this.AdjustSize();
        }

        /// <summary>
        /// An auto-sized label takes the size of its text. Docked to the top or bottom it keeps its
        /// width and takes the height of its wrapped text; docked to a side it keeps its height. It
        /// sizes itself once it has a window handle and lies on a form, and again when it comes
        /// onto a form (a new binding context).
        /// </summary>
        private void AdjustSize()
        {
            if (!this.AutoSize || this.LabelElement == null || this.Dock == DockStyle.Fill || !this.IsHandleCreated || this.FindForm() == null)
            {
                return;
            }
            bool keepWidth = this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom;
            bool keepHeight = this.Dock == DockStyle.Left || this.Dock == DockStyle.Right;
            int width = keepWidth ? this.Width : int.MaxValue;
            this.LabelElement.Measure(new SizeF(width - this.Padding.Horizontal, int.MaxValue));
            SizeF desired = this.LabelElement.DesiredSize;
            Size size = new Size(keepWidth ? this.Width : (int)Math.Ceiling(desired.Width) + this.Padding.Horizontal,
                keepHeight ? this.Height : (int)Math.Ceiling(desired.Height) + this.Padding.Vertical);
            if (size != this.Size)
            {
                this.Size = size;
            }
        }
    }

    public class RadPanelElement : LightVisualElement
    {
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.PanelBorder = new BorderPrimitive();
        }

        public BorderPrimitive PanelBorder { get; private set; }

        public BorderPrimitive Border
        {
            get { return this.PanelBorder; }
        }

        protected override void PaintElement(Graphics graphics)
        {
            base.PaintElement(graphics);
            if (this.PanelBorder.Visibility == ElementVisibility.Visible)
            {
                RadControl control = (RadControl)this.ElementTree.Control;
                using (Pen pen = new Pen(ThemeColors.Border(control.ThemeName)))
                {
                    graphics.DrawRectangle(pen, this.Bounds.X, this.Bounds.Y, this.Bounds.Width - 1, this.Bounds.Height - 1);
                }
            }
        }
    }

    public class RadPanel : RadControl
    {
        public RadPanelElement PanelElement { get; private set; }

        protected override void CreateChildItems(RadElement parent)
        {
            this.PanelElement = new RadPanelElement();
            parent.Children.Add(this.PanelElement);
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.PanelElement.Text = value;
            }
        }
    }

    public class RadSeparator : RadControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(ThemeColors.Border(this.ThemeName)))
            {
                if (this.Width >= this.Height)
                {
                    e.Graphics.DrawLine(pen, 0, this.Height / 2, this.Width, this.Height / 2);
                }
                else
                {
                    e.Graphics.DrawLine(pen, this.Width / 2, 0, this.Width / 2, this.Height);
                }
            }
        }
    }

    public class RadScrollablePanelElement : RadPanelElement
    {
        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.Children.Add(new FillPrimitive());
            this.Children.Add(this.PanelBorder);
            this.Children.Add(new TextPrimitive());
        }
    }

    /// <summary>
    /// The container of a scrollable panel. Its children are moved when the panel scrolls.
    /// </summary>
    public class RadScrollablePanelContainer : Panel
    {
    }

    /// <summary>
    /// A panel whose controls live in PanelContainer and scroll with the panel's own scroll bars.
    /// Controls added to the panel go to the container.
    /// </summary>
    public class RadScrollablePanel : RadControl
    {
        private readonly bool initialized;
        private Point scrollOffset;

        public RadScrollablePanel()
        {
            this.PanelContainer = new RadScrollablePanelContainer();
            this.PanelContainer.Dock = DockStyle.Fill;
            this.VerticalScrollbar = new VScrollBar();
            this.VerticalScrollbar.Dock = DockStyle.Right;
            this.VerticalScrollbar.Visible = false;
            this.HorizontalScrollbar = new HScrollBar();
            this.HorizontalScrollbar.Dock = DockStyle.Bottom;
            this.HorizontalScrollbar.Visible = false;
            this.Controls.Add(this.PanelContainer);
            this.Controls.Add(this.VerticalScrollbar);
            this.Controls.Add(this.HorizontalScrollbar);
            this.initialized = true;

            this.VerticalScrollbar.ValueChanged += this.Scrollbar_ValueChanged;
            this.HorizontalScrollbar.ValueChanged += this.Scrollbar_ValueChanged;
            this.PanelContainer.Layout += (sender, e) => this.UpdateScrollbars();
            this.PanelContainer.MouseWheel += (sender, e) => this.ScrollByWheel(e.Delta);
            this.Padding = new Padding(1);
        }

        public RadScrollablePanelElement PanelElement { get; private set; }

        public RadScrollablePanelContainer PanelContainer { get; private set; }

        public VScrollBar VerticalScrollbar { get; private set; }

        public HScrollBar HorizontalScrollbar { get; private set; }

        public bool AutoScroll { get; set; }

        public Size AutoScrollMinSize { get; set; }

        /// <summary>
        /// Only stored and never read here, so no focused child is scrolled into view, unlike
        /// Telerik's panel when this is set.
        /// </summary>
        public bool AllowAutomaticScrollToControl { get; set; }

        protected override void CreateChildItems(RadElement parent)
        {
            this.PanelElement = new RadScrollablePanelElement();
            parent.Children.Add(this.PanelElement);
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PanelControlCollection(this);
        }

        internal void ScrollByWheel(int delta)
        {
            if (this.VerticalScrollbar.Visible)
            {
                int maxValue = this.VerticalScrollbar.Maximum - this.VerticalScrollbar.LargeChange + 1;
                this.VerticalScrollbar.Value = Math.Max(0, Math.Min(maxValue, this.VerticalScrollbar.Value - delta / SystemInformation.MouseWheelScrollDelta * this.VerticalScrollbar.SmallChange));
            }
        }

        /// <summary>
        /// Shows a scroll bar when the undocked controls reach past the container. It runs on each
        /// layout of the container: a control added or removed, a child's size, place or
        /// visibility changed, or the container resized.
        /// </summary>
        private void UpdateScrollbars()
        {
            Size extent = this.AutoScrollMinSize;
            foreach (Control control in this.PanelContainer.Controls)
            {
                if (control.Dock == DockStyle.None && control.Visible)
                {
                    extent.Width = Math.Max(extent.Width, control.Right + this.scrollOffset.X);
                    extent.Height = Math.Max(extent.Height, control.Bottom + this.scrollOffset.Y);
                }
            }
            Size view = this.PanelContainer.ClientSize;
            this.SetupScrollbar(this.VerticalScrollbar, extent.Height, view.Height);
            this.SetupScrollbar(this.HorizontalScrollbar, extent.Width, view.Width);
        }

        private void SetupScrollbar(ScrollBar scrollbar, int extent, int view)
        {
            bool needed = extent > view && view > 0;
            if (needed)
            {
                scrollbar.Maximum = extent;
                scrollbar.LargeChange = view;
                scrollbar.SmallChange = 20;
            }
            else if (scrollbar.Value != 0)
            {
                scrollbar.Value = 0;
            }
            scrollbar.Visible = needed;
        }

        private void Scrollbar_ValueChanged(object sender, EventArgs e)
        {
            Point newOffset = new Point(this.HorizontalScrollbar.Value, this.VerticalScrollbar.Value);
            int dx = newOffset.X - this.scrollOffset.X;
            int dy = newOffset.Y - this.scrollOffset.Y;
            this.scrollOffset = newOffset;
            foreach (Control control in this.PanelContainer.Controls)
            {
                if (control.Dock == DockStyle.None)
                {
                    control.Location = new Point(control.Left - dx, control.Top - dy);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.PanelElement.Border.Visibility == ElementVisibility.Visible)
            {
                using (Pen pen = new Pen(ThemeColors.Border(this.ThemeName)))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }

        private class PanelControlCollection : Control.ControlCollection
        {
            private readonly RadScrollablePanel owner;

            public PanelControlCollection(RadScrollablePanel owner)
                : base(owner)
            {
                this.owner = owner;
            }

            public override void Add(Control value)
            {
                if (this.owner.initialized)
                {
                    this.owner.PanelContainer.Controls.Add(value);
                }
                else
                {
                    base.Add(value);
                }
            }

            public override void Remove(Control value)
            {
                if (this.Contains(value))
                {
                    base.Remove(value);
                }
                else
                {
                    this.owner.PanelContainer.Controls.Remove(value);
                }
            }

            public override void SetChildIndex(Control child, int newIndex)
            {
                if (this.Contains(child))
                {
                    base.SetChildIndex(child, newIndex);
                }
                else
                {
                    this.owner.PanelContainer.Controls.SetChildIndex(child, newIndex);
                }
            }
        }
    }

    public class CollapsiblePanelHeaderElement : LightVisualElement
    {
        public RadHorizontalAlignment HorizontalHeaderAlignment { get; set; }

        public bool ShowHeaderLine { get; set; }
    }

    public class RadCollapsiblePanelElement : LightVisualElement
    {
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.HeaderElement = new CollapsiblePanelHeaderElement();
        }

        public CollapsiblePanelHeaderElement HeaderElement { get; private set; }
    }

    /// <summary>
    /// A header with an expand arrow above a scrollable panel whose container holds the controls
    /// added to this panel. Collapsing leaves only the header.
    /// </summary>
    public class RadCollapsiblePanel : RadControl
    {
        private const int HeaderHeight = 24;
        private readonly RadScrollablePanel contentPanel;
        private bool isExpanded = true;
        private int expandedHeight;

        public RadCollapsiblePanel()
        {
            this.contentPanel = new RadScrollablePanel();
            this.Padding = new Padding(0, HeaderHeight, 0, 0);
            base.Controls.Add(this.contentPanel);
            this.SetStyle(ControlStyles.StandardClick, true);
        }

        public RadCollapsiblePanelElement CollapsiblePanelElement { get; private set; }

        public RadScrollablePanelContainer PanelContainer
        {
            get { return this.contentPanel.PanelContainer; }
        }

        public bool IsExpanded
        {
            get { return this.isExpanded; }
            set
            {
                if (this.isExpanded == value)
                {
                    return;
                }
                this.isExpanded = value;
                if (value)
                {
                    this.Height = this.expandedHeight;
                }
                else
                {
                    this.expandedHeight = this.Height;
                    this.Height = HeaderHeight;
                }
                this.Invalidate();
            }
        }

        protected override void CreateChildItems(RadElement parent)
        {
            this.CollapsiblePanelElement = new RadCollapsiblePanelElement();
            parent.Children.Add(this.CollapsiblePanelElement);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.contentPanel.Bounds = this.ContentBounds;
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!this.isExpanded && (specified & BoundsSpecified.Height) != 0 && height != HeaderHeight)
            {
                this.expandedHeight = height;
                height = HeaderHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < HeaderHeight)
            {
                this.IsExpanded = !this.IsExpanded;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string arrow = this.isExpanded ? "\u25B2" : "\u25BC";
            bool right = this.CollapsiblePanelElement.HeaderElement.HorizontalHeaderAlignment == RadHorizontalAlignment.Right;
            Rectangle header = new Rectangle(4, 0, this.Width - 8, HeaderHeight);
            TextPainter.DrawText(e.Graphics, arrow, this.Font, header, this.ForeColor,
                TextFormatFlags.VerticalCenter | (right ? TextFormatFlags.Right : TextFormatFlags.Left));
            if (this.CollapsiblePanelElement.HeaderElement.ShowHeaderLine)
            {
                using (Pen pen = new Pen(ThemeColors.Border(this.ThemeName)))
                {
                    e.Graphics.DrawLine(pen, 0, HeaderHeight - 1, this.Width, HeaderHeight - 1);
                }
            }
        }
    }

    public class RadPageViewItem : LightVisualElement
    {
    }

    public class RadPageViewPage : Panel
    {
        public RadPageViewPage()
        {
            this.Item = new RadPageViewItem();
        }

        public RadPageViewItem Item { get; private set; }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.Item.Text = value;
            }
        }
    }

    public class RadPageViewPageCollection : Collection<RadPageViewPage>
    {
        private readonly RadPageView owner;

        internal RadPageViewPageCollection(RadPageView owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, RadPageViewPage item)
        {
            base.InsertItem(index, item);
            this.owner.Controls.Add(item);
            item.Bounds = this.owner.ContentBounds;
            if (this.owner.SelectedPage == null)
            {
                this.owner.SelectedPage = item;
            }
            else
            {
                item.Visible = false;
            }
        }
    }

    /// <summary>
    /// Pages under a strip of their item texts; a click on an item selects its page. Items that
    /// are not Visible are left out of the strip.
    /// </summary>
    public class RadPageView : RadControl
    {
        private const int StripHeight = 30;
        private RadPageViewPage selectedPage;

        public RadPageView()
        {
            this.Pages = new RadPageViewPageCollection(this);
            this.Padding = new Padding(1, StripHeight, 1, 1);
            this.SetStyle(ControlStyles.StandardClick, true);
        }

        protected override bool FillsThemeSurface
        {
            get { return true; }
        }

        public RadPageViewPageCollection Pages { get; private set; }

        public RadPageViewPage SelectedPage
        {
            get { return this.selectedPage; }
            set
            {
                this.selectedPage = value;
                foreach (RadPageViewPage page in this.Pages)
                {
                    page.Visible = page == value;
                }
                this.Invalidate();
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            foreach (RadPageViewPage page in this.Pages)
            {
                page.Bounds = this.ContentBounds;
            }
        }

        private Rectangle[] ItemBounds()
        {
            Rectangle[] bounds = new Rectangle[this.Pages.Count];
            int x = 2;
            for (int i = 0; i < this.Pages.Count; i++)
            {
                RadPageViewPage page = this.Pages[i];
                if (page.Item.Visibility != ElementVisibility.Visible)
                {
                    continue;
                }
                int width = TextRenderer.MeasureText(page.Text, this.Font).Width + 20;
                bounds[i] = new Rectangle(x, 2, width, StripHeight - 2);
                x += width + 2;
            }
            return bounds;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Rectangle[] bounds = this.ItemBounds();
            for (int i = 0; i < bounds.Length; i++)
            {
                if (bounds[i].Contains(e.Location))
                {
                    this.SelectedPage = this.Pages[i];
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle[] bounds = this.ItemBounds();
            for (int i = 0; i < bounds.Length; i++)
            {
                if (bounds[i].IsEmpty)
                {
                    continue;
                }
                bool selected = this.Pages[i] == this.selectedPage;
                if (selected)
                {
                    using (Brush brush = new SolidBrush(ThemeColors.Accent))
                    {
                        e.Graphics.FillRectangle(brush, bounds[i].X, bounds[i].Bottom - 3, bounds[i].Width, 3);
                    }
                }
                TextPainter.DrawText(e.Graphics, this.Pages[i].Text, this.Font, bounds[i], this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            using (Pen pen = new Pen(ThemeColors.Border(this.ThemeName)))
            {
                e.Graphics.DrawRectangle(pen, 0, StripHeight - 1, this.Width - 1, this.Height - StripHeight);
            }
        }
    }

    /// <summary>
    /// The picture box's image layouts, as values of ImageLayout.
    /// </summary>
    public static class RadImageLayout
    {
        public const ImageLayout Center = ImageLayout.Center;
    }

    public class RadPictureBoxElement : LightVisualElement
    {
    }

    public class PictureBoxZoomProperties
    {
        /// <summary>
        /// Only stored and never read here, so the image cannot be zoomed with the mouse wheel,
        /// unlike Telerik's picture box when zooming is allowed.
        /// </summary>
        public bool AllowZoom { get; set; }
    }

    /// <summary>
    /// Shows its image zoomed to fit; children of its element are drawn over it.
    /// </summary>
    public class RadPictureBox : RadControl
    {
        public RadPictureBox()
        {
            this.ZoomProperties = new PictureBoxZoomProperties();
        }

        public RadPictureBoxElement PictureBoxElement { get; private set; }

        public PictureBoxZoomProperties ZoomProperties { get; private set; }

        /// <summary>
        /// Only stored and never read here, so no menu opens, while Telerik's picture box shows its
        /// own context menu when this is true.
        /// </summary>
        public bool ContextMenuEnabled { get; set; }

        public Image Image
        {
            get { return this.PictureBoxElement.Image; }
            set { this.PictureBoxElement.Image = value; }
        }

        public ImageLayout ImageLayout
        {
            get { return this.PictureBoxElement.ImageLayout; }
            set { this.PictureBoxElement.ImageLayout = value; }
        }

        protected override void CreateChildItems(RadElement parent)
        {
            this.PictureBoxElement = new RadPictureBoxElement();
            this.PictureBoxElement.ImageLayout = ImageLayout.Zoom;
            parent.Children.Add(this.PictureBoxElement);
        }
    }
}
