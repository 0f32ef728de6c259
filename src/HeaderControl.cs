/*
 * Hosts a HeaderElement and re-raises its back button's click as the control's own
 * BackButtonClicked event, with the control as sender. CreateChildItems builds the element through
 * the virtual CreateHeaderElement, which also wires the back button, and Dispose removes that
 * subscription again.
 */
using System;
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Windows.Forms;

namespace Telerik.QuickStart.WinControls
{
    [ToolboxItem(true)]
    public class HeaderControl : RadControl
    {
        private HeaderElement hElement;
        protected override void CreateChildItems(RadElement parent)
        {
            this.hElement = this.CreateHeaderElement();
            parent.Children.Add(this.hElement);
        }
        /// <summary>
        /// An override that does not call this base version must wire BackButton itself, or
        /// BackButtonClicked is never raised.
        /// </summary>
        protected virtual HeaderElement CreateHeaderElement()
        {
            this.hElement = new HeaderElement();
            this.hElement.BackButton.Click += new EventHandler(this.BackButton_Click);
            return this.hElement;
        }
        private void BackButton_Click(object sender, EventArgs e)
        {
            this.OnBackButtonClicked(e);
        }
        public event EventHandler BackButtonClicked;
        protected virtual void OnBackButtonClicked(EventArgs e)
        {
            // With no subscribers the click is simply ignored.
            if (this.BackButtonClicked != null)
            { 
                this.BackButtonClicked(this, e);
            }
        }
        public HeaderElement HeaderElement
        {
            get
            {
                return this.hElement;
            }
        }
        public LightVisualElement Title
        {
            get
            {
                return this.HeaderElement.MainTitle;
            }
        }    

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                 // A new delegate for the same method and target compares equal, so this removes
                 // the handler added in CreateHeaderElement.
                 this.hElement.BackButton.Click -= new EventHandler(this.BackButton_Click);
            }

            base.Dispose(disposing);
        }
    }
}
