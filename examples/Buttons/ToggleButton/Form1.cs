/*
 * Keeps a label and the button's own text in step with the toggle state. WireEvents hooks the
 * button and both settings check boxes, and one handler reads ToggleState and rewrites both texts.
 * The Enabled check box starts checked, which matches a button that has not been disabled.
 */
using System;
using System.Windows.Forms;
using Telerik.QuickStart.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace Telerik.Examples.WinControls.Buttons.ToggleButton
{
    /// <summary>
    /// A toggle button whose state is shown in a label. The settings turn the button on or off
    /// and let its text follow the state.
    /// </summary>
    public class Form1 : ExamplesForm
    {
        private RadToggleButton radToggleButton1;
        private RadLabel radLabelState;
        private RadCheckBox radCheckBoxEnabled;
        private RadCheckBox radCheckBoxStateText;

        public Form1()
        {
            this.InitializeComponent();
        }

        protected override void WireEvents()
        {
            this.radToggleButton1.ToggleStateChanged += this.RadToggleButton1_ToggleStateChanged;
            this.radCheckBoxEnabled.ToggleStateChanged += (sender, e) => this.radToggleButton1.Enabled = this.radCheckBoxEnabled.IsChecked;
            // The text check box reuses the button's handler because that handler reads the check
            // box itself, so ticking it relabels the button at once without changing the state.
            this.radCheckBoxStateText.ToggleStateChanged += this.RadToggleButton1_ToggleStateChanged;
        }

        private void RadToggleButton1_ToggleStateChanged(object sender, EventArgs e)
        {
            ToggleState state = this.radToggleButton1.ToggleState;
            this.radLabelState.Text = "State: " + state;
            // With the text option on, the button shows the state name, such as On; with it off,
            // the button returns to its fixed caption.
            this.radToggleButton1.Text = this.radCheckBoxStateText.IsChecked ? state.ToString() : "Toggle Button";
        }

        private void InitializeComponent()
        {
            this.radToggleButton1 = new Telerik.WinControls.UI.RadToggleButton();
            this.radLabelState = new Telerik.WinControls.UI.RadLabel();
            this.radCheckBoxEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxStateText = new Telerik.WinControls.UI.RadCheckBox();
            this.settingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingsPanel
            // 
            this.settingsPanel.Controls.Add(this.radCheckBoxEnabled);
            this.settingsPanel.Controls.Add(this.radCheckBoxStateText);
            // 
            // radToggleButton1
            // 
            this.radToggleButton1.Location = new System.Drawing.Point(40, 40);
            this.radToggleButton1.Name = "radToggleButton1";
            this.radToggleButton1.Size = new System.Drawing.Size(160, 36);
            this.radToggleButton1.Text = "Toggle Button";
            // 
            // radLabelState
            // 
            this.radLabelState.Location = new System.Drawing.Point(40, 90);
            this.radLabelState.Name = "radLabelState";
            this.radLabelState.Text = "State: Off";
            // 
            // radCheckBoxEnabled
            // 
            this.radCheckBoxEnabled.IsChecked = true;
            this.radCheckBoxEnabled.Location = new System.Drawing.Point(10, 10);
            this.radCheckBoxEnabled.Name = "radCheckBoxEnabled";
            this.radCheckBoxEnabled.Size = new System.Drawing.Size(200, 20);
            this.radCheckBoxEnabled.Text = "Enabled";
            // 
            // radCheckBoxStateText
            // 
            this.radCheckBoxStateText.Location = new System.Drawing.Point(10, 40);
            this.radCheckBoxStateText.Name = "radCheckBoxStateText";
            this.radCheckBoxStateText.Size = new System.Drawing.Size(200, 20);
            this.radCheckBoxStateText.Text = "Show the state as text";
            // 
            // Form1
            // 
            this.Controls.Add(this.radToggleButton1);
            this.Controls.Add(this.radLabelState);
            this.Name = "Form1";
            this.Size = new System.Drawing.Size(600, 400);
            this.settingsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
