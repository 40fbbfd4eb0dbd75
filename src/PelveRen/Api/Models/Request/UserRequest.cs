/*
 * Identifies a user by numeric id and e-mail address.
 */
namespace PelveRen.Api.Models.Request
{
    public class UserRequest
    {
        public int UserID { get; set; }

        public string Email { get; set; }
    }
}
