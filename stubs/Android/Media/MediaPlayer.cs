// Stands in for Android.Media.MediaPlayer: nothing is heard; playing completes at once on the UI thread.
using System;
using Android.Content;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        private MediaPlayer()
        {
        }

        public event EventHandler Completion;

        public static MediaPlayer Create(Context context, int resid)
        {
            return new MediaPlayer();
        }

        public void Start()
        {
            StandIn.Device.Post(() => Completion?.Invoke(this, EventArgs.Empty));
        }

        public void Release()
        {
        }
    }
}
