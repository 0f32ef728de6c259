using Telerik.QuickStart.WinControls;

namespace Telerik.Examples.WinControls.DemoApps.HostedForm
{
    /// <summary>
    /// Loads the demo program's assembly and shows its Form1 inside the example.
    /// </summary>
    public class Form1 : ExternalExampleHostForm
    {
        protected override string GetExecutablePath()
        {
            return System.IO.Path.DirectorySeparatorChar + "ExternalDemo.exe";
        }
    }
}
