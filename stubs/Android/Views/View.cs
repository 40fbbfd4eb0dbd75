// Stand-in for Android.Views.View: a plain view that keeps its state and handlers.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View : Java.Lang.Object
    {
        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; private set; }
        }

        Dictionary<int, Java.Lang.Object> m_keyedTags;
        IOnClickListener m_clickListener;
        float m_y;

        public View(Context context)
        {
            Context = context;
            Visibility = ViewStates.Visible;
            Enabled = true;
            Alpha = 1;
            LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        }

        public event EventHandler Click;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public Context Context { get; private set; }
        public virtual int Id { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual Java.Lang.Object Tag { get; set; }
        public virtual bool Enabled { get; set; }
        public virtual float Alpha { get; set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        /// <summary>
        /// There is no layout pass: WindowToken is null, Height and MeasuredHeight are always 0 and
        /// Measure does nothing, whereas on Android an attached, laid-out view gives its window's
        /// token and its measured size.
        /// </summary>
        public Android.OS.IBinder WindowToken { get { return null; } }
        public int Height { get { return 0; } }
        public int MeasuredHeight { get { return 0; } }
        internal ViewGroup Parent { get; set; }

        /// <summary>
        /// True when this view and every parent are Visible.
        /// </summary>
        public bool IsShown
        {
            get
            {
                for (View v = this; v != null; v = v.Parent)
                {
                    if (v.Visibility != ViewStates.Visible)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public virtual void SetTag(int key, Java.Lang.Object tag)
        {
            if (m_keyedTags == null)
            {
                m_keyedTags = new Dictionary<int, Java.Lang.Object>();
            }
            m_keyedTags[key] = tag;
        }

        public virtual Java.Lang.Object GetTag(int key)
        {
            Java.Lang.Object tag = null;
            m_keyedTags?.TryGetValue(key, out tag);
            return tag;
        }

        public void SetOnClickListener(IOnClickListener listener)
        {
            m_clickListener = listener;
        }

        public virtual bool PerformClick()
        {
            bool handled = Click != null || m_clickListener != null;
            Click?.Invoke(this, EventArgs.Empty);
            m_clickListener?.OnClick(this);
            return handled;
        }

        internal void RaiseFocusChange(bool hasFocus)
        {
            FocusChange?.Invoke(this, new FocusChangeEventArgs(hasFocus));
        }

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewTraversal(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
        }

        public virtual void SetY(float y)
        {
            m_y = y;
        }

        public virtual float GetY()
        {
            return m_y;
        }

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
        }

        /// <summary>
        /// GetDrawingRect and GetHitRect leave the rect as it was passed, unlike Android, which
        /// fills it with the view's bounds.
        /// </summary>
        public void GetDrawingRect(Rect outRect)
        {
        }

        public virtual void GetHitRect(Rect outRect)
        {
        }

        /// <summary>
        /// False for a view in a list header that the last scroll has moved above the top, IsShown otherwise.
        /// </summary>
        public bool GetLocalVisibleRect(Rect r)
        {
            for (View v = this; v.Parent != null; v = v.Parent)
            {
                if (v.Parent is Android.Widget.ListView list && list.Headers.Contains(v) && list.Headers.IndexOf(v) < list.FirstVisiblePosition)
                {
                    return false;
                }
            }
            return IsShown;
        }

        public virtual void SetBackgroundColor(Color color)
        {
        }

        public virtual void SetBackgroundResource(int resid)
        {
        }
    }
}
