/*
 * Hosts an example's description in a WebBrowser and can animate a RadControl with a shrinking,
 * fading-in bounce. The constructor blanks the browser, writes an empty body, then reads an
 * embedded HTML resource and applies body styling before the content. ExampleTitle is read only
 * when InnerHtml is set, so a title assigned after construction does not change the existing page.
 * AnimateBubble keeps its running animations in the target's Tag so a repeated call can cancel
 * them first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Telerik.QuickStart.WinControls
{
    public partial class DescriptionPanel : UserControl
    {
        /// <summary>
        /// Stays null when the embedded bitmap resource is not found.
        /// </summary>
        private Image headerImage;

        [DefaultValue("")]
        public string ExampleTitle
        {
            get { return exampleTitle; }
            set { exampleTitle = value; }
        }

        private string exampleTitle;

        public string InnerHtml
        {
            // The title is concatenated unescaped; during construction it is still null, which
            // yields an empty heading div.
            set { webBrowser1.Document.Body.InnerHtml = "<div style='font-size:20px;color:#b94600;margin-bottom:13px;'>" + this.ExampleTitle + "</div>" + value; }
        }

        public string CssStyle
        {
            set { webBrowser1.Document.Body.Style = value; }
        }

        private String GetBackgroundImage()
        {
            // Resolved one directory above the executable's folder, not from embedded resources.
            String fullPath = System.IO.Path.Combine(Application.StartupPath, @"..\Images\DescriptionBackground.png");
            if (System.IO.File.Exists(fullPath))
            {
                return fullPath;
            }
            // An empty result leaves the CSS as url(''), so the background shows only its colour.
            return string.Empty;
        }
        
        private Size originalButton1Size = Size.Empty;
        private Size originalButton2Size = Size.Empty;
        private Size originalButton3Size = Size.Empty;

        public DescriptionPanel()
        {
            InitializeComponent();

            // Load new header image from resources
            System.Reflection.Assembly thisAssembly = System.Reflection.Assembly.GetAssembly(GetType());
            string imageName = "Telerik.QuickStart.WinControls.Resources.Images.description.bmp";
            System.IO.Stream stream = thisAssembly.GetManifestResourceStream(imageName);
            if (stream != null)
                headerImage = new Bitmap(stream);

            // Writing an empty body gives Document a Body element, which both the CssStyle and
            // InnerHtml setters dereference.
            webBrowser1.Navigate("about:blank");
            webBrowser1.Document.Write(@"<body></body>");

            string descriptionHTMLName = "Telerik.QuickStart.WinControls.Resources.Description.htm";

            stream = thisAssembly.GetManifestResourceStream(descriptionHTMLName);
            if (stream != null)
            {
                System.IO.StreamReader reader = new System.IO.StreamReader(stream);
                String innerHtml = reader.ReadToEnd();
                reader.Close();
                // The fixed 162px height with overflow-y:auto makes long descriptions scroll
                // inside the body.
                this.CssStyle = "margin:0;line-height: 19px; padding:30px 115px 0 30px;font-size: 13px; font-family: Arial;color:#017db1;background: #d1fcff url('" + this.GetBackgroundImage() + "') no-repeat; background-attachment:fixed;height:162px;overflow-y:auto;";
                this.InnerHtml = innerHtml;
            }

        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }


        /// <summary>
        /// If Tag is set, it must hold an AnimatedPropertySetting array of at least two entries, or
        /// the cast and indexing fail.
        /// </summary>
        private void AnimateBubble(RadControl targetControl, int delay, int horizOffset)
        {
            AnimatedPropertySetting[] targetSettings;
            if (targetControl.Tag != null)
            {
                targetSettings = (AnimatedPropertySetting[])targetControl.Tag;
                targetSettings[0].Cancel(targetControl.RootElement, false);
                targetSettings[1].Cancel(targetControl.RootElement, false);
            }

            float scaleFactor = 1.7f;

            Point endLocation = targetControl.Location;
            // Centers the enlarged start rectangle on the final one: width 100 scales to 170, so X
            // starts 35 pixels left, plus horizOffset.
            Point startLocation = new Point(endLocation.X - (int)(((targetControl.Size.Width * scaleFactor) - targetControl.Size.Width) / 2) + horizOffset, endLocation.Y - (int)(((targetControl.Size.Height * scaleFactor) - targetControl.Size.Height) / 2));

            Size startSize = new Size((int)(targetControl.Size.Width * scaleFactor), (int)(targetControl.Size.Height * scaleFactor));

            // Prepare size animation setting.
            AnimatedPropertySetting sizeSetting = new AnimatedPropertySetting(
                RootRadElement.ControlBoundsProperty, 
                new Rectangle(startLocation, startSize),
                new Rectangle(endLocation, targetControl.Size), 40, 6);
            sizeSetting.ApplyDelay = delay;
            sizeSetting.ApplyEasingType = RadEasingType.InBounce;
            sizeSetting.RemoveAfterApply = true;
            sizeSetting.SkipToEndValueOnReplace = true;
            sizeSetting.ApplyValue(targetControl.RootElement);

            // Prepare opacity animation setting.
            AnimatedPropertySetting opacitySetting = new AnimatedPropertySetting(
                VisualElement.OpacityProperty,
                .2d, 1d, 40, 6);
            opacitySetting.ApplyDelay = delay;
            opacitySetting.ApplyEasingType = RadEasingType.InBounce;
            opacitySetting.RemoveAfterApply = true;
            opacitySetting.SkipToEndValueOnReplace = true;
            opacitySetting.ApplyValue(targetControl.RootElement);

            // Stored so the next call on this control can cancel both animations before starting
            // new ones.
            targetControl.Tag = new AnimatedPropertySetting[] { sizeSetting, opacitySetting };
        }
    }
}
