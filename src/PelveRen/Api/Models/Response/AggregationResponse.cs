/*
 * A named aggregation and its buckets. The constructor creates Aggregates empty, so results can be
 * added without a null check.
 */
using System;
using System.Collections.Generic;

namespace PelveRen.Api.Models.Response
{
    public class AggregationResponse
    {
        public AggregationResponse()
        {
            Aggregates = new List<AggregateItemResponse>();
        }

        public String Name { get; set; }

        public List<AggregateItemResponse> Aggregates { get; set; }
    }
}
