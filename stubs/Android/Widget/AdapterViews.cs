// Stand-in for the Android.Widget adapter views: rows are built from the adapter after each change.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public enum ScrollState
    {
        Idle = 0,
        TouchScroll = 1,
        Fling = 2
    }

    public abstract class AdapterView : ViewGroup
    {
        public interface IOnItemClickListener
        {
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(View view, int position)
            {
                View = view;
                Position = position;
            }

            public View View { get; private set; }
            public int Position { get; private set; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(View view, int position)
            {
                View = view;
                Position = position;
            }

            public View View { get; private set; }
            public int Position { get; private set; }
        }

        readonly object m_lock = new object();
        IAdapter m_adapter;
        List<View> m_rows;
        bool m_refreshPosted;

        protected AdapterView(Context context) : base(context)
        {
            SelectedItemPosition = -1;
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        /// <summary>
        /// A listener set here is only stored and never called; only the ItemClick event is raised.
        /// </summary>
        public IOnItemClickListener OnItemClickListener { get; set; }
        internal int SelectedItemPosition { get; private set; }

        public Java.Lang.Object SelectedItem
        {
            get { return GetItemAtPosition(SelectedItemPosition); }
        }

        internal virtual int HeaderCount { get { return 0; } }

        internal IAdapter RawAdapter
        {
            get { return m_adapter; }
            set
            {
                if (m_adapter is BaseAdapter oldAdapter)
                {
                    oldAdapter.Changed -= DataSetChanged;
                }
                m_adapter = value;
                if (value is BaseAdapter newAdapter)
                {
                    newAdapter.Changed += DataSetChanged;
                }
                DataSetChanged();
            }
        }

        public Java.Lang.Object GetItemAtPosition(int position)
        {
            int index = position - HeaderCount;
            return m_adapter != null && index >= 0 && index < m_adapter.Count ? m_adapter.GetItem(index) : null;
        }

        /// <summary>
        /// Marks the rows stale and, as Android's layout pass does, rebuilds them later on the UI thread.
        /// </summary>
        void DataSetChanged()
        {
            int count = m_adapter != null ? m_adapter.Count : 0;
            if (SelectedItemPosition < 0 && count > 0 || SelectedItemPosition >= count)
            {
                // The first row becomes selected without raising ItemSelected, whereas an Android
                // Spinner reports its initial selection to the listener after layout.
                SelectedItemPosition = count > 0 ? 0 : -1;
            }
            lock (m_lock)
            {
                m_rows = null;
                if (m_refreshPosted)
                {
                    return;
                }
                m_refreshPosted = true;
            }
            StandIn.Device.Post(() =>
            {
                lock (m_lock)
                {
                    m_refreshPosted = false;
                }
                Rows();
            });
        }

        /// <summary>
        /// The adapter's row views, built with GetView(position, null, this).
        /// </summary>
        internal List<View> Rows()
        {
            lock (m_lock)
            {
                if (m_rows == null)
                {
                    m_rows = new List<View>();
                    int count = m_adapter != null ? m_adapter.Count : 0;
                    for (int i = 0; i < count; i++)
                    {
                        // Every row is built at once and convertView is always null, so an adapter
                        // never gets a view to reuse, unlike Android, which builds only the
                        // visible rows and passes recycled ones back.
                        m_rows.Add(m_adapter.GetView(i, null, this));
                    }
                }
                return m_rows;
            }
        }

        internal virtual View ViewAt(int position)
        {
            List<View> rows = Rows();
            return position >= 0 && position < rows.Count ? rows[position] : null;
        }

        internal void PerformItemClick(int position)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(ViewAt(position), position));
        }

        internal void SelectItem(int position)
        {
            if (position == SelectedItemPosition)
            {
                return;
            }
            SelectedItemPosition = position;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(ViewAt(position), position));
        }
    }

    public abstract class AbsListView : AdapterView
    {
        public interface IOnScrollListener
        {
            void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
            void OnScrollStateChanged(AbsListView view, ScrollState scrollState);
        }

        protected AbsListView(Context context) : base(context)
        {
        }

        internal IOnScrollListener ScrollListener { get; private set; }

        /// <summary>The first visible position of the last scroll.</summary>
        internal int FirstVisiblePosition { get; set; }

        public virtual IListAdapter Adapter
        {
            get { return (IListAdapter)RawAdapter; }
            set { RawAdapter = value; }
        }

        internal virtual int TotalCount { get { return Rows().Count; } }

        public void SetOnScrollListener(IOnScrollListener l)
        {
            ScrollListener = l;
        }

        /// <summary>
        /// Does nothing, whereas Android scrolls the list so that the position sits y pixels below
        /// the top; FirstVisiblePosition is not changed either.
        /// </summary>
        public void SetSelectionFromTop(int position, int y)
        {
        }
    }

    public class ListView : AbsListView
    {
        readonly List<View> m_headers = new List<View>();
        readonly List<View> m_footers = new List<View>();

        public ListView(Context context) : base(context)
        {
        }

        public int DividerHeight { get { return 0; } }

        internal override int HeaderCount { get { return m_headers.Count; } }
        internal IList<View> Headers { get { return m_headers; } }
        internal IList<View> Footers { get { return m_footers; } }
        internal override int TotalCount { get { return m_headers.Count + Rows().Count + m_footers.Count; } }

        public void AddHeaderView(View v)
        {
            v.Parent = this;
            m_headers.Add(v);
        }

        public void AddFooterView(View v)
        {
            v.Parent = this;
            m_footers.Add(v);
        }

        internal override View ViewAt(int position)
        {
            if (position < m_headers.Count)
            {
                return m_headers[position];
            }
            List<View> rows = Rows();
            int index = position - m_headers.Count;
            if (index < rows.Count)
            {
                return rows[index];
            }
            index -= rows.Count;
            return index < m_footers.Count ? m_footers[index] : null;
        }

        internal override View FindViewTraversal(int id)
        {
            View found = base.FindViewTraversal(id);
            foreach (View v in m_headers)
            {
                found = found ?? v.FindViewTraversal(id);
            }
            foreach (View v in m_footers)
            {
                found = found ?? v.FindViewTraversal(id);
            }
            return found;
        }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context)
        {
        }

        public int VerticalSpacing { get { return 0; } }
    }

    public abstract class AbsSpinner : AdapterView
    {
        protected AbsSpinner(Context context) : base(context)
        {
        }

        public virtual ISpinnerAdapter Adapter
        {
            get { return (ISpinnerAdapter)RawAdapter; }
            set { RawAdapter = value; }
        }

        public void SetSelection(int position)
        {
            SelectItem(position);
        }
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context)
        {
        }
    }
}
