// Stands in for Android.Content.PM.ScreenOrientation.
namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }
}
