// Stands in for Android.Content.PM.ActivityInfo.
namespace Android.Content.PM
{
    public class ActivityInfo : PackageItemInfo
    {
        internal ActivityInfo(string label) : base(label)
        {
        }
    }
}
