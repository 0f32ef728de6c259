/*
 * Builds the control's element tree around a single carousel element and exposes that element and
 * its Items for code and the designer. CreateChildItems creates the element, so CarouselElement is
 * null and Items throws until then. Pan gestures are enabled once the control has loaded.
 */
using System.Drawing;
using Telerik.WinControls;

namespace Telerik.QuickStart.WinControls
{
    public class RadCarousel : RadControl
    {
        private RadCarouselElement carouselElement;

        /// <summary>
        /// Content serialization makes the designer write out the element's properties rather than
        /// replace the instance.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RadCarouselElement CarouselElement
        {
            get
            {
                return this.carouselElement;
            }
        }

        [RadNewItem("Item", false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Data")]
        public Telerik.WinControls.RadItemCollection Items
        {
            get
            {
                return carouselElement.Items;
            }
        }

        protected override void OnLoad(Size desiredSize)
        {
            base.OnLoad(desiredSize);
            // Enabled after base loading so that it applies to the fully built control.
            this.EnableGesture(Telerik.WinControls.GestureType.Pan);
        }


        protected override void CreateChildItems(RadElement parent)
        {

            this.carouselElement = new RadCarouselElement();
            parent.Children.Add(this.carouselElement);
        }
    }
}
