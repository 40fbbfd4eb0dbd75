// Stands in for Android.Support.Design.Widget.Snackbar: shown texts are recorded, and the host can press the action.
using System;
using Android.Views;

namespace Android.Support.Design.Widget
{
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2;
        private readonly View m_view;
        private readonly string m_text;
        private Action<View> m_action;

        private Snackbar(View view, string text)
        {
            m_view = view;
            m_text = text;
        }

        public bool IsShown { get; private set; }

        /// <summary>
        /// The duration and the action's text are ignored here. The snackbar stays shown until
        /// Dismiss or Click, while Android hides it after the chosen length.
        /// </summary>
        public static Snackbar Make(View view, string text, int duration)
        {
            return new Snackbar(view, text);
        }

        public Snackbar SetAction(string text, Action<View> clickHandler)
        {
            m_action = clickHandler;
            return this;
        }

        public Snackbar SetActionTextColor(int color)
        {
            return this;
        }

        public void Show()
        {
            IsShown = true;
            StandIn.Device.s_lastSnackbar = this;
            StandIn.Device.Record(StandIn.Device.Snackbars, m_text);
        }

        public void Dismiss()
        {
            IsShown = false;
        }

        internal void Click()
        {
            m_action?.Invoke(m_view);
            Dismiss();
        }
    }
}
