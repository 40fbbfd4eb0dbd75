// Stands in for Xamarin.Android.Fabric (Fabric SDK start-up): nothing is reported anywhere.
namespace Xamarin.Android.Fabric
{
    public sealed class Fabric : Java.Lang.Object
    {
        private Fabric()
        {
        }

        public static Fabric Instance { get; } = new Fabric();
    }

    public static class Initializer
    {
        public static void Initialize(Fabric fabric, global::Android.Content.Context context)
        {
        }
    }
}
