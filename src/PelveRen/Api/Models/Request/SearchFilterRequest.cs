/*
 * Holds the criteria of one advert search as plain properties. Most criteria are id lists, which
 * stay null until a caller assigns them, and several have a string field on the same subject
 * beside them. Size and Sorting travel with the criteria.
 */
using System.Collections.Generic;

namespace PelveRen.Api.Models.Request
{
    /// <summary>
    /// Advert search filter. Unset bounds are "no limit": prices and mileage 0 to int.MaxValue,
    /// years -1.
    /// </summary>
    public class SearchFilterRequest
    {
        public List<int> PortalId { get; set; }
        public List<int> MakeId { get; set; }
        public List<int> ModelId { get; set; }
        public List<int> ModelVariantId { get; set; }
        public string ModelVariantGroup { get; set; }
        public List<int> ProvinceId { get; set; }
        public List<int> CityId { get; set; }
        /// <summary>
        /// The price bounds are nullable, unlike the mileage bounds, so a caller can send null;
        /// assigning null replaces the 0 default.
        /// </summary>
        public int? FromPrice { get; set; } = 0;
        public int? ToPrice { get; set; } = int.MaxValue;
        public int FromMilage { get; set; }
        public int ToMilage { get; set; } = int.MaxValue;
        /// <summary>
        /// -1 marks a year bound as unset, so any real year value is non-negative.
        /// </summary>
        public int FromDate { get; set; } = -1;
        public int ToDate { get; set; } = -1;
        public int ColorID { get; set; }
        public List<int> BodyTypeId { get; set; }
        public string BodyType { get; set; }
        public List<int> FuelTypeId { get; set; }
        public string FuelType { get; set; }
        public List<int> TransmissionId { get; set; }
        public string Transmission { get; set; }
        public List<int> DrivetrainId { get; set; }
        public string Drivetrain { get; set; }
        public List<string> FriendlyCriteria { get; set; }
        public int Size { get; set; }
        public SearchFilterSortingRequest Sorting { get; set; }
    }
}
