// Stands in for Android.Content.PM.PackageItemInfo (a manifest entry with a label).
namespace Android.Content.PM
{
    public class PackageItemInfo : Java.Lang.Object
    {
        private readonly string m_label;

        internal PackageItemInfo(string label)
        {
            m_label = label;
        }

        public string LoadLabel(PackageManager pm)
        {
            return m_label;
        }
    }
}
