// Stand-in for Android.Text.Style: imported by the adapters, no member is used.
namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
    }
}
