/*
 * Aggregation results returned together with the search context of the advert query.
 */
using System.Collections.Generic;

namespace PelveRen.Api.Models.Response
{
    public class AdvertAggregationResponse
    {
        public List<AggregationResponse> Aggregations { get; set; }
        public SearchContextResponse SearchContext { get; set; }
    }
}
