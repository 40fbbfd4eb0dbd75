/*
 * Sends app events to Google Analytics through one static tracker shared by every caller.
 * Initialize creates the tracker from a context, and TrackAppEvent builds each hit from a
 * category, an action and a label.
 */
using Android.Content;
using Android.Gms.Analytics;

namespace dradato
{
    /// <summary>
    /// App usage events, sent to Google Analytics through one tracker.
    /// </summary>
    public static class GoogleAnalyticsService
    {
        private const string TrackingId = "UA-DRADATO-1";
        private static Tracker m_tracker;

        public enum GoogleAnalyticsEventCategory
        {
            Search,
            Leads,
            Login,
            PostAd,
            EditAd
        }

        public static void Initialize(Context context)
        {
            // Later calls keep the first tracker.
            if (m_tracker == null)
            {
                m_tracker = GoogleAnalytics.GetInstance(context).NewTracker(TrackingId);
            }
        }

        /// <summary>
        /// Needs Initialize first, since m_tracker is null until then. The enum member's name
        /// becomes the category text, so Leads is sent as "Leads".
        /// </summary>
        public static void TrackAppEvent(GoogleAnalyticsEventCategory category, string action, string label)
        {
            m_tracker.Send(new HitBuilders.EventBuilder().SetCategory(category.ToString()).SetAction(action).SetLabel(label).Build());
        }
    }
}
