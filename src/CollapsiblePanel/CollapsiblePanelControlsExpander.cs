/*
 * Builds a side panel that expands to the right and holds a ControlsList filling its container,
 * with a border on the left, top and bottom only. The list scrolls from three sources: the mouse
 * wheel while the panel has focus, and the up and down buttons of the header that
 * CollapsiblePanelControlsExpanderElement creates. Handlers are attached in OnLoad and detached in
 * Dispose. Both methods cast the header to CollapsiblePanelControlsExpanderHeaderElement, so they
 * depend on CreateCollapsiblePanelElement returning the custom element.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.Examples.Common;
using Telerik.QuickStart.WinControls.Expanders;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class CollapsiblePanelControlsExpander : QsfCollapsiblePanel
    {
        #region Public Properties
        public ControlsList ControlsList { get; private set; }
        #endregion

        #region Creation
        /// <summary>
        /// Runs after the base call, so PanelContainer and ControlsContainer already exist when the
        /// list is added and the border is styled.
        /// </summary>
        protected override void InitializeInternalContainer()
        {
            base.InitializeInternalContainer();

            this.ControlsList = this.CreateControlsListView();
            this.ControlsList.Dock = DockStyle.Fill;
            this.PanelContainer.Controls.Add(this.ControlsList);

            // The right edge gets zero width and a transparent colour, so only the left, top and
            // bottom edges are drawn, all in one shared colour.
            BorderPrimitive border = this.ControlsContainer.PanelElement.Border;
            border.BoxStyle = BorderBoxStyle.FourBorders;
            border.RightColor = Color.Transparent;
            border.RightWidth = 0;
            border.LeftColor =
            border.TopColor =
            border.BottomColor = Color.FromArgb(55, 155, 83);

            this.ExpandDirection = RadDirection.Right;
        }

        /// <summary>
        /// Without focus the wheel goes to the base handling. With focus, a positive Delta scrolls
        /// up and a zero or negative Delta scrolls down. Each event makes one DoScrollList step,
        /// whatever the size of Delta.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (!this.Focused)
            {
                base.OnMouseWheel(e);
                return;
            }

            if (e.Delta > 0)
                this.ControlsList.ControlsListElement.DoScrollList(true);
            else
                this.ControlsList.ControlsListElement.DoScrollList(false);
        }

        /// <summary>
        /// The header buttons exist only once the element tree is built, so the Click handlers are
        /// attached here rather than in a constructor.
        /// </summary>
        protected override void OnLoad(Size desiredSize)
        {
            base.OnLoad(desiredSize);
            CollapsiblePanelControlsExpanderHeaderElement element = this.CollapsiblePanelElement.HeaderElement as 
                CollapsiblePanelControlsExpanderHeaderElement;

            element.UpButton.Click += new EventHandler(UpButton_Click);
            element.DownButton.Click += new EventHandler(DownButton_Click);
        }
        protected virtual void DownButton_Click(object sender, EventArgs e)
        {
            this.ControlsList.ControlsListElement.DoScrollList(false);
        }

        protected virtual void UpButton_Click(object sender, EventArgs e)
        {
            this.ControlsList.ControlsListElement.DoScrollList(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CollapsiblePanelControlsExpanderHeaderElement element = this.CollapsiblePanelElement.HeaderElement as
                    CollapsiblePanelControlsExpanderHeaderElement;

                element.UpButton.Click -= UpButton_Click;
                element.DownButton.Click -= DownButton_Click;
            }

            base.Dispose(disposing);
        }
        #endregion

        protected virtual ControlsList CreateControlsListView()
        {
            return new ControlsList();
        }

        protected override RadCollapsiblePanelElement CreateCollapsiblePanelElement()
        {
            return new CollapsiblePanelControlsExpanderElement(this);
        }
    }
}
