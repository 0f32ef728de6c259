namespace Telerik.QuickStart.WinControls
{
    using System.Windows.Forms;

    using Telerik.WinControls;
    using Telerik.WinControls.Layouts;
    using Telerik.WinControls.Primitives;
    using Telerik.WinControls.RenderObjects;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Layout panel intended for the carousel.
    /// </summary>
    public class RadCarouselLayout : LayoutPanel
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public RadCarouselLayout()
        {
        }
    }
}
