/*
 * Groups a vehicle request with a typed TradeIn, matched adverts, a posting string, a subscriber
 * id and a contacted flag.
 */
using System.Collections.Generic;

namespace beldaza.LeadObjects
{
	public class WildcardLead
    {
        public VehicleRequest VehicleRequest { get; set; }
        public TradeIn TradeIn { get; set; }
        public List<object> MatchedAds { get; set; }
        public string Posted { get; set; }
        public int SubscriberID { get; set; }
        public bool Contacted { get; set; }
    }
}
