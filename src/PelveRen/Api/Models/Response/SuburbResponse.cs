/*
 * A suburb's ID and name, together with the ID of its city.
 */
namespace PelveRen.Api.Models.Response
{
    public class SuburbResponse
    {
        public int CityID { get; set; }

        public int SuburbID { get; set; }

        public string Name { get; set; }
    }
}
