/*
 * Filter for spares: portal ids, a component text and a Size value.
 */
using System.Collections.Generic;

namespace PelveRen.Api.Models.Request
{
    public class SpareFilterRequest
    {
        public List<int> PortalIDs { get; set; }
        public string Component { get; set; }
        public int Size { get; set; }
    }
}
