// Stands in for Com.OneSignal.OneSignal, the push SDK's entry point.
using Com.OneSignal.Abstractions;

namespace Com.OneSignal
{
    public static class OneSignal
    {
        public static IOneSignal Current { get; } = new OneSignalImplementation();
    }
}
