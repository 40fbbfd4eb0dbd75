// Stands in for Android.App.Application; StandIn.Device creates the app's subclass (if any) before the first activity.
using Android.Content;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        public static Context Context
        {
            get { return StandIn.Device.s_application; }
        }

        public virtual void OnCreate()
        {
        }
    }
}
