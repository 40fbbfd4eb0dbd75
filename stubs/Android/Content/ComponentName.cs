// Stands in for Android.Content.ComponentName (the activity class).
namespace Android.Content
{
    public sealed class ComponentName : Java.Lang.Object
    {
        internal readonly System.Type m_type;

        internal ComponentName(System.Type type)
        {
            m_type = type;
        }
    }
}
