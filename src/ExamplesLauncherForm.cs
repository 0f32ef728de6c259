/*
 * Shows a launch tile for an example: a picture box that fills with an example.png screenshot
 * found through this type's namespace path, with a centered launch button image drawn over it. A
 * mouse-up anywhere on the box calls ShowForm, which finds the example's main form in the entry
 * assembly by swapping LaunchForm for Form1 in this type's full name, creates it, themes it and
 * shows it owned by this form. The formShow flag is set on show and cleared from FormClosed, so
 * non-Diagram examples have one open window at a time. CloseForm closes that window or asks an
 * ExternalProcessForm to end its process.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.QuickStart.WinControls.Properties;
using System.Drawing;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;
using System.Drawing.Drawing2D;


namespace Telerik.QuickStart.WinControls
{
    public class ExamplesLauncherForm : ExamplesForm
    {
        #region Private Members

        /// <summary>
        /// Latest window created by ShowForm; read by CloseForm and form_FormClosed, and exposed to
        /// subclasses through Form.
        /// </summary>
        private Form form;
        /// <summary>
        /// True while a window opened by ShowForm is still open; set just before Show and cleared
        /// when that window closes.
        /// </summary>
        private bool formShow;

        #endregion

        #region Constructors

        public ExamplesLauncherForm()
        {
            InitializeComponent();

            // The whole picture box acts as the launch button, so its context menu and zoom are
            // turned off and only mouse-up is handled.
            this.pictureBoxLaunchExample.ContextMenuEnabled = false;
            this.pictureBoxLaunchExample.ZoomProperties.AllowZoom = false;
            this.pictureBoxLaunchExample.MouseUp += new MouseEventHandler(buttonLaunch_MouseUp);

            // Segments of this type's full name give the screenshot folder; for example,
            // A.B.C.Grid.Sorting.LaunchForm splits into six segments.
            string[] namespaces = this.GetType().FullName.Split(new char[] { '.' });

            if (namespaces.Length < 3)
            {
                return;
            }

            string path = "";

            // Skips the first three segments and the last one, so the example above gives
            // Grid\Sorting; with four or fewer segments the path stays empty.
            for (int i = 3; i < namespaces.Length - 1; i++)
            {
                path = System.IO.Path.Combine(path, namespaces[i]);
            }

            // Result is StartupPath\WorkingPath\<path>\example.png. When the file is absent, the
            // designer layout with only the centered button is kept.
            string exampleImageFile = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(
                System.Windows.Forms.Application.StartupPath, Utils.WorkingPath), path), "example.png");

            if (System.IO.File.Exists(exampleImageFile))
            {
                Image image = Image.FromFile(exampleImageFile);
                // Docked to fill, so the screenshot covers the tile with the launch button
                // centered over it.
                this.pictureBoxLaunchExample.Dock = DockStyle.Fill;
                this.pictureBoxLaunchExample.Image = image;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Null until the first launch; afterwards it holds the most recently created window.
        /// </summary>
        protected Form Form
        {
            get
            {
                return this.form;
            }
        }

        #endregion

        #region Event Handlers

        private void buttonLaunch_MouseUp(object sender, MouseEventArgs e)
        {
            this.ShowForm();
        }

        #endregion

        #region protected methods

        protected virtual void ShowForm()
        {
            string[] namespaces = this.GetType().FullName.Split(new char[] { '.' });
            int namespacesLength = namespaces.Length;
            Type exampleMainForm = null;

            // Every occurrence of LaunchForm is replaced, e.g. A.B.Grid.LaunchForm becomes
            // A.B.Grid.Form1; if the entry assembly has no such type, the click does nothing.
            string exampleFormString = this.GetType().FullName.Replace("LaunchForm", "Form1");
            exampleMainForm = Utils.EntryAssembly.GetType(exampleFormString);

            if (exampleMainForm == null)
            {
                return;
            }

            // Diagram demos are found by the third-from-last name segment and get the theme
            // through a string constructor; without one the click does nothing. formShow does not
            // block them, so every click opens another window.
            if (namespaces[namespacesLength - 3] == "Diagram")
            {                
                if (exampleMainForm.GetConstructor(new System.Type[] { typeof(string) }) == null)
                {
                    return;
                }
                this.form = Activator.CreateInstance(exampleMainForm, new object[] { this.CurrentThemeName }) as System.Windows.Forms.Form;
            }
            else
            {
                // A second click while the window is open is ignored until form_FormClosed clears
                // the flag.
                if (this.formShow)
                {
                    return;
                }

                this.form = Activator.CreateInstance(exampleMainForm) as System.Windows.Forms.Form;

                // ExternalProcessForm reads ThemeName in its OnLoad to build process arguments, so
                // it must be set before Show. Other forms get the theme through
                // ISupportThemeName.ApplyTheme; forms with neither keep whatever theme they apply
                // themselves.
                ExternalProcessForm externalProcessForm = this.form as ExternalProcessForm;

                if (externalProcessForm != null)
                {
                    externalProcessForm.ThemeName = this.CurrentThemeName;
                }
                else
                {
                    ISupportThemeName themeSupportForm = this.form as ISupportThemeName;

                    if (themeSupportForm != null)
                    {
                        themeSupportForm.ApplyTheme(this.CurrentThemeName);
                    }
                }
            }

            // FormClosed is hooked before Show so the flag can be reset later; Show(this) makes
            // this form the owner.
            this.form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            this.formShow = true;
            this.form.Show(this);
        }

        /// <summary>
        /// An ExternalProcessForm closes itself after starting its process, so ending that process
        /// is all that is left. Other windows are closed only while visible.
        /// </summary>
        protected internal virtual void CloseForm()
        {
            ExternalProcessForm externalProcessForm = this.form as ExternalProcessForm;

            if (externalProcessForm != null)
            {
                externalProcessForm.CloseProcess();
                return;
            }

            if (this.form != null && this.form.Visible)
            {
                this.form.Close();
            }
        }

        /// <summary>
        /// Unhooks from the window held in form, which is the most recent one, and lets ShowForm
        /// open a new one.
        /// </summary>
        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.form.FormClosed -= form_FormClosed;
            this.formShow = false;
        }

        #endregion
        
        #region Windows Forms Designer generated code

        /// <summary>
        /// Tile that shows the screenshot as its Image, with ButtonImage drawn in a child element
        /// above it.
        /// </summary>
        protected ExamplesLauncherForm.TransperantPictureBox pictureBoxLaunchExample;

        /// <summary>
        /// Puts the tile at 248,99, sized 285x190, with the launch_btn resource centered. The later
        /// SetChildIndex call leaves settingsPanel in front of the tile.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxLaunchExample = new ExamplesLauncherForm.TransperantPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanel)).BeginInit();
            this.settingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLaunchExample)).BeginInit();
            this.SuspendLayout();

            this.pictureBoxLaunchExample.ButtonImage = global::Telerik.QuickStart.WinControls.Properties.Resources.launch_btn;
            this.pictureBoxLaunchExample.ImageLayout = Telerik.WinControls.UI.RadImageLayout.Center;
            this.pictureBoxLaunchExample.Location = new System.Drawing.Point(248, 99);
            this.pictureBoxLaunchExample.Name = "pictureBoxLaunchExample";
            this.pictureBoxLaunchExample.Size = new System.Drawing.Size(285, 190);
            this.pictureBoxLaunchExample.TabIndex = 4;
            this.pictureBoxLaunchExample.TabStop = false;

            this.Controls.Add(this.pictureBoxLaunchExample);
            // 
            // ExamplesLauncherForm
            // 
            this.Name = "ExamplesLauncherForm";
            this.Size = new System.Drawing.Size(1770, 1221);
            this.Controls.SetChildIndex(this.pictureBoxLaunchExample, 0);
            this.Controls.SetChildIndex(this.settingsPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanel)).EndInit();
            this.settingsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLaunchExample)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// RadPictureBox with one extra LightVisualElement layered inside its picture box element,
        /// used to draw a centered button image.
        /// </summary>
        protected class TransperantPictureBox : RadPictureBox
        {
            /// <summary>
            /// ButtonImage reads and writes buttonElement, so it relies on this method having run.
            /// The element is attached only when PictureBoxElement exists.
            /// </summary>
            protected override void CreateChildItems(RadElement parent)
            {
                base.CreateChildItems(parent);
                this.buttonElement = new LightVisualElement();
                this.buttonElement.ImageLayout = ImageLayout.Center;

                if(this.PictureBoxElement != null)
                {
                    this.PictureBoxElement.Children.Add(this.buttonElement);
                }
            }

            private LightVisualElement buttonElement;
            public Image ButtonImage
            {
                get
                {
                    return this.buttonElement.Image;
                }
                set
                {
                    this.buttonElement.Image = value;
                }
            }
        }
        #endregion
    }
}
