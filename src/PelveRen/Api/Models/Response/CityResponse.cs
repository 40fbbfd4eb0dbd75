/*
 * A city's ID and name, together with the ID of its region.
 */
namespace PelveRen.Api.Models.Response
{
    public class CityResponse
    {
        public int CityID { get; set; }

        public int RegionID { get; set; }

        public string Name { get; set; }
    }
}
