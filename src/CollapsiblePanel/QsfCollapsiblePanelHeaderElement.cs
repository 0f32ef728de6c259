/*
 * A header element whose only change is that it is themed as the stock
 * CollapsiblePanelHeaderElement. It serves as the shared base of both expander headers.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class QsfCollapsiblePanelHeaderElement : CollapsiblePanelHeaderElement
    {
        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(CollapsiblePanelHeaderElement);
            }
        }
    }
}
