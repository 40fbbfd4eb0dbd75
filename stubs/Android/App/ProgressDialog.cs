// Stands in for Android.App.ProgressDialog: a dialog with a spinner and a message.
using System.Text;
using Android.Content;

namespace Android.App
{
    public class ProgressDialog : Dialog
    {
        private string m_message;

        public ProgressDialog(Context context) : base(context)
        {
        }

        public void SetMessage(string message)
        {
            m_message = message;
        }

        internal override void Describe(StringBuilder sb)
        {
            sb.Append(" progress \"").Append(m_message).Append('"');
        }
    }
}
