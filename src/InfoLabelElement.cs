using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Drawing;

namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// Wrapper label element for image with text.
    /// </summary>
    internal class InfoLabelElement : RadLabelElement
    {
        #region Fields

        private LightVisualElement infoImageElement;

        #endregion Fields

        #region Overrides

        /// <summary>
        /// The image element is added after the base children. The indent is applied to
        /// Children[2], which depends on the base element creating exactly two children first,
        /// and keeps that child's top margin.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.infoImageElement = new LightVisualElement();
            // The negative top margin lifts the icon 7 pixels above the text line.
            this.infoImageElement.Margin = new System.Windows.Forms.Padding(0, -7, 0, 0);            
            this.infoImageElement.StretchHorizontally = false;
            this.infoImageElement.StretchVertically = false;
            this.infoImageElement.ImageAlignment = ContentAlignment.TopLeft;
            this.Children.Add(this.infoImageElement);
            this.Children[2].Margin = new System.Windows.Forms.Padding(40, this.Children[2].Margin.Top, 0, 0);

        }
        #endregion Overrides

        #region Properties

        /// <summary>
        /// If a caller replaces this element, the new one is not added to Children and is not
        /// shown.
        /// </summary>
        public LightVisualElement InfoImageElement
        {
            get
            {
                return this.infoImageElement;
            }
            set
            {
                this.infoImageElement = value;
            }
        }

        #endregion Properties
    }
}
