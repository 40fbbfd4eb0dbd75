// Stands in for Android.Support.V7.App.AppCompatActivity: an activity whose toolbar serves as its action bar.
using Android.Support.V4.App;
using Android.Support.V7.Widget;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Toolbar toolbar)
        {
            SupportActionBar = new ActionBar();
        }
    }
}
