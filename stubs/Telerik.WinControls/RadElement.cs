// Stand-in for the control library: the element tree. Elements are plain objects that a RadControl
// lays out and paints; they keep their children, texts, colours, images and bounds.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    /// <summary>
    /// Only two gradient styles exist in this stub; the library's GradientStyles has more, such as
    /// Radial and Glass.
    /// </summary>
    public enum GradientStyles
    {
        Solid,
        Linear
    }

    public enum RadHorizontalAlignment
    {
        Left,
        Center,
        Right
    }

    public class RadElementCollection : Collection<RadElement>
    {
        private readonly RadElement owner;

        public RadElementCollection(RadElement owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, RadElement item)
        {
            base.InsertItem(index, item);
            item.Parent = this.owner;
            this.owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            this.owner.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (RadElement element in this)
            {
                element.Parent = null;
            }
            base.ClearItems();
            this.owner.Invalidate();
        }
    }

    /// <summary>
    /// The base of every element. Bounds are in the coordinates of the hosting control.
    /// </summary>
    public class RadElement
    {
        private Font font;
        private Color foreColor = Color.Empty;
        private ElementVisibility visibility;
        private RadElement parent;

        public RadElement()
        {
            this.Children = new RadElementCollection(this);
            this.StretchHorizontally = true;
            this.StretchVertically = true;
            this.ShouldHandleMouseInput = true;
            this.Enabled = true;
            this.InitializeFields();
            this.CreateChildElements();
        }

        public event EventHandler Click;

        public RadElementCollection Children { get; private set; }

        public RadElement Parent
        {
            get { return this.parent; }
            internal set { this.parent = value; }
        }

        public virtual ComponentThemableElementTree ElementTree
        {
            get { return this.parent == null ? null : this.parent.ElementTree; }
        }

        public ElementVisibility Visibility
        {
            get { return this.visibility; }
            set { this.visibility = value; this.Invalidate(); }
        }

        public Padding Padding { get; set; }

        public Padding Margin { get; set; }

        public ContentAlignment Alignment { get; set; }

        public bool StretchHorizontally { get; set; }

        public bool StretchVertically { get; set; }

        public int ZIndex { get; set; }

        public bool ShouldHandleMouseInput { get; set; }

        public bool Enabled { get; set; }

        public bool ClipDrawing { get; set; }

        public bool EnableElementShadow { get; set; }

        public bool CanFocus { get; set; }

        public object Tag { get; set; }

        public Rectangle Bounds { get; internal set; }

        public SizeF DesiredSize { get; internal set; }

        public virtual Font Font
        {
            get
            {
                if (this.font != null)
                {
                    return this.font;
                }
                if (this.parent != null)
                {
                    return this.parent.Font;
                }
                return this.ElementTree != null ? this.ElementTree.Control.Font : Control.DefaultFont;
            }
            set { this.font = value; this.Invalidate(); }
        }

        public virtual Color ForeColor
        {
            get
            {
                if (!this.foreColor.IsEmpty)
                {
                    return this.foreColor;
                }
                if (this.parent != null)
                {
                    return this.parent.ForeColor;
                }
                return this.ElementTree != null ? this.ElementTree.Control.ForeColor : Color.Black;
            }
            set { this.foreColor = value; this.Invalidate(); }
        }

        public bool IsMeasureValid { get; internal set; }

        protected virtual void InitializeFields()
        {
        }

        protected virtual void CreateChildElements()
        {
        }

        public RadElement GetChildAt(int index)
        {
            return this.Children[index];
        }

        public T FindAncestor<T>() where T : RadElement
        {
            for (RadElement element = this.parent; element != null; element = element.parent)
            {
                if (element is T)
                {
                    return (T)element;
                }
            }
            return null;
        }

        public void Invalidate()
        {
            this.IsMeasureValid = false;
            ComponentThemableElementTree tree = this.ElementTree;
            if (tree != null && tree.Control != null && !tree.IsLayingOut)
            {
                tree.Control.Invalidate();
            }
        }

        internal void OnClick(EventArgs e)
        {
            this.Click?.Invoke(this, e);
        }

        #region Layout

        public void Measure(SizeF availableSize)
        {
            if (this.visibility == ElementVisibility.Collapsed)
            {
                this.DesiredSize = SizeF.Empty;
                return;
            }

            SizeF inner = new SizeF(Math.Max(0, availableSize.Width - this.Padding.Horizontal - this.Margin.Horizontal),
                Math.Max(0, availableSize.Height - this.Padding.Vertical - this.Margin.Vertical));
            SizeF size = this.MeasureOverride(inner);
            size = new SizeF(size.Width + this.Padding.Horizontal + this.Margin.Horizontal, size.Height + this.Padding.Vertical + this.Margin.Vertical);
            this.DesiredSize = size;
            this.IsMeasureValid = true;
        }

        public void Arrange(RectangleF finalRect)
        {
            Rectangle bounds = Rectangle.Round(finalRect);
            bounds = new Rectangle(bounds.X + this.Margin.Left, bounds.Y + this.Margin.Top,
                Math.Max(0, bounds.Width - this.Margin.Horizontal), Math.Max(0, bounds.Height - this.Margin.Vertical));
            this.Bounds = bounds;
            if (this.visibility == ElementVisibility.Collapsed)
            {
                return;
            }
            this.ArrangeOverride(this.ContentRectangle);
        }

        protected Rectangle ContentRectangle
        {
            get
            {
                Rectangle bounds = this.Bounds;
                return new Rectangle(bounds.X + this.Padding.Left, bounds.Y + this.Padding.Top,
                    Math.Max(0, bounds.Width - this.Padding.Horizontal), Math.Max(0, bounds.Height - this.Padding.Vertical));
            }
        }

        protected virtual SizeF MeasureOverride(SizeF availableSize)
        {
            SizeF result = SizeF.Empty;
            foreach (RadElement child in this.Children)
            {
                child.Measure(availableSize);
                result.Width = Math.Max(result.Width, child.DesiredSize.Width);
                result.Height = Math.Max(result.Height, child.DesiredSize.Height);
            }
            return result;
        }

        /// <summary>
        /// Each child gets the whole content area, or its desired size placed by its Alignment when
        /// it does not stretch.
        /// </summary>
        protected virtual void ArrangeOverride(Rectangle content)
        {
            foreach (RadElement child in this.Children)
            {
                child.Arrange(AlignChild(child, content));
            }
        }

        internal static RectangleF AlignChild(RadElement child, RectangleF content)
        {
            float width = child.StretchHorizontally ? content.Width : Math.Min(content.Width, child.DesiredSize.Width);
            float height = child.StretchVertically ? content.Height : Math.Min(content.Height, child.DesiredSize.Height);
            float x = content.X;
            float y = content.Y;
            string alignment = child.Alignment.ToString();
            if (alignment.EndsWith("Center"))
            {
                x += (content.Width - width) / 2;
            }
            else if (alignment.EndsWith("Right"))
            {
                x += content.Width - width;
            }
            if (alignment.StartsWith("Middle"))
            {
                y += (content.Height - height) / 2;
            }
            else if (alignment.StartsWith("Bottom"))
            {
                y += content.Height - height;
            }
            return new RectangleF(x, y, width, height);
        }

        #endregion

        #region Painting and hit testing

        internal void Paint(Graphics graphics)
        {
            if (this.visibility != ElementVisibility.Visible || this.Bounds.Width <= 0 || this.Bounds.Height <= 0)
            {
                return;
            }
            this.PaintElement(graphics);
            foreach (RadElement child in this.Children.OrderBy(c => c.ZIndex))
            {
                child.Paint(graphics);
            }
        }

        protected virtual void PaintElement(Graphics graphics)
        {
        }

        internal RadElement HitTest(Point point)
        {
            if (this.visibility != ElementVisibility.Visible || !this.Bounds.Contains(point))
            {
                return null;
            }
            foreach (RadElement child in this.Children.OrderByDescending(c => c.ZIndex))
            {
                RadElement hit = child.HitTest(point);
                if (hit != null)
                {
                    return hit;
                }
            }
            return this.ShouldHandleMouseInput ? this : null;
        }

        #endregion
    }

    public class VisualElement : RadElement
    {
        private Color backColor = Color.Empty;

        public virtual Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; this.Invalidate(); }
        }

        public double Opacity { get; set; } = 1d;
    }

    public class RadItem : VisualElement
    {
        private string text = string.Empty;

        public virtual string Text
        {
            get { return this.text; }
            set { this.text = value ?? string.Empty; this.Invalidate(); }
        }

        public string Name { get; set; }

        public string ToolTipText { get; set; }

        public Telerik.WinControls.UI.RadOffice2007ScreenTipElement ScreenTip { get; set; }
    }

    public class RadItemCollection : Collection<RadItem>
    {
        public void AddRange(params RadItem[] items)
        {
            foreach (RadItem item in items)
            {
                this.Add(item);
            }
        }
    }

    /// <summary>
    /// Items that are also children of the element that owns the collection.
    /// </summary>
    public class RadItemOwnerCollection : RadItemCollection
    {
        private readonly RadElement owner;

        public RadItemOwnerCollection(RadElement owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, RadItem item)
        {
            if (item.Parent != null)
            {
                item.Parent.Children.Remove(item);
            }
            base.InsertItem(index, item);
            this.owner.Children.Add(item);
        }

        protected override void RemoveItem(int index)
        {
            this.owner.Children.Remove(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (RadItem item in this)
            {
                this.owner.Children.Remove(item);
            }
            base.ClearItems();
        }
    }
}
