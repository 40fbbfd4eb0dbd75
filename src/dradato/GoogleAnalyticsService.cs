using System.Collections.Generic;
using Android.Content;

namespace dradato
{
    /// <summary>
    /// App usage events. No analytics service is reachable here, so the events are kept in Events
    /// in the order they were tracked.
    /// </summary>
    public static class GoogleAnalyticsService
    {
        public enum GoogleAnalyticsEventCategory
        {
            Search,
            Leads,
            Login,
            PostAd,
            EditAd
        }

        public static readonly List<string> Events = new List<string>();

        public static void Initialize(Context context)
        {
        }

        public static void TrackAppEvent(GoogleAnalyticsEventCategory category, string action, string label)
        {
            lock (Events)
            {
                Events.Add(category + "/" + action + "/" + label);
            }
        }
    }
}
