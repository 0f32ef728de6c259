/*
 * Defines four side values: left, right, top and bottom, in that order.
 */
namespace Telerik.QuickStart.WinControls
{
    public enum Poles
    {
        Left, Right, Top, Bottom
    }
}
