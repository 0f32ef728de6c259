/*
 * Declares the panel's settings and the Win32 pieces used to turn a drag on the panel into a
 * resize of its form. ReleaseCapture, SendMessage and the hit-test codes are used by OnMouseMove.
 * Orientation and the two corner images drive painting. OnMouseMove also reads EnableResizing and
 * compares the pointer against downPoint, which is recorded on each press.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Telerik.QuickStart.WinControls
{
    public partial class ImagePanel : Panel
    {
        #region Native

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, int Msg, int wParam, IntPtr lParam);
        
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with one of these HT codes as wParam makes Windows treat the
        /// press as if it landed on that border or corner of the form.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 0x10;
        private const int HTBOTTOMRIGHT = 17;

        #endregion

        #region Public Properties

        [DefaultValue(Orientation.Horizontal)]
        [Localizable(true)]
        [Description("Panel orientation")]
        [Category("Appearance")]
        public Orientation Orientation
        {
            get
            {
                return this.orientation;
            }
            set
            {
                // The panel is repainted only on a real change, because the end caps and the
                // middle strip are laid out along the orientation.
                if (this.orientation != value)
                {
                    this.orientation = value;
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(null)]
        [Localizable(true)]
        [Description("Background left top image")]
        [Category("Appearance")]
        public virtual Image TopLeftImage
        {
            get
            {
                return topLeftImage;
            }
            set
            {
                // The image setters do not invalidate, so a new image appears only on the next
                // repaint.
                if (this.topLeftImage != value)
                {
                    this.topLeftImage = value;
                }
            }
        }

        [DefaultValue(null)]
        [Localizable(true)]
        [Description("Background right top image")]
        [Category("Appearance")]
        public virtual Image TopRightImage
        {
            get
            {
                return topRightImage;
            }
            set
            {
                if (this.topRightImage != value)
                {
                    this.topRightImage = value;
                }
            }
        }

        /// <summary>
        /// When false, OnMouseMove returns before changing the cursor or starting a resize.
        /// </summary>
        [DefaultValue(true)]
        public bool EnableResizing
        {
            get
            {
                return this.enableResizing;
            }
            set
            {
                this.enableResizing = value;
            }
        } 

        #endregion

        #region Protected methods

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The press point is stored so that OnMouseMove starts a resize only once the pointer
            // has moved away from where the button went down.
            this.downPoint = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Cursor.Current is restored after release, because OnMouseMove may have left a sizing
            // cursor in place.
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Fields
        
        /// <summary>
        /// Stays Point.Empty until the first press.
        /// </summary>
        Point downPoint = Point.Empty;
        private bool enableResizing = true;
        private Image topLeftImage;
        private Image topRightImage;
        private Orientation orientation;  
        #endregion
    }
}
