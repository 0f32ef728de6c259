/*
 * Builds the header for the settings expander, capped at 39 pixels wide. It holds two toggle
 * buttons, named settingsButton and themesButton, that the expander control listens to. Each
 * button gets its icon twice: once as its own image, which the control later replaces with an
 * arrow or clears, and once as an overlay child that ignores the mouse, so the icon stays visible
 * whatever the button image is. When the panel expands to the left, ArrangeOverride stacks the two
 * buttons under the header button.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class CollapsiblePanelSettingsExpanderHeaderElement : QsfCollapsiblePanelHeaderElement
    {
        private LightVisualElement optionsButtonImage;
        private LightVisualElement themesButtonImage;

        #region Public Properties
        public CollapsiblePanelSettingsExpanderOptionsThemesButtonElement OptionsButton { get; private set; }
        public CollapsiblePanelSettingsExpanderOptionsThemesButtonElement ThemesButton { get; private set; }
        #endregion

        #region Creation
        protected override void InitializeFields()
        {
            base.InitializeFields();

            // Only the width is held, at 39. The zero height leaves the height uncapped.
            this.MaxSize = new System.Drawing.Size(39, 0);
        }
        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            //Settings Expander
            this.OptionsButton = new CollapsiblePanelSettingsExpanderOptionsThemesButtonElement();
            // The expander's ToggleStateChanging handler compares against this name, so both
            // strings must stay the same.
            this.OptionsButton.Name = "settingsButton";
            this.OptionsButton.ImagePrimitive.StretchHorizontally = true;
            this.OptionsButton.ImagePrimitive.StretchVertically = true;
            // Negative vertical margins let the image extend one pixel past the button's top and
            // bottom.
            this.OptionsButton.ImagePrimitive.Margin = new Padding(0, -1, 0, -1);
            this.OptionsButton.ButtonFillElement.NumberOfColors = 1;
            this.OptionsButton.Margin = new Padding(0, -1, 0, 0);            
            ((RadButtonItem)this.OptionsButton).Image = Properties.Resources.options_icon;

            this.optionsButtonImage = new LightVisualElement();
            this.optionsButtonImage.Image = Properties.Resources.options_icon;
            this.optionsButtonImage.StretchHorizontally = true;
            this.optionsButtonImage.StretchVertically = true;
            // ZIndex 10 draws the overlay above the button's own parts. Turning off mouse input
            // lets clicks pass through to the button underneath.
            this.optionsButtonImage.ZIndex = 10;
            this.optionsButtonImage.ShouldHandleMouseInput = false;
            this.OptionsButton.Children.Add(this.optionsButtonImage);

            //Themes Expander
            this.ThemesButton = new CollapsiblePanelSettingsExpanderOptionsThemesButtonElement();
            this.ThemesButton.Name = "themesButton";
            this.ThemesButton.ImagePrimitive.StretchHorizontally = true;
            this.ThemesButton.ImagePrimitive.StretchVertically = true;
            this.ThemesButton.ImagePrimitive.Margin = new Padding(0, -1, 0, -1);
            this.ThemesButton.ButtonFillElement.NumberOfColors = 1;
            this.ThemesButton.Margin = new Padding(0, -1, 0, 0);            
            ((RadButtonItem)this.ThemesButton).Image = Properties.Resources.themes_icon;

            this.themesButtonImage = new LightVisualElement();
            this.themesButtonImage.Image = Properties.Resources.themes_icon;
            this.themesButtonImage.StretchHorizontally = true;
            this.themesButtonImage.StretchVertically = true;
            this.themesButtonImage.ZIndex = 10;
            this.themesButtonImage.ShouldHandleMouseInput = false;
            this.ThemesButton.Children.Add(this.themesButtonImage);

            Utils.ColorizeElement(this.OptionsButton);
            Utils.ColorizeElement(this.ThemesButton);

            this.Children.Add(this.OptionsButton);
            this.Children.Add(this.ThemesButton);
            // The header button is fixed at 40 by 35. Its height is the vertical offset
            // ArrangeOverride uses for the first toggle.
            this.HeaderButtonElement.MinSize = this.HeaderButtonElement.MaxSize = new Size(40, 35);
        }
        /// <summary>
        /// For left expansion, each toggle is placed at x = -1, one pixel wider than the header,
        /// starting just below the header button. Example: with header button height 35 and options
        /// height 40, options go at y 35 and themes at y 75, both using the options button's
        /// desired height. Other directions keep the base arrangement.
        /// </summary>
        protected override SizeF ArrangeOverride(SizeF arrangeSize)
        {
            SizeF finalSize = base.ArrangeOverride(arrangeSize);
            if ((RadDirection)this.GetValue(CollapsiblePanelHeaderElement.ExpandDirectionProperty) == RadDirection.Left)
            {
                float yPos = this.HeaderButtonElement.Size.Height;
                this.OptionsButton.Arrange(new RectangleF(new PointF(-1, yPos), new SizeF(arrangeSize.Width + 1, this.OptionsButton.DesiredSize.Height)));
                yPos += this.OptionsButton.DesiredSize.Height;
                this.ThemesButton.Arrange(new RectangleF(new PointF(-1, yPos), new SizeF(arrangeSize.Width + 1, this.OptionsButton.DesiredSize.Height)));
            }
            return finalSize;
        }
        #endregion

        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(CollapsiblePanelHeaderElement);
            }
        }
    }
}
