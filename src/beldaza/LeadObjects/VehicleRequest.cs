/*
 * Describes what a buyer asked for: make and model by name and id, a price range by text and id, a
 * minimum year, mileage and free-text details, and the requester's name, email, phone and region.
 * Category, CategoryID and EndDate are typed object, while StartDate, Posted and Mileage are
 * strings.
 */
namespace beldaza.LeadObjects
{
	public class VehicleRequest
    {
        public object Category { get; set; }
        public object CategoryID { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Portal { get; set; }
        public string StartDate { get; set; }
        public int RequestID { get; set; }
        public string PriceRange { get; set; }
        public int RequestUserID { get; set; }
        public int PortalID { get; set; }
        public int MakeID { get; set; }
        public int ModelID { get; set; }
        public int PriceRangeID { get; set; }
        public int MinYear { get; set; }
        public string MoreDetails { get; set; }
        public object EndDate { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Region { get; set; }
        public string Posted { get; set; }
        public string Mileage { get; set; }
        public int SourceID { get; set; }
    }
}
