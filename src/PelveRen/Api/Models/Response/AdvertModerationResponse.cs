/*
 * Moderation list with Count and QueueSize. The constructor starts Adverts as an empty list, so it
 * is not null unless a caller assigns null.
 */
using System.Collections.Generic;

namespace PelveRen.Api.Models.Response
{
    public class AdvertModerationResponse
    {
        public AdvertModerationResponse()
        {
            this.Adverts = new List<AdvertModerationItemResponse>();
        }

        public List<AdvertModerationItemResponse> Adverts { get; set; }
        public int Count { get; set; }
        public int QueueSize { get; set; }
    }
}
