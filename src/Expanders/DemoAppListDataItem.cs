/*
 * List data item with flags that mark a demo control as beta or CTP, or an example as new or
 * updated, plus a free-form example type string.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;

namespace  Telerik.QuickStart.WinControls.Expanders
{
    public class DemoAppListDataItem : RadListDataItem
    {
        #region Properties

        public bool BetaControl { get; set; }
        public bool CtpControl { get; set; }
        public bool NewExample { get; set;}
        public bool UpdatedExample { get; set; }
        public string ExampleType { get; set; }

        #endregion
    }
}
