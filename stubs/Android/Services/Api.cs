// Stands in for Android.Gms.Common.Apis.Api (a Google Play services API token).
namespace Android.Gms.Common.Apis
{
    public sealed class Api : Java.Lang.Object
    {
        internal Api()
        {
        }

        public interface IApiOptionsHasOptions
        {
        }
    }
}
