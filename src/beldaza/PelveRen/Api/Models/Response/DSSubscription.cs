/*
 * Describes one subscription returned by LeadSubscriptionController; its dates arrive as strings
 * and Version as an untyped object.
 */
using System;

namespace beldaza.PelveRen.Api.Models.Response
{
    public class DSSubscription
    {
        public int SubscriptionID { get; set; }
        public int UserID { get; set; }
        public string Destination { get; set; }
        public int SubscriptionTypeID { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public object Version { get; set; }
    }
}
