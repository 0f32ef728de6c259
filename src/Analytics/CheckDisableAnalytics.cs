using System.Configuration;

namespace Telerik.QuickStart.WinControls.Analytics.CheckDisableAnalytics
{
    /// <summary>
    /// The machine-wide opt-out: DisableAnalytics set to true in the appSettings of the program's
    /// own .config file turns analytics off for every user of the machine.
    /// </summary>
    public static class AnalyticsConfiguration
    {
        public const string DisableAnalyticsKey = "DisableAnalytics";

        public static bool IsAnalyticsGloballyDisabled()
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(Utils.EntryAssembly.Location);
            KeyValueConfigurationElement setting = configuration.AppSettings.Settings[DisableAnalyticsKey];
            bool disabled;
            return setting != null && bool.TryParse(setting.Value, out disabled) && disabled;
        }
    }
}
