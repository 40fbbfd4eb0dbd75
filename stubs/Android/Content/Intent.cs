// Stands in for Android.Content.Intent: an explicit activity class or an action for an outside app, with extras.
using System.Collections.Generic;
using System.Linq;
using Android.Net;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSend = "android.intent.action.SEND";
        public const string CategoryHome = "android.intent.category.HOME";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        internal const string ActionChooser = "android.intent.action.CHOOSER";

        private readonly Dictionary<string, object> m_extras = new Dictionary<string, object>();
        private readonly List<string> m_categories = new List<string>();
        internal readonly System.Type m_component;
        internal Intent m_chooserTarget;
        internal ActivityFlags m_flags;

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, System.Type type)
        {
            m_component = type;
        }

        public string Action { get; private set; }

        public Uri Data { get; private set; }

        public string Type { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            m_flags |= flags;
            return this;
        }

        public Intent AddCategory(string category)
        {
            m_categories.Add(category);
            return this;
        }

        public Intent SetData(Uri data)
        {
            Data = data;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent PutExtra(string name, bool value)
        {
            m_extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            m_extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            m_extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string[] value)
        {
            m_extras[name] = value;
            return this;
        }

        public bool GetBooleanExtra(string name, bool defaultValue)
        {
            return m_extras.TryGetValue(name, out object value) && value is bool b ? b : defaultValue;
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return m_extras.TryGetValue(name, out object value) && value is int i ? i : defaultValue;
        }

        public string GetStringExtra(string name)
        {
            return m_extras.TryGetValue(name, out object value) ? value as string : null;
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser) { m_chooserTarget = target };
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (m_categories.Count > 0) parts.Add("cat=[" + string.Join(",", m_categories) + "]");
            if (Data != null) parts.Add("dat=" + Data);
            if (Type != null) parts.Add("typ=" + Type);
            if (m_component != null) parts.Add("cmp=" + m_component.Name);
            foreach (var extra in m_extras)
            {
                var value = extra.Value is string[] list ? "[" + string.Join(",", list) + "]" : extra.Value;
                parts.Add(extra.Key + "=" + value);
            }
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }
}
