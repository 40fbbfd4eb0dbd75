/*
 * Report on one advert: its ID, a message text, a status ID and the admin user's ID.
 */
namespace PelveRen.Api.Models.Request
{
    public class AdvertReportRequest
    {
        public int AdvertID { get; set; }

        public string Message { get; set; }

        public int StatusID { get; set; }

        public int AdminUserID { get; set; }
    }
}
