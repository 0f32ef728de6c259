/*
 * Adds an up element and a down element to the collapsible panel header, and
 * CollapsiblePanelControlsExpander listens to their Click events to scroll its list. Each button
 * type registers a ButtonItemStateManagerFactory once, in its static constructor, so these plain
 * LightVisualElements get button visual states. Each button also takes a minimum size of 50 by 35.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System;
using Telerik.WinControls.Styles;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class CollapsiblePanelControlsExpanderHeaderElement : QsfCollapsiblePanelHeaderElement
    {
        #region Public Properties
        public CollapsiblePanelControlsExpanderElementUpButton UpButton { get; private set; }
        public CollapsiblePanelControlsExpanderElementDownButton DownButton { get; private set; }
        #endregion

        #region Creation
        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            // These are created after the base children, so they come after the stock header parts
            // in Children order.
            this.UpButton = new CollapsiblePanelControlsExpanderElementUpButton();
            this.DownButton = new CollapsiblePanelControlsExpanderElementDownButton();

            this.Children.Add(this.UpButton);
            this.Children.Add(this.DownButton);
        }
        #endregion

        /// <summary>
        /// Themes treat this header as the stock CollapsiblePanelHeaderElement, so existing theme
        /// styles keep applying to it.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(CollapsiblePanelHeaderElement);
            }
        }
    }

    public class CollapsiblePanelControlsExpanderElementUpButton : LightVisualElement
    {
        static CollapsiblePanelControlsExpanderElementUpButton()
        {
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new ButtonItemStateManagerFactory(), typeof(CollapsiblePanelControlsExpanderElementUpButton));
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            this.MinSize = new System.Drawing.Size(50, 35);
        }
    }

    public class CollapsiblePanelControlsExpanderElementDownButton : LightVisualElement
    {
        static CollapsiblePanelControlsExpanderElementDownButton()
        {
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new ButtonItemStateManagerFactory(), typeof(CollapsiblePanelControlsExpanderElementDownButton));
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            this.MinSize = new System.Drawing.Size(50, 35);
        }
    }
}
