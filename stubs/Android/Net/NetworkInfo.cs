// Stands in for Android.Net.NetworkInfo; it exists only while a network is up.
namespace Android.Net
{
    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo()
        {
        }

        public virtual bool IsConnected
        {
            get { return true; }
        }
    }
}
