/*
 * Defines a two-value choice between vertical and horizontal orientation.
 */
namespace Telerik.QuickStart.WinControls
{
    public enum Orientations
    {
        Vertical, Horizontal
    }
}
