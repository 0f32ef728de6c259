namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// The screens the main window switches between.
    /// </summary>
    public enum ApplicationStatus
    {
        Home,
        AllControls,
        SelectedControl,
        Example,
        Search
    }
}
