namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// QSF state enumeration.
    /// </summary>
    public enum QSFStates
    {
        /// <summary>
        /// The category view state.
        /// </summary>
        CategoryView,
        /// <summary>
        /// The example view state.
        /// </summary>
        ExampleView,
    }
}
