/*
 * Looks up users and logs them in through the Membership API. Login posts a username and password
 * and gets back the account package with role flags. GetUserID posts an email and a portal id.
 */
using PelveRen;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using CalnoVex.UI;
using Newtonsoft.Json;
using System;

namespace PelveRen.Data
{
    public class MembershipController : WebClientWrapperBase
    {
        #region Constructor

        private const string Controller = "Membership";

        public MembershipController()
            : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("APIKey")), "V1", Controller){}

        #endregion

        public string GetUserNameFromGUID(string guid)
        {
            // The guid string is appended to the path as given, without parsing.
            return Execute<string>("GetUsername/" + guid);
        }

        public DealerMembershipResponse GetUserID(string email, int PortalID)
        {
            string requestString = JsonConvert.SerializeObject(new DealerMembershipRequest { Email = email, PortalID = PortalID });

            return Post<DealerMembershipResponse>("PostGetUserID", requestString);
        }

        public AccountPackageResponse Login(string username, string password)
        {
            // IsLoggedIn is not set, so it serializes as false.
            string requestStr = JsonConvert.SerializeObject(new LoginRequest
            {
                Username = username,
                Password = password
            });
            return Post<AccountPackageResponse>("Login", requestStr);
        }

    }
}
