namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// An example window that is themed by whoever creates it instead of by its own OnLoad.
    /// </summary>
    public interface ISupportThemeName
    {
        void ApplyTheme(string themeName);
    }
}
