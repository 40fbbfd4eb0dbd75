// Stands in for Xamarin.Android.Crashlytics (crash reporting): nothing is reported anywhere.
namespace Xamarin.Android.Crashlytics
{
    public sealed class Crashlytics : Java.Lang.Object
    {
        private Crashlytics()
        {
        }

        public static Crashlytics Instance { get; } = new Crashlytics();
    }

    public static class Initializer
    {
        public static void Initialize(Crashlytics crashlytics)
        {
        }
    }
}
