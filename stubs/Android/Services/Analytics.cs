// Stands in for Google Analytics (Xamarin.GooglePlayServices.Analytics): hits are recorded in Hits, nothing is sent.
using System.Collections.Generic;

namespace Android.Gms.Analytics
{
    public sealed class GoogleAnalytics : Java.Lang.Object
    {
        public static readonly List<IDictionary<string, string>> Hits = new List<IDictionary<string, string>>();

        public static GoogleAnalytics GetInstance(Android.Content.Context context)
        {
            // Each call returns a new object, where the real GetInstance returns one shared
            // instance.
            return new GoogleAnalytics();
        }

        public Tracker NewTracker(string trackingId)
        {
            return new Tracker();
        }
    }

    public sealed class Tracker : Java.Lang.Object
    {
        /// <summary>
        /// Hits are stored in GoogleAnalytics.Hits under its lock and never sent.
        /// </summary>
        public void Send(IDictionary<string, string> hit)
        {
            lock (GoogleAnalytics.Hits)
            {
                GoogleAnalytics.Hits.Add(hit);
            }
        }
    }

    public static class HitBuilders
    {
        public sealed class EventBuilder
        {
            private readonly Dictionary<string, string> m_hit = new Dictionary<string, string>();

            public EventBuilder SetCategory(string category) { m_hit["&ec"] = category; return this; }

            public EventBuilder SetAction(string action) { m_hit["&ea"] = action; return this; }

            public EventBuilder SetLabel(string label) { m_hit["&el"] = label; return this; }

            public IDictionary<string, string> Build() { return new Dictionary<string, string>(m_hit); }
        }
    }
}
