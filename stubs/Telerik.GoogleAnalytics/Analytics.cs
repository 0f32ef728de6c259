// Stand-in for the control library's analytics: the monitor never uses the network; it writes
// each event it is given, with its category and data, as one line to standard output.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.GoogleAnalytics;

namespace Telerik.GoogleAnalytics
{
    public interface IPlatformInfoProvider
    {
        IDictionary<string, object> GetPlatformInfo();
    }

    public class GoogleAnalyticsMonitor
    {
        private readonly IPlatformInfoProvider platformInfoProvider;

        /// <summary>
        /// Only the platform info provider is kept; the measurement ID and API secret are ignored
        /// here, whereas the Google Analytics Measurement Protocol needs both to accept events.
        /// </summary>
        public GoogleAnalyticsMonitor(string measurementId, string apiSecret, IPlatformInfoProvider platformInfoProvider)
        {
            this.platformInfoProvider = platformInfoProvider;
        }

        public void SendPlatformMetaData()
        {
            this.TrackEvent("Platform", this.platformInfoProvider.GetPlatformInfo());
        }

        public void TrackEvent(string category, IDictionary<string, object> data)
        {
            string fields = string.Join(", ", data.Select(pair => pair.Key + "=" + pair.Value));
            Console.WriteLine("Analytics: " + category + " {" + fields + "}");
            Console.Out.Flush();
        }
    }
}

namespace Telerik.WinControls.Analytics
{
    public interface ITraceMonitor
    {
        void TrackAtomicFeature(string feature);

        void TrackError(string feature, Exception exception);

        void TrackFeatureCancel(string feature);

        void TrackFeatureStart(string feature);

        void TrackFeatureEnd(string feature);

        void TrackValue(string feature, long value);
    }

    public class WinFormsPlatformInfoProvider : IPlatformInfoProvider
    {
        public IDictionary<string, object> GetPlatformInfo()
        {
            return new Dictionary<string, object>
            {
                { "OS", Environment.OSVersion.VersionString },
                { "Runtime", Environment.Version.ToString() },
                { "Screen", Screen.PrimaryScreen.Bounds.Size.ToString() }
            };
        }
    }
}
