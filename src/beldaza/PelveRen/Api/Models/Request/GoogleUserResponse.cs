/*
 * Holds a user's profile from a Google sign-in, with the access token, names, email, verification
 * field, portal and user id.
 */
namespace beldaza.PelveRen.Api.Models.Request
{
    public class GoogleUserResponse
    {
        public string Accesstoken { get; set; }
        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public int PortalID { get; set; }
        public string Verified_Email { get; set; }
        public int UserID { get; set; }
    }
}
