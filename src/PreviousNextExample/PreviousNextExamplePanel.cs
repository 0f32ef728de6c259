/*
 * Control that hosts a single PreviousNextExamplePanelElement, created with the control's child
 * items, and has a DPI-scaled default size.
 */
using System.Drawing;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;

namespace Telerik.QuickStart.WinControls.PreviousNextExample
{
    public class PreviousNextExamplePanel : RadControl
    {
        #region Properties

        public PreviousNextExamplePanelElement PreviousNextExamplePanelElement { get; private set; }
        
        #endregion

        #region Child Items creation

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);

            this.PreviousNextExamplePanelElement = new PreviousNextExamplePanelElement();
            // The element is created here, so the property stays null until the control builds its
            // child items.
            parent.Children.Add(this.PreviousNextExamplePanelElement);
        }
        #endregion

        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                // The base size is 80x30 at 100% scaling; for example, at 150% it becomes 120x45.
                return RadControl.GetDpiScaledSize(new System.Drawing.Size(80, 30));
            }
        }
    }
}
