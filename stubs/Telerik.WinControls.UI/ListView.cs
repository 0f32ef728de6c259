// Stand-in for the control library: the list view. It sorts its items by its SortDescriptors,
// groups them when ShowGroups is set, makes a visual item for each item and group it shows
// (raising VisualItemFormatting for each), stacks them as a list or flows them as icons, and
// raises SelectedItemChanging and ItemMouseClick for the item clicked.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.Data
{
    public class SortDescriptor
    {
        public SortDescriptor(string propertyName, ListSortDirection direction)
        {
            this.PropertyName = propertyName;
            this.Direction = direction;
        }

        public string PropertyName { get; private set; }

        public ListSortDirection Direction { get; private set; }
    }

    public class SortDescriptorCollection : Collection<SortDescriptor>
    {
        public void Add(string propertyName, ListSortDirection direction)
        {
            this.Add(new SortDescriptor(propertyName, direction));
        }
    }
}

namespace Telerik.WinControls.UI
{
    public enum ListViewType
    {
        ListView,
        IconsView,
        DetailsView
    }

    public enum ScrollState
    {
        AutoHide,
        AlwaysShow,
        AlwaysHide
    }

    public class ListViewDataItem
    {
        public ListViewDataItem()
        {
            this.Text = string.Empty;
            this.TextAlignment = ContentAlignment.MiddleLeft;
            this.ImageAlignment = ContentAlignment.MiddleLeft;
        }

        public ListViewDataItem(string text)
            : this()
        {
            this.Text = text;
        }

        public string Text { get; set; }

        public Image Image { get; set; }

        public object Tag { get; set; }

        public ListViewDataItemGroup Group { get; set; }

        public TextImageRelation TextImageRelation { get; set; }

        public ContentAlignment TextAlignment { get; set; }

        public ContentAlignment ImageAlignment { get; set; }

        /// <summary>
        /// The size the item was last laid out at.
        /// </summary>
        public Size ActualSize { get; internal set; }

        public override string ToString()
        {
            return this.Text;
        }
    }

    public class ListViewDataItemGroup : ListViewDataItem
    {
        public ListViewDataItemGroup(string text)
            : base(text)
        {
            this.Expanded = true;
        }

        public bool Expanded { get; set; }
    }

    public class ListViewItemEventArgs : EventArgs
    {
        public ListViewItemEventArgs(ListViewDataItem item)
        {
            this.Item = item;
        }

        public ListViewDataItem Item { get; private set; }
    }

    public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);

    public class ListViewItemCancelEventArgs : CancelEventArgs
    {
        public ListViewItemCancelEventArgs(ListViewDataItem item)
        {
            this.Item = item;
        }

        public ListViewDataItem Item { get; private set; }
    }

    public delegate void ListViewItemCancelEventHandler(object sender, ListViewItemCancelEventArgs e);

    public class ListViewVisualItemEventArgs : EventArgs
    {
        public ListViewVisualItemEventArgs(BaseListViewVisualItem visualItem)
        {
            this.VisualItem = visualItem;
        }

        public BaseListViewVisualItem VisualItem { get; private set; }
    }

    public delegate void ListViewVisualItemEventHandler(object sender, ListViewVisualItemEventArgs e);

    public class RadOffice2007ScreenTipElement : LightVisualElement
    {
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.MainTextLabel = new LightVisualElement();
        }

        public LightVisualElement MainTextLabel { get; private set; }

        public bool FooterVisible { get; set; }

        public bool CaptionVisible { get; set; }
    }

    public class BaseListViewVisualItem : LightVisualElement
    {
        public ListViewDataItem Data { get; internal set; }
    }

    public class SimpleListViewVisualItem : BaseListViewVisualItem
    {
    }

    public class IconListViewVisualItem : BaseListViewVisualItem
    {
    }

    public class BaseListViewGroupVisualItem : BaseListViewVisualItem
    {
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.ToggleElement = new LightVisualElement();
        }

        public LightVisualElement ToggleElement { get; private set; }
    }

    public class ListViewElementView : LightVisualElement
    {
        public Orientation Orientation { get; set; }
    }

    /// <summary>
    /// Lays out the visual items of the shown items: in a list one under another; as icons in
    /// rows, or in columns when the view's Orientation is Horizontal. A group header starts a new
    /// row or column.
    /// </summary>
    public class RadListViewElement : LightVisualElement
    {
        private readonly Dictionary<ListViewDataItem, BaseListViewVisualItem> visualItems = new Dictionary<ListViewDataItem, BaseListViewVisualItem>();
        private int scrollOffset;
        private int extent;

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.ViewElement = new ListViewElementView();
            this.Children.Add(this.ViewElement);
            this.DrawBorder = true;
        }

        public ListViewElementView ViewElement { get; private set; }

        public ScrollState HorizontalScrollState { get; set; }

        public ScrollState VerticalScrollState { get; set; }

        internal RadListView Owner
        {
            get { return (RadListView)this.ElementTree.Control; }
        }

        internal void ScrollBy(int delta)
        {
            Rectangle view = this.ViewElement.Bounds;
            int size = this.IsColumnFlow ? view.Width : view.Height;
            this.scrollOffset = Math.Max(0, Math.Min(Math.Max(0, this.extent - size), this.scrollOffset + delta));
            this.Owner.Invalidate();
        }

        private bool IsColumnFlow
        {
            get { return this.Owner.ViewType == ListViewType.IconsView && this.ViewElement.Orientation == Orientation.Horizontal; }
        }

        private BaseListViewVisualItem GetVisualItem(ListViewDataItem data)
        {
            BaseListViewVisualItem visualItem;
            if (!this.visualItems.TryGetValue(data, out visualItem))
            {
                if (data is ListViewDataItemGroup)
                {
                    visualItem = new BaseListViewGroupVisualItem();
                }
                else if (this.Owner.ViewType == ListViewType.IconsView)
                {
                    visualItem = new IconListViewVisualItem();
                }
                else
                {
                    visualItem = new SimpleListViewVisualItem();
                }
                visualItem.Data = data;
                this.visualItems.Add(data, visualItem);
            }
            visualItem.Text = data.Text;
            visualItem.Image = data.Image;
            visualItem.TextImageRelation = data.TextImageRelation;
            visualItem.TextAlignment = data.TextAlignment;
            visualItem.ImageAlignment = data.ImageAlignment;
            return visualItem;
        }

        /// <summary>
        /// The shown entries in order: items sorted by the sort descriptors, and with ShowGroups
        /// the ungrouped items first, then each group that has items, followed by its items.
        /// </summary>
        internal List<ListViewDataItem> GetShownItems()
        {
            RadListView owner = this.Owner;
            IEnumerable<ListViewDataItem> items = owner.Items;
            foreach (SortDescriptor descriptor in owner.SortDescriptors.Reverse())
            {
                PropertyInfo property = typeof(ListViewDataItem).GetProperty(descriptor.PropertyName);
                if (property == null)
                {
                    continue;
                }
                Func<ListViewDataItem, object> key = item => property.GetValue(item, null);
                items = descriptor.Direction == ListSortDirection.Ascending ? items.OrderBy(key) : items.OrderByDescending(key);
            }
            List<ListViewDataItem> sorted = items.ToList();
            if (!owner.ShowGroups)
            {
                return sorted;
            }

            List<ListViewDataItem> shown = sorted.Where(item => item.Group == null || !owner.Groups.Contains(item.Group)).ToList();
            foreach (ListViewDataItemGroup group in owner.Groups)
            {
                List<ListViewDataItem> groupItems = sorted.Where(item => item.Group == group).ToList();
                if (groupItems.Count > 0)
                {
                    shown.Add(group);
                    if (group.Expanded)
                    {
                        shown.AddRange(groupItems);
                    }
                }
            }
            return shown;
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            return availableSize;
        }

        protected override void ArrangeOverride(Rectangle content)
        {
            this.ViewElement.Arrange(content);
            this.ViewElement.Children.Clear();
            RadListView owner = this.Owner;
            Size itemSize = owner.ItemSize;
            Size groupSize = owner.GroupItemSize;
            bool columnFlow = this.IsColumnFlow;
            bool iconsView = owner.ViewType == ListViewType.IconsView;
            int x = content.X;
            int y = content.Y;
            int lineSize = 0;
            int end = 0;

            foreach (ListViewDataItem data in this.GetShownItems())
            {
                BaseListViewVisualItem visualItem = this.GetVisualItem(data);
                this.ViewElement.Children.Add(visualItem);
                bool isGroup = data is ListViewDataItemGroup;
                Rectangle bounds;
                if (!iconsView)
                {
                    int height = isGroup ? groupSize.Height : itemSize.Height;
                    bounds = new Rectangle(content.X, y, content.Width, height);
                    y += height;
                    end = y - content.Y;
                }
                else if (columnFlow)
                {
                    int width = Math.Max(itemSize.Width, isGroup ? groupSize.Width : 0);
                    int height = isGroup ? groupSize.Height : itemSize.Height;
                    if (isGroup && y > content.Y || !isGroup && y + height > content.Bottom && y > content.Y)
                    {
                        x += lineSize;
                        y = content.Y;
                        lineSize = 0;
                    }
                    bounds = new Rectangle(x, y, width, height);
                    lineSize = Math.Max(lineSize, width);
                    y += height;
                    end = x + lineSize - content.X;
                }
                else
                {
                    int width = isGroup ? content.Width : itemSize.Width;
                    int height = isGroup ? groupSize.Height : itemSize.Height;
                    if (isGroup && x > content.X || x + width > content.Right && x > content.X)
                    {
                        y += lineSize;
                        x = content.X;
                        lineSize = 0;
                    }
                    bounds = new Rectangle(x, y, width, height);
                    lineSize = Math.Max(lineSize, height);
                    x += isGroup ? content.Width : width;
                    end = y + lineSize - content.Y;
                }

                if (columnFlow)
                {
                    bounds.X -= this.scrollOffset;
                }
                else
                {
                    bounds.Y -= this.scrollOffset;
                }
                data.ActualSize = bounds.Size;
                owner.OnVisualItemFormatting(new ListViewVisualItemEventArgs(visualItem));
                visualItem.Measure(bounds.Size);
                visualItem.Arrange(bounds);
            }
            this.extent = end;
        }

        protected override void PaintElement(Graphics graphics)
        {
            Color backColor = this.ViewElement.BackColor.IsEmpty ? this.BackColor : this.ViewElement.BackColor;
            if (backColor.A > 0)
            {
                using (Brush brush = new SolidBrush(backColor))
                {
                    graphics.FillRectangle(brush, this.Bounds);
                }
            }
            graphics.SetClip(this.Bounds);
            if (this.DrawBorder)
            {
                using (Pen pen = new Pen(ThemeColors.Border(this.Owner.ThemeName)))
                {
                    graphics.DrawRectangle(pen, this.Bounds.X, this.Bounds.Y, this.Bounds.Width - 1, this.Bounds.Height - 1);
                }
            }
        }
    }

    public class RadListView : RadControl
    {
        private ListViewDataItem selectedItem;
        private bool showGroups;

        public RadListView()
        {
            this.Items = new Collection<ListViewDataItem>();
            this.Groups = new Collection<ListViewDataItemGroup>();
            this.SortDescriptors = new SortDescriptorCollection();
            this.ItemSize = new Size(200, 20);
            this.GroupItemSize = new Size(200, 28);
            this.SetStyle(ControlStyles.StandardClick | ControlStyles.Selectable, true);
        }

        public event ListViewItemCancelEventHandler SelectedItemChanging;

        public event EventHandler SelectedItemChanged;

        public event ListViewItemEventHandler ItemMouseClick;

        public event ListViewVisualItemEventHandler VisualItemFormatting;

        public event ScreenTipNeededEventHandler ScreenTipNeeded;

        public RadListViewElement ListViewElement { get; private set; }

        public Collection<ListViewDataItem> Items { get; private set; }

        public Collection<ListViewDataItemGroup> Groups { get; private set; }

        public SortDescriptorCollection SortDescriptors { get; private set; }

        /// <summary>
        /// DetailsView is laid out here like ListView, as a plain stack of rows with no columns,
        /// unlike the library, where DetailsView shows the items in a grid with column headers.
        /// </summary>
        public ListViewType ViewType { get; set; }

        public Size ItemSize { get; set; }

        public Size GroupItemSize { get; set; }

        public bool ShowGroups
        {
            get { return this.showGroups; }
            set
            {
                this.showGroups = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Stored only: GetShownItems never reads EnableGrouping or EnableCustomGrouping, so
        /// ShowGroups alone groups items by their Group property, whereas the library uses custom
        /// groups only when EnableCustomGrouping is set.
        /// </summary>
        public bool EnableGrouping { get; set; }

        public bool EnableCustomGrouping { get; set; }

        /// <summary>
        /// Stored only: GetShownItems applies SortDescriptors whether or not this is set, while the
        /// library sorts by its descriptors only when EnableSorting is true.
        /// </summary>
        public bool EnableSorting { get; set; }

        /// <summary>
        /// EnableKineticScrolling, HotTracking, AllowArbitraryItemWidth and FullRowSelect are
        /// stored but never read in this stub, so every item takes ItemSize and there is no hover
        /// or kinetic behaviour as in the library.
        /// </summary>
        public bool EnableKineticScrolling { get; set; }

        public bool HotTracking { get; set; }

        public bool AllowArbitraryItemWidth { get; set; }

        public bool FullRowSelect { get; set; }

        public ListViewDataItem CurrentItem { get; set; }

        public ListViewDataItem SelectedItem
        {
            get { return this.selectedItem; }
            set
            {
                if (value == this.selectedItem)
                {
                    return;
                }
                if (value != null)
                {
                    ListViewItemCancelEventArgs args = new ListViewItemCancelEventArgs(value);
                    this.SelectedItemChanging?.Invoke(this, args);
                    if (args.Cancel)
                    {
                        return;
                    }
                }
                this.selectedItem = value;
                this.Invalidate();
                this.SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void CreateChildItems(RadElement parent)
        {
            this.ListViewElement = new RadListViewElement();
            parent.Children.Add(this.ListViewElement);
        }

        /// <summary>
        /// Empty in this stub, so changes made between BeginUpdate and EndUpdate are not held back
        /// the way the library suspends updates; EndUpdate here only invalidates the control.
        /// </summary>
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
            this.Invalidate();
        }

        internal void OnVisualItemFormatting(ListViewVisualItemEventArgs e)
        {
            this.VisualItemFormatting?.Invoke(this, e);
        }

        internal override string GetToolTip(RadElement element)
        {
            BaseListViewVisualItem visualItem = element as BaseListViewVisualItem;
            if (visualItem != null && visualItem.ScreenTip != null)
            {
                this.ScreenTipNeeded?.Invoke(this, new ScreenTipNeededEventArgs(visualItem));
                return visualItem.ScreenTip.MainTextLabel.Text;
            }
            return base.GetToolTip(element);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            BaseListViewVisualItem visualItem = this.ElementTree.GetElementAtPoint(e.Location) as BaseListViewVisualItem;
            if (visualItem == null || visualItem.Data is ListViewDataItemGroup)
            {
                return;
            }
            this.SelectedItem = visualItem.Data;
            this.ItemMouseClick?.Invoke(this, new ListViewItemEventArgs(visualItem.Data));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            this.ListViewElement.ScrollBy(-e.Delta / SystemInformation.MouseWheelScrollDelta * this.ItemSize.Height * 3);
        }
    }
}
