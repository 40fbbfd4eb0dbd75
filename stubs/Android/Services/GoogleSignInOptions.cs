// Stands in for Android.Gms.Auth.Api.SignIn.GoogleSignInOptions and its Builder.
namespace Android.Gms.Auth.Api.SignIn
{
    public sealed class GoogleSignInOptions : Java.Lang.Object, Android.Gms.Common.Apis.Api.IApiOptionsHasOptions
    {
        public static GoogleSignInOptions DefaultSignIn { get; } = new GoogleSignInOptions();

        private GoogleSignInOptions()
        {
        }

        public sealed class Builder : Java.Lang.Object
        {
            public Builder(GoogleSignInOptions googleSignInOptions)
            {
            }

            /// <summary>
            /// Sets nothing here; in Play services it asks for the email scope.
            /// </summary>
            public Builder RequestEmail()
            {
                return this;
            }

            public GoogleSignInOptions Build()
            {
                return new GoogleSignInOptions();
            }
        }
    }
}
