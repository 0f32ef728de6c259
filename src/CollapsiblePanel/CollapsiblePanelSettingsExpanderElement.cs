/*
 * Supplies the panel element for the settings expander. It hides the header text and header line
 * and uses the options/themes header. During animated Collapse and Expand it sets the layout
 * element's image to a snapshot of the front panel, taken from the container's cache. When no
 * cache entry exists, ForceImageInitialization briefly expands the panel, lays it out and draws
 * it, then collapses it again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class CollapsiblePanelSettingsExpanderElement : QsfCollapsiblePanelElement
    {
        public CollapsiblePanelSettingsExpanderElement(RadCollapsiblePanel ownerControl)
            : base(ownerControl)
        {
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.ShowHeaderLine = false;
            this.HeaderElement.HeaderTextElement.Visibility = ElementVisibility.Collapsed;
            this.LayoutElement.ImagePrimitive.Margin = new Padding(2, 1, 0, 0);
        }

        protected override CollapsiblePanelHeaderElement CreateHeaderElement()
        {
            return new CollapsiblePanelSettingsExpanderHeaderElement();
        }

        protected override System.Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadCollapsiblePanelElement);
            }
        }
        /// <summary>
        /// The snapshot is set after the base call, and only when EnableAnimation is true.
        /// </summary>
        public override void Collapse()
        {
            base.Collapse();
            if (this.EnableAnimation)
            {
                this.LayoutElement.Image = this.GetCurrentPanelImage();
            }
        }

        public override void Expand()
        {
            base.Expand();
            if (this.EnableAnimation)
            {
                this.LayoutElement.Image = this.GetCurrentPanelImage();
            }
        }

        /// <summary>
        /// Reaches the expander and its container by casting the element tree's control. Both casts
        /// assume this element belongs to a CollapsiblePanelSettingsExpander that uses the custom
        /// container.
        /// </summary>
        protected virtual Image GetCurrentPanelImage()
        {
            RadPanel currentPanel = (this.ElementTree.Control as CollapsiblePanelSettingsExpander).FrontPanel;
            Bitmap currentPanelImage = null;
            Dictionary<string, Bitmap> panelsImagesCahce = ((this.ElementTree.Control as CollapsiblePanelSettingsExpander).ControlsContainer as CollapsiblePanelSettingsExpanderControlsContainer).PanelsImagesCache;
            if (panelsImagesCahce.ContainsKey(currentPanel.Name))
            {
                currentPanelImage = panelsImagesCahce[currentPanel.Name];
            }
            else
            {
                this.ForceImageInitialization(currentPanel, ref currentPanelImage);                
            }

            return currentPanelImage;
        }

        /// <summary>
        /// A zero-width panel cannot be drawn into a bitmap, so the element is expanded and laid
        /// out first to give the panel a real size. wasExpandedForImage makes sure the later
        /// Collapse undoes only an expansion made here. Example: width 0, so expand and lay out,
        /// draw the panel at its new size, then collapse and lay out again.
        /// </summary>
        private void ForceImageInitialization(RadPanel currentPanel, ref Bitmap currentImage)
        {
            bool wasExpandedForImage = false;
            if (currentPanel.Size.Width == 0)
            {
                this.Expand(true, true);

                wasExpandedForImage = true;
                this.ElementTree.Control.PerformLayout();
            }

            currentImage = new Bitmap(currentPanel.Size.Width, currentPanel.Size.Height);
            currentPanel.DrawToBitmap(currentImage, new Rectangle(Point.Empty, currentPanel.Size));
            if (wasExpandedForImage)
            {
                this.Collapse(true, true);
                this.ElementTree.Control.PerformLayout();
            }
        }
    }
}
