// Stand-in for Android.Views.InputMethods: the soft keyboard manager (there is no keyboard).
namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        NotAlways = 2
    }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            return true;
        }
    }
}
