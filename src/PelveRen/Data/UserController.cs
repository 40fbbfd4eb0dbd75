/*
 * Reads user data from the User API using the AdminAPIKey setting: a user by id, and the date of
 * that user's last password change. Both methods build a UserRequest and post it as JSON.
 */
using System;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using CalnoVex.UI;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Http;

namespace PelveRen.Data
{
    public class UserController : WebClientWrapperBase
    {
        #region Constructor

        private const string Controller = "User";

        public UserController()
            : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("AdminAPIKey")), "V1", Controller){}

        public UserController(string baseUrl, Guid apiKey, string version)
             : base(baseUrl, apiKey, version, Controller){}

        #endregion

        public UserResponse GetUser(int userID)
        {
            UserRequest request = new UserRequest { UserID = userID };

            return Post<UserResponse>("GetUser", JsonConvert.SerializeObject(request));
        }

        public DateTime GetUserLastPasswordChangeDate(int userID, string email)
        {
            // Both the id and the email are sent. The response is deserialized straight into a
            // DateTime, so the API has to return a date value.
            UserRequest request = new UserRequest { UserID = userID, Email = email };

            return Post<DateTime>("GetUserLastPasswordChangeDate", JsonConvert.SerializeObject(request));
        }
    }
}
