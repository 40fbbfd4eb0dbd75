/*
 * Model variant aggregation query: free text, make, model and category IDs, a year and a Take
 * count.
 */
namespace PelveRen.Api.Models.Request
{
    public class ModelVariantAggregationRequest
    {
        public string Text { get; set; }

        public int MakeID { get; set; }

        public int ModelID { get; set; }

        public int CategoryID { get; set; }

        public int Year { get; set; }

        public int Take { get; set; }
    }
}
