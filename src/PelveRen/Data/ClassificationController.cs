/*
 * Loads classification data from the Classification API using the AdminAPIKey setting rather than
 * APIKey. Unlike the other clients, the second constructor takes the controller name as an
 * argument instead of fixing it.
 */
using PelveRen;
using PelveRen.Api.Models;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using CalnoVex.UI;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace PelveRen.Data
{
    public class ClassificationController : WebClientWrapperBase
    {
        #region Constructor

        private const string Controller = "Classification";

        public ClassificationController()
            : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("AdminAPIKey")), "V1", Controller){}

        public ClassificationController(string baseUrl, Guid apiKey, string version, string controller)
             : base(baseUrl, apiKey, version, controller){}

        #endregion

        public beldaza.Classification GetAllClassifications(string classificationTypes, string portalNumber = null)
        {
            // A null, empty or whitespace portal number is left off the path. Otherwise it follows
            // the types after a comma, so types x with portal 2 gives GetAllClassifications/x,2.
            if (string.IsNullOrWhiteSpace(portalNumber))
                return Execute<beldaza.Classification>("GetAllClassifications/" + classificationTypes);

            return Execute<beldaza.Classification>("GetAllClassifications/" + classificationTypes + "," + portalNumber);
        }
    }
}
