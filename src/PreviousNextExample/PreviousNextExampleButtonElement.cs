/*
 * Light visual element used for the previous and next example buttons. It registers a state
 * manager for mouse hover and press states, and sets a 30x30 minimum size with the image drawn
 * unscaled at top centre.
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

namespace Telerik.QuickStart.WinControls.PreviousNextExample
{
    public class PreviousNextExampleButtonElement : LightVisualElement
    {
        static PreviousNextExampleButtonElement()
        {
            // Runs once per type, so every instance shares the MouseOver and MouseDown states.
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new PreviousNextExampleButtonStateManager(), typeof(PreviousNextExampleButtonElement));
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            this.MinSize = new Size(30, 30);

            // With ImageLayout.None the image keeps its own size; TopCenter places it at the top
            // middle.
            this.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ImageAlignment = ContentAlignment.TopCenter;

            // Stretching both ways lets the button fill the space its dock panel gives it.
            this.StretchHorizontally = this.StretchVertically = true;
        }
    }
}
