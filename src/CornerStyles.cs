namespace Telerik.QuickStart.WinControls
{
    // Specifies the shape of the corners
    public enum CornerStyles
    {
        /// <summary>
        /// Rounded is 0, so an unset CornerStyles value means rounded corners.
        /// </summary>
        Rounded, Square
    }
}
