// Stands in for Android.OS.Handler on the main looper: posts go to the UI thread's queue.
using System;

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
        public bool PostDelayed(Action action, long delayMillis)
        {
            StandIn.Device.Loop.PostDelayed(action, delayMillis);
            return true;
        }
    }
}
