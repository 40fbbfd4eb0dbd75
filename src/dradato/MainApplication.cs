using System;
using Android.App;
using Android.Content;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using dradato.Screens;

namespace dradato
{
    /// <summary>
    /// The app's start-up: initialises push, and opens a lead's detail when a lead notification is tapped.
    /// </summary>
    [Application]
    public class MainApplication : Application
    {
        private const string OneSignalAppId = "<ONESIGNAL_APP_ID>";

        public override void OnCreate()
        {
            base.OnCreate();
            OneSignal.Current.StartInit(OneSignalAppId).HandleNotificationOpened(NotificationOpened).EndInit();
        }

        private void NotificationOpened(OSNotificationOpenedResult result)
        {
            var data = result.notification.payload.additionalData;
            if (data == null || !data.ContainsKey("leadId"))
            {
                return;
            }

            Intent leadDetailIntent = new Intent(this, typeof(LeadDetailScreen));
            leadDetailIntent.AddFlags(ActivityFlags.NewTask);
            leadDetailIntent.PutExtra("fromNotification", true);
            leadDetailIntent.PutExtra("advertId", data.ContainsKey("advertId") ? Convert.ToInt32(data["advertId"]) : 0);
            leadDetailIntent.PutExtra("leadId", Convert.ToInt32(data["leadId"]));
            StartActivity(leadDetailIntent);
        }
    }
}
