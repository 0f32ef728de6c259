/*
 * A list element with 40-pixel items, kinetic scrolling and a scrollbar that is always hidden. It
 * creates DemoAppVisualListElement items and can be stepped one item at a time through
 * DoScrollList.
 */
using System;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls.CollapsiblePanel
{
    public class ControlsListElement : RadListElement
    {
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.ItemHeight = 40;
            this.EnableKineticScrolling = true;
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.Scroller.ScrollState = ScrollState.AlwaysHide;
        }

        protected override RadListVisualItem OnCreatingVisualListItem(RadListVisualItem item)
        {
            return new Telerik.QuickStart.WinControls.Expanders.DemoAppVisualListElement();
        }

        /// <summary>
        /// Selecting the current index again still raises OnSelectedIndexChanged, then returns true
        /// without calling the base method.
        /// </summary>
        protected override bool OnSelectedIndexChanging(int newIndex)
        {
            if (newIndex == this.SelectedIndex)
            {
                this.OnSelectedIndexChanged(newIndex);
                return true;
            }

            return base.OnSelectedIndexChanging(newIndex);
        }

        /// <summary>
        /// Moves VScrollBar by one ItemHeight, clamped at 0 going up and at Maximum - LargeChange
        /// going down. Example: with Maximum 500 and LargeChange 200, a Value of 280 moves down to
        /// min(320, 300) = 300, and a Value of 30 moves up to 0.
        /// </summary>
        public void DoScrollList(bool scrollUp)
        {
            if (scrollUp)
            {
                if (this.VScrollBar.Value >= this.ItemHeight)
                    this.VScrollBar.Value -= this.ItemHeight;
                else
                    this.VScrollBar.Value = 0;
            }
            else
            {
                if (this.VScrollBar.Value < this.VScrollBar.Maximum - this.VScrollBar.LargeChange)
                {
                    int value = this.VScrollBar.Value + this.ItemHeight;
                    value = Math.Min(value, this.VScrollBar.Maximum - this.VScrollBar.LargeChange);
                    this.VScrollBar.Value = value;
                }
            }
        }

        protected override System.Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadListElement);
            }
        }
    }
}
