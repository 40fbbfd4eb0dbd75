// Stands in for Android.Content.IDialogInterfaceOnKeyListener.
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
    public interface IDialogInterfaceOnKeyListener
    {
        bool OnKey(IDialogInterface dialog, [GeneratedEnum] Keycode keyCode, KeyEvent e);
    }
}
