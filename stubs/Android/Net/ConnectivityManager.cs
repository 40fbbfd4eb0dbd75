// Stands in for Android.Net.ConnectivityManager; the network state is the host's Device.NetworkAvailable.
namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        internal ConnectivityManager()
        {
        }

        public virtual NetworkInfo ActiveNetworkInfo
        {
            get { return StandIn.Device.NetworkAvailable ? new NetworkInfo() : null; }
        }
    }
}
