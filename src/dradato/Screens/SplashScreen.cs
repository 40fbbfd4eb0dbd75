/*
 * Does the app's start-up work off the UI thread and then picks the first screen. A background
 * task makes the presenter's database call and passes it the package name, version name and
 * version code. It then makes the aggregate call and evaluates the stored login. The continuation
 * runs on the UI thread through the synchronization context captured in OnCreate, so
 * OpenFirstScreen can start an activity. The chosen screen takes its extras from this screen's own
 * intent.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using beldaza.DataAccess.Controllers;
using beldaza.Presenters;

namespace dradato.Screens
{
    /// <summary>
    /// The launcher: prepares the local database, checks the stored login and opens the first
    /// screen.
    /// </summary>
    [Activity(Label = "Splash", MainLauncher = true, NoHistory = true, Theme = "@style/AppTheme.NoActionBar")]
    public class SplashScreen : BaseActivity
    {
        /// <summary>
        /// Used only inside the background task.
        /// </summary>
        private SplashPresenter m_splashPresenter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SplashScreen);
            m_splashPresenter = new SplashPresenter();

            // StartNew runs on the thread pool. The continuation's scheduler is taken here, on the
            // UI thread. If any step throws, task.Result rethrows it there as an
            // AggregateException.
            Task.Factory.StartNew(() =>
            {
                m_splashPresenter.CreateDatabase();
                PackageInfo packageInfo = PackageManager.GetPackageInfo(PackageName, 0);
                m_splashPresenter.CheckForUpdate(PackageName, packageInfo.VersionName, packageInfo.VersionCode);
                m_splashPresenter.IntitialAggregateCallToSpeedUpSearchScreen();
                return IsLoginStillValid();
            }).ContinueWith(task => OpenFirstScreen(task.Result), TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// A tapped lead notification opens that lead while the user is still logged in; otherwise a
        /// logged-in dealer starts on Leads and everyone else on Search, told why a login ended.
        /// </summary>
        private void OpenFirstScreen(LoginValidity validity)
        {
            // The user is read from the table again here, separately from the validity result.
            beldaza.DataAccess.User user = new DBUserController().RetrieveUserTable();
            Intent intent;
            // This branch does not check IsDealer, so a logged-in non-dealer also opens the lead.
            if (user != null && user.IsLoggedIn && Intent.GetBooleanExtra("fromNotification", false))
            {
                intent = new Intent(this, typeof(LeadDetailScreen));
                intent.PutExtra("fromNotification", true);
                // A missing extra falls back to 0, the same value MainApplication sends when the
                // notification has no advertId.
                intent.PutExtra("advertId", Intent.GetIntExtra("advertId", 0));
                intent.PutExtra("leadId", Intent.GetIntExtra("leadId", 0));
            }
            else if (user != null && user.IsLoggedIn && user.IsDealer)
            {
                intent = new Intent(this, typeof(LeadsScreen));
            }
            else
            {
                intent = new Intent(this, typeof(SearchScreen));
                intent.PutExtra("fromSplash", true);
                // Only the Search branch passes the validity result on; the other branches ignore
                // it.
                intent.PutExtra("loginExpired", validity == LoginValidity.LoginExpired);
                intent.PutExtra("passwordChanged", validity == LoginValidity.PasswordChanged);
            }
            StartActivity(intent);
            // Finishing removes the splash from the back stack, so Back does not return to it.
            Finish();
        }
    }
}
