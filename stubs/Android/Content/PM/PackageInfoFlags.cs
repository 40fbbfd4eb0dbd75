// Stands in for Android.Content.PM.PackageInfoFlags.
using System;

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
        MetaData = 128
    }
}
