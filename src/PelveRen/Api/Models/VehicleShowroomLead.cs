/*
 * Lead data for one or more adverts: the advert IDs, contact name, email, number and message, and
 * trade-in, buyer copy, allow and alert choices. It also holds the alert URL, a width, device
 * level, source ID and referrer, and a nullable portal ID.
 */
using System.Collections.Generic;

namespace PelveRen.Api.Models
{
    public class VehicleShowroomLead
    {
        public List<int> Adverts { get; set; }

        public string Name { get; set; }

        public string Email { get; set; }

        public string ContactNumber { get; set; }

        public string Message { get; set; }

        public bool HasTradeIn { get; set; }

        public bool SendBuyerCopy { get; set; }

        public bool Allow { get; set; }

        public int Width { get; set; }
        public int DeviceLevel { get; set; }
        public int SourceID { get; set; }
        public string Referrer { get; set; }

        public bool GetAlerted { get; set; }

        public string AlertUrl { get; set; }

        public int? PortalID { get; set; }
    }
}
