// Stands in for Android.Gms.Common.Apis.Scope.
namespace Android.Gms.Common.Apis
{
    public sealed class Scope : Java.Lang.Object
    {
        public Scope(string scopeUri)
        {
        }
    }
}
