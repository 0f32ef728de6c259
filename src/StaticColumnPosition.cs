/*
 * Names the two sides, left or right, where a static column sits.
 */
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
    public enum StaticColumnPosition
    {
        Left,
        Right
    }   
}
