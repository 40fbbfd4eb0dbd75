using Android.App;

namespace dradato.Screens
{
    /// <summary>
    /// Sends the user's suggestions about the app.
    /// </summary>
    [Activity(Label = "SuggestionsScreen", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SuggestionsScreen : BaseActivity
    {
    }
}
