/*
 * Animates an element's fill colors and switches the host control's cursor whenever the element's
 * mouse-over state changes. CarouselMouseOverBehavior keeps only the RGB of its base color.
 * SetupInitialItemState makes a fill fully transparent and sets up a two-color 90-degree gradient.
 * OnPropertyChange then fades the second gradient color to a translucent lighter tint on enter,
 * and back to transparent on leave. CarouselItemCursorBehavior shows a hand cursor only over the
 * carousel's currently selected item.
 */
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

namespace Telerik.QuickStart.WinControls
{
    public class CarouselMouseOverBehavior : PropertyChangeBehavior
    {
        /// <summary>
        /// Supplies the RGB for every color the behavior applies; its alpha is always replaced with
        /// 0 or 70.
        /// </summary>
        private Color baseColor;
        public CarouselMouseOverBehavior(Color baseColor):
            base(RadElement.IsMouseOverProperty)
        {
            this.baseColor = baseColor;
        }

        public void SetupInitialItemState(FillPrimitive fill)
        {
            if (fill != null)
            {
                // FromArgb(0, baseColor) keeps the base RGB with alpha 0, so all four color slots
                // start fully transparent.
                this.SetStyleValue(fill, RadElement.BackColorProperty, Color.FromArgb(0, baseColor));
                this.SetStyleValue(fill, FillPrimitive.BackColor2Property, Color.FromArgb(0, baseColor));
                this.SetStyleValue(fill, FillPrimitive.BackColor3Property, Color.FromArgb(0, baseColor));
                this.SetStyleValue(fill, FillPrimitive.BackColor4Property, Color.FromArgb(0, baseColor));
                fill.GradientStyle = GradientStyles.Linear;
                fill.GradientAngle = 90;
                // With two colors only BackColor and BackColor2 take part in the gradient, the
                // same two that OnPropertyChange animates.
                fill.NumberOfColors = 2;
                fill.ZIndex = 5;
            }            
        }

        private void SetStyleValue(RadElement element, RadProperty property, object value)
        {
            PropertySetting setting = new PropertySetting(property, value);
            setting.ApplyValue(element);
        }

        public override void OnPropertyChange(RadElement element, RadPropertyChangedEventArgs e)
        {
            // Hover-enter targets: BackColor2 fades to a lightened base color at alpha 70, and
            // BackColor stays transparent, so only one end of the gradient lights up.
            AnimatedPropertySetting backColor2Setting = new AnimatedPropertySetting(FillPrimitive.BackColor2Property, Color.FromArgb(70, ControlPaint.Light(this.baseColor)), 10, 40);
            AnimatedPropertySetting backColorSetting = new AnimatedPropertySetting(RadElement.BackColorProperty, Color.FromArgb(0, this.baseColor), 10, 40);

            // On leave both end values are set back to alpha 0, so the tint fades out rather than
            // staying lit.
            if ((bool)e.NewValue == false)
            {
                backColor2Setting.EndValue = Color.FromArgb(0, baseColor);
                backColorSetting.EndValue = Color.FromArgb(0, baseColor);
            }
            backColor2Setting.ApplyValue(element);
            backColorSetting.ApplyValue(element);            
        }
    }

    public class CarouselItemCursorBehavior : PropertyChangeBehavior
    {
        private RadCarouselElement carousel;

        public CarouselItemCursorBehavior(RadCarouselElement carousel)
            : base(RadElement.IsMouseOverProperty)
        {
            this.carousel = carousel;
        }

        public override void OnPropertyChange(RadElement element, RadPropertyChangedEventArgs e)
        {
            // An element that is not in a tree has no control whose cursor could be set.
            if (element.ElementTree == null)
            {
                return;
            }
            if ((bool)e.NewValue == true)
            {
                // The bounds check comes before indexing, so a SelectedIndex of -1 or beyond
                // Items.Count cannot throw, and only the selected item gets the hand cursor.
                if (this.carousel.SelectedIndex >= 0 && this.carousel.SelectedIndex < carousel.Items.Count && this.carousel.Items[this.carousel.SelectedIndex] == element)
                {
                    element.ElementTree.Control.Cursor = Cursors.Hand;
                }
            }
            else
            {
                // Leaving any item resets the cursor, including items that never set it to a hand.
                element.ElementTree.Control.Cursor = Cursors.Default;
            }
        }
    }
}
