/*
 * One spare listing. It holds IDs for spare, user, dealer, source, component and portal, plus a
 * main image ID and an image ID list. It also carries make, model and location text, description,
 * price and dates, phone numbers, portal and seller names, and role IDs.
 */
using System;
using System.Collections.Generic;

namespace PelveRen.Api.Models.Response
{
    public class SpareResponse
    {
        public Int32 SpareId { get; set; }

        public Int32 UserId { get; set; }

        public Int32 DealerId { get; set; }

        public Int32 ImageId { get; set; }

        /// <summary>
        /// ImageIds and RoleIds are lists not created here, so both are null until set.
        /// </summary>
        public List<int> ImageIds { get; set; }

        public Int32 SourceId { get; set; }

        public Int32 ComponentId { get; set; }

        public string Component { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public string Country { get; set; }

        public string Region { get; set; }

        public string City { get; set; }

        public string Suburb { get; set; }

        public string Description { get; set; }

        public decimal Price { get; set; }

        public string PriceOption { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime ModifiedDate { get; set; }

        public string Cell { get; set; }

        public string Tel { get; set; }

        public string Portal { get; set; }

        public int PortalId { get; set; }

        public string Seller { get; set; }

        /// <summary>
        /// ImageCount is a plain int kept apart from ImageIds, and nothing here keeps the two in
        /// step.
        /// </summary>
        public int ImageCount { get; set; }

        public List<Int32> RoleIds { get; set; }

        public Boolean Redirect { get; set; }
    }
}
