/*
 * Expander element with a static column fixed at 40 px wide, holding a vertical stack of two
 * toggle buttons, and a sliding column that hosts a RadPanel container. The two buttons act as a
 * radio pair. Turning one on turns the other off, shows an arrow on the active one and brings its
 * matching panel to the front. Turning the active one off while the other is off is cancelled.
 * Panels are matched to buttons by name when they are added to the container.
 */
using System.Drawing;
using System.Windows.Forms;

using Telerik.QuickStart.WinControls.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
    public class SettingsExpanderElement : ExpanderElement
    {
        /// <summary>
        /// Vertical stack that holds the settings and themes toggle buttons inside the static
        /// column.
        /// </summary>
        private StackLayoutPanel settingsButtonsContainer;

        //settings Button
        private RadToggleButtonElement settingsButton;
        private LightVisualElement settingsButtonImage;

        //themes button
        private RadToggleButtonElement themesButton;
        private LightVisualElement themeButtonImage;

        //settings and themes
        private RadHostItem themesAndSettingsHost;
        /// <summary>
        /// WinForms panel that holds the settings and themes panels and is shown through
        /// themesAndSettingsHost.
        /// </summary>
        private RadPanel themesAndSettingsContainer;
        private RadPanel settingsPanel;
        private RadPanel themesPanel;

        public SettingsExpanderElement()
        {
            // The constructor uses fields set in CreateChildElements, so it relies on the base
            // constructor having already run that method.
            this.settingsButton.BorderElement.Visibility = ElementVisibility.Collapsed;
            this.settingsButton.ButtonFillElement.Visibility = ElementVisibility.Hidden;
            // Settings starts on. Its changed handler sets the arrow image and turns themes off;
            // no panel exists yet to bring forward.
            this.settingsButton.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.themesButton.BorderElement.Visibility = ElementVisibility.Collapsed;
            this.themesButton.ButtonFillElement.Visibility = ElementVisibility.Hidden;
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.staticColumn.MinSize = new Size(40, 0);
            // Equal MinSize and MaxSize widths fix the static column at exactly 40 px.
            this.staticColumn.MaxSize = new Size(40, 0);
            this. settingsButtonsContainer = new StackLayoutPanel();
            this.settingsButtonsContainer.Orientation = Orientation.Vertical;

            this.chevronAndContentHolder.Children.Add(this.settingsButtonsContainer);

            //settings button
            this.settingsButton = new RadToggleButtonElement();
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.ImagePrimitive.StretchHorizontally = true;
            this.settingsButton.ImagePrimitive.StretchVertically = true;
            // The negative vertical margin lets the arrow image extend 1 px past the button's top
            // and bottom.
            this.settingsButton.ImagePrimitive.Margin = new Padding(0, -1, 0, -1);
            this.settingsButton.ToggleStateChanged += new StateChangedEventHandler(settingsButton_ToggleStateChanged);
            this.settingsButton.ToggleStateChanging += new StateChangingEventHandler(settingsButton_ToggleStateChanging);
            this.settingsButtonImage = new LightVisualElement();
            this.settingsButtonImage.Image = Resources.options_icon; 
            this.settingsButtonImage.StretchHorizontally = true;
            this.settingsButtonImage.StretchVertically = true;
            // A high ZIndex draws the icon over the button's image primitive that holds the arrow,
            // and ignoring mouse input lets clicks reach the toggle button.
            this.settingsButtonImage.ZIndex = 10;
            this.settingsButtonImage.ShouldHandleMouseInput = false;
            this.settingsButton.Children.Add(this.settingsButtonImage);
            this.settingsButtonsContainer.Children.Add(this.settingsButton);

            //themes Button
            this.themesButton = new RadToggleButtonElement();
            this.themesButton.Name = "themesButton";
            this.themesButton.ImagePrimitive.StretchHorizontally = true;
            this.themesButton.ImagePrimitive.StretchVertically = true;
            this.themesButton.ImagePrimitive.Margin = new Padding(0, -1, 0, -1);
            this.themesButton.ToggleStateChanged += new StateChangedEventHandler(themesButton_ToggleStateChanged);
            this.themesButton.ToggleStateChanging += new StateChangingEventHandler(themesButton_ToggleStateChanging);
            this.themeButtonImage = new LightVisualElement();
            this.themeButtonImage.Image = Resources.themes_icon; 
            this.themeButtonImage.StretchHorizontally = true;
            this.themeButtonImage.StretchVertically = true;
            this.themeButtonImage.ZIndex = 10;
            this.themeButtonImage.ShouldHandleMouseInput = false;
            this.themesButton.Children.Add(this.themeButtonImage);
            this.settingsButtonsContainer.Children.Add(this.themesButton);

            Utils.ColorizeElement(this.settingsButton);

            Utils.ColorizeElement(this.themesButton);

            //settings and themes container
            this.themesAndSettingsContainer = new RadPanel();
            // Hiding the fill and zeroing the border width leaves the container with no background
            // or frame of its own.
            this.themesAndSettingsContainer.PanelElement.PanelFill.Visibility = ElementVisibility.Collapsed;
            this.themesAndSettingsContainer.PanelElement.PanelBorder.Width = 0;
            // Records the settings and themes panels as they are placed in this container.
            this.themesAndSettingsContainer.ControlAdded += new ControlEventHandler(settingPanel_ControlAdded);
            this.themesAndSettingsHost = new RadHostItem(this.themesAndSettingsContainer);
            this.slidingColumn.Children.Add(this.themesAndSettingsHost);

            // The cast expects the sliding column's parent to be a DockLayoutPanel. The column is
            // taken out of it, wrapped in its own RadControl, and put back through a RadHostItem
            // docked to the left.
            DockLayoutPanel parent = ((DockLayoutPanel)this.slidingColumn.Parent);
            parent.Children.Remove(this.slidingColumn);

            RadControl slidingColumnControl = new RadControl();
            slidingColumnControl.RootElement.Children.Add(this.slidingColumn);

            RadHostItem slidingColumnHost = new RadHostItem(slidingColumnControl);
            parent.Children.Add(slidingColumnHost);

            DockLayoutPanel.SetDock(slidingColumnHost, Dock.Left);
        }

        private void settingsButton_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            // Blocks turning settings off while themes is also off. Switching works only from the
            // other side: with settings on, clicking themes turns themes on, and that handler then
            // turns settings off, which passes this check.
            if (((sender as RadToggleButtonElement).Name == "settingsButton") && args.NewValue == Telerik.WinControls.Enumerations.ToggleState.Off && this.themesButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                args.Cancel = true;
            }
        }

        private void themesButton_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            if (((sender as RadToggleButtonElement).Name == "themesButton") && args.NewValue == Telerik.WinControls.Enumerations.ToggleState.Off && this.settingsButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                args.Cancel = true;
            }
        }

        /// <summary>
        /// Runs after the state has changed, so ToggleState already holds the new value.
        /// </summary>
        private void settingsButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (this.settingsButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                this.settingsButton.ImagePrimitive.Image = null;
            }

            if (this.settingsButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                this.settingsButton.ImagePrimitive.Image = Resources.active_tab_arrow_right;
                // Setting themes off here runs its handlers in turn. Themes' changing check passes
                // because settings is already on, and its changed handler clears the themes arrow.
                this.themesButton.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;                
                // The panel is null until a panel named "settingsPanel" has been added to the
                // container, so nothing is brought forward before that.
                if (this.settingsPanel != null)
                {
                    this.settingsPanel.BringToFront();
                }
            }
        }

        private void themesButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (this.themesButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                this.themesButton.ImagePrimitive.Image = null;          
            }

            if (this.themesButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                this.themesButton.ImagePrimitive.Image = Resources.active_tab_arrow_right;
                // This mirrors the settings handler: the settings arrow is cleared and the themes
                // panel is brought to the front of the container.
                this.settingsButton.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                if (this.themesPanel != null)
                {
                    this.themesPanel.BringToFront();
                }
            }
        }

        private void settingPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            // Panels are matched only by name; any other control is ignored, and a later panel
            // with the same name replaces the stored reference.
            if (e.Control.Name == "settingsPanel")
            {
                this.settingsPanel = (RadPanel)e.Control;
                return;
            }

            if (e.Control.Name == "themesPanel")
            {
                this.themesPanel = (RadPanel)e.Control;
            }
        }

        #region Settings And Themes Expander Properties
        public RadPanel ThemesAndSettingsContainer
        {
            get { return this.themesAndSettingsContainer; }
        }

        /// <summary>
        /// Null until a panel named "themesPanel" has been added to the container.
        /// </summary>
        public RadPanel ThemesPanel
        {
            get { return this.themesPanel; }
        }

        public RadPanel SettingsPanel
        {
            get { return this.settingsPanel; }
        }

        /// <summary>
        /// Returns the settings toggle button so the owner can read or change which panel is
        /// selected.
        /// </summary>
        public RadToggleButtonElement SettingsButton
        {
            get { return this.settingsButton; }
        }
        #endregion
    }

}
