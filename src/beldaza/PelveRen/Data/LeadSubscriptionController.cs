/*
 * Subscribes users, ends one or all of their subscriptions, and reads active subscriptions through
 * the API controller named Subscription. Every method posts the same SubscriptionRequest as JSON.
 * Settings supply the server and key unless the second constructor is used.
 */
using PelveRen.Data;
using CalnoVex.UI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using beldaza.PelveRen.Api.Models.Request;
using beldaza.PelveRen.Api.Models.Response;

namespace beldaza.Pelveren.Data
{
    public class LeadSubscriptionController : WebClientWrapperBase
    {
          private const string Controller = "Subscription";

        public LeadSubscriptionController()
        : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("APIKey")), "V1", Controller)
        {
        }

        public LeadSubscriptionController(string baseUrl, Guid apiKey, string version)
            : base(baseUrl, apiKey, version, Controller)
        {
        }



        public int SubscribeUser(SubscriptionRequest subscriptionRequest)
        {
            return Post<int>("SubscribeUser", JsonConvert.SerializeObject(subscriptionRequest));
        }

        public int EndUserSubscriprion(SubscriptionRequest subscriptionRequest)
        {
            return Post<int>("EndUserSubscriprion", JsonConvert.SerializeObject(subscriptionRequest));
        }
        public void EndAllUserSubscription(SubscriptionRequest subscriptionRequest)
        {
             // The result is read as object and discarded, so the caller receives nothing back
             // from the API.
             Post<object>("EndAllUserSubscription", JsonConvert.SerializeObject(subscriptionRequest));
        }

       

        public List<DSSubscription> GetCurrentStatusOfSubscription(SubscriptionRequest subscriptionRequest)
        {
            // The endpoint name differs from the method name; the result is the list of
            // subscriptions the API reports for the request.
            return Post<List<DSSubscription>>("PostUserActiveSubscription", JsonConvert.SerializeObject(subscriptionRequest));
        }
    }
}
