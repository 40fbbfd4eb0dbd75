using Android.App;

namespace dradato.Screens
{
    /// <summary>
    /// The launcher: prepares the local database and opens the first screen.
    /// </summary>
    [Activity(Label = "Splash", MainLauncher = true, NoHistory = true, Theme = "@style/AppTheme.NoActionBar")]
    public class SplashScreen : BaseActivity
    {
    }
}
