/*
 * Turns a drop-down list into a search box. Its arrow is hidden and its own list popup is
 * cancelled, so only the auto-complete suggestion popup appears, matching typed text anywhere
 * inside item text. A search is raised through SearchChanged in two cases: when Enter is released
 * with non-empty text, or on the first suggestion selection after the suggestion popup has closed.
 * Suggestions are drawn as two-line SearchListVisualItem rows that show the source item's Tag as a
 * description.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telerik.QuickStart.WinControls.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace Telerik.QuickStart.WinControls
{
    public class SearchBox : RadDropDownList
    {
        /// <summary>
        /// Armed when the suggestion popup closes and cleared when a selection raises a search, so
        /// one close yields at most one search.
        /// </summary>
        private bool shouldSearch;
        private int oldIndex = -1;
        public SearchBox()
            : base()
        {
            this.AutoCompleteMode = AutoCompleteMode.Suggest;
            // Contains mode suggests items whose text holds the typed string anywhere, not only at
            // the start.
            this.DropDownListElement.AutoCompleteSuggest.SuggestMode = SuggestMode.Contains;

            this.DropDownListElement.AutoCompleteSuggest.DropDownList.SelectedIndexChanged += new PositionChangedEventHandler(DropDownList_SelectedIndexChanged);
            this.DropDownListElement.AutoCompleteSuggest.DropDownList.CreatingVisualItem += new CreatingVisualListItemEventHandler(DropDownList_CreatingVisualItem);
            this.DropDownListElement.AutoCompleteSuggest.DropDownList.VisualItemFormatting += new VisualListItemFormattingEventHandler(DropDownList_VisualItemFormatting);
            this.DropDownListElement.AutoCompleteSuggest.DropDownList.PopupOpening += new CancelEventHandler(DropDownList_PopupOpening);
            this.DropDownListElement.AutoCompleteSuggest.DropDownList.ListElement.SelectedIndexChanged += new PositionChangedEventHandler(ListElement_SelectedIndexChanged);
            // Turning off the animation makes the popup appear at once, at the shifted location
            // set in DropDownList_PopupOpening.
            this.DropDownListElement.AutoCompleteSuggest.DropDownList.Popup.AnimationType = PopupAnimationTypes.None;
            // Rows are 38 px tall, enough room for the main line and the description line of each
            // SearchListVisualItem.
            this.DropDownListElement.AutoCompleteSuggest.DropDownList.ListElement.ItemHeight = 38;
            this.DropDownListElement.AutoCompleteSuggest.DropDownList.PopupClosed += new RadPopupClosedEventHandler(DropDownList_PopupClosed);
        }

        void DropDownList_PopupClosed(object sender, RadPopupClosedEventArgs args)
        {
            // A close caused by the parent closing does not arm a search; any other close reason
            // does.
            if (args.CloseReason != RadPopupCloseReason.ParentClosed)
            {
                this.shouldSearch = true;
                this.oldIndex = this.DropDownListElement.SelectedIndex;
            }
        }

        private void ListElement_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            RadListElement element = sender as RadListElement;

            // A search fires only for a real selection (index 0 or above) after the popup has
            // armed the flag, and the flag is cleared first. For example, picking the third
            // suggestion raises one search with that item's text, and later index changes raise
            // nothing until the popup closes again.
            if (element.SelectedIndex >= 0 && shouldSearch)
            {
                this.shouldSearch = false;
                SearchEventArgs args = new SearchEventArgs(element.SelectedItem.Text);
                this.OnSearchChanged(args);
            }
        }

        private void DropDownList_PopupOpening(object sender, CancelEventArgs e)
        {
            // The cast expects the suggestion list to pass RadPopupOpeningEventArgs; any other
            // CancelEventArgs type would throw here.
            RadPopupOpeningEventArgs args = (RadPopupOpeningEventArgs)e;
            // Moves the suggestion popup 4 px lower than its computed spot, leaving a small gap
            // under the text box.
            args.CustomLocation = new Point(args.CustomLocation.X, args.CustomLocation.Y + 4);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches handlers from the suggestion list before the base control disposes.
                this.DropDownListElement.AutoCompleteSuggest.DropDownList.SelectedIndexChanged -= new PositionChangedEventHandler(DropDownList_SelectedIndexChanged);
                this.DropDownListElement.AutoCompleteSuggest.DropDownList.CreatingVisualItem -= new CreatingVisualListItemEventHandler(DropDownList_CreatingVisualItem);
                this.DropDownListElement.AutoCompleteSuggest.DropDownList.VisualItemFormatting -= new VisualListItemFormattingEventHandler(DropDownList_VisualItemFormatting);
                this.DropDownListElement.AutoCompleteSuggest.DropDownList.PopupOpening -= new CancelEventHandler(DropDownList_PopupOpening);
                this.DropDownListElement.AutoCompleteSuggest.DropDownList.ListElement.SelectedIndexChanged -= new PositionChangedEventHandler(ListElement_SelectedIndexChanged);
            }

            base.Dispose(disposing);
        }

        private void DropDownList_CreatingVisualItem(object sender, CreatingVisualListItemEventArgs args)
        {
            // Each suggestion row is a SearchListVisualItem, which the formatting handler below
            // fills with its main and description text.
            args.VisualItem = new SearchListVisualItem();
        }

        private void DropDownList_VisualItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            SearchListVisualItem item = args.VisualItem as SearchListVisualItem;
            if (item != null)
            {
                // The suggestion item's Tag holds the source list item, and the source item's Tag
                // holds the description. With no description, the second line is emptied.
                RadListDataItem sourceItem = (RadListDataItem)item.Data.Tag;
                item.MainText = item.Data.Text;
                if (sourceItem.Tag != null)
                {
                    item.DescriptionText = sourceItem.Tag.ToString();
                }
                else
                {
                    item.DescriptionText = string.Empty;
                }
            }
        }

        private void DropDownList_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // The -1 guard avoids reading SelectedItem when nothing is selected. A real selection
            // copies the suggestion's text into the editable box.
            if(this.DropDownListElement.AutoCompleteSuggest.DropDownList.SelectedIndex !=-1)
                this.DropDownListElement.EditableElementText = this.DropDownListElement.AutoCompleteSuggest.DropDownList.SelectedItem.Text;
        }

        protected override RadDropDownListElement CreateDropDownListElement()
        {
            RadDropDownListElement dropDownElement = new SearchBoxElement();
            // With the arrow collapsed, the user cannot open the full list by clicking.
            dropDownElement.ArrowButton.Visibility = ElementVisibility.Collapsed;
            return dropDownElement;
        }

        protected override void dropDownListElement_KeyUp(object sender, KeyEventArgs e)
        {
            // The base key handling runs first, then Enter with non-empty text raises a search for
            // the typed text as it stands.
            base.dropDownListElement_KeyUp(sender, e);

            if (e.KeyCode == Keys.Enter && this.Text != string.Empty)
            {
                SearchEventArgs args = new SearchEventArgs(this.Text);
                this.OnSearchChanged(args);
            }
        }

        protected override void element_PopupOpening(object sender, CancelEventArgs e)
        {
            this.oldIndex = this.DropDownListElement.SelectedIndex;
            // Cancel is set before the base handler runs, so the main list's own popup is refused
            // and only the suggestion popup is used.
            e.Cancel = true;
            base.element_PopupOpening(sender, e);
        }

        public event SearchChangedEventHandler SearchChanged;
        protected virtual void OnSearchChanged(SearchEventArgs e)
        {
            if (this.SearchChanged != null)
            {
                this.SearchChanged(this, e);
            }
        }

        /// <summary>
        /// Returning RadDropDownList's type name lets themes written for RadDropDownList style this
        /// subclass.
        /// </summary>
        public override string ThemeClassName
        {
            get { return typeof(RadDropDownList).FullName; }
        }
    }

    /// <summary>
    /// Carries the text to search for. The parameterless constructor leaves LookedUpString null.
    /// </summary>
    public class SearchEventArgs : EventArgs
    {
        private string lookedUpString;

        public SearchEventArgs()
        {
        }

        public SearchEventArgs(string lookedUpString)
        {
            this.lookedUpString = lookedUpString;
        }

        public string LookedUpString
        {
            get { return lookedUpString; }
        }
    }

    public delegate void SearchChangedEventHandler(object sender, SearchEventArgs e);
}
