/*
 * A small window with a label and a close button. ApplyTheme lets a caller theme the whole window,
 * and WireEvents attaches the close action.
 */
using Telerik.QuickStart.WinControls;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.Examples.WinControls.DemoApps.LaunchWindow
{
    /// <summary>
    /// The demo window the launcher opens. The launcher themes it with the example's theme.
    /// </summary>
    public class Form1 : ExamplesRadForm, ISupportThemeName
    {
        private RadLabel radLabelTitle;
        private RadButton radButtonClose;

        public Form1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// ApplyThemeToControlTree starts at this form, so the title label and the close button get
        /// the same named theme as the window.
        /// </summary>
        public void ApplyTheme(string themeName)
        {
            ThemeResolutionService.ApplyThemeToControlTree(this, themeName);
        }

        protected override void WireEvents()
        {
            this.radButtonClose.Click += (sender, e) => this.Close();
        }

        private void InitializeComponent()
        {
            this.radLabelTitle = new Telerik.WinControls.UI.RadLabel();
            this.radButtonClose = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // radLabelTitle
            // 
            this.radLabelTitle.Location = new System.Drawing.Point(30, 30);
            this.radLabelTitle.Name = "radLabelTitle";
            this.radLabelTitle.Text = "This window was opened by the launcher.";
            // 
            // radButtonClose
            // 
            this.radButtonClose.Location = new System.Drawing.Point(30, 80);
            this.radButtonClose.Name = "radButtonClose";
            this.radButtonClose.Size = new System.Drawing.Size(120, 30);
            this.radButtonClose.Text = "Close";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(420, 160);
            this.Controls.Add(this.radLabelTitle);
            this.Controls.Add(this.radButtonClose);
            this.Name = "Form1";
            this.Text = "Launch Window";
            this.ResumeLayout(false);
        }
    }
}
