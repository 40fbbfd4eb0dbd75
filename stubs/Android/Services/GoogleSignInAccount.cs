// Stands in for Android.Gms.Auth.Api.SignIn.GoogleSignInAccount.
namespace Android.Gms.Auth.Api.SignIn
{
    public sealed class GoogleSignInAccount : Java.Lang.Object
    {
        internal GoogleSignInAccount(string email)
        {
            Email = email;
        }

        public string Email { get; private set; }
    }
}
