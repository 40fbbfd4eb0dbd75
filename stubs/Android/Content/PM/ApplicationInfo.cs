// Stands in for Android.Content.PM.ApplicationInfo.
namespace Android.Content.PM
{
    public class ApplicationInfo : PackageItemInfo
    {
        internal ApplicationInfo() : base("")
        {
        }

        /// <summary>
        /// This stub returns a fixed uid, while Android gives the uid assigned to the app at
        /// install.
        /// </summary>
        public int Uid
        {
            get { return 10001; }
        }
    }
}
