/*
 * Checks how the app reacts when the network or the API server goes away, driving it through the
 * StandIn Device and an AppSession. With no network, a connectivity broadcast should raise a
 * dialog. A search or lead that fails to load should open NoInternetScreen. Each test taps views
 * by id name and reads the results from Device state (open dialog, toasts, external intents, the
 * screen stack) and from app.ScreenText. The server is stopped mid-session and, where a retry must
 * succeed, started again on the same port so the app's address still reaches it.
 */
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using ApiServer = Server.ApiServer;
using StandIn;

namespace dradato.Tests
{
    public class ConnectivityTests
    {
        [Fact]
        public void LosingTheNetworkShowsTheNoConnectionDialogWhoseSettingsWorkAndRetryClosesItOnceBack()
        {
            using (AppSession app = new AppSession())
            {
                Device.Tap("publicOrPrivatePublicLayout");
                // The network is turned off before the broadcast, and the null check shows that
                // the flag alone opens no dialog until the broadcast is sent.
                Device.NetworkAvailable = false;
                Assert.Null(Device.OpenDialog);

                Device.SendConnectivityBroadcast();
                Assert.NotNull(Device.Find("losIntKnop1"));
                // Retry while still offline: the test expects one toast and the dialog to stay
                // open.
                Device.Tap("losIntKnop1");
                Assert.Equal(new[] { "You still have no connection" }, Device.Toasts);
                Assert.NotNull(Device.Find("losIntKnop1"));
                Device.Tap("losIntKnop2");
                Assert.Equal("android.settings.SETTINGS", Device.ExternalIntents.Single().Action);

                // With the network back, retry closes the dialog, and Assert.Single shows that no
                // second toast was added.
                Device.NetworkAvailable = true;
                Device.Tap("losIntKnop1");
                Assert.Null(Device.OpenDialog);
                Assert.Single(Device.Toasts);
                // Opening the first make proves that search works again; the count text comes from
                // the running server.
                Device.Item("refineSearchMakeGridView", 0);
                Assert.Contains("5 Vehicles Found", app.ScreenText);
            }
        }

        [Fact]
        public void SearchFailingToLoadOpensNoInternetScreenWhoseRetryReopensSearch()
        {
            using (AppSession app = new AppSession())
            {
                Device.Tap("publicOrPrivatePublicLayout");
                app.Server.Stop();
                Device.Item("refineSearchMakeGridView", 0);
                Device.WaitFor(() => Device.Current.GetType().Name == "NoInternetScreen");
                Device.Tap("noInternetSettingsButton");
                Assert.Equal("android.settings.SETTINGS", Device.ExternalIntents.Single().Action);

                // A new server on the old port stands in for the connection coming back. It is
                // stopped in finally so that it does not outlive the test when an assertion fails.
                ApiServer again = ApiServer.Start(app.Server.Port);
                try
                {
                    Device.Tap("noInternetTryAgainButton");
                    Assert.Equal("SearchScreen", Device.Current.GetType().Name);
                    // One entry on the stack shows that retry did not leave the error screen under
                    // search.
                    Assert.Single(Device.Stack);
                    Assert.Contains("refineMakeModelTextView \"Toyota\"", app.ScreenText);
                }
                finally
                {
                    again.Stop();
                }
            }
        }

        [Fact]
        public void ALeadFailingToLoadOpensNoInternetScreenWhoseRetryReturnsToTheLeads()
        {
            // false defers the start so that a signed-in user can be stored first, and app.Start
            // then opens on the leads list.
            using (AppSession app = new AppSession(false))
            {
                DBUserController users = new DBUserController();
                users.Create();
                users.Insert(new User("sales@cityautos.example", true, true, DateTime.Now));
                app.Start();
                // The server stops after the start, so the list has already loaded and only
                // opening a lead fails.
                app.Server.Stop();
                Device.Item("leadListView", 0);
                Device.WaitFor(() => Device.Current.GetType().Name == "NoInternetScreen");
                Device.Tap("noInternetTryAgainButton");
                Assert.Equal("LeadsScreen", Device.Current.GetType().Name);
            }
        }
    }
}
