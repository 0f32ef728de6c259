/*
 * Form that acts only as a trigger: its OnLoad starts an external example executable, opens a URL
 * or brings a running copy forward, and then closes itself on every path. The launcher creates it,
 * sets ThemeName before showing it, and later calls CloseProcess, which ends the process kept from
 * the last Process.Start. ERP examples first need a high enough .NET Framework release value in
 * the registry. Diagram examples receive the theme name as their argument and start in a Bin462
 * folder.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Telerik.QuickStart.WinControls
{
    public class ExternalProcessForm : Form
    {
        #region Private Members
        private const string MissingNetMessage = ".NET Framework 4.5 could not be detected. Please install .NET Framework 4.5 or higher and try again";
        private const string NetFrameworkKeyName = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";
        private const string NetFrameworkValueName = "Release";
        private const int MinNetFrameworkRelease = 378389;
        private string themeName;
        /// <summary>
        /// Process started by OnLoad; null when none was started or after CloseProcess.
        /// </summary>
        private Process activeProcess;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region imports
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        #endregion

        public ExternalProcessForm()
        {
            InitializeComponent();
        }

        protected virtual string GetExecutablePath()
        {
            return string.Empty;
        }

        /// <summary>
        /// When true, a new process starts even if one with the same name is already running.
        /// </summary>
        protected virtual bool CanOpenMultipleInstances
        {
            get { return false; }
        }

        public virtual string ThemeName
        {
            get { return themeName; }
            set { themeName = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            string excutablePath = this.GetExecutablePath();
            if (excutablePath.Contains("http://"))
            {
                Process.Start(excutablePath);
                this.Close();
                return;
            }
            
            // Built by concatenation, so GetExecutablePath must begin with a separator.
            string fullpath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) +
                              excutablePath;

            // Only paths containing ERP are checked; on failure the message is shown and nothing
            // starts.
            if (excutablePath.Contains("ERP") && !IsTargetFrameworkSupported())
            {
                RadMessageBox.Show(MissingNetMessage);
                this.Close();
                return;
            }

            // Matched by file name without extension; a running copy found here is reused unless
            // CanOpenMultipleInstances is set.
            Process[] processes = Process.GetProcessesByName(
            Path.GetFileNameWithoutExtension(fullpath));

            if (processes.Length == 0 || this.CanOpenMultipleInstances)
            {
                if (File.Exists(fullpath))
                {
                    ProcessStartInfo processInfo = new ProcessStartInfo(fullpath);
                    processInfo.WorkingDirectory = Path.GetDirectoryName(fullpath);
                    processInfo.Arguments = this.GetExternalProcessArguments(excutablePath);

                    // Diagram executables run through the shell, with the working directory set to
                    // Bin462 four folders above the executable's folder instead of the
                    // executable's own folder.
                    if (excutablePath.Contains("Diagram"))
                    {
                        string diagramBinFilePath = Path.Combine(Path.GetDirectoryName(fullpath), @"..\..\..\..\Bin462");
                        processInfo.UseShellExecute = true;
                        processInfo.WorkingDirectory = Path.GetFullPath(diagramBinFilePath);
                    }

                    // Kept for CloseProcess; closing this form does not end the process.
                    this.activeProcess = Process.Start(processInfo);
                    this.Close();
                    return;
                }
                else
                {
                    // try to start from packed version
                    if (!excutablePath.Contains("\\ExamplesProjects\\"))
                    {
                        // Inserts ExamplesProjects after \..\..\, e.g. \..\..\Demo\Demo.exe
                        // becomes \..\..\ExamplesProjects\Demo\Demo.exe. A path that already
                        // contains it is checked unchanged.
                        excutablePath = excutablePath.Replace("\\..\\..\\", "\\..\\..\\ExamplesProjects\\");
                    }

                    fullpath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) +
                                       excutablePath;
                    if (File.Exists(fullpath))
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo(fullpath);
                        // This attempt turns shell execution off and uses no Diagram working
                        // folder, unlike the first one.
                        startInfo.UseShellExecute = false;
                        startInfo.WorkingDirectory = Path.GetDirectoryName(fullpath);
                        startInfo.Arguments = this.GetExternalProcessArguments(excutablePath);
                        this.activeProcess = Process.Start(startInfo);
                        this.Close();
                        return;
                    }
                    else
                    {
                        // The error box takes this form's theme.
                        RadMessageBox.Instance.ThemeName = this.ThemeName;
                        RadMessageBox.Show("Could not locate executable!", "Error!", MessageBoxButtons.OK, RadMessageIcon.Error);
                        this.Close();
                        return;
                    }
                }
            }
            else
            {
                // Already running: its main window is brought forward and no new process starts.
                SetForegroundWindow(processes[0].MainWindowHandle);
                this.Close();
            }
        }

        protected virtual string GetExternalProcessArguments(string excutablePath)
        {
            if (excutablePath.Contains("Diagram"))
            {
                return this.ThemeName; 
            }
            return string.Empty;
        }

        /// <summary>
        /// True only when the integer Release value under the NDP v4 Full key is at least
        /// MinNetFrameworkRelease. A missing key or value, or a non-numeric one, gives false. An empty machine
        /// name opens the local registry.
        /// </summary>
        private bool IsTargetFrameworkSupported()
        {
            using (RegistryKey hklm = Microsoft.Win32.RegistryKey.OpenRemoteBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, ""))
            using (RegistryKey ndpKey = hklm.OpenSubKey(NetFrameworkKeyName))
            {
                object releaseValue = ndpKey?.GetValue(NetFrameworkValueName);
                if (releaseValue == null)
                {
                    return false;
                }

                int release = 0;
                if (int.TryParse(releaseValue.ToString(), out release))
                {
                    return (release >= MinNetFrameworkRelease);
                }
            }
            return false;
        }

        /// <summary>
        /// Kills the kept process if it is still running. Any exception from the check or the kill
        /// is ignored, and the reference is cleared either way, so a repeat call does nothing.
        /// </summary>
        protected internal void CloseProcess()
        {
            try
            {
                if (this.activeProcess != null && !this.activeProcess.HasExited)
                {
                    this.activeProcess.Kill();
                }
            }
            catch (Exception)
            {

            }
            this.activeProcess = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ExternalProcessForm";
        }
    }
}
