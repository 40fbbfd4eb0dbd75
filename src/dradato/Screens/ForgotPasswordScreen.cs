/*
 * Shows the password reset screen for the address passed in the "email" extra and hands the rest
 * to ResetPasswordPresenter, which gets the screen as its IResetPassword. Through the three bool
 * properties the presenter chooses which of the two panels shows and when the wait dialog is up.
 * OnCreate must finish building the panels and dialog before the presenter's Init runs, since Init
 * may use these properties at once.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using beldaza.Interfaces;
using beldaza.presenters;

namespace dradato.Screens
{
    /// <summary>
    /// Sends a password reset mail, or tells a dealer to call their representative.
    /// </summary>
    [Activity(Label = "ForgotPasswordScreen", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ForgotPasswordScreen : BaseActivity, IResetPassword
    {
        ResetPasswordPresenter m_resetPasswordPresenter;
        LinearLayout m_privateLayout;
        LinearLayout m_dealerLayout;
        ProgressDialog m_progressDialog;

        /// <summary>
        /// Hiding sets Gone rather than Invisible, so a hidden panel takes no space and the other
        /// panel moves up.
        /// </summary>
        public bool PrivateLayoutVisible
        {
            get { return m_privateLayout.Visibility == ViewStates.Visible; }
            set { m_privateLayout.Visibility = value ? ViewStates.Visible : ViewStates.Gone; }
        }

        public bool DealerLayoutVisible
        {
            get { return m_dealerLayout.Visibility == ViewStates.Visible; }
            set { m_dealerLayout.Visibility = value ? ViewStates.Visible : ViewStates.Gone; }
        }

        public bool ProgressDialogVisible
        {
            get { return m_progressDialog.IsShowing; }
            set
            {
                if (value)
                {
                    m_progressDialog.Show();
                }
                else
                {
                    m_progressDialog.Dismiss();
                }
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_password_reset_screen);

            m_privateLayout = FindViewById<LinearLayout>(Resource.Id.resetPasswordPrivateLayout);
            m_dealerLayout = FindViewById<LinearLayout>(Resource.Id.resetPasswordDealerLayout);
            // The dialog cannot be cancelled, so it stays up until the presenter sets
            // ProgressDialogVisible to false.
            m_progressDialog = new ProgressDialog(this);
            m_progressDialog.SetMessage("Please wait...");
            m_progressDialog.SetCancelable(false);

            var email = Intent.GetStringExtra("email");
            FindViewById<TextView>(Resource.Id.forgotPasswordEmail).Text = email;

            // The presenter is created last, after every view it may touch exists.
            m_resetPasswordPresenter = new ResetPasswordPresenter(this);
            m_resetPasswordPresenter.Init(email);
        }
    }
}
