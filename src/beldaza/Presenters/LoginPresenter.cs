/*
 * Signs a user in by password or Google and keeps the local user table matched to that account.
 * Init must run first, because it creates the user controller the other methods use and fills the
 * username from any stored user. ValidateAccountInformation looks up dealer membership, logs in
 * and sets the view's validated and active flags. GoogleLoginClick reuses the membership from the
 * last validation. Both paths save a user whose third constructor flag is true only for a bronze
 * or silver membership.
 */
using Android.Content;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using PelveRen.Api.Models.Response;
using PelveRen.Data;

namespace beldaza.presenters
{
    public class LoginPresenter
    {
        Interfaces.ILogin m_login;
        MembershipController m_membershipController;
        /// <summary>
        /// This is null until ValidateAccountInformation runs. A Google login before that always
        /// saves the user with the third flag false.
        /// </summary>
        DealerMembershipResponse m_dealerMembershipResponse;
        User m_currentUser;
        DBUserController m_userController;

        public LoginPresenter(Interfaces.ILogin login)
        {
            m_login = login;
        }
        public void Init()
        {
            m_userController = new DBUserController();
            m_currentUser = m_userController.RetrieveUserTable();

            if (m_currentUser != null)
            {
                m_login.Username = m_currentUser.Email;
            }
        }

        public void ValidateAccountInformation()
        {
            // The stored user is read again here so that the email comparison below uses the
            // current table.
            m_currentUser = m_userController.RetrieveUserTable();
            m_membershipController = new global::PelveRen.Data.MembershipController();
            // Membership is fetched for the typed username before the password login, and it is
            // kept for GoogleLoginClick.
            m_dealerMembershipResponse = m_membershipController.GetUserID(m_login.Username, 0);
            var signInDetails = m_membershipController.Login(m_login.Username, m_login.Password);
            // Three outcomes. A null result or a UserID of zero or less means not validated. An
            // inactive account is validated but marked inactive, and nothing is stored. Only an
            // active account reaches the save logic.
            if (signInDetails == null || signInDetails.UserID <= 0)
            {
                m_login.AccountValidated = false;
            }
            else
            {
                if (!signInDetails.IsActive)
                {
                    m_login.AccountValidated = true;
                    m_login.AccountIsActive = false;
                }
                else
                {
                    m_login.AccountValidated = true;
                    m_login.AccountIsActive = true;
                    User user;
                    if (m_dealerMembershipResponse != null)
                    {
                        if (m_dealerMembershipResponse.IsBronze || m_dealerMembershipResponse.IsSilver)
                        {
                            // The same storage rule is used in every branch. With no stored user,
                            // insert. With the same email, update. With a different email, delete
                            // all entries and then insert, so the old account's row is gone.
                            user = new User(m_login.Username, true, true, signInDetails.CurrentServerDate);
                            if (m_currentUser != null)
                            {
                                if (m_currentUser.Email != user.Email)
                                {
                                    m_userController.DeleteAllEntries();
                                    m_userController.Insert(user);
                                }
                                else
                                {
                                    m_userController.UpdateUserTable(user);
                                }
                            }
                            else
                            {
                                m_userController.Insert(user);
                            }
                            return;
                        }
                    }
                    // Reached when there is no membership response, or when it is neither bronze
                    // nor silver.
                    user = new User(m_login.Username, true, false, signInDetails.CurrentServerDate);
                    if (m_currentUser != null)
                    {
                        if (m_currentUser.Email != user.Email)
                        {
                            m_userController.DeleteAllEntries();
                            m_userController.Insert(user);
                        }
                        else
                        {
                            m_userController.UpdateUserTable(user);
                        }
                    }
                    else
                    {
                        m_userController.Insert(user);
                    }
                    return;
                }
            }
        }

        public void GoogleLoginClick(string email)
        {
            User user;
            if (m_dealerMembershipResponse != null)
            {
                if (m_dealerMembershipResponse.IsBronze || m_dealerMembershipResponse.IsSilver)
                {
                    // Google sign-in builds the user without the server date that the password
                    // path passes.
                    user = new User(email, true, true);
                    if (m_currentUser != null)
                    {
                        if (m_currentUser.Email != user.Email)
                        {
                            m_userController.DeleteAllEntries();
                            m_userController.Insert(user);
                        }
                        else
                        {
                            m_userController.UpdateUserTable(user);
                        }
                    }
                    else
                    {
                        m_userController.Insert(user);
                    }
                    return;
                }
            }
            // Fallback when there is no membership or it is not bronze or silver; the same insert,
            // update or replace rule applies.
            user = new User(email, true, false);
            if (m_currentUser != null)
            {
                if (m_currentUser.Email != user.Email)
                {
                    m_userController.DeleteAllEntries();
                    m_userController.Insert(user);
                }
                else
                {
                    m_userController.UpdateUserTable(user);
                }
            }
            else
            {
                m_userController.Insert(user);
            }
        }
    }
}
