// Stands in for Android.Gms.Common.ConnectionResult.
namespace Android.Gms.Common
{
    public sealed class ConnectionResult : Java.Lang.Object
    {
        private ConnectionResult()
        {
        }
    }
}
