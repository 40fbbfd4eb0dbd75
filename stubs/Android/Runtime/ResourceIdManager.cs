// Stands in for Android.Runtime.ResourceIdManager; resource ids here are the generated constants, nothing to update.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
