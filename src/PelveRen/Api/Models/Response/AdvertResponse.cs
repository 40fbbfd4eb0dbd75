/*
 * Advert record with IDs and names for make, model, category, application, color and variant, plus
 * location text, coordinates and zoom. It also carries price, year, mileage, dates, seller and
 * contact fields, model variant detail, context strings and flags. It implements
 * IAdvertClassification, so renaming or retyping a member that interface declares stops the build.
 */
using System;
using System.Collections.Generic;

namespace PelveRen.Api.Models.Response
{
    public class AdvertResponse : IAdvertClassification
    {
        public int AdvertId { get; set; }

        public int UserId { get; set; }

        public int AdvertSourceId { get; set; }

        public string ModelDetails { get; set; }

        public string Make { get; set; }

        public int AdvertImageId { get; set; }

        public string Model { get; set; }

        public string Country { get; set; }

        public string Region { get; set; }

        public int RegionId { get; set; }

        public string City { get; set; }

        public string Suburb { get; set; }

        public string OnlineDescription { get; set; }

        public string Year { get; set; }

        public int Mileage { get; set; }

        /// <summary>
        /// Price is a decimal amount; PriceOption is a separate string kept beside it.
        /// </summary>
        public decimal Price { get; set; }

        public string PriceOption { get; set; }

        public bool IsActive { get; set; }

        public string StockNumber { get; set; }

        public string StreetAddress { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime ModifiedDate { get; set; }

        public decimal Latitude { get; set; }

        public decimal Longitude { get; set; }

        public string Category { get; set; }

        public string Application { get; set; }

        public int Zoom { get; set; }
        public int MakeId { get; set; }

        public int CategoryId { get; set; }

        /// <summary>
        /// ApplicationId, ColorId, RoleId, SortOrder, IsExcludingVat, DealerId and ImageCount are
        /// nullable, so null stays distinct from 0 or false; the other ID fields fall back to 0.
        /// </summary>
        public int? ApplicationId { get; set; }

        public int ModelId { get; set; }

        public int PortalId { get; set; }

        public string Color { get; set; }

        public int? ColorId { get; set; }

        public string ModelVariant { get; set; }

        public string Seller { get; set; }

        public int? RoleId { get; set; }

        public int? SortOrder { get; set; }

        public bool? IsExcludingVat { get; set; }

        public int? DealerId { get; set; }

        public int SellerTypeId { get; set; }

        public int? ImageCount { get; set; }

        public string DisplayName { get; set; }

        public string Cell { get; set; }

        public string SudoNum { get; set; }

        public string Tel { get; set; }

        /// <summary>
        /// The Mv-prefixed members form a flat block of one int ID and seven strings, separate from
        /// the ModelVariant string above.
        /// </summary>
        public int MvModelVariantId { get; set; }
        public string MvGearshift { get; set; }
        public string MvShape { get; set; }
        public string MvFuel { get; set; }
        public string MvMmCode { get; set; }
        public string MvMmVariant { get; set; }
        public string MvDrivetrain { get; set; }
        public string MvEnginedetail { get; set; }

        /// <summary>
        /// ImageIds is never created by this class, so it is null until set, and nothing here keeps
        /// AdvertImageId or ImageCount in step with it.
        /// </summary>
        public List<int> ImageIds { get; set; }

        public string VehicleContext { get; set; }
        public string MakeModelContext { get; set; }
        public string LocationContext { get; set; }

        /// <summary>
        /// These bools default to false, so each stays off unless the sender sets it.
        /// </summary>
        public bool HideCalculator { get; set; }
        public bool HideLocation { get; set; }
        public bool HidePhoneNumber { get; set; }
        public bool SudoNumEnabled { get; set; }

        public bool EnableOptionalFields { get; set; }
        public bool HideAdvertViews { get; set; }
        public bool Redirect { get; set; }

        public int RedirectID { get; set; }

        public string LegacyUrl { get; set; }

        public int Views { get; set; }

    }
}
