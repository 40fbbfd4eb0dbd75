/*
 * Search context as name and ID pairs for make, application, category, model, variant, region,
 * city, suburb, color and variant group, plus a portal ID. Unset IDs are 0 and unset names null.
 */
using System;

namespace PelveRen.Api.Models.Response
{
    public class SearchContextResponse
    {
        public string Make { get; set; }
        public Int32 MakeId { get; set; }
        public string Application { get; set; }
        public Int32 ApplicationID { get; set; }
        public String Category { get; set; }
        public Int32 CategoryID { get; set; }
        public string Model { get; set; }
        public int ModelId { get; set; }
        public string ModelVariant { get; set; }
        public Int32 ModelVariantId { get; set; }
        public string Region { get; set; }
        public Int32 RegionID { get; set; }
        public String City { get; set; }
        public Int32 CityID { get; set; }
        public String Suburb { get; set; }
        public Int32 SuburbID { get; set; }
        public string Color { get; set; }
        public Int32 ColorID { get; set; }
        /// <summary>
        /// Gearshift, FuelType, Drivetrain and BodyType are text only and have no ID partner,
        /// unlike the fields above.
        /// </summary>
        public string Gearshift { get; set; }
        public string FuelType { get; set; }
        public string Drivetrain { get; set; }
        public string BodyType { get; set; }
        public Int32 PortalID { get; set; }
        public string ModelVariantGroup { get; set; }
        public Int32 ModelVariantGroupId { get; set; }
    }
}
