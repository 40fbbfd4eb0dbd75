/*
 * A plain data object for a new advert, with no logic of its own: make, model and variant ids,
 * year, colour, location ids, price and mileage, advert text, seller contact details and the ids
 * of its images.
 */
using System.Collections.Generic;

namespace PelveRen.Api.Models.Request
{
    /// <summary>
    /// A new advert. It is also saved locally as JSON for drafts, so the property names are its
    /// storage keys.
    /// </summary>
    public class PlaceAdvertRequest
    {
        public int PortalId { get; set; }
        public int MakeID { get; set; }
        public int ModelID { get; set; }
        public int VariantID { get; set; }
        public string ModelDetails { get; set; }
        public int Year { get; set; }
        public string Color { get; set; }
        /// <summary>
        /// Unlike the other ids here, ColorID is text.
        /// </summary>
        public string ColorID { get; set; }
        public int ProvinceID { get; set; }
        public int CityID { get; set; }
        public int SuburbID { get; set; }
        /// <summary>
        /// Mileage and Price are held as text, not numbers.
        /// </summary>
        public string Mileage { get; set; }
        public string Price { get; set; }
        public string PriceOption { get; set; }
        public string AdvertText { get; set; }
        public string SellerName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public bool IsActive { get; set; }
        public int UserID { get; set; }
        public int DefaultImage { get; set; }
        /// <summary>
        /// Null until a caller sets it; nothing here creates the list.
        /// </summary>
        public List<int> ImageIds { get; set; }
    }
}
