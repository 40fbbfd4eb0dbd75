/*
 * Runs two Android activities: a login screen and a settings screen. On the login screen, an email
 * and password login is passed to a LoginPresenter on a background task. Its continuation on the
 * UI thread reads the AccountValidated and AccountIsActive flags to choose between opening
 * LeadsScreen and showing an error toast. Google sign-in goes from the button click through the
 * account picker result into SignInUsingGoogleAccount. A popup then lets the user keep that
 * account or sign out and use the email form. The settings screen reads the stored user once, and
 * on every refresh it checks through reflection whether the system blocks this app's
 * notifications.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Support.V7.App;
using Android.Support.Design.Widget;
using Android.Gms.Common.Apis;
using Android.Gms.Auth.Api;
using Android.Gms.Common;
using Android.Gms.Plus;
using Android.Gms.Auth.Api.SignIn;
using Android.Util;
using dradato;
using beldaza.Interfaces;
using beldaza.DataAccess.Controllers;
using beldaza.presenters;
using beldaza.DataAccess;
using beldaza.Tools;
using Com.Onesignal;
using Org.Json;
using Android.Content.PM;
using Android.Graphics;
using Android.Text;

namespace dradato.Screens
{
    [Activity(Label = "Login", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LoginScreen : BaseActivity, ILogin, GoogleApiClient.IOnConnectionFailedListener, View.IOnClickListener
    {
        /// <summary>
        /// Created in OnCreate with this activity and initialised before any button can trigger
        /// ValidateAccountInformation or GoogleLoginClick.
        /// </summary>
        LoginPresenter m_loginPresenter;

        NavigationView navigationView;

        EditText m_email;
        EditText m_password;
        Button m_loginButton;
        TextView m_forgotPassword;
        SignInButton m_googleSignIn;
        TextView m_orText;
        AppCompatCheckBox m_showPasswordCheckBox;
        /// <summary>
        /// Wraps m_email so the focus handler can show or clear an inline error under the email
        /// field.
        /// </summary>
        TextInputLayout m_tilEmail;
        #region members

        /// <summary>
        /// Public accessors over the text fields, so code holding this screen, such as the
        /// presenter handed this activity, can read or fill the credentials.
        /// </summary>
        public String Username
        {
            get { return m_email.Text; }

            set { m_email.Text = value; }
        }

        public String Password
        {
            get { return m_password.Text; }

            set { m_password.Text = value; }
        }

        /// <summary>
        /// Email of the Google account picked in the sign-in result, set in OnActivityResult before
        /// SignInUsingGoogleAccount reads it on the background task.
        /// </summary>
        String m_accountname;

        /// <summary>
        /// Read by the login continuation after ValidateAccountInformation returns; only the
        /// AccountValidated setter changes it.
        /// </summary>
        private bool accountValidated;

        public bool AccountValidated
        {
            get { return accountValidated; }
            set { accountValidated = value; }
        }
        #endregion

        #region google members

        private const String TAG = "MainActivity";

        /// <summary>
        /// Request code that lets OnActivityResult tell the Google sign-in result apart from other
        /// activity results.
        /// </summary>
        private const int RC_SIGN_IN = 9001;

        /// <summary>
        /// Bundle keys under which OnSaveInstanceState stores the two resolution flags, read back
        /// in OnCreate after the activity is recreated.
        /// </summary>
        private const String KEY_IS_RESOLVING = "is_resolving";

        private const String KEY_SHOULD_RESOLVE = "should_resolve";

        private bool m_isResolving = false;

        private bool m_shouldResolve = false;

        /// <summary>
        /// Built at the end of OnCreate; the sign-in intent in OnClick and the sign-out in the
        /// dealer popup both go through it.
        /// </summary>
        private GoogleApiClient m_googleApiClient;
        #endregion
        /// <summary>
        /// Non-cancelable "Logging in..." dialog shown while either login path runs in the
        /// background and hidden in each continuation.
        /// </summary>
        private Android.App.ProgressDialog m_dialog;
        bool isDealer;

        /// <summary>
        /// Adapts a C# delegate to Android's Java cancel-listener interface, so OnCancel just
        /// forwards the dialog to OnCancelImpl.
        /// </summary>
        private class DialogInterfaceOnCancelListener : Java.Lang.Object, IDialogInterfaceOnCancelListener
        {
            public System.Action<IDialogInterface> OnCancelImpl { get; set; }
            public void OnCancel(IDialogInterface dialog)
            {
                OnCancelImpl(dialog);
            }
        }

        public bool IsDealer
        {
            get
            {
                return isDealer;
            }

            set
            {
                isDealer = value;
            }
        }

        /// <summary>
        /// Together with accountValidated, decides the login outcome: validated and active opens
        /// leads, validated but inactive shows an inactive-account toast.
        /// </summary>
        bool accountIsActive;

        public bool AccountIsActive
        {
            get
            {
                return accountIsActive;
            }

            set
            {
                accountIsActive = value;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            
            // The base overload takes the layout id, so the FindViewById calls below run against
            // the Login layout.
            OnCreate(savedInstanceState, Resource.Layout.Login);

            navigationView = FindViewById<NavigationView>(Resource.Id.navigationView);

            // Marks the "Login" entry in the navigation drawer as the current screen.
            var index = FindHiglightedMenuItem("Login");
            navigationView.Menu.GetItem(index).SetChecked(true);
            
            m_email = FindViewById<EditText>(Resource.Id.m_email);
            m_password = FindViewById<EditText>(Resource.Id.m_password);
            m_loginButton = FindViewById<Button>(Resource.Id.m_login_btn);
            m_forgotPassword = FindViewById<TextView>(Resource.Id.m_forgot_password);
            m_orText = FindViewById<TextView>(Resource.Id.m_or);
            m_showPasswordCheckBox = FindViewById<AppCompatCheckBox>(Resource.Id.cb_show_password);

            m_tilEmail = FindViewById<TextInputLayout>(Resource.Id.m_input_email);

            m_showPasswordCheckBox.CheckedChange += (sender, e) =>
            {
                if (m_showPasswordCheckBox.Checked)
                {
                    // Shows the password as plain text while the box is checked; unchecking
                    // restores masked text input.
                    m_password.InputType = InputTypes.TextVariationVisiblePassword;
                }
                else
                {
                    m_password.InputType = InputTypes.TextVariationPassword | InputTypes.ClassText;
                }

                // Puts the cursor after the last character, so typing continues at the end after
                // the input type change.
                m_password.SetSelection(m_password.Text.Length);
            };

            m_email.FocusChange += (sender, e) =>
            {
                // Shows an error only for non-empty text that fails Android's email pattern. "abc"
                // shows "Invalid email address"; an empty field clears the error, so leaving a
                // blank field is not flagged.
                if (!Android.Util.Patterns.EmailAddress.Matcher(m_email.Text).Matches() && !String.IsNullOrEmpty(m_email.Text))
                {
                    m_tilEmail.Error = "Invalid email address";
                    m_tilEmail.ErrorEnabled = true;
                }
                else
                {
                    m_tilEmail.Error = null;
                    m_tilEmail.ErrorEnabled = false;
                }
            };

            var mediumTypeface = Typeface.CreateFromAsset(Assets, "fonts/Roboto-Medium.ttf");
            m_loginButton.Typeface = mediumTypeface;

            m_googleSignIn = FindViewById<SignInButton>(Resource.Id.m_google_sign_in_button);
            m_googleSignIn.SetOnClickListener(this);

            // Relabels the Google button once it has been found and given its click listener.
            SetGoogleSignInButtonText();

            // When the caller sets the fromInitialStartup extra, the Google button and the "or"
            // divider are hidden, leaving only the email form.
            var fromInitialStartup = Intent.GetBooleanExtra("fromInitialStartup", false);

            if (fromInitialStartup)
            {
                m_googleSignIn.Visibility = ViewStates.Gone;
                m_orText.Visibility = ViewStates.Gone;
            }

            // Restores the Google resolution flags only when the activity is being recreated; a
            // fresh start keeps both false.
            if (savedInstanceState != null)
            {
                m_isResolving = savedInstanceState.GetBoolean(KEY_IS_RESOLVING);
                m_shouldResolve = savedInstanceState.GetBoolean(KEY_SHOULD_RESOLVE);
            }

            m_dialog = new ProgressDialog(this);
            m_dialog.SetMessage("Logging in...");
            m_dialog.SetCancelable(false);

            m_loginPresenter = new LoginPresenter(this);
            m_loginPresenter.Init();

            m_loginButton.Click += delegate
            {
                // Hides the soft keyboard only when some view has focus, since the window token
                // comes from CurrentFocus.
                if (CurrentFocus != null)
                {
                    Android.Views.InputMethods.InputMethodManager inputManager = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Context.InputMethodService);
                    inputManager.HideSoftInputFromWindow(this.CurrentFocus.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.NotAlways);
                }

                // This check is stricter than the focus handler: an empty email also fails here
                // and stops the login before the dialog shows.
                bool isValidEmail = Android.Util.Patterns.EmailAddress.Matcher(m_email.Text).Matches();

                if (!isValidEmail)
                {
                    Toast.MakeText(this, "Not a valid email address", ToastLength.Short).Show();
                    return;
                }

                m_dialog.Show();


                // ValidateAccountInformation runs off the UI thread. The continuation is scheduled
                // on the captured UI context, so it can hide the dialog, show toasts and start
                // activities. It runs whether or not the background call threw.
                Task.Factory.StartNew(() =>
                {
                    m_loginPresenter.ValidateAccountInformation();

                }).ContinueWith(t =>
                {
                    if (m_dialog != null)
                    {
                        m_dialog.Hide();
                    }

                    // Example: validated with an inactive account gives the inactive toast and no
                    // navigation. Validated and active records success, subscribes to
                    // notifications and opens LeadsScreen.
                    if (accountValidated)
                    {
                        if (accountIsActive)
                        {
                            GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Login, "Tap", "Login-Succeed");

                            SubscribeToNotifications();
                            GoToActivity(typeof(LeadsScreen), true);
                            return;
                        }
                        else
                        {

                            GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Login, "Tap", "AccountInactive");

                            Toast.MakeText(this, "Your account seems to be inactive. Please contact your PelveRen rep.", ToastLength.Short).Show();
                            return;
                        }
                    }
   
                    string errorMessage = null;

                    // Any failed validation lands here. An email containing "gmail" gets a hint to
                    // use Google sign-in instead; any other email gets the generic mismatch
                    // message.
                    if (m_email.Text.Contains("gmail"))
                    {
                        GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Login, "Tap", "Login-Fail-SuggestGoogle");
                        errorMessage = "Incorrect password. Try logging in with Google.";
                    }
                    else
                    {
                        GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Login, "Tap", "Login-Fail");
                        errorMessage = "The username and password combination does not seem to match.";
                    }

                    Toast.MakeText(this, errorMessage, ToastLength.Short).Show();
                }, TaskScheduler.FromCurrentSynchronizationContext());
            };

            // Passes the typed email, which may be empty, to ForgotPasswordScreen under the
            // "email" extra.
            m_forgotPassword.Click += (sender, e) =>
            {
                var intent = new Intent(this, typeof(ForgotPasswordScreen));
                intent.PutExtra("email", m_email.Text);
                StartActivity(intent);
            };

            // Requests only the user's email from Google, which becomes m_accountname once sign-in
            // succeeds.
            GoogleSignInOptions gso = new GoogleSignInOptions.Builder(GoogleSignInOptions.DefaultSignIn)
                .RequestEmail()
                .Build();

            // EnableAutoManage ties the client's connect and disconnect to this activity's
            // lifecycle and sends connection failures to OnConnectionFailed.
            m_googleApiClient = new GoogleApiClient.Builder(this)
                .EnableAutoManage(this, this)
                .AddApi(Auth.GOOGLE_SIGN_IN_API, gso)
                .Build();
        }

        /// <summary>
        /// Walks the SignInButton's child views and sets the label on the first TextView found. If
        /// it has none, the button keeps its default text.
        /// </summary>
        private void SetGoogleSignInButtonText()
        {
            for (int i = 0; i < m_googleSignIn.ChildCount; i++)
            {
                View v = m_googleSignIn.GetChildAt(i);

                if (v is TextView)
                {
                    TextView tv = (TextView)v;
                    tv.Text = "Sign in with Google";
                    return;
                }
            }
        }

        /// <summary>
        /// Saves the two Google resolution flags so OnCreate can restore them when the activity is
        /// recreated.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutBoolean(KEY_IS_RESOLVING, m_isResolving);
            outState.PutBoolean(KEY_SHOULD_RESOLVE, m_shouldResolve);
        }

        #region handlers
        /// <summary>
        /// Runs the Google account setup off the UI thread. The start shows m_dialog, and the
        /// continuation hides it.
        /// </summary>
        private void SignInUsingGoogleAccount()
        {
            // Called from OnActivityResult only after Google returned an account, so m_accountname
            // is already set.
            m_dialog.Show();

            Task.Factory.StartNew(() =>
            {
                GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Login, "Tap", "GoogleLogin-Succeed");
                // An id of 0 means no account could be found or created, so the sign-in fails
                // before the user is stored as logged in.
                if (CreateNewPelverenUserFromEmail(m_accountname) == 0)
                {
                    // The thrown exception faults the task, which the continuation below turns
                    // into an error toast without showing the popup.
                    throw new System.Net.WebException("No account could be found or created");
                }
                // Runs only after the account lookup returned a non-zero id; presenter login and
                // notification subscription follow in that order.
                m_loginPresenter.GoogleLoginClick(m_accountname);
                SubscribeToNotifications();
            }).ContinueWith(t =>
            {
                if (m_dialog != null)
                {
                    m_dialog.Hide();
                }

                // Shown only when the background work succeeded; a failed step ends the sign-in
                // with the same message as a failed Google connection.
                if (t.IsFaulted)
                {
                    Toast.MakeText(this, "We were unable to log you in. Please try again later", ToastLength.Short).Show();
                    return;
                }
                CreateAccountCreatedPopup();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Non-cancelable choice shown after a Google login. Continue goes to LeadsScreen. The
        /// dealer option undoes the Google login so the user can sign in with email and password.
        /// </summary>
        private void CreateAccountCreatedPopup()
        {
            // Builds the dialog with the app's custom dialog theme.
            var builder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.Theme_Dialog_Custom);
            builder.SetTitle("Login successful");
            builder.SetCancelable(false);
            builder.SetMessage("You have successfully logged in to PelveRen using your Google account.\n\nIf you are an PelveRen dealer, rather login with your Dealer account\n");

            builder.SetPositiveButton("CONTINUE WITH THIS ACCOUNT", new EventHandler<DialogClickEventArgs>((sender, e) =>
            {
                GoToActivity(typeof(LeadsScreen), true);
            }));

            // Marks the stored user as logged out and signs the Google client out on a background
            // task. Back on the UI thread it hides the Google button and divider, so only the
            // email form stays on this screen.
            builder.SetNegativeButton("Login with dealer account", (sender, e) =>
            {
                m_mainProgressDialog.Show();
                Task.Factory.StartNew(() =>
                {
                    // return user to normal login screen
                    DBUserController contoller = new DBUserController();
                    var dbUser = contoller.RetrieveUserTable();
                    dbUser.IsLoggedIn = false;
                    contoller.UpdateUserTable(dbUser);

                    Auth.GoogleSignInApi.SignOut(m_googleApiClient);
                }).ContinueWith(t =>
                {
                    // Dismisses the main progress dialog only if it still exists and is showing.
                    if (m_mainProgressDialog != null && m_mainProgressDialog.IsShowing)
                    {
                        m_mainProgressDialog.Dismiss();
                    }

                    m_googleSignIn.Visibility = ViewStates.Gone;
                    m_orText.Visibility = ViewStates.Gone;
                }, TaskScheduler.FromCurrentSynchronizationContext());
            });

            Android.Support.V7.App.AlertDialog dialog = builder.Create();
            dialog.Show();
        }


        /// <summary>
        /// Handles only the RC_SIGN_IN result. A failed or cancelled Google sign-in does nothing
        /// here, leaving the user on the login screen.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == RC_SIGN_IN)
            {
                GoogleSignInResult result = Auth.GoogleSignInApi.GetSignInResultFromIntent(data);
                if (result.IsSuccess)
                {
                    GoogleSignInAccount acct = result.SignInAccount;
                    m_accountname = acct.Email;

                    SignInUsingGoogleAccount();
                }
            }
        }

        /// <summary>
        /// Called by the auto-managed client when it cannot connect, giving the same message as a
        /// failed Google sign-in task.
        /// </summary>
        public void OnConnectionFailed(ConnectionResult result)
        {
            Toast.MakeText(this, "We were unable to log you in. Please try again later", ToastLength.Short).Show();
        }

        /// <summary>
        /// Only the Google button is registered with this listener, so the switch has a single
        /// case. It sets m_shouldResolve and opens Google's account picker.
        /// </summary>
        public void OnClick(View v)
        {
            switch (v.Id)
            {
                case Resource.Id.m_google_sign_in_button:

                    m_shouldResolve = true;
                    Intent signInIntent = Auth.GoogleSignInApi.GetSignInIntent(m_googleApiClient);
                    StartActivityForResult(signInIntent, RC_SIGN_IN);
                    break;
            }
        }

        /// <summary>
        /// Opens the same Google sign-in intent as the button, under the same request code, so its
        /// result is also handled by OnActivityResult.
        /// </summary>
        public void StartGoogleSignIn()
        {
            var signInIntent = Auth.GoogleSignInApi.GetSignInIntent(m_googleApiClient);
            this.StartActivityForResult(signInIntent, RC_SIGN_IN);
        }
        #endregion
    }

    [Activity(Label = "Settings", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsScreen : BaseActivity
    {
        /// <summary>
        /// Request code for the system settings screen; its result makes OnActivityResult refresh
        /// the notification state.
        /// </summary>
        private readonly int FROM_SETTINGS = 2000;

        NavigationView navigationView;
        Switch m_alertSwitch;
        Switch m_leadSwitch;
        Switch m_soundSwitch;
        Button m_phoneSettingsButton;
        TextView m_appVersionTextView;
        TextView m_phoneBlockingNotficationsView;
        LinearLayout m_switchesView;

        DBUserController m_userController;
        User m_currentUser;
        /// <summary>
        /// Computed once in OnCreate: a missing user row or one not marked logged in counts as
        /// logged out, and it is not re-read on resume.
        /// </summary>
        bool m_isLoggedIn;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState, Resource.Layout.Settings);
            
            navigationView = FindViewById<NavigationView>(Resource.Id.navigationView);

            var index = FindHiglightedMenuItem("Settings");
            navigationView.Menu.GetItem(index).SetChecked(true);
            
            m_alertSwitch = FindViewById<Switch>(Resource.Id.m_alert_switch);
            m_leadSwitch = FindViewById<Switch>(Resource.Id.m_lead_switch);
            m_soundSwitch = FindViewById<Switch>(Resource.Id.m_sound_switch);
            m_phoneSettingsButton = FindViewById<Button>(Resource.Id.m_phone_settings_btn);
            m_appVersionTextView = FindViewById<TextView>(Resource.Id.m_app_version_txt);
            m_switchesView = FindViewById<LinearLayout>(Resource.Id.m_switch_settings_view);
            m_phoneBlockingNotficationsView = FindViewById<TextView>(Resource.Id.m_blocked_notfications);

            m_userController = new DBUserController();
            m_currentUser = m_userController.RetrieveUserTable();
            m_isLoggedIn = (m_currentUser != null && m_currentUser.IsLoggedIn ? true : false);

            // Sets the switches before the CheckedChange handlers are attached below, so loading
            // the saved state does not subscribe, unsubscribe or save anything.
            SetSwitchesToCurrentSetting();

            m_leadSwitch.CheckedChange += LeadSwitchToggled;
            m_alertSwitch.CheckedChange += AlertSwitchToggled;
            m_soundSwitch.CheckedChange += SoundSwitchToggled;
            m_phoneSettingsButton.Click += (sender, e) =>
            {
                // Opens the device's main settings with a result code, so returning from it
                // triggers RetreiveSettings through OnActivityResult.
                StartActivityForResult(new Intent("android.settings.SETTINGS"), FROM_SETTINGS);
            };

            RetreiveSettings();
        }

        /// <summary>
        /// Refreshes on every resume, because notification permission can change in system settings
        /// while this screen is in the background.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            RetreiveSettings();
        }

        /// <summary>
        /// For a logged-in user, the lead switch reflects the current subscription. Otherwise all
        /// notification controls are hidden. The sound switch is shown either way and follows the
        /// stored sound setting.
        /// </summary>
        private void SetSwitchesToCurrentSetting()
        {
            if (m_isLoggedIn)
            {
                var isSubscribed = CheckCurrentLeadNotificationStatus();
                m_leadSwitch.Checked = isSubscribed;
            }
            else
            {
                m_phoneBlockingNotficationsView.Visibility = ViewStates.Gone;
                m_phoneSettingsButton.Visibility = ViewStates.Gone;
                m_alertSwitch.Visibility = ViewStates.Gone;
                m_leadSwitch.Visibility = ViewStates.Gone;
            }
            
            var soundEnabled = AndroidUtilities.GetSoundSetting(this);
            m_soundSwitch.Checked = soundEnabled;
        }

        private void AlertSwitchToggled(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            var isChecked = e.IsChecked;
        }

        /// <summary>
        /// Checking the lead switch subscribes to lead notifications; unchecking it unsubscribes.
        /// </summary>
        private void LeadSwitchToggled(object sender, CompoundButton.CheckedChangeEventArgs e)
        {

            if (e.IsChecked)
            {
                // subscribe to notifications
                SubscribeToNotifications();
                return;
            }

            // unsubscribe from notifications
            UnsubscribeFromNotifications();
        }

        /// <summary>
        /// Saves the sound preference through AndroidUtilities, the same store
        /// SetSwitchesToCurrentSetting reads from.
        /// </summary>
        private void SoundSwitchToggled(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (e.IsChecked)
            {
                AndroidUtilities.SetSoundSetting(this, true);
                return;
            }

            AndroidUtilities.SetSoundSetting(this, false);
        }

        /// <summary>
        /// For a logged-in user whose notifications are blocked, it shows the warning and the
        /// settings button and disables and dims the lead switch. When they are allowed it reverses
        /// all of that. The version line is rebuilt on every call.
        /// </summary>
        private void RetreiveSettings()
        {
            if (m_isLoggedIn)
            {
                var isNotificationsEnabled = NotificationsUtils.IsNotificationEnabled(this);

                if (!isNotificationsEnabled)
                {
                    m_phoneBlockingNotficationsView.Visibility = ViewStates.Visible;
                    m_phoneSettingsButton.Visibility = ViewStates.Visible;
                    m_alertSwitch.Enabled = false;
                    m_leadSwitch.Enabled = false;
                    m_leadSwitch.Alpha = 0.5f;
                }
                else
                {
                    m_phoneBlockingNotficationsView.Visibility = ViewStates.Gone;
                    m_phoneSettingsButton.Visibility = ViewStates.Gone;
                    m_alertSwitch.Enabled = true;
                    m_leadSwitch.Enabled = true;
                    m_leadSwitch.Alpha = 1;
                }
            }

            var context = ApplicationContext;
            // Reads the version name and version code of this app's own package and formats them
            // as "App Version:{name} Build number:{code}".
            var versionName = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            int buildNumber = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionCode;

            var versionText = String.Format("App Version:{0} Build number:{1}", versionName, buildNumber);

            m_appVersionTextView.Text = versionText;
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only the system settings request triggers a refresh here.
            if (requestCode == FROM_SETTINGS)
            {
                RetreiveSettings();
            }
        }

        /// <summary>
        /// Checks whether the system lets this app post notifications by calling AppOpsManager's
        /// checkOpNoThrow through Java reflection, because that method and the OP_POST_NOTIFICATION
        /// field are not public API.
        /// </summary>
        public class NotificationsUtils
        {
            private const string CHECK_OP_NO_THROW = "checkOpNoThrow";
            private const string OP_POST_NOTIFICATION = "OP_POST_NOTIFICATION";

            public static bool IsNotificationEnabled(Context context)
            {
                AppOpsManager mAppOps = (AppOpsManager)context.GetSystemService(Context.AppOpsService);
                ApplicationInfo appInfo = context.ApplicationInfo;
                string pkg = context.ApplicationContext.PackageName;
                int uid = appInfo.Uid;
                try
                {
                    Java.Lang.Class appOpsClass = Java.Lang.Class.ForName("android.app.AppOpsManager");
                    // Looks up checkOpNoThrow(int, int, String) by its parameter types, which
                    // correspond to the op code, uid and package name passed in Invoke below.
                    Java.Lang.Reflect.Method checkOpNoThrowMethod = appOpsClass.GetMethod(CHECK_OP_NO_THROW, Java.Lang.Integer.Type, Java.Lang.Integer.Type, new Java.Lang.String().Class);
                    Java.Lang.Reflect.Field opPostNotificationValue = appOpsClass.GetDeclaredField(OP_POST_NOTIFICATION);

                    // OP_POST_NOTIFICATION is a static field, so the object passed to GetInt is
                    // not used to read it.
                    int value = opPostNotificationValue.GetInt(Java.Lang.Integer.Type);
                    int checkOpResult = (int)checkOpNoThrowMethod.Invoke(mAppOps, value, uid, pkg);

                    // A result of 0 is AppOpsManager.MODE_ALLOWED. Any other mode, such as ignored
                    // or errored, counts as blocked.
                    return checkOpResult == 0;
                }
                catch (Exception)
                {
                }

                // Reached only when the reflection throws, and reports notifications as enabled,
                // so the settings screen then leaves the lead controls usable.
                return true;
            }
        }
    }
}
