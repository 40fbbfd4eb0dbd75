/*
 * Manages alert subscriptions through the Alert API: subscribe, update, unsubscribe, list by id or
 * by email, and record alert views. Requests go either as JSON bodies through Post or as path
 * segments through Execute.
 */
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using CalnoVex.UI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PelveRen.Data
{
    public class AlertController : WebClientWrapperBase
    {
        #region Constructor
        private const string Controller = "Alert";

        public AlertController() : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("APIKey")), "V1", Controller){}

        public AlertController(string baseUrl, Guid apiKey, string version)
             : base(baseUrl, apiKey, version, Controller)   {}

        #endregion

        #region Methods

        public bool Subscribe(AlertSubscriptionRequest request)           {
            return Post<bool>("SubscribeToAlerts", JsonConvert.SerializeObject(request));
        }

        public bool Unsubscribe(Guid id)          {
            
            return Execute<bool>("Unsubscribe/" + id.ToString());
        }

        public bool Update(AlertSubscriptionRequest request)            {
            
            return Post<bool>("UpdateAlert", JsonConvert.SerializeObject(request));
        }

        public List<SubscriptionResponse> GetSubscriptions(Guid id)            {
            
            return Execute<List<SubscriptionResponse>>("GetSubscriptions/" + id.ToString());
        }

        public List<SubscriptionResponse> GetSubscriptionsByEmail(string email)           {
            
            // The email is appended unencoded and is followed by a fixed /0 segment.
            return Execute<List<SubscriptionResponse>>("GetSubscriptionsByEmail/" + email + "/0");
        }

        public bool AddView(string alertID)           {
            
            // Null or empty ids return false without calling the API.
            if (string.IsNullOrEmpty(alertID))
                return false;

            // Any exception from the call is swallowed and reported as false, so callers cannot
            // tell a failure from a false answer.
            try
            {
                return Execute<bool>("GetAddAlertView/" + alertID);
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
