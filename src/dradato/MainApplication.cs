using System;
using Android.App;
using Android.Content;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using dradato.Screens;

namespace dradato
{
    /// <summary>
    /// The app's start-up: initialises push, and hands a tapped lead notification to the splash screen,
    /// which opens the lead once the stored login has been checked.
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

            Intent splashIntent = new Intent(this, typeof(SplashScreen));
            splashIntent.AddFlags(ActivityFlags.NewTask);
            splashIntent.PutExtra("fromNotification", true);
            splashIntent.PutExtra("advertId", data.ContainsKey("advertId") ? Convert.ToInt32(data["advertId"]) : 0);
            splashIntent.PutExtra("leadId", Convert.ToInt32(data["leadId"]));
            StartActivity(splashIntent);
        }
    }
}
