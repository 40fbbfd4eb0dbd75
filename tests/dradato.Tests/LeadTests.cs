/*
 * Exercises the leads list and the lead detail screens for a signed-in dealer and a private
 * seller, against the data held by the in-process API server. SignedIn writes a logged-in user row
 * straight into the local database before app.Start, so the app opens already authenticated; Start
 * wraps that with a session that does not start by itself. The small helpers read widget state
 * inside Device.RunOnUi, because Android views must be touched on the UI thread. Tests then open
 * rows by position, read text through app.Text and ScreenText, compare drawable resource ids, and
 * change server data in place to steer what the next load returns.
 */
using Android.Widget;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using StandIn;

namespace dradato.Tests
{
    public class LeadTests
    {
        /// <summary>
        /// Default account for Start and for tests that store a dealer; the server answers for it
        /// as a dealer.
        /// </summary>
        const string Dealer = "sales@cityautos.example";

        /// <summary>Stores a signed-in user, starts the app and opens Leads (a private seller through the drawer's Messages).</summary>
        static void SignedIn(AppSession app, string email, bool dealer)
        {
            // Create is called before Insert on each fresh session so that the row has a table to
            // go into.
            DBUserController users = new DBUserController();
            users.Create();
            users.Insert(new User(email, true, dealer, DateTime.Now));
            app.Start();
            // A private seller is not taken to Leads on start, so the drawer item is used. The
            // assertion below then checks that both paths end on LeadsScreen.
            if (!dealer)
            {
                Device.Menu("navigationitem_myleads");
            }
            Assert.Equal("LeadsScreen", Device.Current.GetType().Name);
        }

        static AppSession Start(string email = Dealer, bool dealer = true)
        {
            // false keeps the app from starting before SignedIn has stored the user.
            AppSession app = new AppSession(false);
            SignedIn(app, email, dealer);
            return app;
        }

        /// <summary>
        /// Counts adapter rows, not visible views, so rows that are scrolled away still count.
        /// </summary>
        static int Rows() => Device.RunOnUi(() => ((ListView)Device.Find("leadListView")).Adapter.Count);

        /// <summary>
        /// Builds the row view for a position with no recycled view and reads its lead icon; rows
        /// without an icon give 0 in the checks below.
        /// </summary>
        static int RowIcon(int position) => Device.RunOnUi(() =>
        {
            ListView list = (ListView)Device.Find("leadListView");
            return list.Adapter.GetView(position, null, list).FindViewById<ImageView>(Resource.Id.leadListItemLeadImage).ImageResource;
        });

        /// <summary>
        /// Returns the drawable id set on an image view, so tests compare it with Resource.Drawable
        /// constants.
        /// </summary>
        static int Image(string id) => Device.RunOnUi(() => ((ImageView)Device.Find(id)).ImageResource);

        static bool Shown(string id) => Device.RunOnUi(() => Device.Find(id).IsShown);

        static bool Checked() => Device.RunOnUi(() => ((Switch)Device.Find("leadDetailContactedSwitch")).Checked);

        [Fact]
        public void ADealerSeesTheirLeadsAndMoreLoadAtTheEndOfTheList()
        {
            using (AppSession app = new AppSession(false))
            {
                for (int i = 0; i < 60; i++)
                {
                    // Sixty extra leads, dated at least 30 days back, join the five the server
                    // already has: 5 + 60 = 65. The first load shows 50 rows, and scrolling near
                    // the end fetches the remaining 15.
                    app.Server.Data.Leads.Add(new Server.Lead { LeadID = 100 + i, UserId = 1, AdvertId = 1, LeadType = 1, CreateDate = DateTime.Now.AddDays(-30 - i) });
                }
                SignedIn(app, Dealer, true);

                Assert.Equal(50, Rows());
                string screen = app.ScreenText;
                Assert.Contains("leadUName \"Sipho N\"", screen);
                Assert.Contains("leadUCarMake \"Toyota Corolla\"", screen);
                Assert.Contains("leadULeadType \"1.8 Prestige 2019\"", screen);
                Assert.Contains("leadUName \"Anonymous\"", screen);
                // Row icons depend on lead kind and contacted state: row 0 is an online lead not
                // yet contacted, row 1 an answered voice lead, and row 2 has no icon.
                Assert.Equal(Resource.Drawable.lead_online_notcontacted, RowIcon(0));
                Assert.Equal(Resource.Drawable.lead_voice_answered, RowIcon(1));
                Assert.Equal(0, RowIcon(2));

                // Scrolling to position 45 of the 50 loaded rows triggers the next page. WaitIdle
                // lets the load and the adapter update finish before counting.
                Device.RunOnUi(() => ViewTree.Scroll(Device.Find("leadListView"), 45));
                Device.WaitIdle();
                Assert.Equal(65, Rows());
            }
        }

        [Fact]
        public void ADealerOpensALeadAndCallsOrMailsTheBuyer()
        {
            using (AppSession app = Start())
            {
                Device.Item("leadListView", 0);
                Assert.Equal("LeadDetailScreen", Device.Current.GetType().Name);
                Assert.Equal("Sipho N", app.Text("leadDetails_contactName"));
                Assert.Equal("Is this still available?", app.Text("leadDetails_message"));

                // Both taps start external intents in order: index 0 dials the buyer's number, and
                // index 1 is a mail whose subject comes from the make, model and variant.
                Device.Tap("leadDetailsFabCall");
                Device.Tap("leadDetails_contactEmail");
                Assert.Equal("Intent { act=android.intent.action.DIAL dat=tel:0721112222 }", Device.ExternalIntents[0].ToString());
                Assert.Contains("act=android.intent.action.SEND", Device.ExternalIntents[1].ToString());
                Assert.Contains("EMAIL=[sipho@mail.example] android.intent.extra.SUBJECT=Toyota Corolla 1.8 Prestige", Device.ExternalIntents[1].ToString());
            }
        }

        [Fact]
        public void APrivateSellerReadsMessagesWithoutTabsOrContactedSwitch()
        {
            using (AppSession app = Start("thabo@mail.example", false))
            {
                // A private seller's leads screen is titled Messages and has no tabs; rows carry
                // no icon, and there are five rows.
                Assert.Contains("LeadsScreen \"Leads\" title \"Messages\"", app.ScreenText);
                Assert.False(Shown("tabsSelectionView"));
                Assert.Equal(0, RowIcon(0));
                Assert.Equal(5, Rows());

                // Row 1 is a missed call, so the contact name shows the call status instead of a
                // person, and the contacted switch is hidden for private sellers.
                Device.Item("leadListView", 1);
                Assert.Contains("title \"Message\"", app.ScreenText);
                Assert.Equal("Message", app.Text("leadDetails_leadType"));
                Assert.Equal("Missed", app.Text("leadDetails_contactName"));
                Assert.Equal(Resource.Drawable.orange_lead_phone_missed, Image("leadType"));
                Assert.False(Shown("leadDetailContactedSwitch"));
            }
        }

        [Fact]
        public void MarkingALeadContactedIsSavedAndTheListReloadsOnBack()
        {
            using (AppSession app = Start())
            {
                Device.Item("leadListView", 0);
                // Checking the switch writes Contacted = 1 to the server at once, before the
                // screen is left.
                Device.Check("leadDetailContactedSwitch");
                Assert.Equal(1, app.Server.Data.Leads.First(l => l.LeadID == 1).Contacted);

                // Going back reloads the list, so row 0 now shows the contacted icon.
                Device.Back();
                Assert.Equal("LeadsScreen", Device.Current.GetType().Name);
                Assert.Equal(Resource.Drawable.lead_online_contacted, RowIcon(0));

                Device.Item("leadListView", 0);
                // The reopened detail reads the saved state, so the switch starts on; checking it
                // again writes 0.
                Assert.True(Checked());
                Device.Check("leadDetailContactedSwitch");
                Assert.Equal(0, app.Server.Data.Leads.First(l => l.LeadID == 1).Contacted);
            }
        }

        [Fact]
        public void TappingALeadNotificationOpensThatLeadOnlyWhileTheLoginHolds()
        {
            using (AppSession app = Start())
            {
                // A push without additionalData leaves the current screen as it was.
                Device.DeliverPush("{\"title\":\"Hello\"}");
                Assert.Equal("LeadsScreen", Device.Current.GetType().Name);

                // A push with leadId and advertId opens that lead's detail, which here is the
                // trade-in lead.
                Device.DeliverPush("{\"additionalData\":{\"leadId\":4,\"advertId\":3}}");
                Assert.Equal("LeadDetailScreen", Device.Current.GetType().Name);
                Assert.Equal("Johan V", app.Text("leadDetails_contactName"));
                Assert.Equal("Trade - In Email", app.Text("leadDetails_leadType"));

                Device.Back();
                Assert.Equal("LeadsScreen", Device.Current.GetType().Name);

                // The stored login is backdated by 8 days, so the next push logs the user out and
                // opens search instead of the lead, with no detail screen left on the stack. The
                // test only shows that 8 days is past the limit.
                DBUserController users = new DBUserController();
                User user = users.RetrieveUserTable();
                user.LoggedInDate = DateTime.Now.AddDays(-8);
                users.UpdateUserTable(user);
                Device.DeliverPush("{\"additionalData\":{\"leadId\":4,\"advertId\":3}}");
                Assert.Equal("SearchScreen", Device.Current.GetType().Name);
                Assert.Contains("You have been logged out as a safety mechanism", app.ScreenText);
                Assert.DoesNotContain(Device.Stack, a => a.GetType().Name == "LeadDetailScreen");
            }
        }

        [Fact]
        public void EachLeadTypeFillsItsOwnCard()
        {
            using (AppSession app = new AppSession(false))
            {
                // Advert 1 is made inactive before the app loads; the first lead's card then shows
                // a grey status image, where row 1 shows green.
                app.Server.Data.Adverts.First(a => a.AdvertId == 1).IsActive = false;
                SignedIn(app, Dealer, true);

                // Rows 0 to 4 cover the lead types in turn. Each block opens one row, checks which
                // card and rows are shown and which drawable marks the type, then goes back so
                // that the next row is tapped on the list.
                Device.Item("leadListView", 0);
                Assert.Contains("title \"Showroom Email\"", app.ScreenText);
                Assert.True(Shown("showroomCard"));
                Assert.False(Shown("requestCard"));
                Assert.Equal("Corolla 1.8 Prestige", app.Text("advertDetail_model"));
                Assert.Equal("R 219 900", app.Text("advertDetail_price"));
                Assert.Equal(Resource.Drawable.purple_lead, Image("leadType"));
                Assert.Equal(Resource.Drawable.grey_status, Image("showroomLeadStatusImage"));
                Device.Back();

                // The answered showroom call has no message view, and its contacted switch starts
                // on.
                Device.Item("leadListView", 1);
                Assert.Equal("Showroom Call - Answered", app.Text("leadDetails_leadType"));
                Assert.Equal("Answered", app.Text("leadDetails_contactName"));
                Assert.False(Shown("messageView"));
                Assert.Equal(Resource.Drawable.orange_lead_phone, Image("leadType"));
                Assert.Equal(Resource.Drawable.green_status, Image("showroomLeadStatusImage"));
                Assert.True(Checked());
                Device.Back();

                // The wildcard lead uses the request card, which holds the buyer's price range,
                // mileage, oldest model and description.
                Device.Item("leadListView", 2);
                Assert.Equal("Wildcard Email", app.Text("leadDetails_leadType"));
                Assert.True(Shown("requestCard"));
                Assert.False(Shown("showroomCard"));
                Assert.Equal("R300000-450000", app.Text("requestPrice"));
                Assert.Equal("100 000km", app.Text("requestMileage"));
                Assert.Equal("2018", app.Text("requestOldestModel"));
                Assert.Equal("Double cab only", app.Text("requestDescriptionDetail"));
                Assert.Equal(Resource.Drawable.purple_lead, Image("leadType"));
                Device.Back();

                // The trade-in lead hides the request mileage and oldest-model rows, and its image
                // URL ends with a path that carries the trade-in id.
                Device.Item("leadListView", 3);
                Assert.Equal("Trade - In Email", app.Text("leadDetails_leadType"));
                Assert.True(Shown("tradeInCard"));
                Assert.Equal("2014", app.Text("tradeInYear"));
                Assert.Equal("120 000km", app.Text("tradeInMileage"));
                Assert.Equal("No", app.Text("tradeInIsFinanced"));
                Assert.Equal("Yes", app.Text("tradeInHasFullServiceHistory"));
                Assert.False(Shown("requestMileageRow"));
                Assert.False(Shown("requestOldestModelRow"));
                Assert.EndsWith("/trade-in-id-4001-type-main.jpg", Device.RunOnUi(() => ((ImageView)Device.Find("tradeInImage")).ImageUrl));
                Assert.Equal(Resource.Drawable.red_lead, Image("leadType"));
                Device.Back();

                // The matched lead hides the request description row and uses the blind grey icon.
                Device.Item("leadListView", 4);
                Assert.Equal("Matched Email", app.Text("leadDetails_leadType"));
                Assert.False(Shown("requestDescriptionRow"));
                Assert.Equal(Resource.Drawable.grey_lead_blind, Image("leadType"));
            }
        }

        [Fact]
        public void DealerTabsListEachLeadGroupAndSayWhenOneIsEmpty()
        {
            using (AppSession app = Start())
            {
                // The tabs filter the same five leads: showroom 2, matched 1 and wildcard 2 add up
                // to the 5 under all.
                Device.Tap("showroomLeads");
                Assert.Equal(2, Rows());
                Assert.Contains("leadUName \"Answered\"", app.ScreenText);
                Device.Tap("showroomMatchedLeads");
                Assert.Contains("leadUName \"Naledi S\"", app.ScreenText);
                Assert.Equal(1, Rows());
                Device.Tap("wildcardLeads");
                Assert.Equal(2, Rows());
                Assert.Contains("leadUName \"Johan V\"", app.ScreenText);
                Device.Tap("allLeads");
                Assert.Equal(5, Rows());

                // Lead 5 is the only matched lead, so removing it on the server empties that tab
                // on its next tap. The tab then hides the list and shows the empty-state heading
                // and information instead.
                app.Server.Data.Leads.RemoveAll(l => l.LeadID == 5);
                Device.Tap("showroomMatchedLeads");
                Assert.False(Shown("leadListView"));
                Assert.Equal("You currently do not have any showroom match leads", app.Text("stateHeading"));
                Assert.Equal("Showroom Matched Leads shows potential buyers that are interested in similar ads to yours", app.Text("stateInformation"));
            }
        }
    }
}
