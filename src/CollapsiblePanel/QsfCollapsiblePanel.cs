/*
 * Sets up the base control for these panels: slide animation, no header line, auto-size, a
 * stretched root and a transparent root fore colour. Themes are resolved by the
 * RadCollapsiblePanel class name, so stock theme styles still apply to the subclasses.
 */
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class QsfCollapsiblePanel : RadCollapsiblePanel
    {
        public QsfCollapsiblePanel()
        {
            this.ShowHeaderLine = false;
            this.AnimationType = CollapsiblePanelAnimationType.Slide;
        }

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);

            this.RootElement.ForeColor = Color.Transparent;
            this.AutoSize = true;
            this.RootElement.StretchHorizontally = true;
            this.RootElement.StretchVertically = true;
        }
        /// <summary>
        /// The expander subclasses override this to supply their own element types.
        /// </summary>
        protected override RadCollapsiblePanelElement CreateCollapsiblePanelElement()
        {
            return new QsfCollapsiblePanelElement(this);
        }

        public override string ThemeClassName
        {
            get
            {
                return typeof(RadCollapsiblePanel).FullName;
            }
        }
    }
}
