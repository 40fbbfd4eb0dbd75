// Stands in for Android.Support.V7.App.AlertDialog and its Builder: title, message, custom view and buttons.
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Views;

namespace Android.Support.V7.App
{
    public class AlertDialog : AppCompatDialog
    {
        internal const int ButtonPositive = -1;
        internal const int ButtonNegative = -2;
        private string m_title;
        private string m_message;
        internal readonly Dictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> m_buttons =
            new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)>();

        protected AlertDialog(Context context) : base(context)
        {
        }

        /// <summary>Replacing the content replaces the whole alert layout, title and buttons too.</summary>
        public override void SetContentView(int layoutResID)
        {
            m_title = null;
            m_message = null;
            m_buttons.Clear();
            base.SetContentView(layoutResID);
        }

        internal void Click(int which)
        {
            m_buttons[which].Handler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        internal override void Describe(StringBuilder sb)
        {
            if (m_title != null) sb.Append(" title \"").Append(m_title).Append('"');
            if (m_message != null) sb.Append(" message \"").Append(m_message).Append('"');
            foreach (var button in m_buttons)
            {
                sb.Append(button.Key == ButtonPositive ? " [positive: " : " [negative: ").Append(button.Value.Text).Append(']');
            }
        }

        public class Builder : Java.Lang.Object
        {
            private readonly AlertDialog m_dialog;

            public Builder(Context context)
            {
                m_dialog = new AlertDialog(context);
            }

            /// <summary>
            /// The theme id is ignored in this stub, while Android styles the dialog with it.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context)
            {
            }

            public virtual Builder SetTitle(string title)
            {
                m_dialog.m_title = title;
                return this;
            }

            public virtual Builder SetMessage(string message)
            {
                m_dialog.m_message = message;
                return this;
            }

            public virtual Builder SetView(View view)
            {
                m_dialog.m_contentView = view;
                return this;
            }

            public virtual Builder SetCancelable(bool cancelable)
            {
                m_dialog.m_cancelable = cancelable;
                return this;
            }

            public virtual Builder SetOnKeyListener(IDialogInterfaceOnKeyListener onKeyListener)
            {
                m_dialog.m_keyListener = onKeyListener;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                m_dialog.m_buttons[ButtonPositive] = (text, handler);
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                m_dialog.m_buttons[ButtonNegative] = (text, handler);
                return this;
            }

            /// <summary>Each call gives a new dialog with the builder's settings so far, as Android does.</summary>
            public virtual AlertDialog Create()
            {
                var dialog = new AlertDialog(m_dialog.m_context)
                {
                    m_title = m_dialog.m_title,
                    m_message = m_dialog.m_message,
                    m_contentView = m_dialog.m_contentView,
                    m_cancelable = m_dialog.m_cancelable,
                    m_keyListener = m_dialog.m_keyListener,
                };
                foreach (var button in m_dialog.m_buttons)
                {
                    dialog.m_buttons[button.Key] = button.Value;
                }
                return dialog;
            }

            public virtual AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}
