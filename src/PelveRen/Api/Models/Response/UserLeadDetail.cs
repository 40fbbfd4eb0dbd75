/*
 * Detail of one lead: type, advert and lead IDs, contact details, creation time, elapsed time
 * text, image URL, type name and removal marker.
 */
using System;

namespace PelveRen.Api.Models.Response
{
    public class UserLeadDetail
    {
        public int LeadTypeID { get; set; }

        public int AdvertID { get; set; }

        public int LeadID { get; set; }

        public string Email { get; set; }

        public string Name { get; set; }

        public string ContactNumber { get; set; }

        public DateTime CreateDate { get; set; }

        public string LeadElapsedTime { get; set; }

        /// <summary>
        /// Lead is typed as Object, so readers must cast or inspect it before use.
        /// </summary>
        public Object Lead { get; set; }

        public string ImageUrl { get; set; }

        public string TypeName { get; set; }

        public int IsRemoved { get; set; }
    }
}
