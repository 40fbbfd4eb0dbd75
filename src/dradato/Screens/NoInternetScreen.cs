using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace dradato.Screens
{
    /// <summary>
    /// Shown when the connection is lost; offers to try again.
    /// </summary>
    [Activity(Label = "NoInternetScreen", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class NoInternetScreen : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.alertscreen_no_internet);

            // The failing screen closed itself, so "try again" reopens Search or shows the screen before.
            // Search starts a fresh task: two loads failing at once leave two of these screens.
            FindViewById<Button>(Resource.Id.noInternetTryAgainButton).Click += (sender, e) =>
            {
                if (Intent.GetBooleanExtra("goBackToSearchScreen", false))
                {
                    StartActivity(new Intent(this, typeof(SearchScreen)).AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask));
                }
                Finish();
            };
            FindViewById<Button>(Resource.Id.noInternetSettingsButton).Click += (sender, e) =>
            {
                StartActivity(new Intent(Android.Provider.Settings.ActionSettings));
            };
        }
    }
}
