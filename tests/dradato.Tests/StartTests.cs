/*
 * Checks where the app lands at start. A fresh start goes to SearchScreen with the server's makes
 * and counts. A dealer login older than a week is logged out with a notice, and a recent dealer
 * login starts on LeadsScreen. Tests that need a stored user build the session with false and
 * insert the row before app.Start().
 */
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using StandIn;

namespace dradato.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheStartLandsOnSearchWithTheServersMakes()
        {
            using (AppSession app = new AppSession())
            {
                Assert.Equal("SearchScreen", Device.Current.GetType().Name);
                string screen = app.ScreenText;
                Assert.Contains("refineMakeModelTextView \"Toyota\"", screen);
                // The make tile shows the server's count of 5 Toyotas.
                Assert.Contains("refineMakeModelCount \"5\"", screen);
                // One screen on the stack means nothing is kept behind SearchScreen after the
                // start.
                Assert.Single(Device.Stack);
            }
        }

        [Fact]
        public void ADealerLoggedInOverAWeekAgoIsLoggedOutOnStart()
        {
            using (AppSession app = new AppSession(false))
            {
                DBUserController users = new DBUserController();
                users.Create();
                // Eight days back is more than a week, so the start logs this dealer out.
                users.Insert(new User("sales@cityautos.example", true, true, DateTime.Now.AddDays(-8)));
                app.Start();

                Assert.Equal("SearchScreen", Device.Current.GetType().Name);
                Assert.Contains("You have been logged out as a safety mechanism", app.ScreenText);
                Assert.False(new DBUserController().RetrieveUserTable().IsLoggedIn);
            }
        }

        [Fact]
        public void ALoggedInDealerStartsOnLeads()
        {
            using (AppSession app = new AppSession(false))
            {
                DBUserController users = new DBUserController();
                users.Create();
                // A login five minutes old is kept, and the dealer goes straight to leads.
                users.Insert(new User("sales@cityautos.example", true, true, DateTime.Now.AddMinutes(-5)));
                app.Start();

                Assert.Equal("LeadsScreen", Device.Current.GetType().Name);
            }
        }
    }
}
