// Stands in for the OneSignal Java binding's namespace Com.Onesignal, which the app only imports.
namespace Com.Onesignal
{
    public static class BindingPlaceholder
    {
    }
}
