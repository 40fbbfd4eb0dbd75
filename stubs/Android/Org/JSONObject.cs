// Stands in for Org.Json.JSONObject; the app only imports the namespace.
namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
    }
}
