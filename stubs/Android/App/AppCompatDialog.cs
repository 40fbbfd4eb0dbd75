// Stands in for Android.Support.V7.App.AppCompatDialog.
using Android.App;
using Android.Content;

namespace Android.Support.V7.App
{
    public class AppCompatDialog : Dialog
    {
        public AppCompatDialog(Context context) : base(context)
        {
        }
    }
}
