// Stand-in for Android.Graphics.Drawables.Drawable (nothing is drawn).
using Android.Graphics;

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
        }
    }
}
