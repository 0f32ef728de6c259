/*
 * Produces the bitmap that a settings expander shows during animation, based on its parent's
 * FrontPanel. Each call redraws the settings and themes panels into a cache keyed by name whenever
 * they have a non-zero size. A snapshot taken while the panel is expanded therefore stays
 * available once the width reaches zero. The panel element also reads this cache directly.
 */
using System.Collections.Generic;
using Telerik.Examples.Common;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class CollapsiblePanelSettingsExpanderControlsContainer : CollapsiblePanelControlsContainer
    {
        #region Public Properties
        public Dictionary<string, Bitmap> PanelsImagesCache
        {
            get
            {
                return this.panelsImagesCache;
            }
        }
        #endregion

        /// <summary>
        /// Keyed by panel Name, so panels with equal names share one entry.
        /// </summary>
        private Dictionary<string, Bitmap> panelsImagesCache = new Dictionary<string, Bitmap>();

        #region Paint
        public override Bitmap ToBitmap()
        {
            // Assumes the parent is a CollapsiblePanelSettingsExpander. A disposed front panel is
            // handled as if there were none.
            CollapsiblePanelSettingsExpander collapsiblePanelSettingsExpander = this.Parent as CollapsiblePanelSettingsExpander;
            
            Control currentPanel = collapsiblePanelSettingsExpander.FrontPanel;
            if (currentPanel != null)
            {
                currentPanel = (currentPanel.IsDisposed) ? null : currentPanel;
            }

            // Chooses a starting image. At zero width with a cache entry, the cached snapshot is
            // used; at non-zero width, a blank bitmap of the current size is made. At zero width
            // with no entry, the width is reset to the default first, because a Bitmap needs a
            // positive width. Example: with Width 0, Height 200 and no entry, Width becomes
            // DefaultSize.Width and a blank bitmap of that width by 200 is made.
            Bitmap currentImage = null;

            // A disposed or missing front panel, or a missing cache entry, falls to the width
            // branches.
            if (this.Width == 0 && currentPanel != null && this.panelsImagesCache.ContainsKey(currentPanel.Name))
            {
                currentImage = this.panelsImagesCache[currentPanel.Name];
            }
            else if (this.Width != 0)
            {
                currentImage = new Bitmap(this.Width, this.Height);
            }
            else
            {
                this.Width = this.DefaultSize.Width;
                currentImage = new Bitmap(this.Width, this.Height);
            }

            // Refreshes the cache entry of each panel that currently has a drawable size. A
            // zero-sized panel keeps its older entry.
            if (collapsiblePanelSettingsExpander.SettingsPanel != null && collapsiblePanelSettingsExpander.SettingsPanel.Width != 0 && collapsiblePanelSettingsExpander.SettingsPanel.Height != 0
                && !collapsiblePanelSettingsExpander.SettingsPanel.IsDisposed)
            {
                Bitmap bitmap = new Bitmap(collapsiblePanelSettingsExpander.SettingsPanel.Size.Width, collapsiblePanelSettingsExpander.SettingsPanel.Size.Height);
                collapsiblePanelSettingsExpander.SettingsPanel.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                this.panelsImagesCache[collapsiblePanelSettingsExpander.SettingsPanel.Name] = bitmap;
            }

            if (collapsiblePanelSettingsExpander.ThemesPanel != null && collapsiblePanelSettingsExpander.ThemesPanel.Width != 0 && collapsiblePanelSettingsExpander.ThemesPanel.Height != 0
                && !collapsiblePanelSettingsExpander.ThemesPanel.IsDisposed)
            {
                Bitmap bitmap = new Bitmap(collapsiblePanelSettingsExpander.ThemesPanel.Size.Width, collapsiblePanelSettingsExpander.ThemesPanel.Size.Height);
                collapsiblePanelSettingsExpander.ThemesPanel.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                this.panelsImagesCache[collapsiblePanelSettingsExpander.ThemesPanel.Name] = bitmap;
            }

            // Without a front panel, the container itself is used. A cache entry takes precedence
            // over drawing and replaces the blank bitmap chosen above.
            Control panelToUse = currentPanel == null ? this : currentPanel;

            if (this.panelsImagesCache.ContainsKey(panelToUse.Name))
            {
                currentImage = this.panelsImagesCache[panelToUse.Name];
            }
            else
            {
                panelToUse.DrawToBitmap(currentImage, new Rectangle(Point.Empty, this.Size));
            }

            return currentImage;
        }
        #endregion
    }
}
