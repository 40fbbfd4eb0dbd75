// Stands in for Android.Content.ContextWrapper, the base of Activity and Application.
namespace Android.Content
{
    public class ContextWrapper : Context
    {
    }
}
