// Stands in for Android.Gms.Auth.Api.SignIn.GoogleSignInResult.
namespace Android.Gms.Auth.Api.SignIn
{
    public sealed class GoogleSignInResult : Java.Lang.Object
    {
        internal GoogleSignInResult(GoogleSignInAccount account)
        {
            SignInAccount = account;
        }

        public bool IsSuccess
        {
            get { return SignInAccount != null; }
        }

        public GoogleSignInAccount SignInAccount { get; private set; }
    }
}
