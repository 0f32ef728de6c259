/*
 * Implements ITraceMonitor by turning each dotted feature name into a category and an action and
 * sending them as events through a GoogleAnalyticsMonitor. Start and end calls form a pair:
 * TrackFeatureStart stores the local time under the action, and TrackFeatureEnd or
 * TrackFeatureCancel removes it, with the end call also sending the elapsed time. The tracker is
 * created in the constructor, before any tracking call can use it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.GoogleAnalytics;
using Telerik.WinControls.Analytics;

namespace Telerik.QuickStart.WinControls.Analytics
{
    public class QSFAnalitycsMonitor : ITraceMonitor
    {
        private GoogleAnalyticsMonitor tracker;
        /// <summary>
        /// Keyed by the action part alone; an entry exists only between a start and its end or
        /// cancel.
        /// </summary>
        private IDictionary<string, DateTime> featureTimings;

        public QSFAnalitycsMonitor()
        {
            this.CreateGoogleTracker();

            this.featureTimings = new Dictionary<string, DateTime>();
        }

        public void CreateGoogleTracker()
        {
            // Each call replaces the tracker, and platform metadata is sent at once after
            // creation.
            this.tracker = new GoogleAnalyticsMonitor("YOUR_MEASUREMENT_ID", "YOUR_API_SECRET", new WinFormsPlatformInfoProvider());
            this.tracker.SendPlatformMetaData();
        }

        public void TrackAtomicFeature(string feature)
        {
            string category;
            string eventAction;
            this.SplitFeatureName(feature, out category, out eventAction);

            Dictionary<string, object> eventData = new Dictionary<string, object>();
            // The action is both key and value: Grid.Sort Column sends category Grid with
            // {Sort_Column: Sort_Column}.
            eventData[eventAction] = eventAction;

            this.tracker.TrackEvent(category, eventData);
        }

        public void TrackError(string feature, Exception exception)
        {
            Dictionary<string, object> errorData = new Dictionary<string, object>();
            // Every error goes to category Error, keyed by the exception's type name, for example
            // {IOException: its message}.
            errorData[exception.GetType().Name] = exception.Message;

            this.tracker.TrackEvent("Error", errorData);
        }

        public void TrackFeatureCancel(string feature)
        {
            string category;
            string eventAction;
            this.SplitFeatureName(feature, out category, out eventAction);

            // clear the feature
            if (this.featureTimings.ContainsKey(eventAction))
            {
                this.featureTimings.Remove(eventAction);
            }

            // The cancel event is sent whether or not a start was pending; removing the entry
            // makes a later end send nothing.
            Dictionary<string, object> eventData = new Dictionary<string, object>();
            eventData[eventAction] = eventAction;

            this.tracker.TrackEvent(category, eventData);
        }

        public void TrackFeatureStart(string feature)
        {
            string category;
            string eventAction;
            this.SplitFeatureName(feature, out category, out eventAction);

            // store the timing for the feature
            if (!this.featureTimings.ContainsKey(eventAction))
            {
                this.featureTimings.Add(eventAction, DateTime.Now);
            }
            else
            {
                // A repeated start overwrites the earlier time, so the duration counts from the
                // latest start.
                this.featureTimings[eventAction] = DateTime.Now;
            }
        }

        public void TrackFeatureEnd(string feature)
        {
            string category;
            string eventAction;
            this.SplitFeatureName(feature, out category, out eventAction);

            TimeSpan? timespan = null;
            // calculate the total time for the feature
            if (this.featureTimings.ContainsKey(eventAction))
            {
                // An end with no pending start sends nothing.
                timespan = DateTime.Now - this.featureTimings[eventAction];
                this.featureTimings.Remove(eventAction);

                Dictionary<string, object> eventData = new Dictionary<string, object>();
                // hh is the hours component, so whole days drop out: 90 seconds gives 00:01:30,
                // and 1 day 2 hours 3 minutes 4 seconds gives 02:03:04.
                eventData["Uptime"] = timespan.Value.ToString("hh\\:mm\\:ss");
                this.tracker.TrackEvent(category, eventData);
            }
        }

        public void TrackValue(string feature, long value)
        {
            string category;
            string eventAction;
            this.SplitFeatureName(feature, out category, out eventAction);

            Dictionary<string, object> eventData = new Dictionary<string, object>();
            eventData[eventAction] = value.ToString();
            this.tracker.TrackEvent(category, eventData);
        }

        private void SplitFeatureName(string feature, out string category, out string eventAction)
        {
            // The name needs at least one dot, or reading featureTokens[1] throws
            // IndexOutOfRangeException; tokens after the second are dropped, so A.B.C yields
            // category A and action B.
            string[] featureTokens = feature.Split('.');
            category = featureTokens[0];
            eventAction = featureTokens[1];
            // Spaces, colons and slashes become underscores, so Sort Col:1/2 becomes Sort_Col_1_2.
            eventAction = eventAction.Replace(" ", "_");
            eventAction = eventAction.Replace(".", "_");
            eventAction = eventAction.Replace(":", "_");
            eventAction = eventAction.Replace("/", "_");
        }
    }
}
