/*
 * One entry in a moderation list: the advert, origin, number and email strings, the reasons array
 * and the last report time.
 */
using System;

namespace PelveRen.Api.Models.Response
{
    public class AdvertModerationItemResponse
    {
        public AdvertResponse Advert { get; set; }
        public String Origin { get; set; }
        public String Number { get; set; }
        public String Email { get; set; }
        public String[] Reasons { get; set; }
        public DateTime LastReported { get; set; }
    }
}
