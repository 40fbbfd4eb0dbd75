/*
 * Asks the Password API to send reset-password or set-password mails, posting a
 * PasswordResetResponse as JSON and returning the API's bool. Only the settings-based constructor
 * exists.
 */
using System;
using PelveRen.Data;
using CalnoVex.UI;
using Newtonsoft.Json;
using beldaza.PelveRen.Api.Models.Request;

namespace beldaza.Pelveren.Data
{
    public class PasswordController : WebClientWrapperBase
    {
        private const string Controller = "Password";
        public PasswordController()
            : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("APIKey")), "V1", Controller)
        {
        }

        public bool ResetPassword(PasswordResetResponse request)
        {
            return Post<bool>("PostSendResetPasswordMail", JsonConvert.SerializeObject(request));
        }
        /// <summary>
        /// Uses the same request type as the reset call; only the endpoint name differs.
        /// </summary>
        public bool SendNewUserMail(PasswordResetResponse request)
        {
            return Post<bool>("PostSendSetPasswordMail", JsonConvert.SerializeObject(request));
        }
    }
}
