using Telerik.QuickStart.WinControls;

namespace Telerik.Examples.WinControls.DemoApps.ExternalProgram
{
    /// <summary>
    /// Shows the picture of the demo program; a click on it starts the program through Form1.
    /// </summary>
    public class LaunchForm : ExamplesLauncherForm
    {
    }
}
