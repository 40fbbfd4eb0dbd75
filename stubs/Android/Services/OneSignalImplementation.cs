// Stands in for the OneSignal SDK on the device: the player id is StandIn.Device.PushPlayerId, and
// StandIn.Device.DeliverPush opens a notification through the handler the app registered.
using Com.OneSignal.Abstractions;

namespace Com.OneSignal
{
    internal sealed class OneSignalImplementation : IOneSignal
    {
        private NotificationOpened m_pendingOpened;
        internal NotificationOpened m_opened;

        public IOneSignal StartInit(string appID)
        {
            return this;
        }

        public IOneSignal HandleNotificationOpened(NotificationOpened notificationOpenedDelegate)
        {
            m_pendingOpened = notificationOpenedDelegate;
            return this;
        }

        public void EndInit()
        {
            m_opened = m_pendingOpened;
        }

        /// <summary>Answers at once when the device has a player id, and never when it has none (not registered).</summary>
        public void IdsAvailable(IdsAvailableCallback idsAvailableCallback)
        {
            string playerId = StandIn.Device.PushPlayerId;
            if (playerId != null)
            {
                idsAvailableCallback(playerId, "push-token-" + playerId);
            }
        }
    }
}
