/*
 * Declares login credentials and three account flags: validated, active and dealer.
 */
namespace beldaza.Interfaces
{
    public interface ILogin
    {
        string Username { get; set; }

        string Password { get; set; }

        bool AccountValidated { get; set; }

        bool AccountIsActive { get; set; }

        bool IsDealer { get; set; }
    }
}
