/*
 * Request for one user's dealer adverts on a portal, with an Int32 list type.
 */
using System;

namespace PelveRen.Api.Models.Request
{
    public class GetDealerAdvertsRequest
    {
        public Int32 PortalID { get; set; }

        public Int32 UserID { get; set; }

        public Int32 ListType { get; set; }
    }
}
