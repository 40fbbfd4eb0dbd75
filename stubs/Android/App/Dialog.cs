// Stands in for Android.App.Dialog: a window over the activity, listed by StandIn.Device while it shows.
using System;
using System.Text;
using Android.Content;
using Android.Views;
using StandIn;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal readonly Context m_context;
        internal View m_contentView;
        internal bool m_showing;
        internal bool m_hidden;
        internal bool m_cancelable = true;
        internal IDialogInterfaceOnKeyListener m_keyListener;

        public Dialog(Context context)
        {
            m_context = context;
        }

        public event EventHandler DismissEvent;

        public virtual bool IsShowing
        {
            get { return m_showing; }
        }

        /// <summary>As on Android, Hide keeps the dialog showing (IsShowing stays true) but invisible.</summary>
        public virtual void Show()
        {
            m_hidden = false;
            if (!m_showing)
            {
                m_showing = true;
                Device.AddDialog(this);
            }
        }

        public virtual void Hide()
        {
            m_hidden = true;
        }

        public virtual void Dismiss()
        {
            if (!m_showing)
            {
                return;
            }
            // DismissEvent fires at once inside Dismiss in this stub, while Android posts its
            // dismiss listener call to the UI thread's message queue.
            m_showing = false;
            Device.RemoveDialog(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void SetCancelable(bool flag)
        {
            m_cancelable = flag;
        }

        public virtual void SetContentView(int layoutResID)
        {
            m_contentView = LayoutInflater.From(m_context).Inflate(layoutResID, null);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return m_contentView?.FindViewById<T>(id);
        }

        internal virtual void Describe(StringBuilder sb)
        {
        }
    }
}
