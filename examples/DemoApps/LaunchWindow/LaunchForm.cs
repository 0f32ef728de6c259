using Telerik.QuickStart.WinControls;

namespace Telerik.Examples.WinControls.DemoApps.LaunchWindow
{
    /// <summary>
    /// Shows the picture of the demo window; a click on it opens Form1 in a window of its own.
    /// </summary>
    public class LaunchForm : ExamplesLauncherForm
    {
    }
}
