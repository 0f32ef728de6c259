/*
 * Replaces the stock title bar's element with one that paints a solid header band behind the bar's
 * contents and puts a logo image with a caption at the left of the bar's layout. ExamplesTitleBar
 * only swaps in the custom element through CreateTitleBarElement. Both the control and the element
 * report the stock title bar types to theming, so existing title bar themes style them unchanged.
 */
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Layouts;
using Telerik.WinControls;

namespace Telerik.QuickStart.WinControls
{
    public class ExamplesTitleBar : RadTitleBar
    {
        /// <summary>
        /// The base control calls this when it builds its element tree, and returning the subclass
        /// here is what brings in the custom children.
        /// </summary>
        protected override RadTitleBarElement CreateTitleBarElement()
        {
            return new ExamplesTitleBarElement();
        }

        /// <summary>
        /// Reporting the base type's name makes themes written for RadTitleBar match this subclass,
        /// instead of the control looking for a theme class under its own name.
        /// </summary>
        public override string ThemeClassName
        {
            get
            {
                return typeof(RadTitleBar).FullName;
            }
        }
    }

    internal class ExamplesTitleBarElement: RadTitleBarElement
    {
        LightVisualElement headerColumn;

        protected override void CreateChildElements()
        {      
            // Base children come first because the code below uses this.layout and IconPrimitive,
            // which exist only after the base call.
            base.CreateChildElements();

            headerColumn = new LightVisualElement();
            headerColumn.DrawFill = true;
            headerColumn.GradientStyle = GradientStyles.Solid;
            headerColumn.BackColor = Color.FromArgb(128,212,38);
            headerColumn.StretchVertically = true;
            headerColumn.StretchHorizontally = false;
            headerColumn.ShouldHandleMouseInput = false;
            headerColumn.Padding = new Padding(0, 0, 50, 0);
            headerColumn.BorderBoxStyle = BorderBoxStyle.FourBorders;
            headerColumn.BorderTopWidth = 0;
            headerColumn.BorderLeftWidth = 0;
            headerColumn.BorderRightWidth = 0;
            headerColumn.BorderBottomWidth = 1;
            headerColumn.DrawBorder = true;
            headerColumn.BorderBottomColor = Color.FromArgb(128, 194, 227);
            // A negative ZIndex keeps the band painted beneath the buttons and caption that share
            // this element.
            headerColumn.ZIndex = -1;
            this.Children.Add(headerColumn);

            StackLayoutElement brandLogoContainer = new StackLayoutElement();
            brandLogoContainer.Orientation = Orientation.Horizontal;
            brandLogoContainer.Padding = new Padding(66, 0, 0, 0);
            brandLogoContainer.ShouldHandleMouseInput = false;
            // Inserted at index 0 and docked left, so the logo sits ahead of the layout's existing
            // children.
            this.layout.Children.Insert(0, brandLogoContainer);
            DockLayoutPanel.SetDock(brandLogoContainer, Dock.Left);

            LightVisualElement logoImage = new LightVisualElement();
            logoImage.ShouldHandleMouseInput = false; 
            logoImage.Image = ResFinder.WinFormsLogoWithText;
            brandLogoContainer.Children.Insert(0,logoImage);

            TextPrimitive brandTextPrimitive = new TextPrimitive();
            brandTextPrimitive.ForeColor = Color.FromArgb(89, 89, 89);
            brandTextPrimitive.Font = new Font("Segoe UI", 16, FontStyle.Regular);
            // The negative left margin and 34 px top margin pull the caption back under the logo
            // image, so the two overlap rather than sit side by side.
            brandTextPrimitive.Margin = new Padding(-35, 34, 0, 0);
            brandTextPrimitive.Text = "Q2 2015 SP1";
            brandLogoContainer.Children.Insert(1, brandTextPrimitive);

            // Collapsed rather than hidden, so the icon also gives up its layout space to the
            // logo.
            this.IconPrimitive.Visibility = ElementVisibility.Collapsed;
        }

        protected override System.Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadTitleBarElement);
            }
        }
    }
}
