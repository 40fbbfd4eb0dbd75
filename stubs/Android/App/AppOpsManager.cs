// Stands in for Android.App.AppOpsManager (only looked up, then probed through Java reflection).
namespace Android.App
{
    public class AppOpsManager : Java.Lang.Object
    {
        internal AppOpsManager()
        {
        }
    }
}
