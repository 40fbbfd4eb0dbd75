// Stand-in for Android.Graphics: colours, rectangles, typefaces and PorterDuff modes (nothing is drawn).
namespace Android.Graphics
{
    public struct Color
    {
        readonly int m_argb;

        public Color(int argb)
        {
            m_argb = argb;
        }

        public static Color Transparent { get { return new Color(0); } }

        public static implicit operator int(Color color)
        {
            return color.m_argb;
        }
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            SrcIn = 5,
            Multiply = 13
        }
    }

    public class Rect : Java.Lang.Object
    {
    }

    public class Typeface : Java.Lang.Object
    {
        /// <summary>
        /// Any path gives a new typeface here, while Android throws when the font asset cannot be
        /// found.
        /// </summary>
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            return new Typeface();
        }
    }
}
