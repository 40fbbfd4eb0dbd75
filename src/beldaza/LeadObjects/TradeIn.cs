/*
 * Describes a vehicle offered in trade: make, model, year and mileage, finance, accident and
 * service flags, owner contact and region, image ids and the mail request it arrived with.
 * Category, AccidentHistory, FinanceValue, Posted and VehicleRequestID are typed object, so this
 * class fixes no type for them.
 */
using System.Collections.Generic;

namespace beldaza.LeadObjects
{
	public class TradeIn
    {
        public object AccidentHistory { get; set; }
        public object Category { get; set; }
        public string ContactName { get; set; }
        public string Email { get; set; }
        public object FinanceValue { get; set; }
        public bool HasAccidentHistory { get; set; }
        public string Make { get; set; }
        public int Mileage { get; set; }
        public string Model { get; set; }
        public string Phone { get; set; }
        public string Region { get; set; }
        public bool ServiceHistory { get; set; }
        public int SourceID { get; set; }
        public string StartDate { get; set; }
        public bool VehicleFinanced { get; set; }
        public string ViewingAvailability { get; set; }
        public int Year { get; set; }
        public object Posted { get; set; }
        public object VehicleRequestID { get; set; }
        public int TradeInID { get; set; }
        /// <summary>
        /// Images holds image ids as ints and stays null until it is set.
        /// </summary>
        public List<int> Images { get; set; }
        public int ExpectedValue { get; set; }
        public string RequestMailIdentifier { get; set; }
        public int PortalID { get; set; }
        public int RequestMailID { get; set; }
        public bool Contacted { get; set; }
    }
}
