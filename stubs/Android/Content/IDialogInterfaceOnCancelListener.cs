// Stands in for Android.Content.IDialogInterfaceOnCancelListener.
namespace Android.Content
{
    public interface IDialogInterfaceOnCancelListener
    {
        void OnCancel(IDialogInterface dialog);
    }
}
