/*
 * Sends and reads leads through the Lead API. Showroom and phone enquiries are submitted and
 * return a LeadResult, while user leads are listed, read in detail and have their dealer-contacted
 * state changed. Every method except the phone lead posts a JSON body.
 */
using System;
using System.Collections.Generic;
using PelveRen;
using PelveRen.Api.Models;
using PelveRen.Api.Models.Response;
using PelveRen.Api.Models.Request;
using CalnoVex.UI;
using Newtonsoft.Json;

namespace PelveRen.Data
{
    public class LeadController : WebClientWrapperBase
    {
        #region Constructor

        private const string Controller = "Lead";

        public LeadController() : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("APIKey")), "V1", Controller) {}

        #endregion

        #region Methods

        public LeadResult SubmitLead(VehicleShowroomLead lead)
        {
            return Post<LeadResult>("SubmitVehicleShowroomLead", JsonConvert.SerializeObject(lead));
        }

        public LeadResult SubmitPhoneLead(int advertID)
        {
            // Only the advert id is sent, in the path; for advertID 12 the request is
            // GetLogPhoneEnquiry/12.
            return Execute<LeadResult>("GetLogPhoneEnquiry/" + advertID);
        }

        public List<UserLead> GetUserLeads(GetUserLeadsRequest leadRequest)
        {
            return Post<List<UserLead>>("ListUserLeads", JsonConvert.SerializeObject(leadRequest));
        }

        public UserLeadDetail GetLead(UserLeadDetailRequest leadRequest)
        {
            return Post<UserLeadDetail>("PostGetUserLeadDetail",JsonConvert.SerializeObject(leadRequest));
        }

        public bool SetContactedDealer(UserLeadDetailRequest request)
        {
            // Reuses the detail request type, and the bool from the API is returned unchanged.
            return Post<bool>("ToggleDealerContacted", JsonConvert.SerializeObject(request));
        }

        #endregion

    }
}
