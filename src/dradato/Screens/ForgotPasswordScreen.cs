using Android.App;
using beldaza.Interfaces;

namespace dradato.Screens
{
    /// <summary>
    /// Sends a password reset mail, or tells a dealer to call their representative.
    /// </summary>
    [Activity(Label = "ForgotPasswordScreen", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ForgotPasswordScreen : BaseActivity, IResetPassword
    {
        public bool PrivateLayoutVisible { get; set; }
        public bool DealerLayoutVisible { get; set; }
        public bool ProgressDialogVisible { get; set; }
    }
}
