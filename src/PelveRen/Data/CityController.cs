/*
 * Reads city data from the City API, either all cities of a region or one city by id. Ids are
 * written into the path using the invariant culture.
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
    public class CityController : WebClientWrapperBase
    {
        #region Constructor

        private const string Controller = "City";

        public CityController()
            : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("APIKey")), "V1", Controller){}

        public CityController(string baseUrl, Guid apiKey, string version)
             : base(baseUrl, apiKey, version, Controller){}

        #endregion
        public List<CityResponse> GetCitiesByRegionId(int regionId)
        {
            // For regionId 5 the request path is GetCitiesByRegionId/5; invariant formatting keeps
            // the digits free of culture-specific signs.
            return Execute<List<CityResponse>>("GetCitiesByRegionId/" + regionId.ToString(CultureInfo.InvariantCulture));
        }

        public CityResponse GetCityById(int cityId)
        {
            return Execute<CityResponse>("GetCityById/" + cityId.ToString(CultureInfo.InvariantCulture));
        }
    }
}
