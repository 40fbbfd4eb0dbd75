/*
 * Alert subscription request built around a SearchFilterRequest. It adds an email, a frequency ID,
 * device ID, type and destination, web referrer and source data, and a Guid identifier.
 */
using System;
using System.Collections.Generic;

namespace PelveRen.Api.Models.Request
{
    public class AlertSubscriptionRequest
    {
        public SearchFilterRequest Request { get; set; }

        public string Email { get; set; }

        public int FrequencyID { get; set; }

        public String DeviceID { get; set; }

        public Int32 Destination { get; set; }

        public Int32 DeviceTypeID { get; set; }

        /// <summary>
        /// Each get builds a fresh dictionary mapping 1 to Daily, 2 to Hourly and 3 to Realtime, so
        /// changes a caller makes to it are not seen by later reads.
        /// </summary>
        public static Dictionary<int, string> Frequency
        {
            get
            {
                var result = new Dictionary<int, string>();
                result.Add(1, "Daily");
                result.Add(2, "Hourly");
                result.Add(3, "Realtime");

                return result;
            }
        }

        public String WebReferrer { get; set; }

        /// <summary>
        /// WebFeatureID, WebSourceID, IsPelveren and SourcePortalID are nullable, so null can mean
        /// not given, apart from 0 or false.
        /// </summary>
        public Int32? WebFeatureID { get; set; }

        public Int32? WebSourceID { get; set; }

        public Guid Identifier { get; set; }

        public Boolean? IsPelveren { get; set; }

        public Int32? SourcePortalID { get; set; }
    }
}
