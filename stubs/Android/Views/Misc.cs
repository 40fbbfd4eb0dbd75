// Stand-in for small Android.Views types: gravity, key codes and key events.
namespace Android.Views
{
    public enum GravityFlags
    {
        Center = 17
    }

    public enum Keycode
    {
        Back = 4
    }

    public class KeyEvent : Java.Lang.Object
    {
    }
}
