namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// Marks an example that styles itself: it runs under Fluent and shows no Themes tab.
    /// </summary>
    public interface ICustomThemeExamplesForm
    {
    }
}
