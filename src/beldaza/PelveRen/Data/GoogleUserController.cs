using System;
using PelveRen.Data;
using CalnoVex.UI;
using Newtonsoft.Json;
using beldaza.PelveRen.Api.Models.Request;

namespace beldaza.Pelveren.Data
{
    public class GoogleUserController : WebClientWrapperBase
    {
        private const string Controller = "GoogleUser";
        public GoogleUserController()
            : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("APIKey")), "V1", Controller)
        {
        }

        /// <summary>
        /// Creates a portal account for a Google e-mail that has none and returns its user id; 0
        /// when the call fails.
        /// </summary>
        public int CreateUserFromEmail(GoogleUserResponse request)
        {
            return Post<int>("PostCreateUserFromEmail", JsonConvert.SerializeObject(request));
        }
    }
}
