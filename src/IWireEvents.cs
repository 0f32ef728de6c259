/*
 * Declares a one-method contract for types that attach their own event handlers when asked to.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Enumerations;

namespace Telerik.QuickStart.WinControls
{        
    internal interface IWireEvents
    {
        void WireEvents();
    }
}
