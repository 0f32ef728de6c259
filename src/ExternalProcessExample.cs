using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Runtime.InteropServices;

namespace Telerik.QuickStart.WinControls
{
    public class ExternalProcessExample : ExamplesForm
    {
        #region imports
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        #endregion

        public ExternalProcessExample()
        {
            this.InitializeComponent();
        }

        public static List<int> ActiveProcesses = new List<int>();

        public virtual void RunProcess()
        {
            string executablePath = GetExecutablePath();

            if (!executablePath.Contains("\\ExamplesProjects\\"))
            {
                executablePath = executablePath.Replace("\\..\\..\\", "\\..\\..\\ExamplesProjects\\");
            }
            string fullpath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) +
                              executablePath;

            // A URL is passed straight to Process.Start; the computed file path is not used for
            // it.
            if (this.GetExecutablePath().Contains("http://"))
            {
                System.Diagnostics.Process.Start(this.GetExecutablePath());
            }
            else
            {
            
		 // A running copy is found by file name without extension, e.g. Demo for ...\Demo.exe. Any
		 // process with that name counts, so this method starts no second copy.
		 System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(
				   Path.GetFileNameWithoutExtension(fullpath));

				if (processes.Length == 0)
				{
					if (File.Exists(fullpath))
					{
						// The working directory is the executable's own folder, so it finds files
						// stored beside it.
						System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fullpath) { WorkingDirectory=Path.GetDirectoryName(fullpath) });
					}
					else
					{
						// try to start from packed version
						executablePath = executablePath.Replace("\\..\\..\\ExamplesProjects\\", "\\..\\..\\");
						fullpath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) +
										   executablePath;
						if (File.Exists(fullpath))
						{
							System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fullpath) { WorkingDirectory = Path.GetDirectoryName(fullpath) });
						}
						else
						{
							RadMessageBox.Instance.ThemeName = CurrentThemeName;
							RadMessageBox.Show("Could not locate executable!", "Error!", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
						}
					}
				}
				else
				{
					// The first matching process's main window is brought forward instead.
					SetForegroundWindow(processes[0].MainWindowHandle);
				}
			}
        }

        protected virtual string GetExecutablePath()
        {
            return string.Empty;
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // ExternalProcessExample
            // 
            this.Name = "ExternalProcessExample";
            this.Size = new System.Drawing.Size(1242, 745);
            this.Controls.SetChildIndex(this.settingsPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
