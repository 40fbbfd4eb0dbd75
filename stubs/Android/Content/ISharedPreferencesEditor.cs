// Stands in for Android.Content.ISharedPreferencesEditor; changes are kept until Commit or Apply.
using System;

namespace Android.Content
{
    public interface ISharedPreferencesEditor : IDisposable
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        bool Commit();
        void Apply();
    }
}
