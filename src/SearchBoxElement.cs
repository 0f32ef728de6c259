/*
 * Drop-down element for the search box. It gives its text box the shared background color, skips
 * the filtering notice that removes items while the suggestion popup is hidden, and reports
 * RadDropDownListElement as its theme type so it is styled like a standard one.
 */
using System.Windows.Forms;

using Telerik.QuickStart.WinControls.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;


namespace Telerik.QuickStart.WinControls
{
    public class SearchBoxElement : RadDropDownListElement
    {
        public SearchBoxElement()
            : base()
        {
                this.TextBox.BackColor = Utils.BackgroundColor;     
        }

        public override void NotifyOwner(PopupEditorNotificationData notificationData)
        {
            // Only the pre-filter item removal is skipped, and only while suggestions are hidden;
            // every other notice reaches the base.
            if (notificationData.notificationContext == PopupEditorNotificationData.Context.RemoveItemsBeforeFiltering &&
                !this.AutoCompleteSuggest.DropDownList.IsPopupVisible)
            {
                return;
            }
            base.NotifyOwner(notificationData);
        }

        protected override System.Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadDropDownListElement);
            }
        }
    }
}
