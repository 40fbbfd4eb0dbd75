using System;

namespace PelveRen.Api.Models.Request
{
    /// <summary>
    /// Request for a new advert model.
    /// </summary>
    public class AdvertIDRequest
    {
        /// <summary>
        /// The advert ID is looked up by user, MMCode and portal.
        /// </summary>
        public Int32 UserID { get; set; }

        public string MMCode { get; set; }

        public Int32 PortalID { get; set; }
    }
}
