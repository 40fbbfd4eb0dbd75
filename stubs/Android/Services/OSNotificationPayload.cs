// Stands in for Com.OneSignal.Abstractions.OSNotificationPayload (the sender's additional data).
using System.Collections.Generic;

namespace Com.OneSignal.Abstractions
{
    public class OSNotificationPayload
    {
        public Dictionary<string, object> additionalData;
    }
}
