// Stands in for Android.Support.V7.App.ActionBar; keeps the title the screen shows.
namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        internal ActionBar()
        {
        }

        public virtual string Title { get; set; }

        public virtual void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
        }

        public virtual void SetHomeButtonEnabled(bool enabled)
        {
        }

        public virtual void SetHomeAsUpIndicator(int resId)
        {
        }
    }
}
