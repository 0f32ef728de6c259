/*
 * Shows two buttons whose text colour is fixed through ForeColor in InitializeComponent; the form
 * adds no behaviour beyond this layout.
 */
using System.Drawing;
using Telerik.QuickStart.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.Examples.WinControls.Buttons.CustomTheme
{
    /// <summary>
    /// Buttons that set their own colours. The example keeps its own look, so it offers no
    /// themes and always runs under Fluent.
    /// </summary>
    public class Form1 : ExamplesForm, ICustomThemeExamplesForm
    {
        /// <summary>
        /// Each button's colour is set once at construction, and no code here changes it later.
        /// </summary>
        private RadButton radButtonOrange;
        private RadButton radButtonGreen;

        public Form1()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.radButtonOrange = new Telerik.WinControls.UI.RadButton();
            this.radButtonGreen = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // radButtonOrange
            // 
            this.radButtonOrange.ForeColor = System.Drawing.Color.DarkOrange;
            this.radButtonOrange.Location = new System.Drawing.Point(40, 40);
            this.radButtonOrange.Name = "radButtonOrange";
            this.radButtonOrange.Size = new System.Drawing.Size(160, 36);
            this.radButtonOrange.Text = "Orange text";
            // 
            // radButtonGreen
            // 
            this.radButtonGreen.ForeColor = System.Drawing.Color.SeaGreen;
            this.radButtonGreen.Location = new System.Drawing.Point(40, 90);
            this.radButtonGreen.Name = "radButtonGreen";
            this.radButtonGreen.Size = new System.Drawing.Size(160, 36);
            this.radButtonGreen.Text = "Green text";
            // 
            // Form1
            // 
            this.Controls.Add(this.radButtonOrange);
            this.Controls.Add(this.radButtonGreen);
            this.Name = "Form1";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }
    }
}
