// Stands in for Android.Gms.Auth.Api.Auth, the entry to Google sign-in.
using Android.Gms.Auth.Api.SignIn;

namespace Android.Gms.Auth.Api
{
    public static class Auth
    {
        private static readonly Android.Gms.Common.Apis.Api s_signInApi = new Android.Gms.Common.Apis.Api();

        public static Android.Gms.Common.Apis.Api GOOGLE_SIGN_IN_API
        {
            get { return s_signInApi; }
        }

        public static IGoogleSignInApi GoogleSignInApi { get; } = new GoogleSignInApi();
    }
}
