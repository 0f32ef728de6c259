/*
 * Orders controls by the short name of their runtime type with culture-sensitive comparison, so
 * controls of the same type compare equal.
 */
using System;
using System.Collections.Generic;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
    public class RadControlNameComparer : IComparer<RadControl>
    {
        #region IComparer<RadControl> Members

        public int Compare(RadControl x, RadControl y)
        {
            return x.GetType().Name.CompareTo(y.GetType().Name);
        }

        #endregion
    }
}
