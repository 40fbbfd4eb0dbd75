/*
 * Describes one advert's edits for StockController.SaveAdverts, as field names mapped to string
 * values.
 */
using System.Collections.Generic;

namespace beldaza.PelveRen.Api.Models.Request
{
    public class StockSaveRequest
    {
        public int AdvertID { get; set; }
        public int UserID { get; set; }
        public Dictionary<string, string> Fields { get; set; }
    }
}
