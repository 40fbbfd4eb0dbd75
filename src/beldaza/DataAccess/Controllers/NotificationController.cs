/*
 * Notification table, using only the base's create, drop, delete and insert.
 */
namespace beldaza.DataAccess.Controllers
{
    public class NotificationController : DBControllerBase<Notification>
    {
    }
}
