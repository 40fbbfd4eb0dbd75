// Stands in for Com.OneSignal.Abstractions.OSNotification.
namespace Com.OneSignal.Abstractions
{
    public class OSNotification
    {
        public OSNotificationPayload payload;
    }
}
