/*
 * Exercises the search screen end to end: category and make choice, refine lists, paging and
 * sorting of results, the alert flow, and the presenter behind them. Open starts a session and
 * taps the public option, so every test begins on a public search. Column rebuilds each row of a
 * list through its adapter on the UI thread and reads one TextView, so tests can assert on rows
 * that are not on screen. Refine picks a category and then a value by their shown names. Results
 * are mostly checked through the action bar title, which carries the match count.
 */
using System.Reflection;
using Android.Widget;
using beldaza.presenters;
using dradato.Screens;
using Server;
using StandIn;

namespace dradato.Tests
{
    public class SearchTests
    {
        static AppSession Open()
        {
            AppSession app = new AppSession();
            Device.Tap("publicOrPrivatePublicLayout");
            return app;
        }

        /// <summary>
        /// Read on the UI thread, since it touches the activity's action bar.
        /// </summary>
        static string Title => Device.RunOnUi(() => ((SearchScreen)Device.Current).SupportActionBar.Title);

        /// <summary>The text of view textId in each row of the list listId, as its adapter builds them.</summary>
        static List<string> Column(string listId, string textId)
        {
            return Device.RunOnUi(() =>
            {
                AbsListView list = (AbsListView)Device.Find(listId);
                // GetView gets a null convertView, so each row is built fresh. The view id is
                // looked up by name on Resource.Id through reflection, so a wrong textId throws.
                return Enumerable.Range(0, list.Adapter.Count)
                    .Select(i => list.Adapter.GetView(i, null, list).FindViewById<TextView>((int)typeof(Resource.Id).GetField(textId).GetValue(null)).Text).ToList();
            });
        }

        static void Refine(string category, string value)
        {
            Device.Tap("refineSearchRefineCard");
            // The list is read again after the first pick because the same dialog list then shows
            // that category's values. IndexOf gives -1 for a missing name.
            Device.Item("contextDialogListView", Column("contextDialogListView", "name").IndexOf(category));
            Device.Item("contextDialogListView", Column("contextDialogListView", "name").IndexOf(value));
        }

        [Fact]
        public void SearchByMakeModelAndPriceSortsLoadsMoreAndOpensAnAdvert()
        {
            using (AppSession app = Open())
            {
                // Bikes show their own makes, such as Ducati, before the test switches back to
                // cars.
                Device.Tap("refineSearchBikesCategory");
                Assert.Contains("Ducati", Column("refineSearchMakeGridView", "refineMakeModelTextView"));
                Device.Tap("refineSearchCarCategory");
                Refine("Year From", "2008");
                // Pages hold 20 rows. 25 matches show 20 until scrolling to row 15 loads the last
                // 5, and reaching the end posts the no-more-ads snackbar.
                Assert.Equal("25 Vehicles Found", Title);
                Assert.Equal(20, Column("searchScreenListView", "makeTextView").Count);
                Device.Scroll("searchScreenListView", 15);
                Assert.Equal(25, Column("searchScreenListView", "makeTextView").Count);
                Assert.Contains("No more ads available. Create an alert to be notified of new ads.", Device.Snackbars);
                Device.Tap("refineSearchCarCategory");
                // Clear All, confirmed with the positive button, resets the year filter before the
                // Toyota pass.
                Device.Tap("refineSearchClearAllCard");
                Device.Button("positive");

                Device.Item("refineSearchMakeGridView", Column("refineSearchMakeGridView", "refineMakeModelTextView").IndexOf("Toyota"));
                Assert.Equal("5 Vehicles Found", Title);
                // Sort option 2 orders the five Toyotas by price from low to high, as the listed
                // prices show.
                Device.Item("refineSearchSortOptions", 2);
                Assert.Equal(new[] { "R 119 900", "R 149 900", "R 219 900", "R 459 900", "R 489 900" }, Column("searchScreenListView", "priceTextView"));
                Device.Item("refineSearchModelListView", Column("refineSearchModelListView", "name").IndexOf("Corolla"));
                Assert.Equal("3 Vehicles Found", Title);
                // Besides Any, the price list offers only bands that hold one of the three
                // Corollas. Index 2 is "200k - 250k", which leaves one match.
                Assert.Equal(new[] { "Any", "100k - 150k", "200k - 250k", "450k - 500k" }, Column("refineSearchPriceListView", "name"));
                Device.Item("refineSearchPriceListView", 2);
                Assert.Equal("1 Vehicle Found", Title);
                Assert.Equal("Corolla 1.8 Prestige", Column("searchScreenListView", "modelTextView").Single());
                // The thumbnail loads in the background, so the test waits for image bytes instead
                // of checking at once.
                Assert.True(Device.WaitFor(() => ((ImageView)Device.Find("imageView")).ImageBytes != null));

                // Item 1 opens AdvertScreen for advert 1, and the intent is flagged as coming from
                // search.
                Device.Item("searchScreenListView", 1);
                Assert.IsType<AdvertScreen>(Device.Current);
                Assert.Equal(1, Device.Current.Intent.GetIntExtra("advertId", 0));
                Assert.True(Device.Current.Intent.GetBooleanExtra("loadedFromSearchScreen", false));
            }
        }

        [Fact]
        public void TheQuickNavigationBarShowsOnlyOnceTheCriteriaCardHasScrolledOff()
        {
            using (AppSession app = Open())
            {
                Refine("Year From", "2008");
                Device.Scroll("searchScreenListView", 15);
                // IsShown is read on the UI thread. Once row 15 is reached, the bar shows the
                // chosen year as its first value; back at row 0 it is hidden again.
                Assert.True(Device.RunOnUi(() => Device.Find("searchScreenQuickNavigationView").IsShown));
                Assert.Equal("2008", app.Text("searchScreenQuickNavigationFirstValue"));
                Device.Scroll("searchScreenListView", 0);
                Assert.False(Device.RunOnUi(() => Device.Find("searchScreenQuickNavigationView").IsShown));
            }
        }

        [Fact]
        public void RefineOffersWhatHasAdvertsAndRowsReopenCloseAndClearAll()
        {
            using (AppSession app = Open())
            {
                Device.Item("refineSearchMakeGridView", 0);
                Device.Tap("refineSearchRefineCard");
                // City is not offered before a region is chosen; it is refined below, once Gauteng
                // is set.
                Assert.Equal(new[] { "Model", "Region", "Year From", "Max Mileage", "Price", "Body Type", "Colour", "Fuel type", "Transmission", "Drivetrain" },
                    Column("contextDialogListView", "name"));
                Device.Back();
                Refine("Region", "Gauteng");
                Assert.Equal("3 Vehicles Found", Title);
                Refine("Colour", "White");
                Assert.Equal("2 Vehicles Found", Title);
                // Johannesburg keeps the count at 2, so both white Gauteng matches are in that
                // city.
                Refine("City", "Johannesburg");
                Assert.Equal("2 Vehicles Found", Title);

                Device.Tap("selectedValuesRegionRow");
                // The reopened region list holds Any plus the regions that have matches, and
                // choosing Eastern Cape replaces Gauteng.
                Assert.Equal(new[] { "Any", "Eastern Cape", "Gauteng" }, Column("contextDialogListView", "name"));
                Device.Item("contextDialogListView", 1);
                Assert.Equal("Eastern Cape", app.Text("selectedValuesRegionDetails"));
                Assert.Equal("1 Vehicle Found", Title);
                // Closing colour leaves the count at 1. Closing region widens it back to all 5 of
                // the first make.
                Device.Tap("selectedValuesColourCloseIcon");
                Assert.Equal("1 Vehicle Found", Title);
                Device.Tap("selectedValuesRegionCloseIcon");
                Assert.Equal("5 Vehicles Found", Title);

                Device.Tap("refineSearchClearAllCard");
                // Clear All asks for confirmation first. Afterwards the title is plain Search, the
                // make row is gone and the make grid is back.
                Assert.Contains("Are you sure you want to clear your search?", app.ScreenText);
                Device.Button("positive");
                Assert.Equal("Search", Title);
                Assert.DoesNotContain("selectedValuesMakeDetails", app.ScreenText);
                Assert.Contains("refineSearchMakeGridView", app.ScreenText);
            }
        }

        [Fact]
        public void AChosenValueRowOpensItsListOnTopAfterAnotherRowWasClosed()
        {
            using (AppSession app = Open())
            {
                Refine("Year From", "2008");
                // A row is closed first, then a make is chosen; the make row must still open its
                // own list on top. Picking Volkswagen there replaces Toyota and gives 4 matches.
                Device.Tap("selectedValuesYearFromCloseIcon");
                Device.Item("refineSearchMakeGridView", Column("refineSearchMakeGridView", "refineMakeModelTextView").IndexOf("Toyota"));
                Device.Tap("selectedValuesMakeRow");
                Device.Item("contextDialogListView", Column("contextDialogListView", "name").IndexOf("Volkswagen"));
                Assert.Equal("Volkswagen", app.Text("selectedValuesMakeDetails"));
                Assert.Equal("4 Vehicles Found", Title);
            }
        }

        [Fact]
        public void SparesListComponentsThenTheirSparesOrSayThereAreNone()
        {
            using (AppSession app = Open())
            {
                Device.Tap("refineSearchSparesCategory");
                // Item 1 is Engine, the second component, which has 2 spares.
                Assert.Equal(new[] { "Body Parts", "Engine", "Gearbox", "Wheels & Tyres" }, Column("spareResultsList", "name"));
                Device.Item("spareResultsList", 1);
                Assert.Equal("2 Items Found", Title);
                Assert.Equal(new[] { "Honda", "Toyota" }, Column("searchScreenListView", "spareItemMake").OrderBy(m => m));
                // Position 3 lies past the two spares and leaves the search screen in place.
                Device.Item("searchScreenListView", 3);
                Assert.IsType<SearchScreen>(Device.Current);

                Device.Item("searchScreenListView", 1);
                Assert.IsType<AdvertScreen>(Device.Current);
                Assert.True(Device.Current.Intent.GetBooleanExtra("isSpare", false));
                Assert.Equal(1, Device.Current.Intent.GetIntExtra("spareId", 0));
                Device.Back();

                // The data is changed under its lock, as the running server shares it.
                lock (app.Server.Data)
                    app.Server.Data.Spares.Clear();
                Device.Tap("refineSearchSparesCategory");
                // With no spares a toast is shown instead of a list.
                Assert.Contains("There are currently no spares available", Device.Toasts);

                Device.Back();
                // Back leaves the spares category, and a Gauteng refine then lists 11 vehicle
                // rows.
                Refine("Region", "Gauteng");
                Assert.Equal(11, Column("searchScreenListView", "makeTextView").Count);
            }
        }

        [Fact]
        public void APageOfResultsFailingToLoadOpensNoInternetScreen()
        {
            using (AppSession app = Open())
            {
                Refine("Year From", "2008");
                // The server is stopped before the next page is fetched. The failed load must open
                // NoInternetScreen, and WaitFor allows for the load being asynchronous.
                app.Server.Stop();
                Device.Scroll("searchScreenListView", 15);
                Assert.True(Device.WaitFor(() => Device.Current is NoInternetScreen));
            }
        }

        [Fact]
        public void TheSearchIsSavedAsAnAlertOnlyWithAValidEmail()
        {
            using (AppSession app = Open())
            {
                // Set before the alert is sent, so the stored alert carries it as DeviceID.
                Device.PushPlayerId = "player-7";
                Device.Item("refineSearchMakeGridView", Column("refineSearchMakeGridView", "refineMakeModelTextView").IndexOf("Volkswagen"));
                Device.Item("refineSearchModelListView", Column("refineSearchModelListView", "name").IndexOf("Polo"));
                Device.Item("refineSearchPriceListView", Column("refineSearchPriceListView", "name").IndexOf("200k - 250k"));
                // Opening the model row and backing out must leave Polo chosen.
                Device.Tap("selectedValuesModelRow");
                Device.Back();
                Device.Tap("alertFab");
                // The heading is built from the make, model and price band chosen above.
                Assert.Equal("Everytime a new Volkswagen Polo for 200k - 250k is added, you will be notified", app.Text("createAlert_alertHeading"));
                int alerts = app.Server.Data.Alerts.Count;
                // Both the empty email and "me@" are refused with a toast, and no alert is stored.
                foreach (string bad in new[] { "", "me@" })
                {
                    Device.Type("createAlert_alertEmail", bad);
                    Device.Tap("createAlert_getAlertedBtn");
                }
                Assert.Equal(2, Device.Toasts.Count(t => t == "Not a valid email address"));
                Assert.Equal(alerts, app.Server.Data.Alerts.Count);

                Device.Type("createAlert_alertEmail", "me@mail.example");
                // Spinner item 2 is stored as FrequencyID 3.
                Device.Item("createAlert_sendAlertsSpinner", 2);
                Device.Tap("createAlert_getAlertedBtn");
                Assert.NotNull(Device.Find("alertSendSuccess_viewMyAlerts"));
                Alert alert = app.Server.Data.Alerts.Last();
                Assert.Equal(("me@mail.example", 3, "player-7"), (alert.Email, alert.FrequencyID, alert.DeviceID));
                // The band "200k - 250k" is stored as 200000 to 250000.
                Assert.Equal(("Volkswagen", "Polo", 200000, 250000), (alert.Make, alert.Model, alert.PriceFrom, alert.PriceTo));
                Device.Tap("alertSendSuccess_viewMyAlerts");
                Assert.Contains("popupSupportOptionsRateCard", app.ScreenText);
                Device.Back();

                // Scrolling the results offers a snackbar whose button reopens the alert form.
                // With the server stopped, that send fails with a toast.
                Device.Scroll("searchScreenListView", 1);
                Device.Button("snackbar");
                Device.Type("createAlert_alertEmail", "me@mail.example");
                app.Server.Stop();
                Device.Tap("createAlert_getAlertedBtn");
                Assert.Contains("Failed to create an alert", Device.Toasts);
            }
        }

        /// <summary>The presenter rules the jobs rest on: price bands, the Realtime downgrade, back undoing filters in order.</summary>
        [Fact]
        public void PresenterRules()
        {
            using (AppSession app = Open())
            {
                Device.Item("refineSearchMakeGridView", 0);
                Refine("Region", "Gauteng");
                Refine("Colour", "White");
                Assert.Equal("2 Vehicles Found", Title);
                // Back undoes filters newest first: colour, then region, then make, ending at the
                // plain Search title.
                Device.Back();
                Assert.Equal(("3 Vehicles Found", ""), (Title, app.Text("selectedValuesColourDetails")));
                Device.Back();
                Assert.Equal(("5 Vehicles Found", "", "Toyota"), (Title, app.Text("selectedValuesRegionDetails"), app.Text("selectedValuesMakeDetails")));
                Device.Back();
                Assert.Equal("Search", Title);

                // The presenter is a private field of SearchScreen, so reflection reads
                // m_refineSearchPresenter from the current screen.
                RefineSearchPresenter presenter = (RefineSearchPresenter)typeof(SearchScreen)
                    .GetField("m_refineSearchPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Device.Current);
                // Band edges: "0 - 10k" starts at 1, not 0; "> 1500k" and Any run to int.MaxValue;
                // and Any starts at 0.
                foreach ((string band, int from, int to) in new[] { ("0 - 10k", 1, 10000), ("1000k - 1500k", 1000000, 1500000), ("> 1500k", 1500000, int.MaxValue), ("Any", 0, int.MaxValue) })
                {
                    Device.RunOnUi(() => presenter.PriceSelected(band));
                    Assert.Equal((from, to), (presenter.m_searchFilterRequest.FromPrice, presenter.m_searchFilterRequest.ToPrice));
                }

                lock (app.Server.Data)
                    app.Server.Data.Adverts.AddRange(Enumerable.Range(100, 1476).Select(id => new Advert { AdvertId = id, PortalId = 0, Year = "2019" }));
                Assert.True(presenter.CreateContextualAlert("Realtime", "many@mail.example"));
                Assert.Equal(2, app.Server.Data.Alerts.Last().FrequencyID);
            }
        }
    }
}
