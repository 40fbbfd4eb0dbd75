// Stand-in for Android.Support.V4 views: DrawerLayout, GravityCompat, PagerAdapter and ViewPager.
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

        /// <summary>
        /// The gravity is ignored and only the flag is set, whereas Android opens the drawer at
        /// that edge and throws when no drawer view has that gravity.
        /// </summary>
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

    /// <summary>
    /// Builds every page of its adapter at once (the stand-in has no swiping), so all pages are on screen.
    /// </summary>
    public class ViewPager : ViewGroup
    {
        readonly System.Collections.Generic.List<Java.Lang.Object> m_pages = new System.Collections.Generic.List<Java.Lang.Object>();
        PagerAdapter m_adapter;

        public ViewPager(Context context) : base(context)
        {
        }

        public PagerAdapter Adapter
        {
            get { return m_adapter; }
            set
            {
                for (int i = m_pages.Count - 1; i >= 0; i--)
                {
                    m_adapter.DestroyItem(this, i, m_pages[i]);
                }
                m_pages.Clear();
                m_adapter = value;
                for (int i = 0; value != null && i < value.Count; i++)
                {
                    m_pages.Add(value.InstantiateItem(this, i));
                }
            }
        }
    }
}
