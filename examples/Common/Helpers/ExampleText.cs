namespace Telerik.Examples.WinControls.Common.Helpers
{
    /// <summary>
    /// Texts shared by the examples.
    /// </summary>
    public static class ExampleText
    {
        public static string Presses(int count)
        {
            return count == 1 ? "Pressed once" : string.Format("Pressed {0} times", count);
        }
    }
}
