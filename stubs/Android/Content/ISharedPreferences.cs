// Stands in for Android.Content.ISharedPreferences.
using System;

namespace Android.Content
{
    /// <summary>
    /// Declares only GetBoolean and Edit of the real interface's members.
    /// </summary>
    public interface ISharedPreferences : IDisposable
    {
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }
}
