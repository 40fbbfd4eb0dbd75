/*
 * Looks up the membership for an email entered on the forgot-password screen and tells the view
 * which layout to show, sending a password reset on the private path. The lookup runs on a
 * background task and its result is stored in m_dealerMembershipResponse, which the continuation
 * reads after the task ends. The continuation runs on the synchronization context captured when
 * Init is called, so Init must be called from a thread that has one, such as the UI thread. The
 * progress dialog stays visible from the start of Init until the lookup completes.
 */
using beldaza.Interfaces;
using System.Threading.Tasks;
using PelveRen.Data;
using beldaza.Pelveren.Data;
using beldaza.PelveRen.Api.Models.Request;

namespace beldaza.presenters
{
    public class ResetPasswordPresenter
    {
        private IResetPassword m_resetPassword;
        MembershipController m_membershipController;
        global::PelveRen.Api.Models.Response.DealerMembershipResponse m_dealerMembershipResponse;

        public ResetPasswordPresenter(IResetPassword resetPassword)
        {
            m_resetPassword = resetPassword;
        }

        public void Init(string emailFromForgotPasswordScreen)
        {
            m_resetPassword.ProgressDialogVisible = true;
            Task.Factory.StartNew(() =>
            {
                m_membershipController = new global::PelveRen.Data.MembershipController();
                m_dealerMembershipResponse = m_membershipController.GetUserID(emailFromForgotPasswordScreen, 0);
            }).ContinueWith(t =>
            {
                m_resetPassword.ProgressDialogVisible = false;
                // A thrown lookup hides the dialog, reports a dropped connection and chooses no
                // layout.
                if (t.IsFaulted)
                {
                    m_resetPassword.Internetdropped(false);
                    return;
                }

                // When the lookup returns no membership, the private layout is shown but this
                // branch sends no reset request.
                if (m_dealerMembershipResponse == null)
                {
                    m_resetPassword.PrivateLayoutVisible = true;
                    return;
                }
                if (m_dealerMembershipResponse != null)
                {
                    // Bronze or silver members get the dealer layout and return before any reset
                    // is sent; every other membership falls through to the private layout and the
                    // reset request.
                    if (m_dealerMembershipResponse.IsBronze || m_dealerMembershipResponse.IsSilver)
                    {
                        m_resetPassword.DealerLayoutVisible = true;
                        return;
                    }
                }
                m_resetPassword.PrivateLayoutVisible = true;

                PasswordController passwordController = new PasswordController();

                // Only the email is set on the object passed to ResetPassword.
                var resetRequest = new PasswordResetResponse
                {
                    Email = emailFromForgotPasswordScreen
                };
                // The reset request runs off the UI thread; a failed or refused request is
                // reported as a dropped connection.
                Task.Factory.StartNew(() => passwordController.ResetPassword(resetRequest)).ContinueWith(reset =>
                {
                    // A result of false from ResetPassword is reported the same way as an
                    // exception.
                    if (reset.IsFaulted || !reset.Result)
                    {
                        m_resetPassword.Internetdropped(false);
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());


            }, TaskScheduler.FromCurrentSynchronizationContext());

        }
    }
}
