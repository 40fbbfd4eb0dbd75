// Stands in for Android.Gms.Common.Apis.IPendingResult.
namespace Android.Gms.Common.Apis
{
    public interface IPendingResult
    {
    }
}
