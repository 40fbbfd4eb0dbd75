// Stand-in for the BottomNavigationBar binding (BottomBar 1.x): tabs from a menu, selection and its listener.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using BottomNavigationBar.Listeners;

namespace BottomNavigationBar.Listeners
{
    public interface IOnMenuTabClickListener
    {
        void OnMenuTabSelected(int menuItemId);
        void OnMenuTabReSelected(int menuItemId);
    }
}

namespace BottomNavigationBar
{
    public class BottomBar : RelativeLayout
    {
        readonly MenuBuilder m_tabs = new MenuBuilder();
        bool m_itemsSet;
        int m_current;
        IOnMenuTabClickListener m_listener;

        BottomBar(Context context) : base(context)
        {
            AddView(new FrameLayout(context));
        }

        internal IList<MenuItemImpl> Tabs { get { return m_tabs.Items; } }
        internal int CurrentTab { get { return m_current; } }

        /// <summary>
        /// Places the bar beside the given view, in that view's parent.
        /// </summary>
        public static BottomBar Attach(View view, Bundle savedInstanceState)
        {
            BottomBar bar = new BottomBar(view.Context);
            ((ViewGroup)view.Parent)?.AddView(bar);
            return bar;
        }

        public static BottomBar AttachShy(CoordinatorLayout coordinatorLayout, View userContentView, Bundle savedInstanceState)
        {
            BottomBar bar = new BottomBar(coordinatorLayout.Context);
            coordinatorLayout.AddView(bar);
            return bar;
        }

        public void NoTabletGoodness()
        {
            ThrowIfItemsSet();
        }

        public void UseFixedMode()
        {
            ThrowIfItemsSet();
        }

        public void SetItems(int menuRes)
        {
            m_tabs.Items.Clear();
            StandIn.MenuReader.Load(menuRes, m_tabs);
            m_itemsSet = true;
            CheckPosition(m_current);
        }

        /// <summary>
        /// The color is ignored and only the checks are kept, whereas the library uses it to
        /// recolor the whole bar when that tab is selected.
        /// </summary>
        public void MapColorForTab(int tabPosition, string color)
        {
            if (!m_itemsSet)
            {
                throw new InvalidOperationException("You have no BottomBar Tabs set yet.");
            }
            CheckPosition(tabPosition);
        }

        /// <summary>
        /// Before SetItems only stores the position; afterwards selects the tab and tells the listener.
        /// </summary>
        public void SetDefaultTabPosition(int position)
        {
            if (!m_itemsSet)
            {
                m_current = position;
                return;
            }
            SelectTab(position);
        }

        public void SetOnMenuTabClickListener(IOnMenuTabClickListener listener)
        {
            m_listener = listener;
            if (m_itemsSet)
            {
                listener.OnMenuTabSelected(m_tabs.Items[m_current].ItemId);
            }
        }

        public void Show()
        {
            Visibility = ViewStates.Visible;
        }

        public void Hide()
        {
            Visibility = ViewStates.Gone;
        }

        internal void SelectTab(int position)
        {
            CheckPosition(position);
            int id = m_tabs.Items[position].ItemId;
            if (position == m_current)
            {
                m_listener?.OnMenuTabReSelected(id);
                return;
            }
            m_current = position;
            m_listener?.OnMenuTabSelected(id);
        }

        void CheckPosition(int position)
        {
            if (position < 0 || position >= m_tabs.Items.Count)
            {
                throw new IndexOutOfRangeException("This BottomBar has no items at position " + position + ".");
            }
        }

        void ThrowIfItemsSet()
        {
            if (m_itemsSet)
            {
                throw new InvalidOperationException("This BottomBar already has items! Call this before setting the items.");
            }
        }
    }
}
