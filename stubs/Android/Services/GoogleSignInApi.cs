// Stands in for Google Play services' sign-in: the sign-in intent returns the account StandIn.Device.GoogleAccount names.
using Android.Content;
using Android.Gms.Common.Apis;

namespace Android.Gms.Auth.Api.SignIn
{
    internal sealed class GoogleSignInApi : Java.Lang.Object, IGoogleSignInApi
    {
        internal const string SignInAction = "com.google.android.gms.auth.GOOGLE_SIGN_IN";
        internal const string AccountExtra = "authAccount";

        public Intent GetSignInIntent(GoogleApiClient client)
        {
            return new Intent(SignInAction);
        }

        public GoogleSignInResult GetSignInResultFromIntent(Intent data)
        {
            string email = data?.GetStringExtra(AccountExtra);
            return new GoogleSignInResult(email == null ? null : new GoogleSignInAccount(email));
        }

        public IPendingResult SignOut(GoogleApiClient client)
        {
            // Ignores the client and signs nobody out, unlike Play services, which clears the
            // signed-in account.
            return new PendingResult();
        }

        private sealed class PendingResult : Java.Lang.Object, IPendingResult
        {
        }
    }
}
