// Stands in for Android.Gms.Plus.PlusClass (Google+ account API, used on logout).
using Android.Gms.Common.Apis;

namespace Android.Gms.Plus
{
    public sealed class PlusClass : Java.Lang.Object
    {
        private PlusClass()
        {
        }

        public static Api API { get; } = new Api();

        public static IAccount AccountApi { get; } = new Account();

        private sealed class Account : Java.Lang.Object, IAccount
        {
            /// <summary>
            /// Clears nothing here, unlike the Google+ API.
            /// </summary>
            public void ClearDefaultAccount(GoogleApiClient googleApiClient)
            {
            }
        }
    }
}
