// Stand-in for Android.Widget adapters: BaseAdapter tells its AdapterViews when the data changed.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }

        internal static Java.Lang.Object Wrap(object item)
        {
            return item as Java.Lang.Object ?? new ItemObject(item);
        }

        /// <summary>
        /// A managed item handed out as a Java object; ToString is the item's.
        /// </summary>
        class ItemObject : Java.Lang.Object
        {
            readonly object m_item;

            public ItemObject(object item)
            {
                m_item = item;
            }

            public override string ToString()
            {
                return m_item?.ToString();
            }
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            return Wrap(this[position]);
        }
    }

    public class ArrayAdapter<T> : BaseAdapter
    {
        readonly Context m_context;
        readonly int m_resource;
        readonly IList<T> m_objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            m_context = context;
            m_resource = textViewResourceId;
            m_objects = objects;
        }

        public override int Count { get { return m_objects.Count; } }

        public override Java.Lang.Object GetItem(int position)
        {
            return Wrap(m_objects[position]);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // For a framework layout id this stub creates a bare TextView and does not inflate
            // that layout, whereas Android's ArrayAdapter inflates it.
            TextView text = Android.Resource.IsFramework(m_resource)
                ? new TextView(m_context)
                : StandIn.ViewTree.FirstTextView(LayoutInflater.From(m_context).Inflate(m_resource, parent, false));
            text.Text = m_objects[position]?.ToString();
            return text;
        }

        /// <summary>
        /// This stub ignores the drop-down layout, while Android's ArrayAdapter keeps it and
        /// inflates it for the drop-down rows of a Spinner.
        /// </summary>
        public virtual void SetDropDownViewResource(int resource)
        {
        }
    }
}
