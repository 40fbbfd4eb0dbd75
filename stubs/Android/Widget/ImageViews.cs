// Stand-in for Android.Widget image and progress views: an ImageView keeps what was set on it.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        /// <summary>
        /// The drawable id last set (0 if none or if bytes were set since).
        /// </summary>
        public int ImageResource { get; private set; }

        /// <summary>
        /// The image bytes Picasso fetched, or null.
        /// </summary>
        public byte[] ImageBytes { get; private set; }

        /// <summary>
        /// The URL of the last Picasso request into this view.
        /// </summary>
        public string ImageUrl { get; internal set; }

        public virtual void SetImageResource(int resId)
        {
            ImageResource = resId;
            ImageBytes = null;
        }

        internal void SetImageBytes(byte[] bytes)
        {
            ImageBytes = bytes;
            ImageResource = 0;
        }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }
    }

    public class ProgressBar : View
    {
        readonly Drawable m_indeterminateDrawable = new Drawable();

        public ProgressBar(Context context) : base(context)
        {
        }

        public virtual bool Indeterminate { get; set; }
        public virtual Drawable IndeterminateDrawable { get { return m_indeterminateDrawable; } }
    }
}
