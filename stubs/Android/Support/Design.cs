// Stand-in for Android.Support.Design.Widget views (Snackbar is in the other half).
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context)
        {
        }
    }

    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context)
        {
        }
    }

    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context)
        {
        }

        /// <summary>
        /// Error and ErrorEnabled only store their values, so setting a non-empty Error neither
        /// turns ErrorEnabled on nor shows anything, whereas the support library enables the error
        /// and displays it below the field.
        /// </summary>
        public virtual string Error { get; set; }
        public virtual bool ErrorEnabled { get; set; }
    }

    public class NavigationView : FrameLayout
    {
        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(IMenuItem menuItem)
            {
                MenuItem = menuItem;
            }

            public IMenuItem MenuItem { get; private set; }
        }

        readonly MenuBuilder m_menu = new MenuBuilder();

        public NavigationView(Context context) : base(context)
        {
        }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public virtual IMenu Menu { get { return m_menu; } }

        internal bool HasListener { get { return NavigationItemSelected != null; } }

        public void InflateMenu(int resId)
        {
            StandIn.MenuReader.Load(resId, m_menu);
        }

        internal void Select(IMenuItem item)
        {
            NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(item));
        }
    }
}
