// Stand-in for the control library: the list control and its element, list items, the drop-down
// list with its text box and popup, and the suggest helper that keeps the items its filter
// accepts while the user types.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position)
        {
            this.Position = position;
        }

        public int Position { get; private set; }
    }

    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);

    public class PositionChangingCancelEventArgs : CancelEventArgs
    {
        public PositionChangingCancelEventArgs(int position)
        {
            this.Position = position;
        }

        public int Position { get; private set; }
    }

    public delegate void PositionChangingCancelEventHandler(object sender, PositionChangingCancelEventArgs e);
}

namespace Telerik.WinControls.UI
{
    public class RadListDataItem
    {
        public RadListDataItem()
        {
            this.Enabled = true;
            this.Text = string.Empty;
        }

        public RadListDataItem(string text)
            : this()
        {
            this.Text = text;
        }

        public RadListDataItem(string text, object value)
            : this(text)
        {
            this.Value = value;
        }

        public string Text { get; set; }

        public object Value { get; set; }

        public object Tag { get; set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// TextWrap and TextImageRelation are stored only: PaintItem always draws one line with the
        /// image beside the text, while the library's item visuals honour both.
        /// </summary>
        public bool TextWrap { get; set; }

        public Image Image { get; set; }

        public TextImageRelation TextImageRelation { get; set; }

        public ContentAlignment ImageAlignment { get; set; }

        public override string ToString()
        {
            return this.Text;
        }
    }

    /// <summary>
    /// An item with a second, smaller line of text under its Text.
    /// </summary>
    public class DescriptionTextListDataItem : RadListDataItem
    {
        public DescriptionTextListDataItem()
        {
            this.DescriptionText = string.Empty;
        }

        public DescriptionTextListDataItem(string text, string descriptionText, object value)
            : base(text, value)
        {
            this.DescriptionText = descriptionText;
        }

        public string DescriptionText { get; set; }
    }

    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        private readonly RadListElement owner;

        internal RadListDataItemCollection(RadListElement owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, RadListDataItem item)
        {
            base.InsertItem(index, item);
            this.owner.OnItemsChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.owner.OnItemsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.owner.OnItemsChanged();
        }
    }

    /// <summary>
    /// Paints its items one under another from its scroll offset and keeps the selection. A
    /// change of selection may be cancelled in SelectedIndexChanging.
    /// </summary>
    public class RadListElement : LightVisualElement
    {
        private int selectedIndex = -1;
        private int scrollOffset;

        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.Items = new RadListDataItemCollection(this);
            this.ItemHeight = 22;
            this.DrawBorder = true;
        }

        public event PositionChangingCancelEventHandler SelectedIndexChanging;

        public event PositionChangedEventHandler SelectedIndexChanged;

        public RadListDataItemCollection Items { get; private set; }

        public int ItemHeight { get; set; }

        public int ItemSpacing { get; set; }

        public int SelectedIndex
        {
            get { return this.selectedIndex; }
            set
            {
                if (value == this.selectedIndex || value < -1 || value >= this.Items.Count)
                {
                    return;
                }
                PositionChangingCancelEventArgs changing = new PositionChangingCancelEventArgs(value);
                this.SelectedIndexChanging?.Invoke(this, changing);
                if (changing.Cancel)
                {
                    return;
                }
                this.selectedIndex = value;
                this.EnsureVisible(value);
                this.Invalidate();
                this.SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(value));
            }
        }

        public RadListDataItem SelectedItem
        {
            get { return this.selectedIndex >= 0 ? this.Items[this.selectedIndex] : null; }
            set { this.SelectedIndex = value == null ? -1 : this.Items.IndexOf(value); }
        }

        /// <summary>
        /// Empty in this stub, so each item added before EndUpdate still resets the scroll offset
        /// and repaints at once, whereas the library holds back item updates until EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
            this.Invalidate();
        }

        internal void OnItemsChanged()
        {
            if (this.selectedIndex >= this.Items.Count)
            {
                this.selectedIndex = -1;
            }
            this.scrollOffset = 0;
            this.Invalidate();
        }

        private int RowHeight
        {
            get { return this.ItemHeight + this.ItemSpacing; }
        }

        internal int IndexAt(Point point)
        {
            Rectangle content = this.ContentRectangle;
            if (!content.Contains(point))
            {
                return -1;
            }
            int index = (point.Y - content.Y + this.scrollOffset) / this.RowHeight;
            return index < this.Items.Count ? index : -1;
        }

        internal void ScrollBy(int rows)
        {
            int maxOffset = Math.Max(0, this.Items.Count * this.RowHeight - this.ContentRectangle.Height);
            this.scrollOffset = Math.Max(0, Math.Min(maxOffset, this.scrollOffset + rows * this.RowHeight));
            this.Invalidate();
        }

        private void EnsureVisible(int index)
        {
            int height = this.ContentRectangle.Height;
            if (index < 0 || height <= 0)
            {
                return;
            }
            int top = index * this.RowHeight;
            if (top < this.scrollOffset)
            {
                this.scrollOffset = top;
            }
            else if (top + this.ItemHeight > this.scrollOffset + height)
            {
                this.scrollOffset = top + this.ItemHeight - height;
            }
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            return new SizeF(availableSize.Width, this.Items.Count * this.RowHeight);
        }

        protected override void PaintElement(Graphics graphics)
        {
            RadControl control = (RadControl)this.ElementTree.Control;
            Rectangle content = this.ContentRectangle;
            Region clip = graphics.Clip;
            graphics.SetClip(content);
            for (int i = 0; i < this.Items.Count; i++)
            {
                Rectangle row = new Rectangle(content.X, content.Y + i * this.RowHeight - this.scrollOffset, content.Width, this.ItemHeight);
                if (row.Bottom < content.Top || row.Top > content.Bottom)
                {
                    continue;
                }
                this.PaintItem(graphics, this.Items[i], row, i == this.selectedIndex);
            }
            graphics.Clip = clip;
            if (this.DrawBorder)
            {
                using (Pen pen = new Pen(ThemeColors.Border(control.ThemeName)))
                {
                    graphics.DrawRectangle(pen, this.Bounds.X, this.Bounds.Y, this.Bounds.Width - 1, this.Bounds.Height - 1);
                }
            }
        }

        private void PaintItem(Graphics graphics, RadListDataItem item, Rectangle row, bool selected)
        {
            Color foreColor = item.Enabled ? this.ForeColor : SystemColors.GrayText;
            if (selected)
            {
                using (Brush brush = new SolidBrush(ThemeColors.Accent))
                {
                    graphics.FillRectangle(brush, row);
                }
                foreColor = Color.White;
            }
            Rectangle textArea = Rectangle.Inflate(row, -4, 0);
            if (item.Image != null)
            {
                Size imageSize = item.Image.Size;
                bool right = item.ImageAlignment.ToString().EndsWith("Right");
                Rectangle imageArea = right ? new Rectangle(textArea.Right - imageSize.Width, row.Y, imageSize.Width, row.Height)
                    : new Rectangle(textArea.X, row.Y, imageSize.Width, row.Height);
                DrawImage(graphics, item.Image, imageArea, ImageLayout.None, right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft);
                textArea = right ? Rectangle.FromLTRB(textArea.X, row.Y, imageArea.X - 4, row.Bottom) : Rectangle.FromLTRB(imageArea.Right + 4, row.Y, textArea.Right, row.Bottom);
            }
            DescriptionTextListDataItem descriptionItem = item as DescriptionTextListDataItem;
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            if (descriptionItem != null)
            {
                Rectangle top = new Rectangle(textArea.X, textArea.Y, textArea.Width, textArea.Height / 2);
                Rectangle bottom = new Rectangle(textArea.X, top.Bottom, textArea.Width, textArea.Height - top.Height);
                using (Font bold = new Font(this.Font, FontStyle.Bold))
                {
                    TextPainter.DrawText(graphics, item.Text, bold, top, foreColor, flags | TextFormatFlags.Bottom);
                }
                TextPainter.DrawText(graphics, descriptionItem.DescriptionText, this.Font, bottom, foreColor, flags | TextFormatFlags.Top);
            }
            else
            {
                TextPainter.DrawText(graphics, item.Text, this.Font, textArea, foreColor, flags | TextFormatFlags.VerticalCenter);
            }
        }
    }

    /// <summary>
    /// A control that shows a RadListElement: a click selects the item under the mouse, the wheel
    /// and the arrow keys move through the items.
    /// </summary>
    public class RadListControl : RadControl
    {
        public RadListControl()
        {
            this.SetStyle(ControlStyles.Selectable, true);
        }

        public RadListElement ListElement { get; internal set; }

        protected override bool FillsThemeSurface
        {
            get { return true; }
        }

        protected override void CreateChildItems(RadElement parent)
        {
            this.ListElement = new RadListElement();
            parent.Children.Add(this.ListElement);
        }

        public event PositionChangingCancelEventHandler SelectedIndexChanging
        {
            add { this.ListElement.SelectedIndexChanging += value; }
            remove { this.ListElement.SelectedIndexChanging -= value; }
        }

        public event PositionChangedEventHandler SelectedIndexChanged
        {
            add { this.ListElement.SelectedIndexChanged += value; }
            remove { this.ListElement.SelectedIndexChanged -= value; }
        }

        public RadListDataItemCollection Items
        {
            get { return this.ListElement.Items; }
        }

        public int ItemHeight
        {
            get { return this.ListElement.ItemHeight; }
            set { this.ListElement.ItemHeight = value; }
        }

        public int SelectedIndex
        {
            get { return this.ListElement.SelectedIndex; }
            set { this.ListElement.SelectedIndex = value; }
        }

        public RadListDataItem SelectedItem
        {
            get { return this.ListElement.SelectedItem; }
            set { this.ListElement.SelectedItem = value; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.PerformElementLayout();
            int index = this.ListElement.IndexAt(e.Location);
            if (index >= 0)
            {
                this.OnItemPicked(index);
            }
        }

        internal virtual void OnItemPicked(int index)
        {
            this.ListElement.SelectedIndex = index;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            this.ListElement.ScrollBy(-e.Delta / SystemInformation.MouseWheelScrollDelta);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Down && this.SelectedIndex < this.Items.Count - 1)
            {
                this.SelectedIndex++;
            }
            else if (e.KeyCode == Keys.Up && this.SelectedIndex > 0)
            {
                this.SelectedIndex--;
            }
        }
    }

    public enum SuggestMode
    {
        StartsWith,
        Contains
    }

    public enum PopupAnimationTypes
    {
        None,
        Fade,
        Easing
    }

    public enum RadPopupCloseReason
    {
        Mouse,
        Keyboard,
        CloseCalled,
        AppFocusChange
    }

    public class RadPopupClosedEventArgs : EventArgs
    {
        public RadPopupClosedEventArgs(RadPopupCloseReason closeReason)
        {
            this.CloseReason = closeReason;
        }

        public RadPopupCloseReason CloseReason { get; private set; }
    }

    public delegate void RadPopupClosedEventHandler(object sender, RadPopupClosedEventArgs args);

    /// <summary>
    /// The drop-down part of a drop-down list: a list shown on the form under the control it
    /// belongs to. A pick with the mouse closes it, with the Mouse reason, before it selects the
    /// item.
    /// </summary>
    public class DropDownPopupForm : RadListControl
    {
        private readonly RadDropDownListElement owner;

        /// <summary>
        /// The library's drop-down is a separate top-level popup window; this stub instead adds a
        /// list control to the anchor's form, so the list is clipped to that form.
        /// </summary>
        internal DropDownPopupForm(RadDropDownListElement owner)
        {
            this.owner = owner;
            this.SetStyle(ControlStyles.Selectable, false);
            this.RootElement.Children.Clear();
            this.ListElement = owner.ListElement;
            this.RootElement.Children.Add(owner.ListElement);
            this.Visible = false;
        }

        /// <summary>
        /// Stored only: this stub shows and hides the popup at once, while the library animates its
        /// drop-down by this type.
        /// </summary>
        public PopupAnimationTypes AnimationType { get; set; }

        internal override void OnItemPicked(int index)
        {
            this.owner.ClosePopup(RadPopupCloseReason.Mouse);
            this.owner.ListElement.SelectedIndex = index;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            this.owner.ListElement.ScrollBy(-e.Delta / SystemInformation.MouseWheelScrollDelta);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            this.owner.OnKeyDown(e);
        }
    }

    public class RadDropDownTextBoxElement : RadItem
    {
        public event KeyEventHandler KeyDown;

        internal TextBox TextBoxControl { get; set; }

        internal void OnKeyDown(KeyEventArgs e)
        {
            this.KeyDown?.Invoke(this, e);
        }
    }

    public class RadDropDownListElement : LightVisualElement
    {
        private AutoCompleteSuggestHelper autoCompleteSuggest;
        private DropDownPopupForm popup;

        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.ListElement = new RadListElement();
            this.TextBox = new RadDropDownTextBoxElement();
            this.ArrowButton = new LightVisualElement();
            this.ListElement.SelectedIndexChanged += (sender, e) =>
            {
                if (this.TextBox.TextBoxControl != null && this.ListElement.SelectedItem != null)
                {
                    this.TextBox.TextBoxControl.Text = this.ListElement.SelectedItem.Text;
                }
            };
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.Children.Add(this.TextBox);
            this.Children.Add(this.ArrowButton);
        }

        public event KeyEventHandler KeyDown;

        public event RadPopupClosedEventHandler PopupClosed;

        public RadListElement ListElement { get; private set; }

        public RadDropDownTextBoxElement TextBox { get; private set; }

        public LightVisualElement ArrowButton { get; private set; }

        public RadListDataItemCollection Items
        {
            get { return this.ListElement.Items; }
        }

        public int ItemHeight
        {
            get { return this.ListElement.ItemHeight; }
            set { this.ListElement.ItemHeight = value; }
        }

        public AutoCompleteMode AutoCompleteMode { get; set; }

        public DropDownPopupForm Popup
        {
            get { return this.popup ?? (this.popup = new DropDownPopupForm(this)); }
        }

        public bool IsPopupOpen
        {
            get { return this.popup != null && this.popup.Visible; }
        }

        public AutoCompleteSuggestHelper AutoCompleteSuggest
        {
            get { return this.autoCompleteSuggest ?? (this.autoCompleteSuggest = new AutoCompleteSuggestHelper(this)); }
            set { this.autoCompleteSuggest = value; }
        }

        /// <summary>
        /// Shows the list on the anchor's form, right under the anchor and as wide as it.
        /// </summary>
        public void ShowPopup(Control anchor)
        {
            Form form = anchor.FindForm();
            if (form == null)
            {
                return;
            }
            DropDownPopupForm popupControl = this.Popup;
            if (popupControl.Parent != form)
            {
                form.Controls.Add(popupControl);
            }
            popupControl.ThemeName = (anchor as RadControl)?.ThemeName;
            popupControl.Font = anchor.Font;
            Point location = form.PointToClient(anchor.PointToScreen(new Point(0, anchor.Height)));
            int height = Math.Min(this.Items.Count, 8) * (this.ItemHeight + this.ListElement.ItemSpacing) + 2;
            int width = Math.Max(anchor.Width, 300);
            location.X = Math.Max(0, Math.Min(location.X, form.ClientSize.Width - width));
            popupControl.Bounds = new Rectangle(location, new Size(width, height));
            popupControl.Visible = true;
            popupControl.BringToFront();
            popupControl.Invalidate();
        }

        public void ClosePopup(RadPopupCloseReason reason)
        {
            if (!this.IsPopupOpen)
            {
                return;
            }
            this.popup.Visible = false;
            this.PopupClosed?.Invoke(this, new RadPopupClosedEventArgs(reason));
        }

        internal void OnKeyDown(KeyEventArgs e)
        {
            this.KeyDown?.Invoke(this, e);
        }
    }

    /// <summary>
    /// Suggests the owner's items that match the typed text. On each change of the text it calls
    /// SyncItemsCore to copy the owner's items into its own drop-down list, keeps those that
    /// DefaultFilter accepts and shows them under the owner. An emptied text drops the suggestions,
    /// so none stays selected, and closes the list.
    /// </summary>
    public class AutoCompleteSuggestHelper
    {
        public AutoCompleteSuggestHelper(RadDropDownListElement owner)
        {
            this.Owner = owner;
            this.DropDownList = new RadDropDownListElement();
            this.SuggestMode = SuggestMode.StartsWith;
            this.StringComparison = StringComparison.InvariantCultureIgnoreCase;
            this.Filter = string.Empty;
        }

        public RadDropDownListElement Owner { get; private set; }

        public RadDropDownListElement DropDownList { get; private set; }

        public string Filter { get; private set; }

        public SuggestMode SuggestMode { get; set; }

        public StringComparison StringComparison { get; set; }

        public virtual void AutoComplete(string text)
        {
            this.Filter = text ?? string.Empty;
            if (this.Filter.Length == 0)
            {
                this.DropDownList.ListElement.Items.Clear();
                this.DropDownList.ClosePopup(RadPopupCloseReason.CloseCalled);
                return;
            }

            this.SyncItemsCore();
            RadListDataItemCollection items = this.DropDownList.ListElement.Items;
            for (int i = items.Count - 1; i >= 0; i--)
            {
                if (!this.DefaultFilter(items[i]))
                {
                    items.RemoveAt(i);
                }
            }

            Control anchor = this.Owner.ElementTree == null ? null : this.Owner.ElementTree.Control;
            if (items.Count > 0 && anchor != null)
            {
                this.DropDownList.ShowPopup(anchor);
            }
            else
            {
                this.DropDownList.ClosePopup(RadPopupCloseReason.CloseCalled);
            }
        }

        protected virtual void SyncItemsCore()
        {
            this.DropDownList.ListElement.Items.Clear();
            foreach (RadListDataItem item in this.Owner.Items)
            {
                RadListDataItem newItem = new RadListDataItem(item.Text, item.Value);
                newItem.Tag = item;
                this.DropDownList.ListElement.Items.Add(newItem);
            }
        }

        protected virtual bool DefaultFilter(RadListDataItem item)
        {
            if (this.SuggestMode == SuggestMode.Contains)
            {
                return item.Text.IndexOf(this.Filter, this.StringComparison) >= 0;
            }
            return item.Text.StartsWith(this.Filter, this.StringComparison);
        }
    }

    /// <summary>
    /// A text box with a list: typing goes to the suggest helper, the arrow keys move through the
    /// suggestions, and NullText shows while the box is empty and has no focus.
    /// </summary>
    public class RadDropDownList : RadControl
    {
        private readonly TextBox textBox = new TextBox();
        private readonly Label nullTextLabel = new Label();

        public RadDropDownList()
        {
            this.textBox.BorderStyle = BorderStyle.None;
            this.textBox.Dock = DockStyle.Fill;
            this.nullTextLabel.Dock = DockStyle.Fill;
            this.nullTextLabel.ForeColor = SystemColors.GrayText;
            this.nullTextLabel.BackColor = Color.Transparent;
            this.nullTextLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.nullTextLabel.Click += (sender, e) => this.textBox.Focus();
            this.Controls.Add(this.nullTextLabel);
            this.Controls.Add(this.textBox);
            this.Padding = new Padding(4, 3, 4, 2);
            this.DropDownListElement.TextBox.TextBoxControl = this.textBox;
            this.textBox.TextChanged += this.TextBox_TextChanged;
            this.textBox.KeyDown += this.TextBox_KeyDown;
            this.textBox.GotFocus += (sender, e) => this.UpdateNullText();
            this.textBox.LostFocus += this.TextBox_LostFocus;
            this.UpdateNullText();
        }

        public RadDropDownListElement DropDownListElement { get; private set; }

        protected override bool FillsThemeSurface
        {
            get { return true; }
        }

        protected override void CreateChildItems(RadElement parent)
        {
            this.DropDownListElement = new RadDropDownListElement();
            parent.Children.Add(this.DropDownListElement);
        }

        public RadListDataItemCollection Items
        {
            get { return this.DropDownListElement.Items; }
        }

        public override string Text
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        public string NullText
        {
            get { return this.nullTextLabel.Text; }
            set { this.nullTextLabel.Text = value; }
        }

        public AutoCompleteMode AutoCompleteMode
        {
            get { return this.DropDownListElement.AutoCompleteMode; }
            set { this.DropDownListElement.AutoCompleteMode = value; }
        }

        /// <summary>
        /// Stored only: nothing in this stub reads it, while the library turns the drop-down
        /// animation on or off with it.
        /// </summary>
        public bool DropDownAnimationEnabled { get; set; }

        public int SelectedIndex
        {
            get { return this.DropDownListElement.ListElement.SelectedIndex; }
            set { this.DropDownListElement.ListElement.SelectedIndex = value; }
        }

        public RadListDataItem SelectedItem
        {
            get { return this.DropDownListElement.ListElement.SelectedItem; }
            set { this.DropDownListElement.ListElement.SelectedItem = value; }
        }

        public event PositionChangedEventHandler SelectedIndexChanged
        {
            add { this.DropDownListElement.ListElement.SelectedIndexChanged += value; }
            remove { this.DropDownListElement.ListElement.SelectedIndexChanged -= value; }
        }

        public void BeginUpdate()
        {
            this.DropDownListElement.ListElement.BeginUpdate();
        }

        public void EndUpdate()
        {
            this.DropDownListElement.ListElement.EndUpdate();
        }

        protected override void OnThemeChanged()
        {
            base.OnThemeChanged();
            this.textBox.BackColor = ThemeColors.Surface(this.ThemeName);
            this.textBox.ForeColor = ThemeColors.Text(this.ThemeName);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.textBox.Font = this.Font;
            this.nullTextLabel.Font = this.Font;
        }

        private void UpdateNullText()
        {
            this.nullTextLabel.Visible = this.textBox.Text.Length == 0 && !this.textBox.Focused;
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            this.UpdateNullText();
            this.OnTextChanged(e);
            // Only the Suggest flag does anything in this stub; the Append flag, which in the
            // library completes the typed text in the box, is ignored.
            if ((this.AutoCompleteMode & AutoCompleteMode.Suggest) == AutoCompleteMode.Suggest)
            {
                this.DropDownListElement.AutoCompleteSuggest.AutoComplete(this.textBox.Text);
            }
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            RadDropDownListElement suggest = this.DropDownListElement.AutoCompleteSuggest.DropDownList;
            RadListElement list = suggest.ListElement;
            if (suggest.IsPopupOpen)
            {
                if (e.KeyCode == Keys.Down && list.SelectedIndex < list.Items.Count - 1)
                {
                    list.SelectedIndex++;
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Up && list.SelectedIndex > 0)
                {
                    list.SelectedIndex--;
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    suggest.ClosePopup(RadPopupCloseReason.Keyboard);
                }
            }
            this.DropDownListElement.TextBox.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void TextBox_LostFocus(object sender, EventArgs e)
        {
            this.UpdateNullText();
            RadDropDownListElement suggest = this.DropDownListElement.AutoCompleteSuggest.DropDownList;
            this.BeginInvoke(new Action(() =>
            {
                if (suggest.IsPopupOpen && !suggest.Popup.ClientRectangle.Contains(suggest.Popup.PointToClient(Cursor.Position)))
                {
                    suggest.ClosePopup(RadPopupCloseReason.AppFocusChange);
                }
            }));
        }
    }
}
