/*
 * Pairs a From id with a To id, reported in SaveStockResponse.Changes.
 */
namespace beldaza.PelveRen.Api.Models.Response
{
    public class IDChangeResponse
    {
        public int From { get; set; }
        public int To { get; set; }
    }
}
