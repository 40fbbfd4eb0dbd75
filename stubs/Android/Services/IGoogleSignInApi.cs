// Stands in for Android.Gms.Auth.Api.SignIn.IGoogleSignInApi.
using Android.Content;
using Android.Gms.Common.Apis;

namespace Android.Gms.Auth.Api.SignIn
{
    public interface IGoogleSignInApi
    {
        Intent GetSignInIntent(GoogleApiClient client);
        GoogleSignInResult GetSignInResultFromIntent(Intent data);
        IPendingResult SignOut(GoogleApiClient client);
    }
}
