// Stands in for Android's SharedPreferences: one XML file per name under <data>/shared_prefs, as on a phone.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace StandIn
{
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private static readonly Dictionary<string, SharedPreferences> s_open = new Dictionary<string, SharedPreferences>();
        private readonly string m_path;
        /// <summary>
        /// Only boolean entries exist here, while Android preferences also hold strings, ints,
        /// longs, floats and string sets.
        /// </summary>
        private readonly Dictionary<string, bool> m_values = new Dictionary<string, bool>();

        private SharedPreferences(string path)
        {
            m_path = path;
            if (!File.Exists(path))
            {
                return;
            }
            foreach (var e in XDocument.Load(path).Root.Elements())
            {
                m_values[(string)e.Attribute("name")] = (bool)e.Attribute("value");
            }
        }

        internal static SharedPreferences Open(string name)
        {
            string path = Path.Combine(Device.DataDir, "shared_prefs", name + ".xml");
            lock (s_open)
            {
                if (!s_open.TryGetValue(path, out SharedPreferences prefs))
                {
                    prefs = new SharedPreferences(path);
                    s_open[path] = prefs;
                }
                return prefs;
            }
        }

        internal static void CloseAll()
        {
            lock (s_open)
            {
                s_open.Clear();
            }
        }

        public bool GetBoolean(string key, bool defValue)
        {
            lock (m_values) return m_values.TryGetValue(key, out bool value) ? value : defValue;
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        private void Write(Dictionary<string, bool> changes)
        {
            lock (m_values)
            {
                foreach (var change in changes)
                {
                    m_values[change.Key] = change.Value;
                }
                var root = new XElement("map", m_values.Select(kv =>
                    new XElement("boolean", new XAttribute("name", kv.Key), new XAttribute("value", kv.Value))));
                Directory.CreateDirectory(Path.GetDirectoryName(m_path));
                new XDocument(root).Save(m_path);
            }
        }

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences m_prefs;
            private readonly Dictionary<string, bool> m_changes = new Dictionary<string, bool>();

            public Editor(SharedPreferences prefs)
            {
                m_prefs = prefs;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value)
            {
                m_changes[key] = value;
                return this;
            }

            public bool Commit()
            {
                m_prefs.Write(m_changes);
                // Always true here; a failed write throws instead of returning false as on
                // Android.
                return true;
            }

            public void Apply()
            {
                // Writes the file at once, as Commit does, whereas Android's Apply writes to disk
                // in the background.
                m_prefs.Write(m_changes);
            }
        }
    }
}
