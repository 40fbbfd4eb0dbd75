/*
 * One page of advert results with their search context and a long Total count.
 */
using System.Collections.Generic;

namespace PelveRen.Api.Models.Response
{
    public class AdvertSearchResponse
    {
        public SearchContextResponse SearchContextModel { get; set; }
        public List<AdvertResponse> Adverts { get; set; }
        public long Total { get; set; }
    }
}
