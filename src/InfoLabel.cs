/*
 * Label control whose element is an InfoLabelElement. It exposes that element's image element as
 * InfoImage, for an icon in the upper-left corner.
 */
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Elements;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Styles;
using System.Drawing;
using Telerik.WinControls.Animation;
using System.Security.Permissions;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// Wrapper label for image with text.
    /// </summary>
    internal class InfoLabel : RadLabel
    { 
        #region Fields

        /// <summary>
        /// Assigned when the base asks for the label element; InfoImage depends on it.
        /// </summary>
        private InfoLabelElement infoLabelElement;

        #endregion Fields

        #region Methods

        protected override RadLabelElement CreateLabelElement()
        {
            // The instance is kept here as well as returned, which gives InfoImage direct access
            // to the image element.
            this.infoLabelElement = new InfoLabelElement();
            return this.infoLabelElement;
        }

        #endregion Methods

        /// <summary>
        /// Gets or sets the information icon in the upper left corner of RadLabel.
        /// </summary>
        [DefaultValue(null)]
        public Image InfoImage
        {
            get
            {
                // Reads and writes go through the element, so this property works only after the
                // element has been created.
                return this.infoLabelElement.InfoImageElement.Image;
            }
            set
            {
                this.infoLabelElement.InfoImageElement.Image = value;
            }
        }
    }
}
