// Stands in for Android.Widget.Toast: shown toasts are recorded in StandIn.Device.Toasts.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class Toast : Java.Lang.Object
    {
        private readonly Context m_context;
        private readonly string m_text;
        private View m_view;

        private Toast(Context context, string text)
        {
            m_context = context;
            m_text = text;
        }

        /// <summary>
        /// The duration is dropped in this stub, and SetGravity and Cancel do nothing.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(context, text);
        }

        public virtual View View
        {
            get { return m_view ?? (m_view = new View(m_context)); }
        }

        public virtual void SetGravity(GravityFlags gravity, int xOffset, int yOffset)
        {
        }

        public virtual void Show()
        {
            StandIn.Device.Record(StandIn.Device.Toasts, m_text);
        }

        public virtual void Cancel()
        {
        }
    }
}
