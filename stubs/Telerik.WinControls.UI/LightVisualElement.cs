// Stand-in for the control library: the visual element that fills its bounds, then draws its
// image and text, as the elements of every control here do.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class UIItemBase : RadItem
    {
        public bool DrawFill { get; set; }

        public bool DrawBorder { get; set; }

        /// <summary>
        /// Stored only: painting in this stub fills with one solid BackColor and never reads
        /// GradientStyle, while the library's element paints its fill by this style.
        /// </summary>
        public GradientStyles GradientStyle { get; set; }

        public Color BorderColor { get; set; }
    }

    public class TextParams
    {
        public string Text { get; set; }

        public Font Font { get; set; }
    }

    /// <summary>
    /// The image and text parts of an element; RightPart measures to the room its text has.
    /// </summary>
    public class ImageAndTextLayoutPanel
    {
        public ImageAndTextLayoutPanel()
        {
            this.RightPart = new RadElement();
        }

        public RadElement RightPart { get; private set; }
    }

    public class LightVisualElement : UIItemBase
    {
        private Image image;

        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.Layout = new ImageAndTextLayoutPanel();
            this.TextAlignment = ContentAlignment.MiddleLeft;
            this.ImageAlignment = ContentAlignment.MiddleLeft;
            this.ImageLayout = ImageLayout.None;
        }

        public Image Image
        {
            get { return this.image; }
            set { this.image = value; this.Invalidate(); }
        }

        public ImageLayout ImageLayout { get; set; }

        public ContentAlignment ImageAlignment { get; set; }

        public ContentAlignment TextAlignment { get; set; }

        public TextImageRelation TextImageRelation { get; set; }

        public bool TextWrap { get; set; }

        public bool AutoEllipsis { get; set; }

        public ImageAndTextLayoutPanel Layout { get; private set; }

        public TextParams TextParams
        {
            get { return new TextParams { Text = this.Text, Font = this.Font }; }
        }

        public SizeF GetTextSize(TextParams textParams)
        {
            return TextRenderer.MeasureText(textParams.Text ?? string.Empty, textParams.Font);
        }

        /// <summary>
        /// Gives a fixed one pixel on each side whenever the border counts in this stub, while the
        /// library's element takes the thickness from its own border settings.
        /// </summary>
        public static Padding GetBorderThickness(LightVisualElement element, bool checkDrawBorder)
        {
            return !checkDrawBorder || element.DrawBorder ? new Padding(1) : Padding.Empty;
        }

        private Size ImageSize
        {
            get { return this.image == null || this.ImageLayout == ImageLayout.Stretch ? Size.Empty : this.image.Size; }
        }

        private bool ImageBesideText
        {
            get
            {
                return this.TextImageRelation == TextImageRelation.ImageBeforeText || this.TextImageRelation == TextImageRelation.TextBeforeImage;
            }
        }

        private bool ImageOverText
        {
            get
            {
                return this.TextImageRelation == TextImageRelation.ImageAboveText || this.TextImageRelation == TextImageRelation.TextAboveImage;
            }
        }

        protected TextFormatFlags TextFlags
        {
            get
            {
                TextFormatFlags flags = TextFormatFlags.NoPrefix;
                flags |= this.TextWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
                if (this.AutoEllipsis)
                {
                    flags |= TextFormatFlags.EndEllipsis;
                }
                string alignment = this.TextAlignment.ToString();
                flags |= alignment.EndsWith("Center") ? TextFormatFlags.HorizontalCenter : alignment.EndsWith("Right") ? TextFormatFlags.Right : TextFormatFlags.Left;
                flags |= alignment.StartsWith("Middle") ? TextFormatFlags.VerticalCenter : alignment.StartsWith("Bottom") ? TextFormatFlags.Bottom : TextFormatFlags.Top;
                return flags;
            }
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            SizeF childrenSize = base.MeasureOverride(availableSize);
            Size imageSize = this.ImageSize;
            float textRoom = this.ImageBesideText ? availableSize.Width - imageSize.Width : availableSize.Width;
            Size textSize = Size.Empty;
            if (this.Text.Length > 0)
            {
                Size proposed = new Size(this.TextWrap ? (int)Math.Max(1, textRoom) : int.MaxValue, int.MaxValue);
                textSize = TextRenderer.MeasureText(this.Text, this.Font, proposed, this.TextFlags & ~TextFormatFlags.EndEllipsis);
            }
            this.Layout.RightPart.DesiredSize = new SizeF(Math.Min(textSize.Width, Math.Max(0, textRoom)), textSize.Height);

            SizeF ownSize;
            if (this.ImageBesideText)
            {
                ownSize = new SizeF(imageSize.Width + textSize.Width, Math.Max(imageSize.Height, textSize.Height));
            }
            else if (this.ImageOverText)
            {
                ownSize = new SizeF(Math.Max(imageSize.Width, textSize.Width), imageSize.Height + textSize.Height);
            }
            else
            {
                ownSize = new SizeF(Math.Max(imageSize.Width, textSize.Width), Math.Max(imageSize.Height, textSize.Height));
            }
            return new SizeF(Math.Max(ownSize.Width, childrenSize.Width), Math.Max(ownSize.Height, childrenSize.Height));
        }

        protected override void PaintElement(Graphics graphics)
        {
            Region clip = graphics.Clip;
            graphics.IntersectClip(this.Bounds);
            this.PaintContent(graphics);
            graphics.Clip = clip;
        }

        private void PaintContent(Graphics graphics)
        {
            Rectangle bounds = this.Bounds;
            Color backColor = this.BackColor;
            if (this.DrawFill && backColor.A > 0)
            {
                using (Brush brush = new SolidBrush(backColor))
                {
                    graphics.FillRectangle(brush, bounds);
                }
            }

            Rectangle content = this.ContentRectangle;
            Rectangle textArea = content;
            if (this.image != null)
            {
                Rectangle imageArea = content;
                Size imageSize = this.ImageSize;
                // TextAboveImage has no case here, so the image and the text share the whole
                // content rectangle, while the library's element puts the text above the image for
                // that relation.
                switch (this.TextImageRelation)
                {
                    case TextImageRelation.ImageBeforeText:
                        imageArea.Width = imageSize.Width;
                        textArea = Rectangle.FromLTRB(imageArea.Right, content.Top, content.Right, content.Bottom);
                        break;
                    case TextImageRelation.TextBeforeImage:
                        imageArea = Rectangle.FromLTRB(content.Right - imageSize.Width, content.Top, content.Right, content.Bottom);
                        textArea = Rectangle.FromLTRB(content.Left, content.Top, imageArea.Left, content.Bottom);
                        break;
                    case TextImageRelation.ImageAboveText:
                        int textHeight = this.Text.Length > 0 ? this.Font.Height * 2 : 0;
                        imageArea.Height = Math.Max(0, content.Height - textHeight);
                        textArea = Rectangle.FromLTRB(content.Left, imageArea.Bottom, content.Right, content.Bottom);
                        break;
                }
                DrawImage(graphics, this.image, imageArea, this.ImageLayout, this.ImageAlignment);
            }

            if (this.Text.Length > 0)
            {
                TextPainter.DrawText(graphics, this.Text, this.Font, textArea, this.Enabled ? this.ForeColor : SystemColors.GrayText, this.TextFlags);
            }

            if (this.DrawBorder && this.BorderColor.A > 0)
            {
                using (Pen pen = new Pen(this.BorderColor))
                {
                    graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }
        }

        internal static void DrawImage(Graphics graphics, Image image, Rectangle area, ImageLayout layout, ContentAlignment alignment)
        {
            if (layout == ImageLayout.Stretch)
            {
                graphics.DrawImage(image, area);
                return;
            }

            Size size = image.Size;
            if (layout == ImageLayout.Zoom)
            {
                float scale = Math.Min((float)area.Width / size.Width, (float)area.Height / size.Height);
                size = new Size((int)(size.Width * scale), (int)(size.Height * scale));
                alignment = ContentAlignment.MiddleCenter;
            }
            else if (layout == ImageLayout.Center)
            {
                alignment = ContentAlignment.MiddleCenter;
            }

            RectangleF placed = AlignRectangle(size, area, alignment);
            graphics.DrawImage(image, placed);
        }

        internal static RectangleF AlignRectangle(Size size, Rectangle area, ContentAlignment alignment)
        {
            float x = area.X;
            float y = area.Y;
            string name = alignment.ToString();
            if (name.EndsWith("Center"))
            {
                x += (area.Width - size.Width) / 2f;
            }
            else if (name.EndsWith("Right"))
            {
                x += area.Width - size.Width;
            }
            if (name.StartsWith("Middle"))
            {
                y += (area.Height - size.Height) / 2f;
            }
            else if (name.StartsWith("Bottom"))
            {
                y += area.Height - size.Height;
            }
            return new RectangleF(x, y, size.Width, size.Height);
        }
    }
}

namespace Telerik.WinControls.Primitives
{
    public class FillPrimitive : VisualElement
    {
    }

    public class BorderPrimitive : VisualElement
    {
    }

    public class TextPrimitive : VisualElement
    {
        public bool LineLimit { get; set; }

        public string Text { get; set; }
    }
}

namespace Telerik.WinControls.Layouts
{
    public enum Dock
    {
        Left,
        Top,
        Right,
        Bottom
    }

    /// <summary>
    /// Places its children one after another, top to bottom or left to right.
    /// </summary>
    public class StackLayoutPanel : RadElement
    {
        public Orientation Orientation { get; set; }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            SizeF result = SizeF.Empty;
            foreach (RadElement child in this.Children)
            {
                child.Measure(availableSize);
                if (this.Orientation == Orientation.Vertical)
                {
                    result = new SizeF(Math.Max(result.Width, child.DesiredSize.Width), result.Height + child.DesiredSize.Height);
                }
                else
                {
                    result = new SizeF(result.Width + child.DesiredSize.Width, Math.Max(result.Height, child.DesiredSize.Height));
                }
            }
            return result;
        }

        protected override void ArrangeOverride(Rectangle content)
        {
            float offset = 0;
            foreach (RadElement child in this.Children)
            {
                if (this.Orientation == Orientation.Vertical)
                {
                    child.Arrange(new RectangleF(content.X, content.Y + offset, content.Width, child.DesiredSize.Height));
                    offset += child.DesiredSize.Height;
                }
                else
                {
                    child.Arrange(new RectangleF(content.X + offset, content.Y, child.DesiredSize.Width, content.Height));
                    offset += child.DesiredSize.Width;
                }
            }
        }
    }

    /// <summary>
    /// Docks each child to the side SetDock gave it; the last child fills what is left.
    /// </summary>
    public class DockLayoutPanel : RadElement
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<RadElement, object> docks =
            new System.Runtime.CompilerServices.ConditionalWeakTable<RadElement, object>();

        public static void SetDock(RadElement element, Dock dock)
        {
            docks.Remove(element);
            docks.Add(element, dock);
        }

        private static Dock GetDock(RadElement element)
        {
            object dock;
            return docks.TryGetValue(element, out dock) ? (Dock)dock : Dock.Left;
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            SizeF result = SizeF.Empty;
            foreach (RadElement child in this.Children)
            {
                child.Measure(availableSize);
                Dock dock = GetDock(child);
                if (dock == Dock.Left || dock == Dock.Right)
                {
                    result = new SizeF(result.Width + child.DesiredSize.Width, Math.Max(result.Height, child.DesiredSize.Height));
                }
                else
                {
                    result = new SizeF(Math.Max(result.Width, child.DesiredSize.Width), result.Height + child.DesiredSize.Height);
                }
            }
            return result;
        }

        protected override void ArrangeOverride(Rectangle content)
        {
            RectangleF rest = content;
            for (int i = 0; i < this.Children.Count; i++)
            {
                RadElement child = this.Children[i];
                if (i == this.Children.Count - 1)
                {
                    child.Arrange(AlignChild(child, rest));
                    break;
                }
                SizeF size = child.DesiredSize;
                switch (GetDock(child))
                {
                    case Dock.Left:
                        child.Arrange(new RectangleF(rest.X, rest.Y, size.Width, rest.Height));
                        rest = RectangleF.FromLTRB(rest.X + size.Width, rest.Y, rest.Right, rest.Bottom);
                        break;
                    case Dock.Right:
                        child.Arrange(new RectangleF(rest.Right - size.Width, rest.Y, size.Width, rest.Height));
                        rest = RectangleF.FromLTRB(rest.X, rest.Y, rest.Right - size.Width, rest.Bottom);
                        break;
                    case Dock.Top:
                        child.Arrange(new RectangleF(rest.X, rest.Y, rest.Width, size.Height));
                        rest = RectangleF.FromLTRB(rest.X, rest.Y + size.Height, rest.Right, rest.Bottom);
                        break;
                    default:
                        child.Arrange(new RectangleF(rest.X, rest.Bottom - size.Height, rest.Width, size.Height));
                        rest = RectangleF.FromLTRB(rest.X, rest.Y, rest.Right, rest.Bottom - size.Height);
                        break;
                }
            }
        }
    }
}
