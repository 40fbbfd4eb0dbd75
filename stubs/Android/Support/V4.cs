// Stand-in for Android.Support.V4 views: DrawerLayout, GravityCompat and PagerAdapter.
using System;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context) : base(context)
        {
        }

        internal bool IsOpen { get; private set; }

        public void OpenDrawer(int gravity)
        {
            IsOpen = true;
        }

        public void CloseDrawers()
        {
            IsOpen = false;
        }
    }

    /// <summary>
    /// Lives here rather than in V4.View because BaseActivity imports only V4.Widget.
    /// </summary>
    public class GravityCompat : Java.Lang.Object
    {
        public const int Start = 8388611;
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            throw new NotSupportedException("Required method InstantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            throw new NotSupportedException("Required method DestroyItem was not overridden");
        }
    }
}
