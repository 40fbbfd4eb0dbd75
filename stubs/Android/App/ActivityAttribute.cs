// Stands in for Android.App.ActivityAttribute, the manifest entry of an activity class.
using System;
using Android.Content.PM;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Theme { get; set; }

        public bool MainLauncher { get; set; }

        public bool NoHistory { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }
    }
}
