using Telerik.QuickStart.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.Examples.WinControls.GettingStarted.Overview
{
    /// <summary>
    /// A first page about the example browser itself. It belongs to no control, so it opens
    /// without a control screen and has no previous or next example.
    /// </summary>
    public class Form1 : ExamplesForm
    {
        private RadLabel radLabelOverview;

        public Form1()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.radLabelOverview = new Telerik.WinControls.UI.RadLabel();
            this.SuspendLayout();
            // 
            // radLabelOverview
            // 
            this.radLabelOverview.AutoSize = false;
            this.radLabelOverview.Location = new System.Drawing.Point(40, 40);
            this.radLabelOverview.Name = "radLabelOverview";
            this.radLabelOverview.Size = new System.Drawing.Size(420, 120);
            this.radLabelOverview.Text = "Pick a control in the navigation strip or on the All Controls screen to see its examples. Each example shows its description, its themes and settings, and its C# and VB source.";
            // 
            // Form1
            // 
            this.Controls.Add(this.radLabelOverview);
            this.Name = "Form1";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }
    }
}
