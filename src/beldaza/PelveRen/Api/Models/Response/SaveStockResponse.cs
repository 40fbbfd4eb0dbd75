/*
 * Reports the outcome of a bulk stock save: a message plus lists of deleted ids, id changes and
 * active ids.
 */
using System.Collections.Generic;

namespace beldaza.PelveRen.Api.Models.Response
{
    public class SaveStockResponse
    {
        public string Message { get; set; }

        public SaveStockResponse()
        {
            // A newly constructed instance starts with empty lists rather than null.
            Deletes = new List<int>();
            Changes = new List<IDChangeResponse>();
            Actives = new List<int>();
        }

        public List<int> Deletes { get; set; }
        public List<IDChangeResponse> Changes { get; set; }
        public List<int> Actives { get; set; }
    }
}
