/*
 * A panel that paints a caption string and one line on top of its normal content, the caption in
 * ForeColor and the line in BorderColor. Changing StringToDraw or BorderColor invalidates the
 * panel, so OnPaint redraws with the new values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
    public class RadCustomPanel : RadPanel
    {
        #region Fields
        private string stringToDraw = string.Empty;
        private Color borderColor = Color.FromArgb(210, 210, 210);
        private Rectangle lineBounds = Rectangle.Empty;
        private IContainer components;
        #endregion

        #region Constructor
        public RadCustomPanel()
            : base()
        { 
            // The panel's base look comes from the theme registered under this name.
            this.ThemeName = "Examples";
            this.ForeColor = Color.FromArgb(200, 111, 61);
        }
        #endregion

        #region Properties
        [Category("Appearance")]
        [Description("Gets or sets the string which will be drawn")]
        [DefaultValue("")]
        [Browsable(true)]
        public string StringToDraw
        {
            get
            {
                return this.stringToDraw;
            }
            set
            {
                // Invalidates only when the text actually changes, avoiding needless repaints.
                if (stringToDraw != value)
                {
                    this.stringToDraw = value;
                    this.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the border color")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Color.Empty")]
        public Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                this.borderColor = value;
                this.Invalidate();
            }
        }

        public Rectangle LineBounds
        {
            get
            {
                // Computed on first read from the current Width and kept afterwards; assigning
                // Rectangle.Empty makes the next read compute it again.
                if (this.lineBounds == Rectangle.Empty)
                {
                    // For a 300 px wide panel this gives (10, 30, 290, 30), which OnPaint draws as
                    // a horizontal line at y = 30 from x = 10 to x = 290.
                    this.lineBounds = new Rectangle(10, 30, this.Width - 10, 30);
                }

                return this.lineBounds;
            }
            set
            {
                this.lineBounds = value;
            }
        }
        #endregion
       
        #region Methods
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first, so the caption and line are drawn over what RadPanel
            // paints.
            base.OnPaint(e);

            using (SolidBrush foreBrush = new SolidBrush(ForeColor))
            {
                // The caption goes into a 20 px high band starting at (10, 15), just above the
                // default line at y = 30.
                e.Graphics.DrawString(stringToDraw, Font, foreBrush, new Rectangle(10, 15, Width, 20));
            }

            using (Pen borderPen = new Pen(this.borderColor))
            {
                // The Width and Height of LineBounds are passed as the end point's coordinates,
                // not as a size.
                e.Graphics.DrawLine(borderPen, this.LineBounds.X, this.LineBounds.Y, this.LineBounds.Width, this.LineBounds.Height);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless InitializeComponent has created it, hence the check.
            if(disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose (disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion 
    }
}
