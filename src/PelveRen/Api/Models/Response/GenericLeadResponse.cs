using System;

namespace PelveRen.Api.Models.Response
{
    /// <summary>
    /// Lead record as returned by the service.
    /// </summary>
    public class GenericLeadResponse
    {
        public string Name { get; set; }

        public string Email { get; set; }

        public string Number { get; set; }

        public string Classification { get; set; }

        public String Url { get; set; }

        /// <summary>
        /// The time is sent as text, separate from CreateDate.
        /// </summary>
        public String Time { get; set; }

        /// <summary>
        /// Lead ID.
        /// </summary>
        public Int32 ID { get; set; }

        /// <summary>
        /// Indicates has customer been contacted.
        /// </summary>
        public Boolean Contacted { get; set; }

        /// <summary>
        /// These internal members are skipped by Newtonsoft.Json's default contract unless marked
        /// otherwise, so they are not filled from JSON.
        /// </summary>
        internal string Make { get; set; }

        internal string Model { get; set; }

        internal string Category { get; set; }

        internal string Portal { get; set; }

        internal String Component { get; set; }

        public Int32 AdvertID { get; set; }

        /// <summary>
        /// Set for leads on spares instead of AdvertID.
        /// </summary>
        internal Int32 SpareID { get; set; }

        internal Int32 CategoryID { get; set; }

        internal string ModelDetails { get; set; }

        public string Year { get; set; }

        internal Int32 PortalID { get; set; }

        /// <summary>
        /// Indicates creation date.
        /// </summary>
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// Comment string. 
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Does value indicate lead with trade in.
        /// </summary>
        public Boolean HasTradeIn { get; set; }

        /// <summary>
        /// Is lead deleted.
        /// </summary>
        public Boolean Deleted { get; set; }

        /// <summary>
        /// Price of the advert the lead refers to.
        /// </summary>
        public decimal Price { get; set; }

        public Int32 AdvertImageID { get; set; }
    }
}
