/*
 * Lists the suburbs of a city from the Suburb API, writing the city id into the path with
 * invariant formatting, so cityId 8 requests GetSuburbsByCityId/8. Settings supply the server and
 * key by default.
 */
using System;
using System.Collections.Generic;
using PelveRen.Api.Models.Response;
using PelveRen.Api.Models.Request;
using CalnoVex.UI;
using Newtonsoft.Json;
using System.Globalization;

namespace PelveRen.Data
{
    public class SuburbController : WebClientWrapperBase
    {
        #region Constructor

        private const string Controller = "Suburb";

        public SuburbController() : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("APIKey")), "V1", Controller) {}

        public SuburbController(string baseUrl, Guid apiKey, string version) : base(baseUrl, apiKey, version, Controller){}

        #endregion
        public List<SuburbResponse> GetSuburbsByCityId(int cityId)
        {
            return Execute<List<SuburbResponse>>("GetSuburbsByCityId/" + cityId.ToString(CultureInfo.InvariantCulture));
        }
    }
}
