/*
 * Draws one suggestion as two lines: green main text above grey description text, stacked
 * vertically inside the list item. The item's own text drawing is switched off, so only these two
 * child elements show. SearchBox fills MainText and DescriptionText while it formats each
 * suggestion.
 */
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
    public class SearchListVisualItem : RadListVisualItem
    {
        private StackLayoutElement stack;
        private LightVisualElement mainText;
        private LightVisualElement descriptionText;
        private Font textFont;

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.BackColor = Color.White;
            // Each item creates one font and both lines share it, so the main and description
            // lines match in size.
            this.textFont = new Font("Segoe UI", 9f, FontStyle.Regular);
            this.stack = new StackLayoutElement();
            this.mainText = new LightVisualElement();
            this.descriptionText = new LightVisualElement();

            this.mainText.ForeColor = Color.FromArgb(55, 155, 83);
            this.descriptionText.ForeColor = Color.FromArgb(137, 137, 137);
            // The children ignore mouse input, so hover and clicks land on the list item itself
            // and selection keeps working.
            this.mainText.ShouldHandleMouseInput = false;
            this.descriptionText.ShouldHandleMouseInput = false;
            this.stack.ShouldHandleMouseInput = false;
            this.mainText.TextAlignment = ContentAlignment.MiddleLeft;
            this.descriptionText.TextAlignment = ContentAlignment.MiddleLeft;
            this.mainText.Font = textFont;
            this.descriptionText.Font = textFont;
            this.stack.Children.Add(this.mainText);
           this.stack.Children.Add(this.descriptionText);
            this.stack.Orientation = Orientation.Vertical;
            this.Children.Add(this.stack);
            // Without this, the item would also paint its own Text on top of the two stacked
            // lines.
            this.DrawText = false;
        }

        public string MainText
        {
            get
            {
                return this.mainText.Text;
            }
            set
            {
                this.mainText.Text = value;
            }
        }

        public string DescriptionText
        {
            get
            {
                return this.descriptionText.Text;
            }
            set
            {
                this.descriptionText.Text = value;
            }
        }

        /// <summary>
        /// Reports the base list item type so list item theme styling applies to these rows.
        /// </summary>
        protected override System.Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadListVisualItem);
            }
        }
    }
}
