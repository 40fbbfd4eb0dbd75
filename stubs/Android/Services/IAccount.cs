// Stands in for Android.Gms.Plus.IAccount.
using Android.Gms.Common.Apis;

namespace Android.Gms.Plus
{
    public interface IAccount
    {
        void ClearDefaultAccount(GoogleApiClient googleApiClient);
    }
}
