// Stands in for Android.Content.PM.PackageManager: the app's manifest and its [Activity] attributes.
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Android.App;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        private static readonly XNamespace s_android = "http://schemas.android.com/apk/res/android";
        internal readonly string m_packageName = "";
        internal readonly ApplicationInfo m_applicationInfo = new ApplicationInfo();
        private readonly string m_versionName = "";
        private readonly int m_versionCode;

        internal PackageManager(string manifestPath)
        {
            if (!File.Exists(manifestPath))
            {
                return;
            }
            var manifest = XDocument.Load(manifestPath).Root;
            m_packageName = (string)manifest.Attribute("package") ?? "";
            m_versionName = (string)manifest.Attribute(s_android + "versionName") ?? "";
            m_versionCode = (int?)manifest.Attribute(s_android + "versionCode") ?? 0;
        }

        public virtual ActivityInfo GetActivityInfo(ComponentName component, PackageInfoFlags flags)
        {
            var attribute = component.m_type.GetCustomAttribute<ActivityAttribute>(false);
            return new ActivityInfo(attribute?.Label ?? component.m_type.Name);
        }

        /// <summary>
        /// Any package name gives this app's version here, while Android throws
        /// NameNotFoundException for a package that is not installed.
        /// </summary>
        public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            return new PackageInfo(m_versionName, m_versionCode);
        }
    }
}
