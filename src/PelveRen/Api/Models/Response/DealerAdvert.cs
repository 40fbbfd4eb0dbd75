/*
 * One advert as a dealer's stock list carries it. It holds classification IDs and names, price and
 * average price, year and mileage, and counters for hits, answered, missed and enquiries. It also
 * has ID arrays for extras and images, color and location data, source and auction details, and
 * state flags.
 */
using System;

namespace PelveRen.Api.Models.Response
{
    public class DealerAdvert
    {
        public decimal AveragePrice { get; set; }
        public Int32 AdvertID { get; set; }
        public Int32 PortalID { get; set; }
        public String Category { get; set; }
        public String Make { get; set; }
        public String Model { get; set; }
        public Int32 CategoryID { get; set; }
        public Int32 MakeID { get; set; }
        public Int32 ModelID { get; set; }
        public String ModelDetails { get; set; }
        public Decimal Price { get; set; }
        public String Year { get; set; }
        public Int32 Mileage { get; set; }
        public String OnlineDescription { get; set; }
        public String StockNumber { get; set; }
        public Boolean IsActive { get; set; }
        /// <summary>
        /// IsBumpedUp is an Int32, not a Boolean, unlike IsActive and IsDeleted.
        /// </summary>
        public Int32 IsBumpedUp { get; set; }
        public Int32 Hits { get; set; }
        public Int32 Answered { get; set; }
        public Int32 Missed { get; set; }
        public Int32 Enquiries { get; set; }
        /// <summary>
        /// Extras and the three image arrays hold int IDs and stay null until set; AdvertImageID is
        /// a separate single ID.
        /// </summary>
        public Int32[] Extras { get; set; }
        public Int32[] Images { get; set; }
        public Int32[] TempImages { get; set; }
        public Int32[] OldImages { get; set; }
        public Int32 AdvertImageID { get; set; }
        public Boolean IsDeleted { get; set; }
        public DateTime ModifiedDate { get; set; }
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// PriceOption is an Int32 here while AdvertResponse holds it as a string, so mapping
        /// between the two needs a conversion.
        /// </summary>
        public Int32 PriceOption { get; set; }
        public String JunkMailID { get; set; }
        public Int32 ApplicationID { get; set; }
        public String Application { get; set; }
        public Int32 ModelVariantID { get; set; }
        public String ModelVariant { get; set; }
        public Int32 ColorID { get; set; }
        public String Color { get; set; }
        public String ColorName { get; set; }
        public String ColorRGB { get; set; }
        public String Source { get; set; }
        public Boolean IsAuctionAdvert { get; set; }
        public Int32 RegionID { get; set; }
        public Int32 CityID { get; set; }
        public Int32 SuburbID { get; set; }
        public String Region { get; set; }
        public String City { get; set; }
        public String Suburb { get; set; }
    }
}
