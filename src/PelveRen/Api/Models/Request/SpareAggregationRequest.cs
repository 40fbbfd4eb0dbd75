using System.Collections.Generic;

namespace PelveRen.Api.Models.Request
{
    /// <summary>
    /// Spare filter plus the aggregations to compute over it.
    /// </summary>
    public class SpareAggregationRequest
    {
        public List<AggregationsRequest> AggreationsRequired { get; set; }
        public SpareFilterRequest Request { get; set; }
    }
}
