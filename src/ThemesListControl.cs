/*
 * A RadListControl that takes its theme styling from RadListControl and lets mouse-wheel messages
 * continue past it.
 */
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
    class ThemesListControl : RadListControl
    {
        public override string ThemeClassName
        {
            get
            {
                return typeof(RadListControl).FullName;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // Setting Handled back to false after the list scrolls lets Windows Forms pass the
            // wheel message on to default processing.
            if (e is HandledMouseEventArgs)
            {
                (e as HandledMouseEventArgs).Handled = false;
            }
        }
    }
}
