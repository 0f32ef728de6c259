/*
 * Hosts two alternative content panels, settings and themes, stacked in the control and switched
 * by two toggle buttons in the header. The Changed handlers keep the buttons exclusive: turning
 * one On turns the other Off and brings its panel to the front. The Changing handlers refuse to
 * turn a button Off while the other is already Off, so one button stays On. FrontPanel records the
 * panel last brought forward, and the controls container and panel element read it when they need
 * a snapshot for animation. The panels come from outside through AddSettingsPanel and
 * AddThemesPanel.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

using Telerik.WinControls.Enumerations;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class CollapsiblePanelSettingsExpander : QsfCollapsiblePanel
    {
        #region Public Properties
        /// <summary>
        /// Backing field for FrontPanel. It is null until FrontPanel is first read or
        /// BringPanelToFront sets it.
        /// </summary>
        RadPanel frontPanel = null;
        public RadPanel SettingsPanel { get; private set; }
        public RadPanel ThemesPanel { get; private set; }
        /// <summary>
        /// On first read this picks a panel: the themes panel if the options button is collapsed,
        /// otherwise the settings panel. Once set, the value is not recomputed here, so it changes
        /// only through BringPanelToFront. If the chosen panel has not been added yet, the result
        /// is null and the next read tries again.
        /// </summary>
        public RadPanel FrontPanel
        {
            get
            {
                if (this.frontPanel == null)
                {
                    bool isOptionsButtonCollapsed =
                        (((this.ElementTree.Control as RadCollapsiblePanel).CollapsiblePanelElement.HeaderElement as CollapsiblePanelSettingsExpanderHeaderElement).OptionsButton.Visibility ==  ElementVisibility.Collapsed);

                    if (isOptionsButtonCollapsed)
                    {
                        this.frontPanel = this.ThemesPanel;
                    }
                    else
                    {
                        this.frontPanel = this.SettingsPanel;
                    }
                }
                return this.frontPanel;
            }
        }
        #endregion

        #region Creation

        protected override RadCollapsiblePanelElement CreateCollapsiblePanelElement()
        {
            return new CollapsiblePanelSettingsExpanderElement(this);
        }

        protected override CollapsiblePanelControlsContainer CreateControlsContainer()
        {
            return new CollapsiblePanelSettingsExpanderControlsContainer();
        }

        /// <summary>
        /// A narrow default of 40 by 200, close to the 39-pixel width cap that the header element
        /// sets.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(40, 200);
            }
        }

        /// <summary>
        /// The header and its toggle buttons exist only after the base load, so the four handlers
        /// are subscribed here and removed in Dispose. All four fill colours are set to white,
        /// which gives the container a flat white background.
        /// </summary>
        protected override void OnLoad(System.Drawing.Size desiredSize)
        {
            base.OnLoad(desiredSize);
            CollapsiblePanelSettingsExpanderHeaderElement element =
                (((this.ElementTree.Control as RadCollapsiblePanel).CollapsiblePanelElement.HeaderElement as CollapsiblePanelSettingsExpanderHeaderElement));
            element.OptionsButton.ToggleStateChanging += new StateChangingEventHandler(this.OptionsButton_ToggleStateChanging);
            element.OptionsButton.ToggleStateChanged += new StateChangedEventHandler(this.OptionsButton_ToggleStateChanged);
            element.ThemesButton.ToggleStateChanging += new StateChangingEventHandler(this.ThemesButton_ToggleStateChanging);
            element.ThemesButton.ToggleStateChanged += new StateChangedEventHandler(this.ThemesButton_ToggleStateChanged);
            this.ControlsContainer.PanelElement.Fill.BackColor =
            this.ControlsContainer.PanelElement.Fill.BackColor2 =
            this.ControlsContainer.PanelElement.Fill.BackColor3 =
            this.ControlsContainer.PanelElement.Fill.BackColor4 =
                System.Drawing.Color.White;
        }
        /// <summary>
        /// Cancels turning the settings button Off while the themes button is also Off, so clicking
        /// the active button cannot leave both buttons Off. The Name check ties this handler to the
        /// button named settingsButton.
        /// </summary>
        private void OptionsButton_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            CollapsiblePanelSettingsExpanderHeaderElement element =
                ((this.ElementTree.Control as RadCollapsiblePanel).CollapsiblePanelElement.HeaderElement as CollapsiblePanelSettingsExpanderHeaderElement);
            RadToggleButtonElement themesBtn = element.ThemesButton;
            if ((sender as RadToggleButtonElement).Name == "settingsButton" && args.NewValue == ToggleState.Off && themesBtn.ToggleState == ToggleState.Off)
            {
                args.Cancel = true;
            }
            return;
        }
        private void ThemesButton_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            CollapsiblePanelSettingsExpanderHeaderElement element =
                ((this.ElementTree.Control as RadCollapsiblePanel).CollapsiblePanelElement.HeaderElement as CollapsiblePanelSettingsExpanderHeaderElement);
            RadToggleButtonElement optionsBtn = element.OptionsButton;
            if ((sender as RadToggleButtonElement).Name == "themesButton" && args.NewValue == ToggleState.Off && optionsBtn.ToggleState == ToggleState.Off)
            {
                args.Cancel = true;
            }
        }
        /// <summary>
        /// Off clears the marker image. On shows the arrow, turns the themes button Off and raises
        /// the settings panel. Turning the themes button Off re-enters the themes Changing handler,
        /// which allows the change because this button is already On.
        /// </summary>
        private void OptionsButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            RadToggleButtonElement optionsBtn = (RadToggleButtonElement)sender;
            if (optionsBtn.ToggleState == ToggleState.Off)
            {
                optionsBtn.ImagePrimitive.Image = null;
            }
            if (optionsBtn.ToggleState == ToggleState.On)
            {
                optionsBtn.ImagePrimitive.Image = Properties.Resources.active_tab_arrow_right;
                CollapsiblePanelSettingsExpanderHeaderElement element =
                    ((this.ElementTree.Control as RadCollapsiblePanel).CollapsiblePanelElement.HeaderElement as CollapsiblePanelSettingsExpanderHeaderElement);
                element.ThemesButton.ToggleState = ToggleState.Off;
                if (this.SettingsPanel != null)
                {
                    this.BringPanelToFront(this.SettingsPanel);
                }
            }
            return;
        }
        /// <summary>
        /// Mirrors the options handler for the themes button and the themes panel.
        /// </summary>
        private void ThemesButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            RadToggleButtonElement themesBtn = (RadToggleButtonElement)sender;
            if (themesBtn.ToggleState == ToggleState.Off)
            {
                themesBtn.ImagePrimitive.Image = null;
            }
            if (themesBtn.ToggleState == ToggleState.On)
            {
                themesBtn.ImagePrimitive.Image = Properties.Resources.active_tab_arrow_right;
                CollapsiblePanelSettingsExpanderHeaderElement element =
                    ((this.ElementTree.Control as RadCollapsiblePanel).CollapsiblePanelElement.HeaderElement as CollapsiblePanelSettingsExpanderHeaderElement);
                element.OptionsButton.ToggleState = ToggleState.Off;
                if (this.ThemesPanel != null)
                {
                    this.BringPanelToFront(this.ThemesPanel);
                }
            }
            return;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CollapsiblePanelSettingsExpanderHeaderElement element =
                    ((this.ElementTree.Control as RadCollapsiblePanel).CollapsiblePanelElement.HeaderElement as CollapsiblePanelSettingsExpanderHeaderElement);
                element.OptionsButton.ToggleStateChanging -= this.OptionsButton_ToggleStateChanging;
                element.OptionsButton.ToggleStateChanged -= this.OptionsButton_ToggleStateChanged;
                element.ThemesButton.ToggleStateChanging -= this.ThemesButton_ToggleStateChanging;
                element.ThemesButton.ToggleStateChanged -= this.ThemesButton_ToggleStateChanged;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the panel as a child control and records it, but does not bring it forward. Until a
        /// toggle fires, which panel shows depends on the controls' z-order.
        /// </summary>
        public virtual void AddSettingsPanel(RadPanel settingsPanel)
        {
            this.Controls.Add(settingsPanel);
            this.SettingsPanel = settingsPanel;
        }

        public virtual void AddThemesPanel(RadPanel themesPanel)
        {
            this.Controls.Add(themesPanel);
            this.ThemesPanel = themesPanel;
        }

        /// <summary>
        /// Raises the panel in z-order and records it as FrontPanel, so later snapshots and
        /// ToBitmap use this panel.
        /// </summary>
        public virtual void BringPanelToFront(RadPanel panel)
        {
            panel.BringToFront();
            this.frontPanel = panel;
        }
        #endregion
    }
}
