/*
 * Supplies the element QsfCollapsiblePanel uses, with 15 animation frames at an interval of 10 and
 * a QsfCollapsiblePanelHeaderElement header. Theme lookups resolve as RadCollapsiblePanelElement.
 */
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class QsfCollapsiblePanelElement : RadCollapsiblePanelElement
    {
        public QsfCollapsiblePanelElement(RadCollapsiblePanel ownerControl)
            : base(ownerControl)
        {
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            this.AnimationInterval = 10;
            this.AnimationFrames = 15;
        }
        /// <summary>
        /// The expander elements override this to return their own header types.
        /// </summary>
        protected override CollapsiblePanelHeaderElement CreateHeaderElement()
        {
            return new QsfCollapsiblePanelHeaderElement();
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
