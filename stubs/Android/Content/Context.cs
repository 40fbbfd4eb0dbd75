// Stands in for Android.Content.Context: the services an activity or the application reaches.
using System;
using Android.Content.PM;
using Android.Content.Res;
using StandIn;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string AppOpsService = "appops";
        public const string LayoutInflaterService = "layout_inflater";

        public virtual Resources Resources
        {
            get { return Device.s_resources; }
        }

        public virtual PackageManager PackageManager
        {
            get { return Device.s_packageManager; }
        }

        public virtual string PackageName
        {
            get { return Device.s_packageManager.m_packageName; }
        }

        public virtual AssetManager Assets
        {
            get { return Device.s_assets; }
        }

        public virtual ApplicationInfo ApplicationInfo
        {
            get { return Device.s_packageManager.m_applicationInfo; }
        }

        public virtual Context ApplicationContext
        {
            get { return Device.s_application; }
        }

        /// <summary>
        /// Only the connectivity, layout inflater and app ops names give a service here. Any other
        /// name, the input method service included, gives null, unlike Android.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService:
                    return new Android.Net.ConnectivityManager();
                case LayoutInflaterService:
                    return Android.Views.LayoutInflater.From(this);
                case AppOpsService:
                    return new Android.App.AppOpsManager();
            }
            return null;
        }

        public virtual void StartActivity(Intent intent)
        {
            ActivityManager.Start(this, intent, -1);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        /// <summary>
        /// Always null in this stub, while Android returns a matching sticky broadcast if there is
        /// one.
        /// </summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Device.Register(this, receiver, filter);
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            Device.Unregister(receiver);
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Open(name);
        }
    }
}
