/*
 * Shows one button whose click calls the inherited RunProcess; GetExecutablePath supplies the
 * program's path.
 */
using Telerik.QuickStart.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.Examples.WinControls.DemoApps.ProcessExample
{
    /// <summary>
    /// A button that starts the demo program, or brings a running copy forward.
    /// </summary>
    public class Form1 : ExternalProcessExample
    {
        private RadButton radButtonRun;

        public Form1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The result is a leading separator and the file name, not a full path.
        /// </summary>
        protected override string GetExecutablePath()
        {
            return System.IO.Path.DirectorySeparatorChar + "ExternalDemo.exe";
        }

        private void InitializeComponent()
        {
            this.radButtonRun = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // radButtonRun
            // 
            this.radButtonRun.Location = new System.Drawing.Point(40, 40);
            this.radButtonRun.Name = "radButtonRun";
            this.radButtonRun.Size = new System.Drawing.Size(200, 36);
            this.radButtonRun.Text = "Run the demo program";
            this.radButtonRun.Click += (sender, e) => this.RunProcess();
            // 
            // Form1
            // 
            this.Controls.Add(this.radButtonRun);
            this.Name = "Form1";
            this.ResumeLayout(false);
        }
    }
}
