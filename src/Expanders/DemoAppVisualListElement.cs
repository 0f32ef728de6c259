/*
 * Visual list row that adds a badge image on its right edge. On every sync with its data it
 * chooses the badge from the data item's flags in the order CTP, beta, new, updated, and collapses
 * the badge when no flag is set.
 */
using System;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Drawing;
using Telerik.QuickStart.WinControls.Properties;

namespace Telerik.QuickStart.WinControls.Expanders
{
    public class DemoAppVisualListElement : RadListVisualItem
    {
        #region Fields

        private LightVisualElement betaCtpNewUpdated;

        #endregion

        #region Overrides

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            // The badge neither stretches nor fills the row; it sits middle-right, raised by its
            // -10 top margin and kept 13 pixels from the right edge.
            this.betaCtpNewUpdated = new LightVisualElement();
            this.betaCtpNewUpdated.StretchHorizontally = false;
            this.betaCtpNewUpdated.StretchVertically = false;
            this.betaCtpNewUpdated.Alignment = ContentAlignment.MiddleRight;
            this.betaCtpNewUpdated.Margin = new System.Windows.Forms.Padding(0, -10, 13, 0);
            this.betaCtpNewUpdated.Image = Resources.beta;
            this.Children.Add(this.betaCtpNewUpdated);
            // The -1 top padding shifts the row content up by one pixel.
            this.Padding = new System.Windows.Forms.Padding(0, -1, 0, 0);
        }

        public override void Synchronize()
        {
            base.Synchronize();
            // The data must be a DemoAppListDataItem; any other item makes the cast null and the
            // flag read throws.
            DemoAppListDataItem item = this.Data as DemoAppListDataItem;
            // Only the first flag that is set counts; for example, an item that is both beta and
            // new shows the beta image.
            if (item.CtpControl)
            {
                betaCtpNewUpdated.Image = Resources.ctp;
                betaCtpNewUpdated.Visibility = ElementVisibility.Visible;
            }
            else if (item.BetaControl)
            {
                betaCtpNewUpdated.Image = Resources.beta;
                betaCtpNewUpdated.Visibility = ElementVisibility.Visible;
            }
            else if (item.NewExample)
            {
                betaCtpNewUpdated.Image = Resources._new;
                betaCtpNewUpdated.Visibility = ElementVisibility.Visible;
            }
            else if (item.UpdatedExample)
            {
                betaCtpNewUpdated.Image = Resources.updated;
                betaCtpNewUpdated.Visibility = ElementVisibility.Visible;
            }
            else
            {
                // Collapsed takes no layout space, unlike Hidden.
                betaCtpNewUpdated.Visibility = ElementVisibility.Collapsed;
            }

        }

        protected override System.Type ThemeEffectiveType
        {
            get
            {
                // The row is styled as a plain RadListVisualItem by the theme.
                return typeof(RadListVisualItem);
            }
        }

        #endregion
    }
}
