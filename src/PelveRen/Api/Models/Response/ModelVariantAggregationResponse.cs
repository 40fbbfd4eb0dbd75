/*
 * Model variants plus aggregations over them. The constructor creates both lists empty, so callers
 * can add items without a null check.
 */
using System.Collections.Generic;

namespace PelveRen.Api.Models.Response
{
    public class ModelVariantAggregationResponse
    {
        public ModelVariantAggregationResponse()
        {
            this.Variants = new List<ModelVariantResponse>();
            this.Aggregations = new List<AggregationResponse>();
        }

        public List<ModelVariantResponse> Variants { get; set; }
        public List<AggregationResponse> Aggregations { get; set; }
    }
}
