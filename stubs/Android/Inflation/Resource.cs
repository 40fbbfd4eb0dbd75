// Stand-in for Android.Resource: the framework resource ids the app names.
namespace Android
{
    public sealed partial class Resource
    {
        public sealed class Animation
        {
            public const int FadeIn = 0x010a0000;
            public const int FadeOut = 0x010a0001;
        }

        public sealed class Id
        {
            public const int Home = 0x0102002c;
        }

        public sealed class Layout
        {
            public const int SimpleSpinnerItem = 0x01090008;
            public const int SimpleSpinnerDropDownItem = 0x01090009;
        }

        public sealed class Style
        {
            public const int ThemeBlackNoTitleBarFullscreen = 0x01030007;
        }

        internal static bool IsFramework(int resId)
        {
            // Only the top byte is tested: 0x010a0000 masks to 0x01000000, giving true, and any
            // other top byte gives false.
            return (resId & 0xff000000) == 0x01000000;
        }
    }
}
