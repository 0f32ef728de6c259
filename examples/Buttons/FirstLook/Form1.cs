/*
 * Counts presses from three kinds of button through one shared Click handler, which raises a
 * counter and rewrites the label through ExampleText.Presses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Examples.WinControls.Common.Helpers;
using Telerik.QuickStart.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.Examples.WinControls.Buttons.FirstLook
{
    /// <summary>
    /// A button, a toggle button and a repeat button; each press is counted in the label.
    /// </summary>
    public class Form1 : ExamplesForm
    {
        private RadButton radButton1;
        private RadToggleButton radToggleButton1;
        private RadRepeatButton radRepeatButton1;
        private RadLabel radLabelClicks;
        /// <summary>
        /// Starts at zero to match the label's first text from Presses(0), and it only grows.
        /// </summary>
        private int clicks;

        public Form1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// All three buttons share one counter, so after one press the label reads "Pressed once"
        /// and after a second press on any button it reads "Pressed 2 times".
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            this.clicks++;
            this.radLabelClicks.Text = ExampleText.Presses(this.clicks);
        }

        private void InitializeComponent()
        {
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radToggleButton1 = new Telerik.WinControls.UI.RadToggleButton();
            this.radRepeatButton1 = new Telerik.WinControls.UI.RadRepeatButton();
            this.radLabelClicks = new Telerik.WinControls.UI.RadLabel();
            this.SuspendLayout();
            // 
            // radButton1
            // 
            this.radButton1.Location = new System.Drawing.Point(40, 40);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(140, 32);
            this.radButton1.Text = "Button";
            this.radButton1.Click += new System.EventHandler(this.Button_Click);
            // 
            // radToggleButton1
            // 
            this.radToggleButton1.Location = new System.Drawing.Point(40, 90);
            this.radToggleButton1.Name = "radToggleButton1";
            this.radToggleButton1.Size = new System.Drawing.Size(140, 32);
            this.radToggleButton1.Text = "Toggle Button";
            this.radToggleButton1.Click += new System.EventHandler(this.Button_Click);
            // 
            // radRepeatButton1
            // 
            this.radRepeatButton1.Location = new System.Drawing.Point(40, 140);
            this.radRepeatButton1.Name = "radRepeatButton1";
            this.radRepeatButton1.Size = new System.Drawing.Size(140, 32);
            this.radRepeatButton1.Text = "Repeat Button";
            this.radRepeatButton1.Click += new System.EventHandler(this.Button_Click);
            // 
            // radLabelClicks
            // 
            this.radLabelClicks.Location = new System.Drawing.Point(40, 190);
            this.radLabelClicks.Name = "radLabelClicks";
            this.radLabelClicks.Text = ExampleText.Presses(0);
            // 
            // Form1
            // 
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.radToggleButton1);
            this.Controls.Add(this.radRepeatButton1);
            this.Controls.Add(this.radLabelClicks);
            this.Name = "Form1";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }
    }
}
