/*
 * Names one lead on one advert by id and type, with its contacted flag.
 */
namespace PelveRen.Api.Models.Request
{
    public class UserLeadDetailRequest
    {
        public int AdvertID { get; set; }

        public bool Contacted { get; set; }

        public int LeadID { get; set; }

        public int LeadTypeID { get; set; }
    }
}
