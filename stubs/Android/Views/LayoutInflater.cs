// Stand-in for Android.Views.LayoutInflater: builds view trees from the layout XML files.
using Android.Content;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context m_context;

        LayoutInflater(Context context)
        {
            m_context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public virtual View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            return StandIn.LayoutReader.Inflate(m_context, resource, root, attachToRoot);
        }
    }
}
