namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// A screen of the main window that themes its own controls when it is shown or the
    /// application theme changes.
    /// </summary>
    public interface IThemableUserControl
    {
        void ApplyTheme(string themeName);
    }
}
