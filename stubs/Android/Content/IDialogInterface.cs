// Stands in for Android.Content.IDialogInterface.
namespace Android.Content
{
    public interface IDialogInterface
    {
    }
}
