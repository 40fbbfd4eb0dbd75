/*
 * Carries the credentials that MembershipController.Login serializes and posts to the API.
 */
namespace PelveRen.Data
{
    public class LoginRequest
    {
        public string Username { get; set; }
        public bool IsLoggedIn { get; set; }
        public string Password { get; set; }
    }
}
