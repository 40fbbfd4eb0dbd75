/*
 * Records which advert a lead was submitted for, by its integer ID.
 */
namespace beldaza.DataAccess
{
    public class SubmittedLead
    {
        public SubmittedLead() { }

        public SubmittedLead(int AdvertId)
        {
            this.AdvertId = AdvertId;
        }

        public int AdvertId { get; set; }
    }
}
