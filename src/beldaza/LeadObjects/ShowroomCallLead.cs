/*
 * Carries one showroom call lead as plain settable properties, with no logic. The call timing,
 * status, duration and target number come first, followed by the advert, vehicle, contact, portal
 * and posting details. Dates such as CallStartDate, CreateDate and EnquiryDate are kept as
 * strings, so this class does no date parsing.
 */
namespace beldaza.LeadObjects
{
	public class ShowroomCallLead
    {
        public string CallStartDate { get; set; }
        public string CallEndDate { get; set; }
        public string Status { get; set; }
        public int CallDuration { get; set; }
        public string TargetNumber { get; set; }
        public int AdvertID { get; set; }
        public string Category { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Modeldetails { get; set; }
        public string Description { get; set; }
        public int AdvertImageID { get; set; }
        public string Year { get; set; }
        public int Mileage { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Number { get; set; }
        public string Comment { get; set; }
        public string Classification { get; set; }
        public int PortalID { get; set; }
        public string CreateDate { get; set; }
        public string EnquiryDate { get; set; }
        public string Listed { get; set; }
        public string Posted { get; set; }
        /// <summary>
        /// Price is the only decimal here; AdvertID, Mileage and CallDuration are ints, while Year
        /// stays a string.
        /// </summary>
        public decimal Price { get; set; }
        public int SourceID { get; set; }
        public bool HasTradeIn { get; set; }
        public bool Contacted { get; set; }
    }
}
