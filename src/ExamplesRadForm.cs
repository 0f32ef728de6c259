/*
 * Base form for examples that, after loading and calling the WireEvents hook, applies the theme
 * from GetExampleDefaultTheme to its whole control tree.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
    public partial class ExamplesRadForm : RadForm
    {
        public ExamplesRadForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WireEvents();

            // Forms that implement ISupportThemeName are themed by their launcher instead.
            if (!(this is ISupportThemeName))
            {
                ThemeResolutionService.ApplyThemeToControlTree(this, this.GetExampleDefaultTheme());
            }
        }

        protected virtual string GetExampleDefaultTheme()
        {
            return Utils.QsfThemeName;
        }

        protected virtual void WireEvents()
        {
        }
    }
}
