/*
 * Carries the email and new password fields that PasswordController posts for reset and
 * set-password mails.
 */
namespace beldaza.PelveRen.Api.Models.Request
{
    public class PasswordResetResponse
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
    }
}
