/*
 * One wanted aggregation: the field, its result name, a direction string and a sort-on-value flag.
 */
namespace PelveRen.Api.Models.Request
{
    public class AggregationsRequest
    {
        public string Field { get; set; }

        public string Name { get; set; }

        public string Direction { get; set; }

        public bool SortOnValue { get; set; }
    }
}
