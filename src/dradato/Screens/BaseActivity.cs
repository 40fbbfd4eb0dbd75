/*
 * Base class that the app's screens extend. OnCreate(bundle, layout) sets up the toolbar, the side
 * navigation drawer and, depending on the activity's manifest label and the stored user's login
 * and dealer flags, an optional bottom tab bar. Drawer taps, bottom-tab taps and the back key all
 * end in GoToActivity, and each first checks BusyWithAnAdvert, so a confirmation dialog can replay
 * the same action once the user agrees to leave. A nested broadcast receiver, registered between
 * OnStart and OnStop, tests connectivity on each network change and shows a blocking dialog when
 * offline. The other helpers cover user lookups, login expiry, lead-notification subscriptions,
 * feedback dialogs and temporary image uploads, reloading the stored user from DBUserController
 * where they need it.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.V4.Widget;
using Android.Support.Design.Widget;
using Android.Widget;
using System;
using System.Linq;
using Android.Content;
using Android.Views;
using beldaza;
using BottomNavigationBar.Listeners;
using BottomNavigationBar;
using Android.Content.PM;
using Android.Net;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using Android.Runtime;
using Android.Text;
using PelveRen.Data;
using PelveRen.Api.Models.Response;
using beldaza.DataAccess.Controllers;
using System.Net.NetworkInformation;
using Android.Util;
using beldaza.PelveRen.Api.Models.Request;
using beldaza.PelveRen.Api.Models.Response;
using beldaza.Pelveren.Data;
using CrashlyticsKit = Xamarin.Android.Crashlytics;
using FabricSdk = Xamarin.Android.Fabric;
using Android.Graphics;
using TaskStackBuilder = Android.Support.V4.App.TaskStackBuilder;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace dradato.Screens
{
    [Activity(Label = "BaseActivity", Theme = "@style/AppTheme.NoActionBar")]
    public class BaseActivity : AppCompatActivity,
        IOnMenuTabClickListener
    {

        /// <summary>
        /// Holds whichever feedback or rating dialog was created last. CreateRatingPopup overwrites
        /// it, so CloseDialog and the click handlers always dismiss the most recent one.
        /// </summary>
        private Dialog m_dialog { get; set; }
        private DrawerLayout m_drawerLayout;
        private NavigationView m_navigationView;
        public Android.Support.V7.Widget.Toolbar m_toolbar;
        private DBUserController m_userController;
        /// <summary>
        /// Snapshot of the stored user row. OnCreate, IsLoginStillValid and GetUserId reload it,
        /// and every visibility, tab and back-key decision reads its IsLoggedIn and IsDealer flags.
        /// </summary>
        private beldaza.DataAccess.User m_currentUser;
        private IMenuItem m_menuItemLogin, m_menuItemLogout, m_menuItemLeads, m_menuItemStock, m_menuItemMyLeads, m_menuItemMyAds, m_menuItemSettings, m_menuItemPlaceFreeAd, m_menuItemPlaceAd;
        private AlertDialog.Builder m_builder;
        private ListView m_alertDialogListView;
        /// <summary>
        /// Stays null when the activity label matches no case in OnCreate's switch, and also for
        /// "My Alerts" with a logged-in dealer and "Stock" without one. Code that touches it either
        /// checks for null or keeps to the same conditions.
        /// </summary>
        public BottomBar m_bottomBar;
        /// <summary>
        /// Acts as a gate rather than a true count. While it is 0, OnMenuTabSelected only raises it
        /// to 1 and ignores the selection. OnCreate and SetTabPosition reset it to 0.
        /// </summary>
        private int m_tabSelectionCount;
        /// <summary>
        /// Set by the first back press on a screen's home tab and cleared two seconds later by a
        /// delayed handler. A second press while it is set closes the activity.
        /// </summary>
        private bool doubleBackToExitPressedOnce;
        /// <summary>
        /// Created non-cancelable in OnCreate. CreateTempImagesForAdvert changes its message to
        /// report upload progress.
        /// </summary>
        public ProgressDialog m_mainProgressDialog { get; set; }
        private AlertDialog.Builder m_adConfirmationDialog;
        private AlertDialog m_alertDialog;
        /// <summary>
        /// Rebuilt by each call to CreateNotificationSubscriptionRequest. OneSignalIdCallback
        /// writes its Destination, so the subscribe, unsubscribe and status methods read whatever
        /// that callback has set on the current instance.
        /// </summary>
        private SubscriptionRequest subscriptionRequest;
        /// <summary>
        /// Created once per activity instance and reused on later OnStart calls, so its dialog and
        /// flags survive a stop and restart.
        /// </summary>
        public NetworkChangeReceiver receiver;
        /// <summary>
        /// While true, drawer taps, bottom-tab taps and the back key open the leave-ad confirmation
        /// instead of acting. Each "Leave" handler clears it before replaying the action, so the
        /// replay takes the normal path.
        /// </summary>
        public bool BusyWithAnAdvert { get; set; }

        /// <summary>
        /// Subclasses call this overload with their layout. The layout must contain the toolbar,
        /// the root DrawerLayout and the sidebar NavigationView, because they are looked up and
        /// used without null checks.
        /// </summary>
        protected void OnCreate(Bundle bundle, int layout)
        {
            base.OnCreate(bundle);
            // Analytics starts before SetContentView, so it is ready before any later step in this
            // method runs.
            GoogleAnalyticsService.Initialize(this);
            SetContentView(layout);

            CrashlyticsKit.Initializer.Initialize(CrashlyticsKit.Crashlytics.Instance);
            FabricSdk.Initializer.Initialize(FabricSdk.Fabric.Instance, Android.App.Application.Context);

            // The toolbar becomes the action bar. Its home button shows the menu icon, and
            // OnOptionsItemSelected opens the drawer from it.
            m_toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(m_toolbar);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.menuBtnIcon);
            // The dialog is only prepared here and is not shown. SetCancelable(false) keeps the
            // user from dismissing it with back.
            m_mainProgressDialog = new ProgressDialog(this);
            m_mainProgressDialog.SetMessage("Please wait...");
            m_mainProgressDialog.SetCancelable(false);

            // Starting at 0 means the first bottom-tab selection this screen receives is ignored.
            // See OnMenuTabSelected.
            m_tabSelectionCount = 0;
            m_drawerLayout = FindViewById<DrawerLayout>(Resource.Id.root);
            m_navigationView = FindViewById<NavigationView>(Resource.Id.sidebar);
            m_menuItemLogin = m_navigationView.Menu.FindItem(Resource.Id.navigationitem_login);
            m_menuItemLogout = m_navigationView.Menu.FindItem(Resource.Id.navigationitem_logout);
            m_menuItemLeads = m_navigationView.Menu.FindItem(Resource.Id.navigationitem_leads);
            m_menuItemStock = m_navigationView.Menu.FindItem(Resource.Id.navigationitem_dealer);
            m_menuItemMyLeads = m_navigationView.Menu.FindItem(Resource.Id.navigationitem_myleads);
            m_menuItemMyAds = m_navigationView.Menu.FindItem(Resource.Id.navigationitem_mystock);
            m_menuItemSettings = m_navigationView.Menu.FindItem(Resource.Id.navigationitem_settings);
            m_menuItemPlaceFreeAd = m_navigationView.Menu.FindItem(Resource.Id.navigationitem_placeadfree);
            m_menuItemPlaceAd = m_navigationView.Menu.FindItem(Resource.Id.navigationitem_placeaddealer);

            doubleBackToExitPressedOnce = false;

            // The stored user can be null when no row exists. Every later check here tests for
            // null before reading its flags.
            m_userController = new DBUserController();
            m_currentUser = m_userController.RetrieveUserTable();

            RecordCrashLyticsUserData(m_currentUser);

            // The switch keys on the label declared for this activity in the manifest, read
            // through PackageManager, not on the class name.
            var activityName = PackageManager.GetActivityInfo(ComponentName, PackageInfoFlags.MetaData).LoadLabel(PackageManager).ToString();

            // Chooses whether a bottom bar is attached and which tab starts selected. Example: a
            // logged-in dealer on "Search" gets the shy bar with tab 1 selected, and anyone else
            // gets tab 0.
            switch (activityName)
            {
                case "Search":
                    // AttachShy uses the CoordinatorLayout and the toolbar spacer view. The other
                    // cases use Attach on mainContent.
                    m_bottomBar = BottomBar.AttachShy(FindViewById<CoordinatorLayout>(Resource.Id.snackbar), FindViewById(Resource.Id.toolbarSpacer), bundle);
                    if (m_currentUser != null && m_currentUser.IsLoggedIn && m_currentUser.IsDealer)
                    {
                        m_bottomBar.SetDefaultTabPosition(1);
                    }
                    else
                    {
                        m_bottomBar.SetDefaultTabPosition(0);
                    }
                    m_bottomBar.NoTabletGoodness();
                    break;
                // No bar is attached for a logged-in dealer. Otherwise a logged-in private user
                // starts on tab 3 and a logged-out user on tab 2, because the two use different
                // menus.
                case "My Alerts":
                    if (!(m_currentUser != null && m_currentUser.IsLoggedIn && m_currentUser.IsDealer))
                    {
                        m_bottomBar = BottomBar.Attach(FindViewById(Resource.Id.mainContent), bundle);
                        if (m_currentUser != null && m_currentUser.IsLoggedIn && !m_currentUser.IsDealer)
                        {
                            m_bottomBar.SetDefaultTabPosition(3);
                        }
                        else
                        {
                            m_bottomBar.SetDefaultTabPosition(2);
                        }
                    }
                    break;
                case "Leads":
                    m_bottomBar = BottomBar.Attach(FindViewById(Resource.Id.mainContent), bundle);
                    m_bottomBar.SetDefaultTabPosition(2);
                    break;
                // Only a logged-in dealer gets a bar here, starting on tab 0. For anyone else
                // m_bottomBar stays null.
                case "Stock":
                    if (m_currentUser != null && m_currentUser.IsLoggedIn && m_currentUser.IsDealer)
                    {
                        m_bottomBar = BottomBar.Attach(FindViewById(Resource.Id.mainContent), bundle);
                        m_bottomBar.SetDefaultTabPosition(0);
                    }
                    break;
                // On the advert screen a logged-in dealer starts on tab 3 and everyone else on tab
                // 1.
                case "PlaceAdvertScreen":
                    m_bottomBar = BottomBar.AttachShy(FindViewById<CoordinatorLayout>(Resource.Id.placeAdScreen), FindViewById(Resource.Id.root), bundle);
                    if (m_currentUser != null && m_currentUser.IsLoggedIn && m_currentUser.IsDealer)
                    {
                        m_bottomBar.SetDefaultTabPosition(3);
                    }
                    else
                    {
                        m_bottomBar.SetDefaultTabPosition(1);
                    }
                    break;
            }

            // Applied after the switch so every attached bar gets fixed mode, whichever case
            // created it.
            if (m_bottomBar != null)
            {
                m_bottomBar.UseFixedMode();
                m_bottomBar.NoTabletGoodness();
            }

            // Drawer items and the bottom-bar menu depend on two flags. Logged-in dealers get
            // leads, stock and the paid ad item. Logged-in private users get my leads, my ads and
            // the free ad item. Logged-out users keep the menu's own visibility and the default
            // bar menu.
            if (m_currentUser != null && m_currentUser.IsLoggedIn)
            {
                m_menuItemLogin.SetVisible(false);
                m_menuItemLogout.SetVisible(true);

                if (m_currentUser.IsDealer)
                {
                    m_menuItemLeads.SetVisible(true);
                    m_menuItemStock.SetVisible(true);

                    m_menuItemPlaceFreeAd.SetVisible(false);
                    m_menuItemPlaceAd.SetVisible(true);

                    if (m_bottomBar != null)
                    {
                        m_bottomBar.SetItems(Resource.Menu.bottombar_menu_dealer);
                        m_bottomBar.MapColorForTab(0, "#ffffff");
                        m_bottomBar.MapColorForTab(1, "#ffffff");
                        m_bottomBar.MapColorForTab(2, "#ffffff");
                    }
                }
                else
                {
                    // A private user sees the "My" variants. They share their handlers with the
                    // dealer items in NavigationItemSelected.
                    m_menuItemMyLeads.SetVisible(true);
                    m_menuItemMyAds.SetVisible(true);
                    m_menuItemPlaceFreeAd.SetVisible(true);
                    m_menuItemPlaceAd.SetVisible(false);

                    if (m_bottomBar != null)
                    {
                        m_bottomBar.SetItems(Resource.Menu.bottombar_menu_privateperson);
                        m_bottomBar.MapColorForTab(0, "#ffffff");
                        m_bottomBar.MapColorForTab(1, "#ffffff");
                        m_bottomBar.MapColorForTab(2, "#ffffff");
                    }
                }
            }
            else
            {
                // A missing user and a logged-out user are treated alike here.
                if (m_bottomBar != null)
                {
                    m_bottomBar.SetItems(Resource.Menu.bottombar_menu_default);
                    m_bottomBar.MapColorForTab(0, "#ffffff");
                    m_bottomBar.MapColorForTab(1, "#ffffff");
                    m_bottomBar.MapColorForTab(2, "#ffffff");
                }
            }

            if (m_bottomBar != null)
            {
                // The listener is attached only after the menu items are set, so OnMenuTabSelected
                // receives ids from the chosen bar menu.
                m_bottomBar.SetOnMenuTabClickListener(this);
            }


            // Drawer taps go through NavigationItemSelected, which checks BusyWithAnAdvert first.
            m_navigationView.NavigationItemSelected += NavigationItemSelected;

            // Each new screen starts outside ad editing. A subclass must set this to true to get
            // the leave confirmation.
            BusyWithAnAdvert = false;
        }

        private void RecordCrashLyticsUserData(beldaza.DataAccess.User currentUser)
        {
            if(currentUser == null)
            {
                return;
            }
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Registered in OnStart and removed in OnStop so the receiver only shows its dialog
            // while this screen is visible. The two calls must stay paired, or OnStop throws on an
            // unregistered receiver. The same receiver is registered again after a stop, so an
            // offline dialog it already shows is not stacked under a second one.
            IntentFilter filter = new IntentFilter("android.net.conn.CONNECTIVITY_CHANGE");
            if (receiver == null)
            {
                receiver = new NetworkChangeReceiver();
            }
            RegisterReceiver(receiver, filter);
        }

        /// <summary>
        /// Unregisters the receiver registered in OnStart.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            UnregisterReceiver(receiver);
        }

        /// <summary>
        /// Runs on each connectivity broadcast while the activity is started. It checks the
        /// connection and keeps at most one blocking "no internet" dialog for its activity.
        /// </summary>
        public class NetworkChangeReceiver : BroadcastReceiver
        {
            /// <summary>
            /// Non-null while a no-internet dialog built by this receiver exists. Checking it keeps
            /// a later broadcast from building a second dialog.
            /// </summary>
            private AlertDialog.Builder m_connectionIssueAlertDialog;
            private Android.Content.Context m_context;
            /// <summary>
            /// Set to true only by the "try again" button. The next offline result then shows the
            /// "still no connection" toast.
            /// </summary>
            private bool m_notConnected;
            private Toast m_noInternetToast;

            /// <summary>
            /// The check runs before m_context and the toast are assigned. On the first broadcast
            /// the toast is still null, but it is only used once m_notConnected is true, which
            /// needs an earlier broadcast to have built it.
            /// </summary>
            public override void OnReceive(Android.Content.Context context, Intent intent)
            {
                IsNetworkAvailable(context);

                m_context = context;
                m_noInternetToast = Toast.MakeText(m_context, "You still have no connection", ToastLength.Short);
                m_noInternetToast.SetGravity(GravityFlags.Center, 0, 0);
            }

            /// <summary>
            /// Returns true when online and false when offline, and shows the dialog as a side
            /// effect when offline. The device must report an active connected network and also
            /// answer the ping. Example: Wi-Fi is connected but the ping times out, so the result
            /// is false.
            /// </summary>
            public bool IsNetworkAvailable(Android.Content.Context context)
            {
                // The splash screen is always treated as online, so no dialog is shown over it.
                if (context.Class.SimpleName.Equals(typeof(SplashScreen).Name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                var connMgr = (ConnectivityManager)context.GetSystemService(Android.Content.Context.ConnectivityService);
                // A missing manager or no active network counts as offline. The ping below
                // downgrades this to offline when it throws or its reply is not a success.
                bool connected = connMgr != null && connMgr.ActiveNetworkInfo != null && connMgr.ActiveNetworkInfo.IsConnected;

                // Ping.Send blocks the calling thread until it completes or times out, which here
                // is the UI thread, so the wait is kept to one second. It pings the host of the
                // APIServer setting.
                try
                {
                    using Ping sender = new Ping();
                    PingReply reply = sender.Send(new System.Uri(CalnoVex.UI.SettingsController.GetValue("APIServer")).Host, 1000);
                    connected = connected && reply.Status == IPStatus.Success;
                }
                catch
                {
                    connected = false;
                }

                // Offline: build and show the dialog only if none exists. The method returns false
                // either way.
                if (!connected)
                {
                    if (m_connectionIssueAlertDialog == null)
                    {
                        m_connectionIssueAlertDialog = new AlertDialog.Builder(context, Resource.Style.NoInternetDialogStyle);

                        View view = LayoutInflater.From(context).Inflate(Resource.Layout.NoInternetConnection, null);
                        m_connectionIssueAlertDialog.SetView(view);
                        m_connectionIssueAlertDialog.SetOnKeyListener(new AlertDialogKeyListener(context));
                        m_connectionIssueAlertDialog.SetCancelable(false);

                        Button tryAgain = view.FindViewById<Button>(Resource.Id.losIntKnop1);
                        Dialog noInternetDialog = null;

                        // Happens only on a re-check from "try again". Any showing toast is
                        // cancelled first so the message restarts instead of being queued.
                        if (m_notConnected)
                        {
                            if (m_noInternetToast.View.IsShown == true)
                            {
                                m_noInternetToast.Cancel();
                            }
                            m_noInternetToast.Show();
                        }

                        // "Try again" drops the builder reference and dismisses the dialog before
                        // checking again. Without clearing the field, the re-check would find a
                        // builder and skip showing a new dialog. noInternetDialog is captured here
                        // and assigned below, before any click can happen.
                        tryAgain.Click += (sender, e) =>
                        {
                            m_connectionIssueAlertDialog.Dispose();
                            m_connectionIssueAlertDialog = null;
                            noInternetDialog.Dismiss();
                            m_notConnected = true;

                            // If still offline, this builds a fresh dialog and shows the toast. If
                            // online, it clears m_notConnected and returns true.
                            IsNetworkAvailable(context);
                        };


                        Button goToSettings = view.FindViewById<Button>(Resource.Id.losIntKnop2);
                        // Opens the system settings screen and leaves the dialog up, so the user
                        // must come back and press "try again".
                        goToSettings.Click += (sender, e) =>
                        {
                            context.StartActivity(new Intent(Android.Provider.Settings.ActionSettings));
                        };

                        noInternetDialog = m_connectionIssueAlertDialog.Create();
                        noInternetDialog.Show();
                    }
                    return false;
                }
                // A successful check resets the "try again" flag, so the toast only appears after
                // a retry that fails.
                m_notConnected = false;
                return true;
            }
        }

        /// <summary>
        /// Used by the no-internet dialog, which is not cancelable. The back key sends the user to
        /// the home screen instead of leaving them on a blocked screen.
        /// </summary>
        private class AlertDialogKeyListener : Java.Lang.Object, IDialogInterfaceOnKeyListener
        {
            Android.Content.Context m_context;

            public AlertDialogKeyListener(Android.Content.Context context)
            {
                m_context = context;
            }

            /// <summary>
            /// Returning true consumes the key. Any other key returns false and is handled as
            /// normal.
            /// </summary>
            public bool OnKey(IDialogInterface dialog, [GeneratedEnum] Keycode keyCode, KeyEvent e)
            {

                if (keyCode == Android.Views.Keycode.Back)
                {
                    Intent intent = new Intent(Intent.ActionMain);
                    intent.AddCategory(Intent.CategoryHome);
                    m_context.StartActivity(intent);
                    return true;
                }

                return false;    // pass on to be processed as normal    
            }

        }

        /// <summary>
        /// Result of IsLoginStillValid. Both non-valid values mean the stored user has already been
        /// logged out.
        /// </summary>
        public enum LoginValidity
        {
            StillValid,
            LoginExpired,
            PasswordChanged
        }

        /// <summary>
        /// Maps drawer items to screens. Paired ids, such as dealer leads and private my-leads,
        /// share one case, so both kinds of user reach the same screen.
        /// </summary>
        private void NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {

            // While an ad is being edited, the tap is held back. The confirmation dialog replays
            // this same sender and event once the user chooses "Leave".
            if (BusyWithAnAdvert)
            {
                CreateConfirmDialogForAdScreen(sender, e);
                return;
            }

            switch (e.MenuItem.ItemId)
            {
                case (Resource.Id.navigationitem_search):
                    GoToActivity(typeof(SearchScreen), true);
                    break;

                case (Resource.Id.navigationitem_alert):
                    GoToActivity(typeof(AlertScreen), true);
                    break;

                case (Resource.Id.navigationitem_leads):
                case (Resource.Id.navigationitem_myleads):
                    GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Leads, "Tap", "MainLeads-NavigationBar");
                    GoToActivity(typeof(LeadsScreen), true);
                    break;

                case (Resource.Id.navigationitem_dealer):
                case (Resource.Id.navigationitem_mystock):
                    GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.EditAd, "Tap", "EditStock-NavigationBar");
                    GoToActivity(typeof(StockScreen), true);
                    break;

                case (Resource.Id.navigationitem_placeadfree):
                case (Resource.Id.navigationitem_placeaddealer):
                    GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.PostAd, "Tap", "PostAd-NavigationBar");
                    GoToActivity(typeof(PlaceAdvertScreen), true);
                    break;

                // Feedback opens a popup over the current screen and closes the drawer, without
                // changing activity.
                case (Resource.Id.navigationitem_feedback):
                    CreateFeedBackPopup();
                    m_drawerLayout.CloseDrawers();
                    break;

                case (Resource.Id.navigationitem_settings):
                    GoToActivity(typeof(SettingsScreen), true);
                    break;

                case (Resource.Id.navigationitem_login):
                    GoToActivity(typeof(LoginScreen), true);
                    break;

                // Logout order: switch the drawer items, end lead notifications, clear the stored
                // login, then restart on SearchScreen with a "logout" extra and finish this
                // screen.
                case (Resource.Id.navigationitem_logout):
                    m_navigationView.Menu.FindItem(Resource.Id.navigationitem_login).SetVisible(true);
                    m_navigationView.Menu.FindItem(Resource.Id.navigationitem_logout).SetVisible(false);
                    // Runs before Logout, so GetUserId still reads the stored user's email while
                    // IsLoggedIn is true.
                    UnsubscribeFromNotifications();
                    Logout();
                    Intent intent = new Intent(this, typeof(SearchScreen));
                    intent.PutExtra("logout", true);
                    StartActivity(intent);
                    Finish();
                    break;
            }
        }

        /// <summary>
        /// Requires a non-null m_currentUser. Only the IsLoggedIn flag is cleared and written back,
        /// and the rest of the stored row is kept.
        /// </summary>
        public void Logout()
        {
            m_currentUser.IsLoggedIn = false;
            m_userController.UpdateUserTable(m_currentUser);
        }

        /// <summary>
        /// Reloads the stored user first, so it reflects changes made by other screens. Only
        /// logged-in dealers are checked. A missing, logged-out or non-dealer user returns
        /// StillValid at once.
        /// </summary>
        public LoginValidity IsLoginStillValid()
        {
            m_userController = new DBUserController();
            m_currentUser = m_userController.RetrieveUserTable();

            LoginValidity validity = LoginValidity.StillValid;
            if(m_currentUser == null || !m_currentUser.IsDealer || !m_currentUser.IsLoggedIn)
            {
                return validity;
            }
            //CHECKING IF THE USER HAS BEEN LOGGED IN FOR MORE THAN 7 DAYS AUTO LOGOUT
            DateTime loggedInDate = m_currentUser.LoggedInDate;
            // Example: logged in 8.2 days ago gives 8.2 > 7, so the user is logged out with
            // LoginExpired. Exactly 7.0 days does not expire. The age check runs before the remote
            // lookups, so an expired login needs no server calls.
            double diffInDays = (DateTime.Now - loggedInDate).TotalDays;
            if (diffInDays > 7)
            {
                Logout();
                return LoginValidity.LoginExpired;
            }
            //CHECKING IF THEIR PASSWORD HAS BEEN CHANGED ON THE PORTAL AUTO LOGOUT
            int userId = GetUserId();
            UserController uc = new UserController();
            DateTime lastPasswordChangeDate = uc.GetUserLastPasswordChangeDate(userId, m_currentUser.Email);
            // A result of zero or less means the login happened at or before the last password
            // change. Example: login on day 3 and password changed on day 5 gives PasswordChanged.
            if (DateTime.Compare(loggedInDate, lastPasswordChangeDate) <= 0)
            {
                Logout();
                return LoginValidity.PasswordChanged;
            }
            return validity;
        }

        /// <summary>
        /// Compares each top-level item's title with screenName, ignoring case, and returns the
        /// first matching index. Returns 0 when nothing matches, which looks the same as a match at
        /// index 0.
        /// </summary>
        public int FindHiglightedMenuItem(string screenName)
        {
            for (int i = 0; i < m_navigationView.Menu.Size(); i++)
            {
                if (m_navigationView.Menu.GetItem(i).TitleFormatted.ToString().Equals(screenName, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// The home button, shown with the menu icon in OnCreate, opens the drawer from the start
        /// edge.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    m_drawerLayout.OpenDrawer(GravityCompat.Start);
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Compares the current class name with the target type name, ignoring case. If they match,
        /// no new activity starts and only the drawer closes. With finish true the current activity
        /// ends, so the back stack does not grow.
        /// </summary>
        public void GoToActivity(System.Type newScreen, bool finish)
        {
            if (!Class.SimpleName.Equals(newScreen.Name, StringComparison.OrdinalIgnoreCase))
            {
                StartActivity(newScreen);
                if (finish)
                {
                    Finish();
                }
            }
            else
            {
                m_drawerLayout.CloseDrawers();
            }
        }

        /// <summary>
        /// Dismisses whichever popup is stored in m_dialog. Calling it before either popup has been
        /// created throws.
        /// </summary>
        public void CloseDialog()
        {
            m_dialog.Dismiss();
        }

        /// <summary>
        /// Builds a cancelable support-options popup with two cards and stores it in m_dialog. The
        /// bulb icon is tinted orange.
        /// </summary>
        public void CreateFeedBackPopup()
        {
            m_builder = new AlertDialog.Builder(this, Resource.Style.AlertJobDialogStyle);
            m_builder.SetCancelable(true);

            View view = LayoutInflater.From(this).Inflate(Resource.Layout.supportoptionspopup, null);

            var ic_yourThoughts = view.FindViewById<ImageView>(Resource.Id.popupSupportOptionsIconBulb);
            ic_yourThoughts.SetColorFilter(AndroidUtilities.GetColor(this, Resource.Color.amOrange), Android.Graphics.PorterDuff.Mode.SrcIn);

            var yourThoughts = view.FindViewById<CardView>(Resource.Id.popupSupportOptionsSuggestion);
            // The suggestion screen starts before the popup closes, so the popup is not left open
            // behind it.
            yourThoughts.Click += (sender, e) =>
            {
                StartActivity(typeof(SuggestionsScreen));
                m_dialog.Dismiss();
            };

            var rateAppCard = view.FindViewById<CardView>(Resource.Id.popupSupportOptionsRateCard);
            // The popup is dismissed first because CreateRatingPopup replaces m_builder and
            // m_dialog.
            rateAppCard.Click += (sender, e) =>
            {
                m_dialog.Dismiss();
                CreateRatingPopup();
            };

            m_builder.SetView(view);
            m_dialog = m_builder.Create();
            m_dialog.Show();
        }

        /// <summary>
        /// Second-step popup from the feedback dialog. "No thanks" only dismisses it, and "rate"
        /// opens the app's store listing through an ActionView intent and then dismisses it.
        /// </summary>
        private void CreateRatingPopup()
        {
            m_builder = new AlertDialog.Builder(this, Resource.Style.AlertJobDialogStyle);
            m_builder.SetCancelable(true);

            View view = LayoutInflater.From(this).Inflate(Resource.Layout.RatingPopup, null);
            TextView noThanksBtn = view.FindViewById<TextView>(Resource.Id.ratingPopupNoThanksBtn);
            TextView rateBtn = view.FindViewById<TextView>(Resource.Id.ratingPopupRateBtn);

            noThanksBtn.Click += (sender, e) =>
            {
                //No Thanks btn
                m_dialog.Dismiss();
            };

            rateBtn.Click += (sender, e) =>
            {
                //Rate Btn
                Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=za.co.pelveren");
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
                m_dialog.Dismiss();
            };

            m_builder.SetView(view);
            m_dialog = m_builder.Create();
            m_dialog.Show();
        }

        /// <summary>
        /// Bottom-bar handler, shared with OnMenuTabReSelected. Each accepted tab goes through
        /// GoToActivity and then a fade transition.
        /// </summary>
        public void OnMenuTabSelected(int menuItemId)
        {
            // Example: right after OnCreate or SetTabPosition the count is 0. The first selection
            // raises it to 1 and returns without navigating. The second selection passes through.
            if (m_tabSelectionCount == 0)
            {
                m_tabSelectionCount = m_tabSelectionCount + 1;
                return;
            }

            // The tab id is held back. The confirmation dialog's "Leave" clears BusyWithAnAdvert
            // and calls this method again with the same id.
            if (BusyWithAnAdvert)
            {
                CreateConfirmDialogForAdScreen(menuItemId);
                return;
            }

            // Ids not listed here, such as tabs from another bar menu, do nothing.
            switch (menuItemId)
            {
                case (Resource.Id.bottombar_search):
                    GoToActivity(typeof(SearchScreen), true);
                    OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                    break;
                case (Resource.Id.bottombar_placead):
                    GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.PostAd, "Tap", "PostAd-BottomBar");
                    GoToActivity(typeof(PlaceAdvertScreen), true);
                    OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                    break;
                case (Resource.Id.bottombar_alert):
                    GoToActivity(typeof(AlertScreen), true);
                    OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                    break;
                case (Resource.Id.bottombar_leads):
                case (Resource.Id.bottombar_myleads):
                    GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Leads, "Tap", "MainLeads-BottomBar");
                    GoToActivity(typeof(LeadsScreen), true);
                    OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                    break;
                case (Resource.Id.bottombar_dealer):
                    GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.EditAd, "Tap", "EditStock-BottomBar");
                    GoToActivity(typeof(StockScreen), true);
                    OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                    break;
            }
        }

        /// <summary>
        /// Reselecting a tab runs the same path. For the current screen GoToActivity only closes
        /// the drawer.
        /// </summary>
        public void OnMenuTabReSelected(int menuItemId)
        {
            OnMenuTabSelected(menuItemId);
        }

        /// <summary>
        /// Uses Android's built-in email pattern and shows a toast when the address does not match,
        /// so callers only need the boolean.
        /// </summary>
        public bool CheckEmailValidity(string email)
        {
            if (!Android.Util.Patterns.EmailAddress.Matcher(email).Matches())
            {
                Toast.MakeText(this, "Not a valid email address", ToastLength.Short).Show();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Back-key variant. "Leave" clears the flag before calling OnBackPressed, so the call
        /// takes the normal back path instead of opening this dialog again.
        /// </summary>
        public void CreateConfirmDialogForAdScreen()
        {
            CreateConfirmationDialog();
            m_adConfirmationDialog.SetPositiveButton("Leave", (object sender, DialogClickEventArgs e) =>
            {
                BusyWithAnAdvert = false;
                OnBackPressed();
            });
            m_alertDialog = m_adConfirmationDialog.Create();
            m_alertDialog.Show();
        }

        /// <summary>
        /// Bottom-tab variant. The tab id is captured and replayed through OnMenuTabSelected after
        /// the flag is cleared.
        /// </summary>
        private void CreateConfirmDialogForAdScreen(int menuItemId)
        {
            CreateConfirmationDialog();
            m_adConfirmationDialog.SetPositiveButton("Leave", (object sender, DialogClickEventArgs e) =>
            {
                BusyWithAnAdvert = false;
                this.OnMenuTabSelected(menuItemId);
            });
            m_alertDialog = m_adConfirmationDialog.Create();
            m_alertDialog.Show();
        }

        /// <summary>
        /// Drawer variant. The original sender and event arguments are captured and passed back
        /// into NavigationItemSelected after the flag is cleared.
        /// </summary>
        private void CreateConfirmDialogForAdScreen(Object Sender, NavigationView.NavigationItemSelectedEventArgs E)
        {
            CreateConfirmationDialog();
            m_adConfirmationDialog.SetPositiveButton("Leave", (object sender, DialogClickEventArgs e) =>
            {
                BusyWithAnAdvert = false;
                this.NavigationItemSelected(Sender, E);
            });
            m_alertDialog = m_adConfirmationDialog.Create();
            m_alertDialog.Show();
        }

        /// <summary>
        /// Builds the shared non-cancelable leave-ad builder with only a Cancel button. Each
        /// CreateConfirmDialogForAdScreen overload calls it first and then adds its own Leave
        /// button.
        /// </summary>
        public void CreateConfirmationDialog()
        {
            m_adConfirmationDialog = new AlertDialog.Builder(this, Resource.Style.AlertJobDialogStyleBad);
            m_adConfirmationDialog.SetTitle("Leave Post Ad");
            m_adConfirmationDialog.SetCancelable(false);
            m_adConfirmationDialog.SetMessage("By leaving Post Ad, you will discard that ad.\nAre you sure you would like to leave?");
            // Cancel keeps the user on the ad. It checks the drawer item titled "Post Free Ad"
            // (index 0 if none matches) and sets the bottom bar back to this screen's tab, undoing
            // the selection the tap changed.
            m_adConfirmationDialog.SetNegativeButton("Cancel", (object sender, DialogClickEventArgs e) =>
            {
                var activityName = PackageManager.GetActivityInfo(ComponentName, PackageInfoFlags.MetaData).LoadLabel(PackageManager).ToString();
                int selectedNavItem = FindHiglightedMenuItem("Post Free Ad");
                m_navigationView.Menu.GetItem(selectedNavItem).SetChecked(true);
                SetTabPosition(activityName);
            });
        }

        /// <summary>
        /// Repeats OnCreate's tab choices without attaching a bar. Its conditions match the cases
        /// where OnCreate attached one, so m_bottomBar is non-null wherever it is used here.
        /// </summary>
        private void SetTabPosition(string activityName)
        {
            // The count is 0 while the tab is set and 1 afterwards, so the next real tap
            // navigates.
            m_tabSelectionCount = 0;
            switch (activityName)
            {
                case "Search":
                    if (m_currentUser != null && m_currentUser.IsLoggedIn && m_currentUser.IsDealer)
                    {
                        m_bottomBar.SetDefaultTabPosition(1);
                    }
                    else
                    {
                        m_bottomBar.SetDefaultTabPosition(0);
                    }
                    break;
                case "My Alerts":
                    if (!(m_currentUser != null && m_currentUser.IsLoggedIn && m_currentUser.IsDealer))
                    {
                        if (m_currentUser != null && m_currentUser.IsLoggedIn && !m_currentUser.IsDealer)
                        {
                            m_bottomBar.SetDefaultTabPosition(3);
                        }
                        else
                        {
                            m_bottomBar.SetDefaultTabPosition(2);
                        }
                    }
                    break;
                case "Leads":
                    m_bottomBar.SetDefaultTabPosition(2);
                    break;
                case "Stock":
                    if (m_currentUser != null && m_currentUser.IsLoggedIn && m_currentUser.IsDealer)
                    {
                        m_bottomBar.SetDefaultTabPosition(0);
                    }
                    break;
                case "PlaceAdvertScreen":
                    if (m_currentUser != null && m_currentUser.IsLoggedIn && m_currentUser.IsDealer)
                    {
                        m_bottomBar.SetDefaultTabPosition(3);
                    }
                    else
                    {
                        m_bottomBar.SetDefaultTabPosition(1);
                    }
                    break;
            }
            // Leaves the counter at 1 whatever the label, including a label that matches no case.
            m_tabSelectionCount = m_tabSelectionCount + 1;
        }

        /// <summary>
        /// Reloads the stored user and asks the membership service for its id by email. Returns 0
        /// when there is no response, and the subscription methods read 0 as "no user". Requires a
        /// stored user, because its Email is read without a null check.
        /// </summary>
        public int GetUserId()
        {
            m_userController = new DBUserController();
            m_currentUser = m_userController.RetrieveUserTable();

            MembershipController membershipController = new MembershipController();
            DealerMembershipResponse dmr = membershipController.GetUserID(m_currentUser.Email, 0);
            if (dmr == null)
            {
                return 0;
            }
            return dmr.UserID;
        }

        /// <summary>
        /// Starts a fresh request for the stored user with Subscriptionvalue 1. The device id comes
        /// from OneSignal through OneSignalIdCallback, and an exception from OneSignal is only
        /// written to the console, leaving Destination unset.
        /// </summary>
        private void CreateNotificationSubscriptionRequest()
        {
            subscriptionRequest = new SubscriptionRequest();

            int userId = GetUserId();

            try
            {
                Com.OneSignal.OneSignal.Current.IdsAvailable(OneSignalIdCallback);
            }
            catch (System.Exception ex)
            {
                System.Console.Write(ex.Message);
            }

            // UserID may be 0 here. Every caller checks for that and stops before contacting the
            // subscription service.
            subscriptionRequest.UserID = userId;
            subscriptionRequest.Subscriptionvalue = 1;
        }

        /// <summary>
        /// Ends the current lead subscription by sending an end date one day in the past. Example:
        /// called at 10:00 on one day, EndDate is 10:00 the day before.
        /// </summary>
        public void UnsubscribeFromNotifications()
        {
            CreateNotificationSubscriptionRequest();
            if (subscriptionRequest.UserID == 0)
            {
                return;
            }
            subscriptionRequest.EndDate = DateTime.Now.AddDays(-1);

            LeadSubscriptionController lsc = new LeadSubscriptionController();
            int returnCode = lsc.EndUserSubscriprion(subscriptionRequest);
            return;
        }

        /// <summary>
        /// Starts a lead subscription from the current time for this user and device.
        /// </summary>
        public void SubscribeToNotifications()
        {
            CreateNotificationSubscriptionRequest();
            if (subscriptionRequest.UserID == 0)
            {
                return;
            }
            subscriptionRequest.StartDate = DateTime.Now;
            LeadSubscriptionController lsc = new LeadSubscriptionController();
            int returnCode = lsc.SubscribeUser(subscriptionRequest);
            return;
        }

        /// <summary>
        /// True only when the server lists a subscription whose Destination equals this device's
        /// OneSignal id. A zero user id, a null list or no match gives false.
        /// </summary>
        public bool CheckCurrentLeadNotificationStatus()
        {
            CreateNotificationSubscriptionRequest();
            if (subscriptionRequest.UserID == 0)
            {
                return false;
            }
            LeadSubscriptionController lsc = new LeadSubscriptionController();
            List<DSSubscription> subscriptions = lsc.GetCurrentStatusOfSubscription(subscriptionRequest);
            if (subscriptions == null)
                return false;

            // A null Destination on both sides also counts as a match, because the string
            // comparison treats two nulls as equal.
            foreach (var subscription in subscriptions)
            {
                if (subscription.Destination == subscriptionRequest.Destination)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Called by OneSignal with the device's player id. The registration id is not used.
        /// </summary>
        public void OneSignalIdCallback(string userId, string registrationId)
        {
            subscriptionRequest.Destination = userId;
        }

        /// <summary>
        /// Returns the existing membership id for the email. When the lookup returns nothing or an
        /// id of 0, it creates a user through GoogleUserController from the email alone and returns
        /// the new id.
        /// </summary>
        public int CreateNewPelverenUserFromEmail(string email)
        {
            int userId = 0;
            MembershipController membershipController = new MembershipController();
            DealerMembershipResponse dmr = membershipController.GetUserID(email, 0);
            if (dmr != null)
            {
                userId = dmr.UserID;
            }

            if (userId == 0)
            {
                beldaza.Pelveren.Data.GoogleUserController guc = new beldaza.Pelveren.Data.GoogleUserController();
                GoogleUserResponse googleUser = new GoogleUserResponse();
                googleUser.Email = email;
                userId = guc.CreateUserFromEmail(googleUser);
            }

            return userId;
        }

        /// <summary>
        /// Uploads each file's bytes as a temporary image on the calling thread and returns the ids
        /// in path order. Example: three paths give three ids and the progress messages "Loading
        /// image 1 of 3" to "3 of 3", then "Placing advert...". An empty array returns an empty
        /// list.
        /// </summary>
        protected List<int> CreateTempImagesForAdvert(string[] imagePaths)
        {
            List<int> tempImagesIds = new List<int>();
            TempImageController tic = new TempImageController();
            int numberOfImgages = imagePaths.Count();
            int count = 0;
            foreach (string path in imagePaths)
            {
                count++;
                int imageNumber = count;
                //loading each image
                new Thread(new ThreadStart(delegate
                {
                    // imageNumber is a copy made in each loop pass, so each message shows its own
                    // position rather than the final count. Each message update is posted to the
                    // UI thread from a short-lived worker thread.
                    RunOnUiThread(() => m_mainProgressDialog.SetMessage($"Loading image {imageNumber} of {numberOfImgages}")
                    );
                })).Start();

                var file = new Java.IO.File(path);
                // A path that cannot be read throws here and ends the loop. Ids created before it
                // are not returned.
                Byte[] imageByteArray = System.IO.File.ReadAllBytes(path);

                int tempImageId = tic.CreateTempImage(imageByteArray);
                tempImagesIds.Add(tempImageId);
            }

            //placing ad spinner
            new Thread(new ThreadStart(delegate
            {
                RunOnUiThread(() => m_mainProgressDialog.SetMessage("Placing advert...")
                );
            })).Start();

            // The ids are not released here, and the caller owns them.
            return tempImagesIds;
        }

        /// <summary>
        /// Sends a ping with the default timeout and blocks the calling thread until it ends. A
        /// failed reply or any exception gives false.
        /// </summary>
        public bool IsConnectedToInternet()
        {
            try
            {
                using Ping sender = new Ping();
                PingReply reply = sender.Send("www.google.com");
                if (reply.Status == IPStatus.Success)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces this screen with NoInternetScreen. The extra is added only when the flag is
        /// true, so its absence means false.
        /// </summary>
        public void Internetdropped(bool goBackToSearchScreen)
        {
            var activityName = PackageManager.GetActivityInfo(ComponentName, PackageInfoFlags.MetaData).LoadLabel(PackageManager).ToString();
            Intent intent = new Intent(this, typeof(NoInternetScreen));
            // The extra is only added when true.
            if (goBackToSearchScreen)
            {
                intent.PutExtra("goBackToSearchScreen", goBackToSearchScreen);
            }
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Back-key order: the leave-ad confirmation comes first. Then a user goes to their home
        /// screen, which is SearchScreen for logged-out users and non-dealers and LeadsScreen for
        /// logged-in dealers. Only on that home screen does the double-press exit apply.
        /// </summary>
        public override void OnBackPressed()
        {
            if (BusyWithAnAdvert)
            {
                CreateConfirmDialogForAdScreen();
                return;
            }
            else if (m_currentUser == null || !m_currentUser.IsDealer || !m_currentUser.IsLoggedIn)
            {
                // Off SearchScreen, back returns there and finishes this screen. On SearchScreen
                // it falls through to the exit check.
                if (!Class.SimpleName.Equals(typeof(SearchScreen).Name, StringComparison.OrdinalIgnoreCase))
                {
                    GoToActivity(typeof(SearchScreen), true);
                    OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                    return;
                }
            }
            else if (m_currentUser != null && m_currentUser.IsDealer && m_currentUser.IsLoggedIn)
            {
                // A logged-in dealer's home screen is LeadsScreen. Back from any other screen goes
                // there first.
                if (!Class.SimpleName.Equals(typeof(LeadsScreen).Name, StringComparison.OrdinalIgnoreCase))
                {
                    GoToActivity(typeof(LeadsScreen), true);
                    OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                    return;
                }
            }

            // A second press within the two-second window closes the activity through the default
            // handler.
            if (doubleBackToExitPressedOnce)
            {
                base.OnBackPressed();
                return;
            }

            // Example: a press at t=0 sets the flag and shows the toast. A press at t=1.5s exits.
            // A press at t=2.5s sets the flag again, because the handler has already cleared it.
            doubleBackToExitPressedOnce = true;
            Toast.MakeText(this, "Press back again to close PelveRen", ToastLength.Short).Show();

            // The handler is created on the UI thread, so the reset runs on the UI thread about
            // 2000 ms later.
            new Android.OS.Handler().PostDelayed(() =>
            {
                doubleBackToExitPressedOnce = false;
            }, 2000);

        }
    }
}
