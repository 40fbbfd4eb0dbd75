/*
 * Model variant search query made of free text, make, model and category IDs, string filters for
 * engine, transmission, drive train, body type and fuel, a year and a Take count. Unset ints are 0
 * and unset strings null.
 */
namespace PelveRen.Api.Models.Request
{
    public class ModelVariantSearchRequest
    {
        public string Text { get; set; }

        public int MakeID { get; set; }

        public int ModelID { get; set; }

        public int CategoryID { get; set; }

        public string Engine { get; set; }

        public string Transmission { get; set; }

        public string DriveTrain { get; set; }

        public string BodyType { get; set; }

        public string FuelType { get; set; }

        public int Year { get; set; }

        public int Take { get; set; }
    }
}
