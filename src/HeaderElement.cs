/*
 * Builds a header row with a back button, a large bold title and a small tag element, all placed
 * in one dock layout panel. The children are created and styled once in CreateChildElements. The
 * three getters return those same instances, so the owner can set their text, images and
 * visibility.
 */
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
    public class HeaderElement : RadItem
    {
        private LightVisualElement backButton;
        private LightVisualElement mainTitle;
        private LightVisualElement betaCtpNew;
        private DockLayoutPanel horizontalContainer;

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            // The field is typed as LightVisualElement, so callers reach the back button only
            // through that base type.
            this.backButton          = new BackButton();
            this.mainTitle           = new LightVisualElement();
            this.betaCtpNew          = new LightVisualElement();            
            this.horizontalContainer = new DockLayoutPanel();
            
            //Back Button
            this.backButton.MinSize       = new Size(30, 0);
            this.backButton.ImageLayout   = ImageLayout.None;
            this.backButton.ImageAlignment = ContentAlignment.TopCenter;
            // The 50 px left margin sets the button in from the header's edge, and the 10 px right
            // margin keeps it apart from the title.
            this.backButton.Margin        = new Padding(50, 0, 10, 0);
			// Themes can style this element by the role name "BackButton" rather than by its type.
			this.backButton.ThemeRole     = "BackButton";

            // MainTitle
            this.mainTitle.TextImageRelation = TextImageRelation.ImageBeforeText;
            // The title's image and text are both left-aligned and the image comes first, so an
            // icon set later sits just before the words.
            this.mainTitle.ImageAlignment = ContentAlignment.MiddleLeft;
            this.mainTitle.TextAlignment = ContentAlignment.MiddleLeft;
            this.mainTitle.Font = new Font("Segoe UI", 26f, FontStyle.Bold);
            this.mainTitle.ForeColor = Color.FromArgb(64, 64, 64);

            // BetaCtpNew
            this.betaCtpNew.StretchHorizontally = false;
            // The element is not stretched either way, so it keeps its own size. BottomLeft
            // alignment and 2 px of bottom padding then place it low in its slot beside the title.
            this.betaCtpNew.StretchVertically = false;
            this.betaCtpNew.Alignment = ContentAlignment.BottomLeft;
            this.betaCtpNew.Padding = new Padding(0, 0, 0, 2);
            
            // Children go in left to right; only the back button is given an explicit dock, Left,
            // below.
            this.horizontalContainer.Children.Add(this.backButton);
            this.horizontalContainer.Children.Add(this.mainTitle);
            this.horizontalContainer.Children.Add(this.betaCtpNew);

            this.Children.Add(this.horizontalContainer);
            DockLayoutPanel.SetDock(this.backButton, Dock.Left);
            Utils.TextizeElement(this.mainTitle);

        }

        /// <summary>
        /// Returns the instance built in CreateChildElements, so the owner can set the tag's text
        /// or image.
        /// </summary>
        public LightVisualElement BetaCtpNewElement
        {
            get
            {
                return this.betaCtpNew;
            }
        }

        public LightVisualElement BackButton
        {
            get
            {
                return this.backButton;
            }
        }

        public LightVisualElement MainTitle
        {
            get
            {
                return mainTitle;
            }
        }
    }
}
