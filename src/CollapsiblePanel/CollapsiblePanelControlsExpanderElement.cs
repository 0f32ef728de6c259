/*
 * Supplies the panel element for the controls expander. It keeps the base children, sets the
 * header text, and swaps in the header that carries the up and down buttons. ThemeEffectiveType
 * makes themes style it as a plain RadCollapsiblePanelElement.
 */
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.Examples.Common;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class CollapsiblePanelControlsExpanderElement : QsfCollapsiblePanelElement
    {
        public CollapsiblePanelControlsExpanderElement(RadCollapsiblePanel ownerControl)
            : base(ownerControl)
        {
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.HeaderText = "ALL CONTROLS";
        }

        protected override CollapsiblePanelHeaderElement CreateHeaderElement()
        {
            return new CollapsiblePanelControlsExpanderHeaderElement();
        }

        protected override System.Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadCollapsiblePanelElement);
            }
        }
    }
}
