// Stands in for Android.Support.V4.App.TaskStackBuilder; the app only aliases it.
namespace Android.Support.V4.App
{
    public sealed class TaskStackBuilder : Java.Lang.Object
    {
        private TaskStackBuilder()
        {
        }
    }
}
