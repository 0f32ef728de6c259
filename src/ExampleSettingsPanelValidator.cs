using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// Checks an example's settings panel against the layout the example screen gives it: every
    /// control must lie inside the panel's width of 240 scaled pixels and must not overlap another
    /// control. A control's place is taken in the panel's content, with the scroll offset taken back.
    /// </summary>
    public static class ExampleSettingsPanelValidator
    {
        private const int SettingsPanelWidth = 240;

        /// <summary>
        /// In a designer the result goes to Trace; otherwise a message box shows it.
        /// </summary>
        public static void ValidateSettingsPanel(RadScrollablePanel settingsPanel, bool isDesignTime)
        {
            int width = TelerikDpiHelper.ScaleInt(SettingsPanelWidth, settingsPanel.RootElement.DpiScaleFactor);
            List<string> errors = new List<string>();
            Control.ControlCollection controls = settingsPanel.PanelContainer.Controls;

            for (int i = 0; i < controls.Count; i++)
            {
                Control control = controls[i];
                int left = control.Left + settingsPanel.HorizontalScrollbar.Value;
                if (left < 0 || left + control.Width > width)
                {
                    errors.Add(string.Format("{0} does not fit in the panel's width of {1} pixels.", control.Name, width));
                }

                for (int j = i + 1; j < controls.Count; j++)
                {
                    if (control.Bounds.IntersectsWith(controls[j].Bounds))
                    {
                        errors.Add(string.Format("{0} overlaps {1}.", control.Name, controls[j].Name));
                    }
                }
            }

            string message = errors.Count == 0 ? "The settings panel is valid." : string.Join("\n", errors);
            if (isDesignTime)
            {
                Trace.WriteLine(message);
            }
            else
            {
                RadMessageBox.Show(message, "Settings panel validation");
            }
        }
    }
}
