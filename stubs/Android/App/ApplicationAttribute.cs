// Stands in for Android.App.ApplicationAttribute, which marks the app's Application class.
using System;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ApplicationAttribute : Attribute
    {
    }
}
