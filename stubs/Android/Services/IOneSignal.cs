// Stands in for Com.OneSignal.Abstractions.IOneSignal and its delegates.
namespace Com.OneSignal.Abstractions
{
    public delegate void IdsAvailableCallback(string playerID, string pushToken);

    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public interface IOneSignal
    {
        IOneSignal StartInit(string appID);
        IOneSignal HandleNotificationOpened(NotificationOpened notificationOpenedDelegate);
        void EndInit();
        void IdsAvailable(IdsAvailableCallback idsAvailableCallback);
    }
}
