// Stands in for Android.Content.ActivityFlags (intent launch flags).
using System;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ClearTask = 0x8000,
        NewTask = 0x10000000
    }
}
