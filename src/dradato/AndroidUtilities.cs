using System;
using System.Net.NetworkInformation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using CalnoVex.UI;
using dradato.Screens;

namespace dradato
{
    /// <summary>
    /// Helpers shared by the screens, the adapters and the API clients. Preferences are kept in
    /// the app's shared preferences.
    /// </summary>
    public static class AndroidUtilities
    {
        private const string FirstAppVisitKey = "isFirstAppVisit";
        private const string SoundKey = "soundEnabled";

        public static Color GetColor(Context context, int colorResId)
        {
            return context.Resources.GetColor(colorResId);
        }

        /// <summary>
        /// Plays nothing when the user has turned sounds off in the settings.
        /// </summary>
        public static void PlaySound(Context context, int soundResId)
        {
            if (!GetSoundSetting(context))
            {
                return;
            }
            MediaPlayer player = MediaPlayer.Create(context, soundResId);
            player.Completion += (sender, e) => player.Release();
            player.Start();
        }

        public static bool GetIsFirstAppVisit(Context context)
        {
            return Preferences(context).GetBoolean(FirstAppVisitKey, true);
        }

        public static void SetFirstAppVisit(Context context, bool isFirstAppVisit)
        {
            Preferences(context).Edit().PutBoolean(FirstAppVisitKey, isFirstAppVisit).Apply();
        }

        public static bool GetSoundSetting(Context context)
        {
            return Preferences(context).GetBoolean(SoundKey, true);
        }

        public static void SetSoundSetting(Context context, bool soundEnabled)
        {
            Preferences(context).Edit().PutBoolean(SoundKey, soundEnabled).Apply();
        }

        /// <summary>
        /// Starts the app again from the splash screen, clearing the screens underneath.
        /// </summary>
        public static void StartNewScreen()
        {
            Context context = Application.Context;
            Intent intent = new Intent(context, typeof(SplashScreen));
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            context.StartActivity(intent);
        }

        /// <summary>
        /// Pings the host of the APIServer setting, the server every API call goes to. Blocks
        /// until the ping finishes.
        /// </summary>
        public static bool PingToCheckInternet()
        {
            try
            {
                string host = new Uri(SettingsController.GetValue("APIServer")).Host;
                return new Ping().Send(host).Status == IPStatus.Success;
            }
            catch
            {
                return false;
            }
        }

        private static ISharedPreferences Preferences(Context context)
        {
            return context.GetSharedPreferences(context.PackageName, FileCreationMode.Private);
        }
    }
}
