/*
 * Groups a vehicle request with an untyped trade-in, untyped matched adverts, a posting string, a
 * subscriber id and a contacted flag.
 */
using System.Collections.Generic;

namespace beldaza.LeadObjects
{
	public class MatchedLead
    {
        public VehicleRequest VehicleRequest { get; set; }
        public object TradeIn { get; set; }
        public List<object> MatchedAds { get; set; }
        public string Posted { get; set; }
        public int SubscriberID { get; set; }
        public bool Contacted { get; set; }
    }
}
