/*
 * Request for advert aggregations. It carries the aggregations wanted, the SearchFilterRequest
 * they run over, a Take count and a sort.
 */
using System.Collections.Generic;

namespace PelveRen.Api.Models.Request
{
    public class AdvertAggregationRequest
    {
        public List<AggregationsRequest> AggreationsRequired { get; set; }
        public SearchFilterRequest Request { get; set; }
        public int Take { get; set; }
        public SortingCriteriaRequest Sort { get; set; }
    }
}
