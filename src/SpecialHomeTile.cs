/*
 * A home-screen tile with a vertical stack of link buttons docked at its bottom and, above them, a
 * stack holding a large headline, a subtitle and three bulleted feature lines. Each link button
 * opens a web page through Process.Start when clicked, and all of them share one look applied by
 * SetLightBlueButtons. The tile reports RadTileElement as its theme type, so it takes the styling
 * of ordinary tiles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using Telerik.QuickStart.WinControls.Properties;

namespace Telerik.QuickStart.WinControls
{
    public class SpecialHomeTile : RadTileElement
    {
        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadTileElement);
            }
        }

        /// <summary>
        /// One Font instance, shared by every button passed to SetLightBlueButtons.
        /// </summary>
        private Font buttonFont = new Font("Segoe UI", 9f, FontStyle.Bold);
        private Image bulletImage;

        public SpecialHomeTile()
        {
            #region Tile properties
            // A transparent back color lets whatever is behind the tile show through its children.
            this.BackColor = Color.Transparent;
            #endregion
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            // Read once here and shared as the bullet image of all three feature lines.
            bulletImage = Resources.bullet;

            // Holds the tile's two areas; the dock set at the end of this method decides where
            // each goes.
            DockLayoutPanel mainContentStack = new DockLayoutPanel();
            this.Children.Add(mainContentStack);

            #region Buttons Stack
            StackLayoutPanel buttonsStack = new StackLayoutPanel();
            // Vertical, so the link buttons stack one above another, each 10 px below the previous
            // one through the margin from SetLightBlueButtons.
            buttonsStack.Orientation = Orientation.Vertical;
            LightVisualElement whatsNewButton = new LightVisualElement();
            whatsNewButton.Text = "WHAT'S NEW";
            // Each button gets its own Click handler, which opens a different page.
            whatsNewButton.Click += new EventHandler(whatsnew_Click);
            this.SetLightBlueButtons(whatsNewButton);

            LightVisualElement onlineResources = new LightVisualElement();
            onlineResources.Text = "FORUMS";     
            onlineResources.Click += new EventHandler(forums_Click);
            this.SetLightBlueButtons(onlineResources);

            LightVisualElement helpButton = new LightVisualElement();
            helpButton.Text = "HELP";
            helpButton.Click += new EventHandler(help_Click);
            this.SetLightBlueButtons(helpButton);

            LightVisualElement purchaseButton = new LightVisualElement();
            purchaseButton.Text = "PURCHASE NOW";
            purchaseButton.Click += new EventHandler(purchaseNow_Click);
            this.SetLightBlueButtons(purchaseButton);
            // Set after the helper call, so this fill color replaces the shared one.
            purchaseButton.BackColor = Color.FromArgb(23, 74, 38);

            LightVisualElement resourcesWrapper = new LightVisualElement();
            resourcesWrapper.StretchVertically = false;
            resourcesWrapper.Children.Add(buttonsStack);
            buttonsStack.Children.Add(whatsNewButton);
            buttonsStack.Children.Add(onlineResources);
            buttonsStack.Children.Add(helpButton);
            

            #endregion

            #region Right side content
            LightVisualElement rightSideContentPanel = new LightVisualElement();
            StackLayoutPanel stack = new StackLayoutPanel();
            stack.Orientation = Orientation.Vertical;
            rightSideContentPanel.Children.Add(stack);

            LightVisualElement q2Text = new LightVisualElement();
            q2Text.Text = "110";
            // With compatible rendering off, the text is drawn through TextRenderer rather than
            // Graphics.DrawString.
            q2Text.UseCompatibleTextRendering = false;
            q2Text.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            q2Text.ForeColor = Color.FromArgb(55, 155, 83);
            // The large light font makes this line the tile's headline, centered by the alignment
            // set above.
            q2Text.Font = new Font("Segoe UI Light", 54f, FontStyle.Regular);
            stack.Children.Add(q2Text);

            LightVisualElement subTitle = new LightVisualElement();
            subTitle.Text = "CONTROLS THAT ENERGIZE YOUR APPS";
            // Wrapping lets the subtitle break across lines when the tile is narrower than the
            // text.
            subTitle.TextWrap = true;
            subTitle.Margin = new Padding(0, 0, 0, 10);
            subTitle.Font = new Font("Segoe UI", 10.5f, FontStyle.Regular);
            subTitle.ForeColor = Color.FromArgb(89, 89, 89);
            subTitle.TextAlignment = ContentAlignment.MiddleLeft;
            stack.Children.Add(subTitle);

            LightVisualElement item1 = new LightVisualElement();
            item1.Text = "Flexible Grids";
            item1.Image = bulletImage;
            // ImageBeforeText puts the bullet to the left of each feature line's text.
            item1.TextImageRelation = TextImageRelation.ImageBeforeText;
            item1.ForeColor = Color.FromArgb(89, 89, 89);
            item1.Font = new Font("Segoe UI", 10.5f, FontStyle.Regular);
            item1.ImageAlignment = ContentAlignment.MiddleLeft;
            item1.TextAlignment = ContentAlignment.MiddleLeft;
            stack.Children.Add(item1);

            LightVisualElement item2 = new LightVisualElement();
            item2.Text = "Rich charts";
            item2.Image = bulletImage;
            item2.TextImageRelation = TextImageRelation.ImageBeforeText;
            item2.ForeColor = Color.FromArgb(89, 89, 89);
            item2.Font = new Font("Segoe UI", 10.5f, FontStyle.Regular);
            item2.TextAlignment = ContentAlignment.MiddleLeft;
            item2.ImageAlignment = ContentAlignment.MiddleLeft;
            stack.Children.Add(item2);

            LightVisualElement item3 = new LightVisualElement();
            item3.Text = "Touch support";
            item3.Image = bulletImage;
            item3.TextImageRelation = TextImageRelation.ImageBeforeText;
            item3.ForeColor = Color.FromArgb(89, 89, 89);
            item3.Font = new Font("Segoe UI", 10.5f, FontStyle.Regular);
            item3.TextAlignment = ContentAlignment.MiddleLeft;
            item3.ImageAlignment = ContentAlignment.MiddleLeft;
            stack.Children.Add(item3);

            mainContentStack.Children.Add(buttonsStack);
            mainContentStack.Children.Add(rightSideContentPanel);
            // Docking the buttons to the bottom leaves the space above them for the right-side
            // panel.
            DockLayoutPanel.SetDock(buttonsStack, Dock.Bottom);
            #endregion
        }

        private void purchaseNow_Click(object sender, EventArgs e)
        {
            // Process.Start hands the address to the system, which opens it in the default
            // browser; the other three handlers work the same way with their own pages.
            System.Diagnostics.Process.Start("http://www.controls-vendor.example/purchase.aspx?utm_source=vs&utm_medium=dsk&utm_campaign=WFtrial");
        }

        private void help_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.controls-vendor.example/help/winforms/overview.html");
        }

        private void forums_Click(object sender, EventArgs e)
        {
             System.Diagnostics.Process.Start("http://www.controls-vendor.example/forums");
        }

        private void whatsnew_Click(object sender, EventArgs e)
        {
             System.Diagnostics.Process.Start("http://www.controls-vendor.example/products/winforms/whats-new.aspx");
        }

        #region Helpers       
        /// <summary>
        /// Shared look for every link button: solid fill, the bold font held in buttonFont, and 10 px
        /// spacing above each button.
        /// </summary>
        private void SetLightBlueButtons(LightVisualElement button)
        {
            button.BackColor = Color.FromArgb(128, 212, 38);
            button.DrawFill = true;
            button.GradientStyle = GradientStyles.Solid;
            button.Font = buttonFont;
            // The 12 px top and bottom padding sets each button's height around its text.
            button.Padding = new Padding(0, 12, 0, 12);
            button.Margin = new Padding(0, 10, 0, 0);
        }
        #endregion

    }
}
