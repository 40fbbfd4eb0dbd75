// Stand-in for Android.Views.ViewGroup: a view with an ordered list of children.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public class ViewGroup : View
    {
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        readonly List<View> m_children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount { get { return m_children.Count; } }

        public virtual View GetChildAt(int index)
        {
            return index >= 0 && index < m_children.Count ? m_children[index] : null;
        }

        public virtual void AddView(View child)
        {
            if (child.Parent != null)
            {
                // The message is Android's, but the type differs: Android throws
                // IllegalStateException here.
                throw new InvalidOperationException("The specified child already has a parent.");
            }
            child.Parent = this;
            m_children.Add(child);
        }

        public virtual void RemoveView(View view)
        {
            if (m_children.Remove(view))
            {
                view.Parent = null;
            }
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
            {
                return this;
            }
            foreach (View child in m_children)
            {
                View found = child.FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
