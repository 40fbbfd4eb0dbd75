// Stands in for Android.Content.Res.AssetManager; the app ships no assets.
namespace Android.Content.Res
{
    public sealed class AssetManager : Java.Lang.Object
    {
        internal AssetManager()
        {
        }
    }
}
