/*
 * Wraps the Advert API endpoints as synchronous calls. Each method either builds a path from its
 * arguments for Execute or serializes its request object to JSON for Post, then returns the typed
 * result from the base class. The parameterless constructor reads the server address and key from
 * settings, so both settings must be present and the key must parse as a GUID.
 */
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using CalnoVex.UI;
using Newtonsoft.Json;
using System;
using System.Globalization;

namespace PelveRen.Data
{
    public class AdvertController : WebClientWrapperBase
    {
        #region Constructor

        private const string Controller = "Advert";

        public AdvertController()
            : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("APIKey")), "V1", Controller){}

        public AdvertController(string baseUrl, Guid apiKey, string version)
             : base(baseUrl, apiKey, version, Controller){}

        #endregion
        public AdvertSearchResponse SearchAdverts(SearchFilterRequest request)
        {
            return Post<AdvertSearchResponse>("SearchAdverts", JsonConvert.SerializeObject(request));
        }

        public AdvertResponse GetAdvert(int advertId, bool track = true)
        {
            // Builds the path from the id and the flag. For example, advertId 42 with the default
            // track gives GetAdvert/42/True, because bool.ToString yields True or False.
            return Execute<AdvertResponse>("GetAdvert/" + advertId.ToString(CultureInfo.InvariantCulture) + "/" + track.ToString());
        }

        public CreateAdvertResponse PlaceAdvert(PlaceAdvertRequest model)
        {
            return Post<CreateAdvertResponse>("CreateAdvert", JsonConvert.SerializeObject(model));
        }


        public AdvertAggregationResponse GetAggregations(AdvertAggregationRequest data)
        {
            return Post<AdvertAggregationResponse>("AggregationModels", JsonConvert.SerializeObject(data));
        }
        public AdvertModerationResponse GetModerationAdverts(AdvertModerationRequest request)
        {
            return Post<AdvertModerationResponse>("GetModerationAdverts", JsonConvert.SerializeObject(request));
        }
        public bool ActivateAdvert(string id)
        {
            // The id string is appended unchanged, so any characters it holds go straight into the
            // path.
            return Execute<bool>("GetActivateAdvert/" + id);
        }
        public bool ReportAdvert(AdvertReportRequest request)
        {
            return Post<bool>("ReportAdvert", JsonConvert.SerializeObject(request));
        }

        public int GetModerationQueueSize()
        {
            return Execute<int>("GetModerationQueueSize");
        }
    }
}
