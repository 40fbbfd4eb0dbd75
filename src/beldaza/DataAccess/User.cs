using System;

namespace beldaza.DataAccess
{
    /// <summary>
    /// The one account kept on the phone: the last one signed in, or the e-mail a guest gave.
    /// </summary>
    public class User
    {
        public User() { }

        /// <summary>
        /// Without a server date the login is dated from the phone's clock.
        /// </summary>
        public User(string email, bool isLoggedIn, bool isDealer)
            : this(email, isLoggedIn, isDealer, DateTime.Now)
        {
        }

        public User(string email, bool isLoggedIn, bool isDealer, DateTime loggedInDate)
        {
            Email = email;
            IsLoggedIn = isLoggedIn;
            IsDealer = isDealer;
            LoggedInDate = loggedInDate;
        }

        public string Email { get; set; }
        public bool IsLoggedIn { get; set; }
        public bool IsDealer { get; set; }
        public DateTime LoggedInDate { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
    }
}
