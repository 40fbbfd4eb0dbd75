// Stands in for Com.OneSignal.Abstractions.OSNotificationOpenedResult (a tapped notification).
namespace Com.OneSignal.Abstractions
{
    public class OSNotificationOpenedResult
    {
        public OSNotification notification;
    }
}
