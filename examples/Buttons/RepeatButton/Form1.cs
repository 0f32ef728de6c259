/*
 * Keeps an integer that Step changes by a signed amount before it writes the value label: Up adds
 * 1, Down adds -1, and the reset button in the settings panel adds the negative of the current
 * value.
 */
using System;
using Telerik.QuickStart.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.Examples.WinControls.Buttons.RepeatButton
{
    /// <summary>
    /// Two repeat buttons that step a value up and down while they are held. The settings reset
    /// the value; their layout does not fit the settings panel, which Ctrl+Y reports.
    /// </summary>
    public class Form1 : ExamplesForm
    {
        private RadRepeatButton radRepeatButtonUp;
        private RadRepeatButton radRepeatButtonDown;
        private RadLabel radLabelValue;
        private RadButton radButtonReset;
        private RadLabel radLabelResetHint;
        private int value;

        public Form1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reset also goes through here with -value, so from 5 it adds -5 and the label reads
        /// "Value: 0".
        /// </summary>
        private void Step(int step)
        {
            this.value += step;
            this.radLabelValue.Text = "Value: " + this.value;
        }

        private void InitializeComponent()
        {
            this.radRepeatButtonUp = new Telerik.WinControls.UI.RadRepeatButton();
            this.radRepeatButtonDown = new Telerik.WinControls.UI.RadRepeatButton();
            this.radLabelValue = new Telerik.WinControls.UI.RadLabel();
            this.radButtonReset = new Telerik.WinControls.UI.RadButton();
            this.radLabelResetHint = new Telerik.WinControls.UI.RadLabel();
            this.SuspendLayout();
            // 
            // settingsPanel
            // 
            this.settingsPanel.Controls.Add(this.radButtonReset);
            this.settingsPanel.Controls.Add(this.radLabelResetHint);
            // 
            // radRepeatButtonUp
            // 
            this.radRepeatButtonUp.Location = new System.Drawing.Point(40, 40);
            this.radRepeatButtonUp.Name = "radRepeatButtonUp";
            this.radRepeatButtonUp.Size = new System.Drawing.Size(120, 32);
            this.radRepeatButtonUp.Text = "Up";
            this.radRepeatButtonUp.Click += (sender, e) => this.Step(1);
            // 
            // radRepeatButtonDown
            // 
            this.radRepeatButtonDown.Location = new System.Drawing.Point(40, 80);
            this.radRepeatButtonDown.Name = "radRepeatButtonDown";
            this.radRepeatButtonDown.Size = new System.Drawing.Size(120, 32);
            this.radRepeatButtonDown.Text = "Down";
            this.radRepeatButtonDown.Click += (sender, e) => this.Step(-1);
            // 
            // radLabelValue
            // 
            this.radLabelValue.Location = new System.Drawing.Point(180, 60);
            this.radLabelValue.Name = "radLabelValue";
            this.radLabelValue.Text = "Value: 0";
            // 
            // radButtonReset
            // 
            this.radButtonReset.Location = new System.Drawing.Point(10, 10);
            this.radButtonReset.Name = "radButtonReset";
            this.radButtonReset.Size = new System.Drawing.Size(280, 28);
            this.radButtonReset.Text = "Reset the value to zero";
            this.radButtonReset.Click += (sender, e) => this.Step(-this.value);
            // 
            // radLabelResetHint
            // 
            this.radLabelResetHint.AutoSize = false;
            this.radLabelResetHint.Location = new System.Drawing.Point(10, 30);
            this.radLabelResetHint.Name = "radLabelResetHint";
            this.radLabelResetHint.Size = new System.Drawing.Size(200, 40);
            this.radLabelResetHint.Text = "Hold a button to repeat it.";
            // 
            // Form1
            // 
            this.Controls.Add(this.radRepeatButtonUp);
            this.Controls.Add(this.radRepeatButtonDown);
            this.Controls.Add(this.radLabelValue);
            this.Name = "Form1";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }
    }
}
