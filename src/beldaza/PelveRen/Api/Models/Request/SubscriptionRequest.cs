/*
 * Carries a user's subscription details (destination, value and date range), which
 * LeadSubscriptionController posts.
 */
using System;

namespace beldaza.PelveRen.Api.Models.Request
{
  public  class SubscriptionRequest
    {
        public int UserID { get; set; }
        public string Destination { get; set; }
        public int Subscriptionvalue { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
