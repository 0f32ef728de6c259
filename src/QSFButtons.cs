/*
 * Bit flags choosing buttons, combined with bitwise OR; None selects none.
 */
using System;

namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// Each value is one bit, so ChangeTheme | ControlSpy is 5.
    /// </summary>
    [Flags]
    public enum QSFButtons
    {
        None = 0,
        ChangeTheme = 1,
        StyleBuilder = 2,
        ControlSpy = 4,
        TransparentBackground = 8,
        /// <summary>
        /// 0x10 is 16, the next bit after 8.
        /// </summary>
        LoadTheme = 0x10,
    }
}
