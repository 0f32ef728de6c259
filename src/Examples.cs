/*
 * Declares four enums for application states, navigation directions, expander sides and form
 * states. No behavior is attached to any of their values.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.Resources;
using System.Windows.Forms;

namespace Telerik.QuickStart.WinControls
{
    public enum ExampleAppState
    {
        Example,
        Search,
        Tiles
    }

    public enum ExamplesNavigationDirection
    {
        Forwards,
        Backwards,
        Stationary
    }

    public enum ExpanderOrientation
    {
        Left, 
        Right
    }

    public enum FormState
    {
        ControlsPanorama,
        SearchPanorama,
        Example
    }
}
