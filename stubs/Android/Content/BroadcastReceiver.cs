// Stands in for Android.Content.BroadcastReceiver; broadcasts arrive on the UI thread.
namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}
