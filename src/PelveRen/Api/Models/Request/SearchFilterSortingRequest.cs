namespace PelveRen.Api.Models.Request
{
    /// <summary>
    /// Each field is "ascending", "descending" or null; all null leaves the order to the server.
    /// </summary>
    public class SearchFilterSortingRequest
    {
        public string Price { get; set; }
        public string Year { get; set; }
        public string Mileage { get; set; }
    }
}
