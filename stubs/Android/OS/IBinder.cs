// Stands in for Android.OS.IBinder (a window token).
namespace Android.OS
{
    public interface IBinder
    {
    }
}
