// Stands in for Android.Support.V4.App.FragmentActivity.
namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
    }
}
