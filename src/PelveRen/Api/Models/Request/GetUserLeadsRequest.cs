/*
 * Leads query for one user and portal, with Skip and Take for paging plus a lead type ID and lead
 * group.
 */
namespace PelveRen.Api.Models.Request
{
    public class GetUserLeadsRequest
    {
        public int UserID { get; set; }

        public int Skip { get; set; }

        public int Take { get; set; }

        public int PortalID { get; set; }

        public int LeadTypeID { get; set; }

        public int LeadGroup { get; set; }
    }
}
