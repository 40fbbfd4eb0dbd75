// Stands in for Android.Provider.Settings.
namespace Android.Provider
{
    public sealed class Settings : Java.Lang.Object
    {
        public const string ActionSettings = "android.settings.SETTINGS";
    }
}
