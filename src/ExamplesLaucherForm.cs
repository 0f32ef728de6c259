/*
 * Shows a preview image with a launch button over it, and on a click opens the example form that
 * this launcher stands for. The preview path comes from the namespace parts of the form's type
 * name. The form to open is the same full name with "LaunchForm" replaced by "Form1", looked up in
 * the entry assembly. Diagram, LayoutControl and some DocumentsProcessing forms get the theme name
 * through a string constructor, and the rest are built with the default constructor behind a flag
 * that blocks a second window until the first closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Permissions;


namespace Telerik.QuickStart.WinControls
{
    public class ExamplesLaucherForm : ExamplesForm
    {
        #region Fields

        private Form form;
        /// <summary>
        /// Set when a form is shown and cleared when that form closes.
        /// </summary>
        private bool formShow;

        #endregion Fields

        #region Protected Classes

        /// <summary>
        /// Control that draws its image at the top-left corner in a window created with the
        /// transparent extended style.
        /// </summary>
        protected class TransperantPictureBox : Control
        {
            #region Structures

            private const int WS_EX_TRANSPARENT = 0x00000020;

            #endregion Structures

            #region Fields

            private Image img;

            #endregion Fields

            #region Properties

            public Image Image
            {
                set 
                { 
                    this.img = value;
                    // Needs a non-null image, because the control's size is read from it.
                    this.Size = img.Size;
                    this.Invalidate();
                }
                get { return this.img; }
            }

            #endregion Properties

            #region Methods

            protected override void OnPaint(PaintEventArgs pe)
            {
                if (this.Image != null)
                {
                    pe.Graphics.DrawImage(this.Image, 0, 0);
                }
            }

            #endregion Methods

            #region Overrides

            protected override CreateParams CreateParams
            {
                get
                {
                    // Add the transparent extended style (WS_EX_TRANSPARENT) to this window.
                    CreateParams cp = base.CreateParams;
                    // CreateParams is read when the window handle is created, so the style applies
                    // from creation.
                    cp.ExStyle |= WS_EX_TRANSPARENT;
                    return cp;
                }
            }

            #endregion Overrides
        }

        #endregion

        #region Designer Fields

        protected PictureBox pictureBox;
        protected TransperantPictureBox pictureBoxLaunchExample;

        #endregion

        #region Constructor

        public ExamplesLaucherForm()
        {
            this.InitializeComponent();
            this.pictureBoxLaunchExample.MouseUp += new MouseEventHandler(buttonLaunch_MouseUp);
            this.pictureBox.MouseUp += new MouseEventHandler(buttonLaunch_MouseUp);

            // For example, a type A.B.C.Grid.Filtering.LaunchForm splits into six parts, and the
            // loop joins indices 3 and 4 into Grid\Filtering under the working path. With three or
            // four parts the path stays empty.
            string[] fullNameSplit = this.GetType().FullName.Split('.');

            if (fullNameSplit.Length < 3)
            {
                return;
            }

            string examplePath = "";
            for (int i = 3; i < fullNameSplit.Length - 1; i++)
            {
                examplePath = Path.Combine(examplePath, fullNameSplit[i]);
            }

            string workingDirectoryPath = Path.Combine(Path.Combine(Application.StartupPath, Utils.WorkingPath), examplePath);
            string thisExampleImagePath = Path.Combine(workingDirectoryPath, "example.png");
            if (File.Exists(thisExampleImagePath))
            {
                // The picture box is moved to the origin and resized to match the image, so the
                // whole preview shows.
                Image preview = Image.FromFile(thisExampleImagePath);
                this.pictureBox.Image = preview;
                this.pictureBox.Location = Point.Empty;
                this.pictureBox.Size = preview.Size;
            }
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Size pictureBoxSize = this.pictureBox.Size;
            // Centres the button over the preview. For example, a 285x190 preview at (236, 99)
            // with a 207x50 button puts the button at (236+39, 99+70) = (275, 169); the size is
            // set from the image only afterwards.
            this.pictureBoxLaunchExample.Location = new Point(this.pictureBox.Left + (pictureBoxSize.Width - this.pictureBoxLaunchExample.Size.Width) / 2, this.pictureBox.Top + (pictureBox.Size.Height - this.pictureBoxLaunchExample.Size.Height) / 2);
            this.pictureBoxLaunchExample.Size = this.pictureBoxLaunchExample.Image.Size;
        }

        private void buttonLaunch_MouseUp(object sender, MouseEventArgs e)
        {
            string[] splitNameSpace = this.GetType().FullName.Split('.');
            int namespaceLength = splitNameSpace.Length;

            Type type = null;
            // When no type of that name exists, the click does nothing.
            string exampleFormTypeName = this.GetType().FullName.Replace("LaunchForm", "Form1");
            type = Utils.EntryAssembly.GetType(exampleFormTypeName);
            if (type == null)
            {
                return;
            }

            // These examples get the theme name through a string constructor. They skip the
            // formShow guard, so each click can open another window. If no string constructor
            // exists, the click does nothing.
            if ((type.BaseType.Name == "ExternalProcessForm" && splitNameSpace[namespaceLength - 3] == "DocumentsProcessing") ||
                (splitNameSpace[namespaceLength - 3] == "Diagram" || splitNameSpace[namespaceLength - 3] == "LayoutControl"))
            {
                ConstructorInfo constructor = type.GetConstructor(new Type[] { typeof(string) });
                if (constructor == null)
                {
                    return;
                }
                this.form = Activator.CreateInstance(type, new object[] { this.CurrentThemeName }) as Form;
            }
            else
            {
                // Only default-constructed forms check this flag.
                if (this.formShow)
                {
                    return;
                }
                this.form = Activator.CreateInstance(type) as Form;
                ExternalProcessForm external = this.form as ExternalProcessForm;
                if (external != null)
                {
                    // Forms built with the default constructor get the theme through this property
                    // instead of a constructor argument.
                    external.ThemeName = this.CurrentThemeName;
                }
            }

            form.StartPosition = FormStartPosition.CenterScreen;
            // The handler detaches itself and clears the flag when the form closes.
            this.form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            this.formShow = true;
            this.form.Show(this);
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.form.FormClosed -= new FormClosedEventHandler(form_FormClosed);
            this.formShow = false;
        }

        /// <summary>
        /// Designer layout. Each child is set to index 0 in turn, so the last one, the launch
        /// button, ends on top of the preview.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBoxLaunchExample = new ExamplesLaucherForm.TransperantPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.themePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(236, 99);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(285, 190);
            this.pictureBox.TabIndex = 2;
            this.pictureBox.TabStop = false;
            // 
            // pictureBoxLaunchExample
            // 
            this.pictureBoxLaunchExample.Image = Telerik.QuickStart.WinControls.Properties.Resources.launch_btn;
            this.pictureBoxLaunchExample.Location = new System.Drawing.Point(283, 166);
            this.pictureBoxLaunchExample.Name = "pictureBoxLaunchExample";
            this.pictureBoxLaunchExample.Size = new System.Drawing.Size(207, 50);
            this.pictureBoxLaunchExample.TabIndex = 4;
            this.pictureBoxLaunchExample.TabStop = false;
            // 
            // ExamplesLaucherForm
            // 
            this.Controls.Add(this.pictureBoxLaunchExample);
            this.Controls.Add(this.pictureBox);
            this.Name = "ExamplesLaucherForm";
            this.Size = new System.Drawing.Size(1573, 798);
            this.Controls.SetChildIndex(this.settingsPanel, 0);
            this.Controls.SetChildIndex(this.themePanel, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.Controls.SetChildIndex(this.pictureBoxLaunchExample, 0);
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.themePanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
