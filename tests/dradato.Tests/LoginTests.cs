/*
 * Covers sign-in, sign-out, password reset, the first-visit seller choice and the settings
 * switches. Most tests go through the UI; one drives LoginPresenter directly with a hand-written
 * ILogin. Stored reads the user row from the local database, and Subscribed looks in the server's
 * subscriptions for a row with the fixed push player id that is still open. Tests that check
 * subscriptions set Device.PushPlayerId before signing in. Choose waits for the first-visit dialog
 * before tapping, because the app shows it after starting. One test swaps handlers in the server's
 * private route table through reflection so that endpoints return unexpected values.
 */
using System.Reflection;
using Android.Text;
using Android.Widget;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using beldaza.Interfaces;
using beldaza.presenters;
using StandIn;

namespace dradato.Tests
{
    public class LoginTests
    {
        static string Screen => Device.Current.GetType().Name;

        /// <summary>
        /// Null-safe: a view missing from the tree counts as not shown instead of throwing.
        /// </summary>
        static bool Shown(string idName) => Device.RunOnUi(() => Device.Find(idName)?.IsShown == true);

        static bool Checked(string idName) => Device.RunOnUi(() => ((CompoundButton)Device.Find(idName)).Checked);

        /// <summary>
        /// A new controller on each read, so every access sees the current row; it is null when no
        /// user is stored.
        /// </summary>
        static User Stored => new DBUserController().RetrieveUserTable();

        /// <summary>Picks a side in the first-visit dialog, once the start has shown it.</summary>
        static void Choose(string layout)
        {
            // Fails the test if the dialog never appears, instead of tapping into nothing.
            Assert.True(Device.WaitFor(() => Device.OpenDialog != null));
            Device.Tap(layout);
        }

        /// <summary>
        /// Opens login from the drawer, fills both fields and submits; the outcome is left for the
        /// caller to assert.
        /// </summary>
        static void LogIn(string email, string password)
        {
            Device.Menu("navigationitem_login");
            Device.Type("m_email", email);
            Device.Type("m_password", password);
            Device.Tap("m_login_btn");
        }

        /// <summary>
        /// A subscription counts as active when it has no end date or one later than now; sign-out
        /// and the lead switch are judged by this.
        /// </summary>
        static bool Subscribed(AppSession app, int userId) =>
            app.Server.Data.Subscriptions.Any(s => s.UserID == userId && s.Destination == "player-1" && (s.EndDate == null || s.EndDate > DateTime.Now));

        // The jobs, as a user does them.

        [Fact]
        public void TheFirstVisitSellerChoiceOpensLoginWithoutGoogleAndIsAskedOnce()
        {
            using (AppSession app = new AppSession())
            {
                // The private choice opens login without the Google button. A second start shows
                // no dialog, so the choice is remembered.
                Choose("publicOrPrivatePrivateLayout");
                Assert.Equal("LoginScreen", Screen);
                Assert.False(Shown("m_google_sign_in_button"));

                app.Start();
                Assert.Equal("SearchScreen", Screen);
                Assert.Null(Device.OpenDialog);
            }
        }

        [Fact]
        public void ADealerSignsInAndLandsOnLeadsSubscribedToLeadNotifications()
        {
            using (AppSession app = new AppSession())
            {
                // The player id is set before login so that the subscription made at sign-in
                // carries it.
                Device.PushPlayerId = "player-1";
                Choose("publicOrPrivatePublicLayout");
                LogIn("sales@cityautos.example", "Dealer123!");

                Assert.Equal("LeadsScreen", Screen);
                Assert.True(Stored.IsLoggedIn && Stored.IsDealer);
                Assert.True(Subscribed(app, 1));
            }
        }

        [Fact]
        public void AGoogleAccountUnknownToTheServerGetsAUserAndContinues()
        {
            using (AppSession app = new AppSession())
            {
                Choose("publicOrPrivatePublicLayout");
                Device.Menu("navigationitem_login");
                // The Google account is set before the tap. An email the server does not know gets
                // a new server-side user, and the success dialog then waits for the positive
                // button.
                Device.GoogleAccount = "new.person@gmail.com";
                Device.Tap("m_google_sign_in_button");
                Assert.Contains("title \"Login successful\"", app.ScreenText);
                Assert.NotNull(app.Server.Data.UserByEmail("new.person@gmail.com"));

                Device.Button("positive");
                Assert.Equal("LeadsScreen", Screen);
                Assert.True(Stored.IsLoggedIn);
                Assert.False(Stored.IsDealer);
            }
        }

        [Fact]
        public void AGoogleSignInThatGetsNoAccountFailsAndStoresNoLogin()
        {
            using (AppSession app = new AppSession())
            {
                Choose("publicOrPrivatePublicLayout");
                Device.Menu("navigationitem_login");
                Device.GoogleAccount = "new.person@gmail.com";
                // With the server stopped, Google sign-in gets no account. The test expects the
                // error toast, no success dialog and no stored user row.
                app.Server.Stop();
                Device.Tap("m_google_sign_in_button");
                Assert.Contains("We were unable to log you in. Please try again later", Device.Toasts);
                Assert.DoesNotContain("Login successful", app.ScreenText);
                Assert.Null(Stored);
            }
        }

        [Fact]
        public void APrivateSellerWhoForgotThePasswordGetsAResetMail()
        {
            using (AppSession app = new AppSession())
            {
                Choose("publicOrPrivatePublicLayout");
                Device.Menu("navigationitem_login");
                Device.Type("m_email", "thabo@mail.example");
                // Forgot password takes the typed email to the reset screen, which shows it again.
                Device.Tap("m_forgot_password");

                Assert.Equal("ForgotPasswordScreen", Screen);
                Assert.True(Shown("resetPasswordPrivateLayout"));
                Assert.Equal("thabo@mail.example", app.Text("forgotPasswordEmail"));
                // Outbox holds the mails the server has queued; exactly one reset mail goes to
                // this address.
                Assert.Equal("reset", app.Server.Data.Outbox.Single(m => m.To == "thabo@mail.example").Kind);
            }
        }

        [Fact]
        public void AFailedAccountLookupOrResetIsReportedNotShownAsMailed()
        {
            using (AppSession app = new AppSession())
            {
                // Reflection into the private m_routes field. The replaced handlers first make the
                // reset endpoint return false, then make the user-id lookup return a string that
                // is no account. Each failure must land on NoInternetScreen, not on the reset
                // screen.
                var routes = (Dictionary<string, Func<Server.Call, object>>)typeof(Server.ApiServer)
                    .GetField("m_routes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Server);
                routes["Password/PostSendResetPasswordMail"] = c => false;
                Choose("publicOrPrivatePublicLayout");
                Device.Menu("navigationitem_login");
                Device.Type("m_email", "thabo@mail.example");
                Device.Tap("m_forgot_password");
                Assert.Equal("NoInternetScreen", Screen);

                // Try again leaves the error screen, so the second tap on forgot password reaches
                // the lookup with the new handler.
                Device.Tap("noInternetTryAgainButton");
                routes["Membership/PostGetUserID"] = c => "not an account";
                Device.Tap("m_forgot_password");
                Assert.Equal("NoInternetScreen", Screen);
            }
        }

        [Fact]
        public void SigningOutEndsThePushSubscriptionAndOpensSearch()
        {
            using (AppSession app = new AppSession())
            {
                Device.PushPlayerId = "player-1";
                Choose("publicOrPrivatePublicLayout");
                LogIn("thabo@mail.example", "Private123!");
                // User id 4 is the private account signed in here; after logout its subscription
                // is no longer active.
                Assert.True(Subscribed(app, 4));

                Device.Menu("navigationitem_logout");
                Assert.Equal("SearchScreen", Screen);
                // The last toast is the logout message, and the stored row stays but is marked
                // logged out.
                Assert.Equal("You have succesfully logged out", Device.Toasts.Last());
                Assert.False(Stored.IsLoggedIn);
                Assert.False(Subscribed(app, 4));
            }
        }

        [Fact]
        public void SettingsSwitchLeadNotificationsOnTheServerAndKeepTheSound()
        {
            using (AppSession app = new AppSession())
            {
                Device.PushPlayerId = "player-1";
                Choose("publicOrPrivatePublicLayout");
                LogIn("info@capemotors.example", "Bronze123!");
                Device.Menu("navigationitem_settings");
                // The lead switch starts on for this bronze dealer, and the version text is built
                // from the app's version and build number.
                Assert.True(Checked("m_lead_switch"));
                Assert.Equal("App Version:1.0 Build number:1", app.Text("m_app_version_txt"));

                // Turning the lead switch off ends the server subscription at once. Both switch
                // states survive leaving settings and coming back.
                Device.Check("m_lead_switch");
                Assert.False(Subscribed(app, 2));
                Device.Check("m_sound_switch");
                Device.Menu("navigationitem_search");
                Device.Menu("navigationitem_settings");
                Assert.False(Checked("m_lead_switch"));
                Assert.False(Checked("m_sound_switch"));

                // Turning the lead switch back on subscribes again.
                Device.Check("m_lead_switch");
                Assert.True(Subscribed(app, 2));
            }
        }

        // The rules and branches the jobs rest on.

        [Fact]
        public void TheLoginScreenTellsWhatIsWrong()
        {
            using (AppSession app = new AppSession())
            {
                Choose("publicOrPrivatePublicLayout");
                Device.Menu("navigationitem_login");
                Device.Type("m_email", "not-an-email");
                Device.Type("m_password", "x");
                // The email is checked while typing, which gives an inline error, and again on the
                // button, which gives a toast; an empty email gives the same toast, so the count
                // reaches 2.
                Assert.Contains("m_input_email error \"Invalid email address\"", app.ScreenText);
                Device.Tap("m_login_btn");
                Assert.Equal("Not a valid email address", Device.Toasts.Last());
                Device.Type("m_email", "");
                Device.Tap("m_login_btn");
                Assert.Equal(2, Device.Toasts.Count(t => t == "Not a valid email address"));

                // Each server-side failure has its own toast: an inactive account, a wrong
                // password, and a Gmail address with a wrong password, which points at Google
                // sign-in. None of them stores a user or leaves login.
                LogIn("old@mail.example", "Old123!");
                Assert.Equal("Your account seems to be inactive. Please contact your PelveRen rep.", Device.Toasts.Last());
                LogIn("thabo@mail.example", "Wrong1!");
                Assert.Equal("The username and password combination does not seem to match.", Device.Toasts.Last());
                LogIn("thabo@gmail.com", "Wrong1!");
                Assert.Equal("Incorrect password. Try logging in with Google.", Device.Toasts.Last());
                Assert.Equal("LoginScreen", Screen);
                Assert.Null(Stored);

                // Show password switches the input type to visible and back. The field then shows
                // seven asterisks, one for each character of the last password typed, Wrong1!.
                Device.Check("cb_show_password");
                Assert.Equal(InputTypes.TextVariationVisiblePassword, Device.RunOnUi(() => ((EditText)Device.Find("m_password")).InputType));
                Device.Check("cb_show_password");
                Assert.Contains("m_password \"*******\"", app.ScreenText);
            }
        }

        [Fact]
        public void TheLoginPresenterKeepsOneUserAndMakesOnlyBronzeOrSilverADealer()
        {
            // No UI is involved: the session is never started, the presenter runs against
            // FakeLogin, and the stored row is read after each call.
            using (new AppSession(false))
            {
                DBUserController users = new DBUserController();
                users.Create();
                // The row starts logged out, with the dealer flag set and a date 30 days old. A
                // good private login must mark it logged in, clear the dealer flag and set the
                // date within the last five minutes.
                users.Insert(new User("thabo@mail.example", false, true, DateTime.Now.AddDays(-30)));
                FakeLogin view = new FakeLogin { Username = "thabo@mail.example", Password = "Private123!" };
                LoginPresenter presenter = new LoginPresenter(view);
                presenter.Init();
                presenter.ValidateAccountInformation();
                User user = users.RetrieveUserTable();
                Assert.True(user.IsLoggedIn && !user.IsDealer && user.LoggedInDate > DateTime.Now.AddMinutes(-5));

                // Logging in as another account replaces the single row with that email, and a
                // bronze account sets the dealer flag.
                view.Username = "info@capemotors.example";
                view.Password = "Bronze123!";
                presenter.ValidateAccountInformation();
                Assert.Equal("info@capemotors.example", users.RetrieveUserTable().Email);
                Assert.True(users.RetrieveUserTable().IsDealer);

                // A wrong password leaves AccountValidated false on the view.
                view.Password = "Wrong1!";
                presenter.ValidateAccountInformation();
                Assert.False(view.AccountValidated);
            }
        }

        [Fact]
        public void ThePublicChoiceStaysOnSearch()
        {
            using (AppSession app = new AppSession())
            {
                Choose("publicOrPrivatePublicLayout");
                Assert.Equal("SearchScreen", Screen);
                Assert.Null(Device.OpenDialog);
            }
        }

        [Fact]
        public void TheGoogleUserWhoChoosesTheDealerAccountIsLoggedOutAndLosesTheGoogleButton()
        {
            using (AppSession app = new AppSession())
            {
                Choose("publicOrPrivatePublicLayout");
                Device.Menu("navigationitem_login");
                // The Google account matches an existing email. Answering negative in the dialog
                // keeps the user on login, hides the Google button and stores the user as logged
                // out.
                Device.GoogleAccount = "thabo@mail.example";
                Device.Tap("m_google_sign_in_button");
                Device.Button("negative");

                Assert.Equal("LoginScreen", Screen);
                Assert.False(Shown("m_google_sign_in_button"));
                Assert.False(Stored.IsLoggedIn);
            }
        }

        [Fact]
        public void AResetForADealerOrAnUnknownEmailSendsNoMail()
        {
            using (AppSession app = new AppSession())
            {
                Choose("publicOrPrivatePublicLayout");
                Device.Menu("navigationitem_login");
                // A dealer email shows the dealer reset layout, and an unknown email shows the
                // private one; the empty outbox shows that neither sent a mail.
                Device.Type("m_email", "sales@cityautos.example");
                Device.Tap("m_forgot_password");
                Assert.True(Shown("resetPasswordDealerLayout"));
                Assert.False(Shown("resetPasswordPrivateLayout"));

                Device.Back();
                Device.Menu("navigationitem_login");
                Device.Type("m_email", "nobody@mail.example");
                Device.Tap("m_forgot_password");
                Assert.True(Shown("resetPasswordPrivateLayout"));
                Assert.Empty(app.Server.Data.Outbox);
            }
        }

        [Fact]
        public void ALoggedOutUserSeesOnlyTheSoundSwitch()
        {
            using (AppSession app = new AppSession())
            {
                Choose("publicOrPrivatePublicLayout");
                Device.Menu("navigationitem_settings");
                Assert.True(Shown("m_sound_switch"));
                // When logged out, only the sound switch is shown, and the lead and alert switches
                // are hidden.
                Assert.False(Shown("m_lead_switch") || Shown("m_alert_switch"));
            }
        }

        /// <summary>
        /// Property bag for the presenter: it has no behaviour of its own, and AccountValidated is
        /// read back after each call.
        /// </summary>
        class FakeLogin : ILogin
        {
            public string Username { get; set; }
            public string Password { get; set; }
            public bool AccountValidated { get; set; }
            public bool AccountIsActive { get; set; }
            public bool IsDealer { get; set; }
        }
    }
}
