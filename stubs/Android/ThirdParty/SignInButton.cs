// Stand-in for Android.Gms.Common.SignInButton: a frame holding its label TextView.
using Android.Content;
using Android.Widget;

namespace Android.Gms.Common
{
    public class SignInButton : FrameLayout
    {
        public SignInButton(Context context) : base(context)
        {
            AddView(new TextView(context) { Text = "Sign in" });
        }
    }
}
