using Telerik.QuickStart.WinControls;

namespace Telerik.Examples.WinControls.DemoApps.ExternalProgram
{
    /// <summary>
    /// Starts the demo program that is built beside the example browser.
    /// </summary>
    public class Form1 : ExternalProcessForm
    {
        protected override string GetExecutablePath()
        {
            return System.IO.Path.DirectorySeparatorChar + "ExternalDemo.exe";
        }
    }
}
