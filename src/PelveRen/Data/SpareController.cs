/*
 * Reads spare listings from the Spare API: one spare by id, a filtered search, and aggregations.
 * The id goes in the path with invariant formatting, while search and aggregation requests are
 * posted as JSON.
 */
using System;
using System.Globalization;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using CalnoVex.UI;
using Newtonsoft.Json;
namespace PelveRen.Data
{
    public class SpareController : WebClientWrapperBase
    {
        #region Constructor

        private const string Controller = "Spare";

        public SpareController()
            : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("APIKey")), "V1", Controller){}

        public SpareController(string baseUrl, Guid apiKey, string version)
             : base(baseUrl, apiKey, version, Controller){}

        #endregion

        public SpareResponse GetSpare(int spareId)
        {
            return Execute<SpareResponse>("GetSpare/" + spareId.ToString(CultureInfo.InvariantCulture));
        }

        public SpareSearchResponse Search(SpareFilterRequest request)
        {
            return Post<SpareSearchResponse>("Search", JsonConvert.SerializeObject(request));
        }


        public AdvertAggregationResponse GetAggregations(SpareAggregationRequest data)
        {
            // Shares its endpoint name and response type with the advert aggregations but goes to
            // the Spare controller, so its results come from that API.
            return Post<AdvertAggregationResponse>("AggregationModels", JsonConvert.SerializeObject(data));
        }
    }
}
