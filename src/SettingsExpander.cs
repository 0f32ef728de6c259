/*
 * Expander control built on a SettingsExpanderElement. Any RadPanel named "settingsPanel" or
 * "themesPanel" that is added to it gets moved into the element's hosted container, where the
 * element records it by name. The public properties forward to that element.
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
    public class SettingsExpander : Expander
    {
        #region ctor and create elements
        public SettingsExpander()
        {
            
        }

        protected override ExpanderElement CreateExpanderElement()
        {
            return new SettingsExpanderElement();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Panels are left where they are at design time and while the control is disposing.
            if (this.DesignMode || this.Disposing) return;
            
            // Adding the panel to the container's Controls makes the container its parent, which
            // takes it out of this control.
            if (e.Control is RadPanel && e.Control.Name == "settingsPanel")
            {
                ((SettingsExpanderElement)this.ExpanderElement).ThemesAndSettingsContainer.Controls.Add(e.Control);
            }

            if (e.Control is RadPanel && e.Control.Name == "themesPanel")
            {
                ((SettingsExpanderElement)this.ExpanderElement).ThemesAndSettingsContainer.Controls.Add(e.Control);
            }
        }
        #endregion
             
        #region Settings And Themes Expander Properties
        /// <summary>
        /// These casts expect the element made by CreateExpanderElement; any other ExpanderElement
        /// would throw here.
        /// </summary>
        public RadPanel ThemesAndSettingsContainer
        {
            get {return ((SettingsExpanderElement)this.ExpanderElement).ThemesAndSettingsContainer;}
        }

        public RadPanel ThemesPanel
        {
            get { return ((SettingsExpanderElement)this.ExpanderElement).ThemesPanel; }
        }

        public RadPanel SettingsPanel
        {
            get { return ((SettingsExpanderElement)this.ExpanderElement).SettingsPanel; }
        }

        protected override Size DefaultSize
        {
            get
            {
                // Size used when the control is created without an explicit size: 200 by 200.
                return new Size(200, 200);
            }
        }
        #endregion
       
    }
}
