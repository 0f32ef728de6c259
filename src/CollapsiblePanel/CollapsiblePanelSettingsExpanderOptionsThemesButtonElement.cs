/*
 * Defines the toggle button used for both header buttons. It is fixed at 41 by 40, has no border
 * thickness and is themed as a plain RadToggleButtonElement.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System;
using System.Windows.Forms;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class CollapsiblePanelSettingsExpanderOptionsThemesButtonElement : RadToggleButtonElement
    {
        protected override void InitializeFields()
        {
            base.InitializeFields();

            this.MinSize = this.MaxSize = new System.Drawing.Size(41, 40);
            this.BorderThickness = Padding.Empty;
        }
        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadToggleButtonElement);
            }
        }
    }
}
