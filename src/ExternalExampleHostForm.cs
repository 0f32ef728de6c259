/*
 * Hosts an example that lives in a separate executable inside this panel. On load it resolves the
 * executable path from GetExecutablePath, loads the assembly and creates its main form by
 * reflection. The created form becomes a borderless child control, sized to the example screen
 * minus the settings width, docked to fill and themed down its whole control tree with ThemeName.
 * Subclasses supply the path, an optional entry type name and an optional ExampleName passed to a
 * string constructor. The constructor points the app domain's DataDirectory at a folder holding
 * the sample database when it finds one.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Reflection;
using System.IO;
using System.Threading;

namespace Telerik.QuickStart.WinControls
{
    public class ExternalExampleHostForm : ExamplesForm
    {
        #region Private Members
        /// <summary>
        /// Theme given to the hosted form and to every RadControl inside it; it has to be set
        /// before OnLoad runs.
        /// </summary>
        private string themeName;
        /// <summary>
        /// Assembly and string constructor of the last example loaded by ExractForm.
        /// </summary>
        private Assembly executable;
        private ConstructorInfo ctor;
        #endregion

        #region Constructors

        public ExternalExampleHostForm()
        {
            // Both candidate folders are relative to the calling assembly's folder. The second
            // check runs last, so if both hold Nwind.mdb the ..\DataSources folder wins.
            string currentDirecotry = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);

            string candidatePath = Path.GetFullPath(Path.Combine(currentDirecotry, @"..\..\Examples\DataSources"));
            const string DatbaseFileName = @"Nwind.mdb";
            if (File.Exists(Path.Combine(candidatePath, DatbaseFileName)))
            {
                // DataDirectory is the value substituted for |DataDirectory| in ADO.NET connection
                // strings, so example databases resolve to this folder.
                AppDomain.CurrentDomain.SetData("DataDirectory", candidatePath);
            }

            string olderSourcesDir = Path.GetFullPath(Path.Combine(currentDirecotry, @"..\DataSources"));
            if (File.Exists(Path.Combine(olderSourcesDir, DatbaseFileName)))
            {
                AppDomain.CurrentDomain.SetData("DataDirectory", olderSourcesDir);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Empty by default, which makes ExractForm use the parameterless constructor even when a
        /// string one exists.
        /// </summary>
        public virtual string ExampleName
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string ThemeName
        {
            get
            {
                return this.themeName;
            }
            set
            {
                this.themeName = value;
            }
        }

        protected virtual bool CanOpenMultipleInstances
        {
            get { return false; }
        }

        protected virtual string GetExecutablePath()
        {
            return string.Empty;
        }

        protected virtual string GetEntryPointAsString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Diagram executables get the theme name as their only argument.
        /// </summary>
        protected virtual string GetExternalProcessArguments(string excutablePath)
        {
            if (excutablePath.Contains("Diagram"))
            {
                return this.ThemeName;
            }
            return string.Empty;
        }

        #endregion

        /// <summary>
        /// Paths are appended to the application folder by plain concatenation, so
        /// GetExecutablePath must begin with a separator. The path is tried as given, then with
        /// ExamplesProjects inserted after \..\..\, e.g. \..\..\Demo\Demo.exe becomes
        /// \..\..\ExamplesProjects\Demo\Demo.exe. The error box appears only when both files are
        /// missing.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            string executablePath = this.GetExecutablePath();
            string  fullpath = string.Format("{0}{1}",Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), executablePath);

            if (File.Exists(fullpath))
            {
                // ExractForm returns true once the file exists, even when no form was created or
                // an exception was shown, so no second path is tried after that.
                if (this.ExractForm(fullpath))
                    return;

            }

            if (!executablePath.Contains("\\ExamplesProjects\\"))
            {
                executablePath = executablePath.Replace("\\..\\..\\", "\\..\\..\\ExamplesProjects\\");
            }

             fullpath = string.Format("{0}{1}", Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), executablePath);

            if (this.ExractForm(fullpath))
                return;
            
            RadMessageBox.Instance.ThemeName = this.CurrentThemeName;
            RadMessageBox.Show("Could not locate executable!\n" + fullpath, "Error!", MessageBoxButtons.OK, RadMessageIcon.Error);
        }

        /// <summary>
        /// Returns false only when the file does not exist.
        /// </summary>
        private bool ExractForm(string fullPath)
        {
            if (!File.Exists(fullPath))
            {
                return false;
            }

            try
            {
                this.executable = Assembly.LoadFile(fullPath);

                string[] namespaces = this.GetType().FullName.Split(new char[] { '.' });
                int namespacesLength = namespaces.Length;

                string entryPoint = this.GetEntryPointAsString();

                Type exampleMainForm = null;
                // Without an explicit entry point, the first exported type whose simple name
                // equals this host type's own name is used, whatever its namespace.
                if (string.IsNullOrEmpty(entryPoint))
                {
                    foreach (Type currentType in this.executable.GetExportedTypes())
                    {
                        if (currentType.Name == namespaces[namespacesLength - 1])
                        {
                            entryPoint = currentType.FullName;
                            exampleMainForm = currentType;
                            break;
                        }
                    }
                }

                // When nothing matches, nothing is created and the method still returns true.
                if (!string.IsNullOrEmpty(entryPoint))
                {
                    // Paired with StopWaiting at the end of this block and in the catch.
                    this.StartWaiting();

                    // A second lookup by full name; this is what sets exampleMainForm when the
                    // entry point came from GetEntryPointAsString.
                    foreach (Type currentType in this.executable.GetExportedTypes())
                    {
                        if (currentType.FullName == entryPoint)
                        {
                            exampleMainForm = currentType;
                            break;
                        }
                    }
                    Form form = null;

                    // The string constructor receives ExampleName only when both are present;
                    // otherwise the parameterless constructor is used.
                    this.ctor = exampleMainForm.GetConstructor(new Type[] { typeof(string) });
                    if (this.ctor != null && !string.IsNullOrEmpty(this.ExampleName))
                    {
                        form = this.executable.CreateInstance(entryPoint, false, System.Reflection.BindingFlags.CreateInstance, null, new string[] { this.ExampleName }, Thread.CurrentThread.CurrentCulture, null) as Form;
                    }
                    else
                    {
                        form = this.executable.CreateInstance(entryPoint) as Form;
                    }

                    // Rad forms lose their title bar and border so they sit flush inside the host,
                    // and they take the host's theme.
                    RadForm radform = form as RadForm;
                    if (radform != null)
                    {
                        radform.FormElement.TitleBar.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                        radform.FormBorderStyle = FormBorderStyle.None;
                        radform.ThemeName = this.themeName;
                    }

                    // Ribbon forms get a fixed 1400x720 size before docking, and their ribbon
                    // caption and first ribbon element are collapsed.
                    RadRibbonForm ribbonform = form as RadRibbonForm;
                    if (ribbonform != null)
                    {
                        form.Size = new System.Drawing.Size(1400, 720);

                        ribbonform.FormBorderStyle = FormBorderStyle.None;
                        ribbonform.FormElement.Border.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                        ribbonform.ThemeName = this.themeName;
                        ribbonform.RibbonBar.RibbonBarElement.RibbonCaption.Visibility = ElementVisibility.Collapsed;
                        ribbonform.RibbonBar.RibbonBarElement.Children[0].Visibility = ElementVisibility.Collapsed;
                    }

                    // A form must stop being top-level before it can be added to another control's
                    // Controls collection.
                    form.TopLevel = false;
                    form.Location = System.Drawing.Point.Empty;
                    MainForm mainForm = ApplicationStatesManager.Instance.MainForm;
                    int settingsWidth;

                    // The width reserved for settings is chosen by whether navigation is expanded;
                    // the host takes the remaining example screen width and its full height.
                    if (mainForm.ExampleScreen.IsNavigationExpanded)
                    {
                        settingsWidth = mainForm.ExampleScreen.GetSettingsCollapsedWidth(mainForm);
                    }
                    else
                    {
                        settingsWidth = mainForm.ExampleScreen.GetSettingsExpandedWidth(mainForm);
                    }
                    this.Width = mainForm.ExampleScreen.Size.Width - settingsWidth;
                    this.Height = mainForm.ExampleScreen.Height;
                    this.Controls.Add(form);
                    form.Show();
                    // Runs after Show, once the form's controls exist, and reaches RadControls at
                    // any depth.
                    this.ApplyThemeRecursively(form.Controls);

                    // Caption buttons are hidden and kept from acting on the form, because the
                    // form is now a child control rather than a window.
                    if (ribbonform != null)
                    {
                        ribbonform.RibbonBar.RibbonBarElement.RibbonCaption.SystemButtons.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                        ribbonform.RibbonBar.RibbonBarElement.RibbonCaption.CanManageOwnerForm = false;
                    }

                    form.Dock = DockStyle.Fill;

                    // On Windows 8 or lower, the form is scaled by the parent RadControl's DPI
                    // factor when that factor is not 1 by 1.
                    if (TelerikHelper.IsWindows8OrLower)
                    {
                        RadControl parentControl = this.Parent as RadControl;
                        if (parentControl !=null && parentControl.RootElement.DpiScaleFactor != new System.Drawing.SizeF(1f, 1f))
                        {
                            form.Scale(parentControl.RootElement.DpiScaleFactor);
                        }
                    }

                    this.StopWaiting();


                }
            }
            catch (Exception ex)
            {
                // Any failure stops the wait indicator and shows the message with its stack trace.
                // The method still returns true, so OnLoad shows no not-found box.
                this.StopWaiting();
                RadMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Message", MessageBoxButtons.OK);
            }


            return true;
        }

        /// <summary>
        /// Closes the hosted form found under the second child control, two levels down, when each
        /// level has at least one control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (Controls.Count > 1 && Controls[1].Controls.Count > 0 && Controls[1].Controls[0].Controls.Count > 0)
            {
                (this.Controls[1].Controls[0].Controls[0] as Form).Close();
            
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Depth first: every RadControl at any depth gets ThemeName, and its children are visited
        /// as well.
        /// </summary>
        private void ApplyThemeRecursively(System.Windows.Forms.Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                RadControl radControl = control as RadControl;
                if (radControl != null)
                {
                    radControl.ThemeName = this.ThemeName;
                }

                this.ApplyThemeRecursively(control.Controls);
            }
        }
    }
}
