/*
 * Dock panel holding the previous and next example buttons. It creates both, gives each its own
 * theme role, and docks previous to the left and next to the right.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using System.Windows.Forms;

namespace Telerik.QuickStart.WinControls.PreviousNextExample
{
    public class PreviousNextExamplePanelElement : DockLayoutPanel
    {
        #region Properties

        public PreviousNextExampleButtonElement PreviousButtonElement { get; private set; }
        public PreviousNextExampleButtonElement NextButtonElement { get; private set; }

        #endregion

        #region Methods

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.PreviousButtonElement = new PreviousNextExampleButtonElement();
            // The right margin leaves a 5-pixel gap between the two buttons.
            this.PreviousButtonElement.Margin = new Padding(0, 0, 5, 0);
            this.PreviousButtonElement.ThemeRole = "PreviousExampleButton";
            // The Tag values tell the buttons apart: false for previous, true for next.
            this.PreviousButtonElement.Tag = false;
            
            this.NextButtonElement = new PreviousNextExampleButtonElement();
            this.NextButtonElement.ThemeRole = "NextExampleButton";
            this.NextButtonElement.Tag = true;

            this.Children.Add(this.PreviousButtonElement);
            this.Children.Add(this.NextButtonElement);

            // Docking is set after both are added as children, so the panel lays them out at
            // opposite edges.
            DockLayoutPanel.SetDock(this.PreviousButtonElement, Dock.Left);
            DockLayoutPanel.SetDock(this.NextButtonElement, Dock.Right);
        }
                
        #endregion
    }
}
