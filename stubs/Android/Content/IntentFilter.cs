// Stands in for Android.Content.IntentFilter (one action).
namespace Android.Content
{
    public class IntentFilter : Java.Lang.Object
    {
        internal readonly string m_action;

        public IntentFilter(string action)
        {
            m_action = action;
        }
    }
}
