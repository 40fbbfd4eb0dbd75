/*
 * Pairs an advert id with an optional lead id, both strings; the constructors set neither, the
 * advert only, or both.
 */
using SQLite;

namespace beldaza.DataAccess
{
	public class Notification
    {
        public string AdvertId { get; set; }
        public string LeadId { get; set; }

        public Notification()
        {
        }

        public Notification(string advertId)
        {
            AdvertId = advertId;
        }

        public Notification(string advertId, string leadId)

        {
            AdvertId = advertId;
            LeadId = leadId;
        }
    }
}
