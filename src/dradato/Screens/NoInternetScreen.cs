using Android.App;

namespace dradato.Screens
{
    /// <summary>
    /// Shown when the connection is lost; offers to try again.
    /// </summary>
    [Activity(Label = "NoInternetScreen", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class NoInternetScreen : BaseActivity
    {
    }
}
