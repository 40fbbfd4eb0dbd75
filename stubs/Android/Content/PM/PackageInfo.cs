// Stands in for Android.Content.PM.PackageInfo (the manifest's version).
namespace Android.Content.PM
{
    public class PackageInfo : Java.Lang.Object
    {
        internal PackageInfo(string versionName, int versionCode)
        {
            VersionName = versionName;
            VersionCode = versionCode;
        }

        public string VersionName { get; private set; }

        public int VersionCode { get; private set; }
    }
}
