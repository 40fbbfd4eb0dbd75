// Stands in for Android.OS.Bundle (saved state and extras).
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public bool GetBoolean(string key)
        {
            // A non-bool value under the key throws InvalidCastException; Android returns false
            // instead.
            return m_values.TryGetValue(key, out object value) && (bool)value;
        }

        public void PutBoolean(string key, bool value)
        {
            m_values[key] = value;
        }
    }
}
