/*
 * Dealer membership request keyed by an email string and a portal ID.
 */
using System;

namespace PelveRen.Api.Models.Request
{
    public class DealerMembershipRequest
    {
        public String Email { get; set; }

        public Int32 PortalID { get; set; }
    }
}
