// Stand-in for the control library: the panorama. Its groups stand side by side; a tile group
// places its tiles in CellSize cells by Row/Column and spans (tiles without a position flow into
// the free cells, column by column). A horizontal scroll bar, the mouse wheel and dragging scroll
// it. Live tiles show their frames in turn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Imitates the control library's panorama with a scroll bar element, tiles, live tiles, tile
    /// groups, the panorama element and the control. The control's mouse handlers only set the
    /// scroll bar's Value. The panorama element's arrange then shifts each child left by that Value
    /// and, afterwards, sets LargeChange to the tiles area width and Maximum to the summed child
    /// widths. A tile group places its tiles in cells during measure and lays them out from those
    /// cells in the arrange that follows. Live tiles share one static timer that advances their
    /// frames.
    /// </summary>
    public enum HorizontalScrollAlignment
    {
        Top,
        Bottom
    }

    public enum PanoramaMouseWheelBehavior
    {
        Zoom,
        Scroll,
        ScrollByElement
    }

    public enum ContentTransitionType
    {
        None,
        Wheel,
        SlideLeft,
        SlideUp,
        Fade
    }

    /// <summary>
    /// Value runs from Minimum to Maximum minus LargeChange: Maximum is the whole length and
    /// LargeChange the shown part.
    /// </summary>
    public class RadScrollBarElement : LightVisualElement
    {
        private int value;
        private int maximum = 100;
        private int largeChange = 10;

        public event EventHandler ValueChanged;

        public event EventHandler ScrollParameterChanged;

        public int Minimum { get; set; }

        public int SmallChange { get; set; } = 1;

        public int Maximum
        {
            get { return this.maximum; }
            set
            {
                if (this.maximum != value)
                {
                    this.maximum = value;
                    this.OnScrollParameterChanged();
                }
            }
        }

        public int LargeChange
        {
            get { return this.largeChange; }
            set
            {
                if (this.largeChange != value)
                {
                    this.largeChange = value;
                    this.OnScrollParameterChanged();
                }
            }
        }

        public int Value
        {
            get { return this.value; }
            set
            {
                int clamped = Math.Max(this.Minimum, Math.Min(value, Math.Max(this.Minimum, this.maximum - this.largeChange)));
                if (clamped != this.value)
                {
                    this.value = clamped;
                    this.ValueChanged?.Invoke(this, EventArgs.Empty);
                    ComponentThemableElementTree tree = this.ElementTree;
                    if (tree != null)
                    {
                        tree.Control.Invalidate();
                    }
                }
            }
        }

        public void PerformSmallIncrement(int step)
        {
            this.Value += step;
        }

        public void PerformSmallDecrement(int step)
        {
            this.Value -= step;
        }

        private void OnScrollParameterChanged()
        {
            this.Value = this.value;
            this.ScrollParameterChanged?.Invoke(this, EventArgs.Empty);
        }

        internal Rectangle ThumbBounds
        {
            get
            {
                Rectangle bounds = this.Bounds;
                if (this.maximum <= 0 || this.largeChange >= this.maximum)
                {
                    return bounds;
                }
                int width = Math.Max(20, bounds.Width * this.largeChange / this.maximum);
                int range = Math.Max(1, this.maximum - this.largeChange);
                int x = bounds.X + (bounds.Width - width) * (this.value - this.Minimum) / range;
                return new Rectangle(x, bounds.Y, width, bounds.Height);
            }
        }

        protected override void PaintElement(Graphics graphics)
        {
            if (this.largeChange >= this.maximum)
            {
                return;
            }
            RadControl control = (RadControl)this.ElementTree.Control;
            using (Brush track = new SolidBrush(Color.FromArgb(40, ThemeColors.Border(control.ThemeName))))
            using (Brush thumb = new SolidBrush(ThemeColors.Border(control.ThemeName)))
            {
                graphics.FillRectangle(track, this.Bounds);
                graphics.FillRectangle(thumb, this.ThumbBounds);
            }
        }
    }

    public class RadTileElement : LightVisualElement
    {
        private int row;
        private int column;

        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.RowSpan = 1;
            this.ColSpan = 1;
            this.Margin = new Padding(5);
            this.DrawFill = true;
            this.DrawBorder = true;
        }

        public int Row
        {
            get { return this.row; }
            set { this.row = value; this.HasPosition = true; }
        }

        public int Column
        {
            get { return this.column; }
            set { this.column = value; this.HasPosition = true; }
        }

        public int RowSpan { get; set; }

        public int ColSpan { get; set; }

        internal bool HasPosition { get; private set; }

        public override Color BackColor
        {
            get
            {
                Color color = base.BackColor;
                if (!color.IsEmpty || this.ElementTree == null)
                {
                    return color;
                }
                return ThemeColors.Surface(((RadControl)this.ElementTree.Control).ThemeName);
            }
            set { base.BackColor = value; }
        }
    }

    public class LiveTileFrameElement : LightVisualElement
    {
    }

    /// <summary>
    /// Shows its frames in turn, each for ContentChangeInterval milliseconds, when animations are
    /// enabled and it has more than one.
    /// </summary>
    public class RadLiveTileElement : RadTileElement
    {
        private static readonly List<WeakReference> animatedTiles = new List<WeakReference>();
        private static Timer animationTimer;
        private int currentFrame;
        private DateTime lastChange = DateTime.Now;
        private bool registered;

        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.Items = new RadItemCollection();
            this.ContentChangeInterval = 3000;
        }

        public RadItemCollection Items { get; private set; }

        public bool EnableAnimations { get; set; }

        public int ContentChangeInterval { get; set; }

        /// <summary>
        /// This stub never reads TransitionType, so frames simply swap. In the control library it
        /// chooses the animation between frames.
        /// </summary>
        public ContentTransitionType TransitionType { get; set; }

        internal int CurrentFrame
        {
            get { return this.Items.Count == 0 ? -1 : this.currentFrame % this.Items.Count; }
        }

        protected override void PaintElement(Graphics graphics)
        {
            base.PaintElement(graphics);
            int frame = this.CurrentFrame;
            if (frame >= 0)
            {
                LightVisualElement frameElement = (LightVisualElement)this.Items[frame];
                if (frameElement.Image != null)
                {
                    graphics.DrawImage(frameElement.Image, this.ContentRectangle);
                }
            }
            if (this.EnableAnimations && this.Items.Count > 1 && !this.registered)
            {
                this.registered = true;
                animatedTiles.Add(new WeakReference(this));
                if (animationTimer == null)
                {
                    animationTimer = new Timer();
                    animationTimer.Interval = 250;
                    animationTimer.Tick += AnimationTimer_Tick;
                    animationTimer.Start();
                }
            }
        }

        private static void AnimationTimer_Tick(object sender, EventArgs e)
        {
            animatedTiles.RemoveAll(reference => !reference.IsAlive);
            foreach (WeakReference reference in animatedTiles.ToList())
            {
                RadLiveTileElement tile = reference.Target as RadLiveTileElement;
                if (tile != null && tile.EnableAnimations && (DateTime.Now - tile.lastChange).TotalMilliseconds >= tile.ContentChangeInterval)
                {
                    tile.lastChange = DateTime.Now;
                    tile.currentFrame++;
                    tile.Invalidate();
                }
            }
        }
    }

    public class TileGroupElement : LightVisualElement
    {
        private Dictionary<RadTileElement, Point> cells = new Dictionary<RadTileElement, Point>();

        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.Items = new RadItemOwnerCollection(this);
            this.RowsCount = 3;
            this.CellSize = new Size(150, 150);
        }

        public RadItemOwnerCollection Items { get; private set; }

        public int RowsCount { get; set; }

        public Size CellSize { get; set; }

        internal int HeaderHeight
        {
            get
            {
                RadPanoramaElement panorama = this.FindAncestor<RadPanoramaElement>();
                return panorama != null && !panorama.ShowGroups ? 0 : this.Font.Height + 12;
            }
        }

        /// <summary>
        /// The cell of each tile: tiles with a position keep it, the others take the first free
        /// cells column by column.
        /// </summary>
        private Dictionary<RadTileElement, Point> PlaceTiles()
        {
            Dictionary<RadTileElement, Point> cells = new Dictionary<RadTileElement, Point>();
            HashSet<Point> taken = new HashSet<Point>();
            List<RadTileElement> tiles = this.Items.OfType<RadTileElement>().Where(t => t.Visibility != ElementVisibility.Collapsed).ToList();
            foreach (RadTileElement tile in tiles.Where(t => t.HasPosition))
            {
                cells[tile] = new Point(tile.Column, tile.Row);
                Take(taken, tile, tile.Column, tile.Row);
            }
            int rows = Math.Max(1, this.RowsCount);
            foreach (RadTileElement tile in tiles.Where(t => !t.HasPosition))
            {
                for (int cell = 0; ; cell++)
                {
                    int column = cell / rows;
                    int row = cell % rows;
                    if (row + tile.RowSpan <= rows || row == 0)
                    {
                        if (!Enumerable.Range(column, tile.ColSpan).Any(c => Enumerable.Range(row, tile.RowSpan).Any(r => taken.Contains(new Point(c, r)))))
                        {
                            cells[tile] = new Point(column, row);
                            Take(taken, tile, column, row);
                            break;
                        }
                    }
                }
            }
            return cells;
        }

        private static void Take(HashSet<Point> taken, RadTileElement tile, int column, int row)
        {
            for (int c = column; c < column + tile.ColSpan; c++)
            {
                for (int r = row; r < row + tile.RowSpan; r++)
                {
                    taken.Add(new Point(c, r));
                }
            }
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            this.cells = this.PlaceTiles();
            int columns = this.cells.Count == 0 ? 1 : this.cells.Max(pair => pair.Value.X + pair.Key.ColSpan);
            int textWidth = TextRenderer.MeasureText(this.Text, this.Font).Width;
            return new SizeF(Math.Max(textWidth, columns * this.CellSize.Width), this.HeaderHeight + this.RowsCount * this.CellSize.Height);
        }

        protected override void ArrangeOverride(Rectangle content)
        {
            int header = this.HeaderHeight;
            // The cells were placed by the measure that precedes every arrange.
            foreach (KeyValuePair<RadTileElement, Point> pair in this.cells)
            {
                RadTileElement tile = pair.Key;
                Rectangle cell = new Rectangle(content.X + pair.Value.X * this.CellSize.Width, content.Y + header + pair.Value.Y * this.CellSize.Height,
                    tile.ColSpan * this.CellSize.Width, tile.RowSpan * this.CellSize.Height);
                tile.Measure(cell.Size);
                tile.Arrange(cell);
            }
        }

        protected override void PaintElement(Graphics graphics)
        {
            if (this.HeaderHeight > 0)
            {
                Rectangle header = new Rectangle(this.ContentRectangle.X, this.ContentRectangle.Y, this.Bounds.Width, this.HeaderHeight);
                TextPainter.DrawText(graphics, this.Text, this.Font, header, this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
        }
    }

    /// <summary>
    /// Groups and items side by side from the scroll position, with the scroll bar at the top or
    /// bottom.
    /// </summary>
    public class RadPanoramaElement : LightVisualElement
    {
        private const int DefaultScrollBarThickness = 8;

        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.Groups = new RadItemOwnerCollection(this);
            this.Items = new RadItemOwnerCollection(this);
            this.ScrollBar = new RadScrollBarElement();
            this.ScrollBar.Parent = this;
            this.ScrollBar.Maximum = 0;
            this.ScrollBar.LargeChange = 0;
            this.ScrollBarThickness = DefaultScrollBarThickness;
        }

        public RadItemOwnerCollection Groups { get; private set; }

        public RadItemOwnerCollection Items { get; private set; }

        public RadScrollBarElement ScrollBar { get; private set; }

        public bool ShowGroups { get; set; }

        public int ScrollBarThickness { get; set; }

        public HorizontalScrollAlignment ScrollBarAlignment { get; set; }

        internal Rectangle TilesArea { get; private set; }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            return availableSize;
        }

        protected override void ArrangeOverride(Rectangle content)
        {
            Rectangle tiles = content;
            if (this.ScrollBarThickness > 0)
            {
                Rectangle bar = this.ScrollBarAlignment == HorizontalScrollAlignment.Top
                    ? new Rectangle(content.X, content.Y, content.Width, this.ScrollBarThickness)
                    : new Rectangle(content.X, content.Bottom - this.ScrollBarThickness, content.Width, this.ScrollBarThickness);
                this.ScrollBar.Arrange(bar);
                tiles = this.ScrollBarAlignment == HorizontalScrollAlignment.Top
                    ? Rectangle.FromLTRB(content.X, bar.Bottom + 4, content.Right, content.Bottom)
                    : Rectangle.FromLTRB(content.X, content.Y, content.Right, bar.Top - 4);
            }
            this.TilesArea = tiles;

            int x = 0;
            foreach (RadElement child in this.Children)
            {
                child.Measure(new SizeF(float.MaxValue, tiles.Height));
                child.Arrange(new RectangleF(tiles.X + x - this.ScrollBar.Value, tiles.Y, child.DesiredSize.Width, Math.Min(tiles.Height, child.DesiredSize.Height)));
                x += (int)child.DesiredSize.Width;
            }
            this.ScrollBar.LargeChange = tiles.Width;
            this.ScrollBar.Maximum = x;
        }

        protected override void PaintElement(Graphics graphics)
        {
            base.PaintElement(graphics);
            if (this.ScrollBarThickness > 0)
            {
                this.ScrollBar.Paint(graphics);
            }
            graphics.SetClip(this.TilesArea);
        }
    }

    public class RadPanorama : RadControl
    {
        private Point dragLocation;
        private bool draggingThumb;
        private int dragValue;

        public RadPanorama()
        {
            this.MouseWheelScrollStep = 50;
            this.SetStyle(ControlStyles.Selectable, true);
        }

        public RadPanoramaElement PanoramaElement { get; private set; }

        protected override void CreateChildItems(RadElement parent)
        {
            this.PanoramaElement = new RadPanoramaElement();
            parent.Children.Add(this.PanoramaElement);
        }

        public RadItemOwnerCollection Groups
        {
            get { return this.PanoramaElement.Groups; }
        }

        public RadItemOwnerCollection Items
        {
            get { return this.PanoramaElement.Items; }
        }

        public bool ShowGroups
        {
            get { return this.PanoramaElement.ShowGroups; }
            set { this.PanoramaElement.ShowGroups = value; }
        }

        /// <summary>
        /// Nothing in this stub reads AllowDragDrop, so tiles cannot be dragged to new places as
        /// they can in the control library; a drag here always scrolls.
        /// </summary>
        public bool AllowDragDrop { get; set; }

        public HorizontalScrollAlignment ScrollBarAlignment
        {
            get { return this.PanoramaElement.ScrollBarAlignment; }
            set { this.PanoramaElement.ScrollBarAlignment = value; }
        }

        public int ScrollBarThickness
        {
            get { return this.PanoramaElement.ScrollBarThickness; }
            set { this.PanoramaElement.ScrollBarThickness = value; }
        }

        public int MouseWheelScrollStep { get; set; }

        public PanoramaMouseWheelBehavior MouseWheelBehavior { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            this.PerformElementLayout();
            RadScrollBarElement scrollBar = this.PanoramaElement.ScrollBar;
            this.dragLocation = e.Location;
            this.dragValue = scrollBar.Value;
            this.draggingThumb = this.ScrollBarThickness > 0 && scrollBar.ThumbBounds.Contains(e.Location);
            if (!this.draggingThumb && this.ScrollBarThickness > 0 && scrollBar.Bounds.Contains(e.Location))
            {
                scrollBar.Value += e.X < scrollBar.ThumbBounds.X ? -scrollBar.LargeChange : scrollBar.LargeChange;
            }
        }

        /// <summary>
        /// Dragging the thumb moves it; dragging elsewhere pans the content.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            RadScrollBarElement scrollBar = this.PanoramaElement.ScrollBar;
            int dx = e.X - this.dragLocation.X;
            if (this.draggingThumb)
            {
                int track = Math.Max(1, scrollBar.Bounds.Width - scrollBar.ThumbBounds.Width);
                scrollBar.Value = this.dragValue + dx * Math.Max(0, scrollBar.Maximum - scrollBar.LargeChange) / track;
            }
            else
            {
                scrollBar.Value = this.dragValue - dx;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // In this stub Zoom scrolls just as Scroll does, by SmallChange times 50. In the
            // control library Zoom zooms the view instead.
            int step = this.MouseWheelBehavior == PanoramaMouseWheelBehavior.ScrollByElement ? this.MouseWheelScrollStep : this.PanoramaElement.ScrollBar.SmallChange * 50;
            this.PanoramaElement.ScrollBar.Value -= Math.Sign(e.Delta) * step;
        }
    }
}
