using Android.Widget;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using beldaza.presenters;
using StandIn;

namespace dradato.Tests
{
    public class AlertTests
    {
        /// <summary>
        /// The seed data holds exactly one alert for this email, as the Single calls below require.
        /// </summary>
        private const string Anna = "anna@mail.example";

        [Fact]
        public void MyAlertsListsTheStoredEmailsAlertsAndAsksAGuestToLogIn()
        {
            using (AppSession app = OpenMyAlerts(Anna))
            {
                string screen = app.ScreenText;
                // Make and model appear together with a trailing space.
                Assert.Contains("alertsMakeModel \"Toyota Corolla \"", screen);
                Assert.Contains("alertsRegion \"Gauteng\"", screen);
                Assert.Contains("alertsFrequency \"Daily\"", screen);
                Assert.False(Shown("EmptyLayout"));
            }
            // With no email stored, the screen asks the user to log in, and its button opens
            // LoginScreen.
            using (AppSession app = OpenMyAlerts(null))
            {
                Assert.True(Shown("loginAlertText"));
                Device.Tap("loginAlertButton");
                Assert.Equal("LoginScreen", Device.Current.GetType().Name);
            }
        }

        [Fact]
        public void TappingAnAlertRerunsItsSearchAndBackReturnsToMyAlerts()
        {
            using (AppSession app = OpenMyAlerts(Anna))
            {
                // The store is shared with the server running in this process, so the seeded alert
                // is changed under a lock on it.
                lock (app.Server.Data)
                    app.Server.Data.Alerts.Single(a => a.Email == Anna).MaxMileage = 80000;
                // Leaving and reopening My Alerts reloads the list before the alert is tapped.
                Device.Back();
                Device.Menu("navigationitem_alert");
                // The count uses 100 000 even though 80 000 was stored, because the rerun search
                // is expected to widen the mileage to the 100 000 bucket, as the mileage text at
                // the check below also shows.
                int matches = app.Server.Data.Adverts.Count(a => a.IsActive && !a.IsDeleted && a.Model == "Corolla" && a.Region == "Gauteng" && a.Mileage <= 100000);
                Device.Item("AlertListView", 0);
                Assert.Equal("SearchScreen", Device.Current.GetType().Name);
                Assert.Contains("title \"" + matches + " Vehicles Found\"", app.ScreenText);
                Assert.Equal("Corolla", app.Text("selectedValuesModelDetails"));
                Assert.Equal("100 000 km", app.Text("selectedValuesMileageDetails"));
                Device.Back();
                Assert.Equal("AlertScreen", Device.Current.GetType().Name);
            }
        }

        [Fact]
        public void AnAlertIsMadeWithTheFormAndEditedThere()
        {
            const string email = "new@mail.example";
            using (AppSession app = OpenMyAlerts(email))
            {
                Assert.True(Shown("EmptyLayout"));
                Device.Tap("newAlertButton");
                // Sending an empty form gives a toast and stores no alert.
                Device.Tap("action_send");
                Assert.Contains("Please choose at least one field for your alert", Device.Toasts);
                Assert.DoesNotContain(app.Server.Data.Alerts, a => a.Email == email);

                Pick("subscriptionMakeRow", "Toyota");
                Pick("subscriptionModelRow", "Corolla");
                Device.Tap("action_send");
                Assert.Equal("AlertScreen", Device.Current.GetType().Name);
                // The rate-card popup appears after the first save, and Back is pressed before the
                // list is read.
                Assert.NotNull(Device.Find("popupSupportOptionsRateCard"));
                Device.Back();
                Assert.Contains("alertsMakeModel \"Toyota Corolla \"", app.ScreenText);

                Device.Tap("alertScreenEditIcon");
                Assert.Contains("title \"Edit Alert\"", app.ScreenText);
                // Editing hides the email row and keeps the saved model; picking R300k then shows
                // as "under R 300000".
                Assert.False(Shown("subscriptionEmailRow"));
                Assert.Equal("Corolla", app.Text("subscriptionModel_detail"));
                Pick("subscriptionPriceTo_detail", "R300k");
                Device.Tap("action_send");
                Assert.Equal("AlertScreen", Device.Current.GetType().Name);
                Assert.Contains("alertPriceRange \" under R 300000\"", app.ScreenText);
            }
        }

        [Fact]
        public void AVariantIsDroppedWithItsMakeModelOrCategoryAndYearFromOffersThisYear()
        {
            const string email = "new@mail.example";
            using (AppSession app = OpenMyAlerts(email))
            {
                Device.Tap("newAlertButton");
                // The year picker offers the current year, so the expected YearFrom follows the
                // clock.
                Pick("subscriptionYearFrom_detail", DateTime.Now.Year.ToString());
                Pick("subscriptionMakeRow", "Toyota");
                Pick("subscriptionModelRow", "Corolla");
                Pick("subscriptionVariantRow", "1.8");
                // Changing the make to Ford drops the chosen variant, which alerts[0] checks.
                Pick("subscriptionMakeRow", "Ford");
                Device.Tap("action_send");
                Device.Back();

                Device.Tap("newAlertButtonPopulatedState");
                Pick("subscriptionMakeRow", "Toyota");
                Pick("subscriptionModelRow", "Corolla");
                Pick("subscriptionVariantRow", "1.8");
                // Switching to bikes clears make, model and variant, so alerts[1] keeps only its
                // region.
                Device.Check("radioButtonBike");
                Pick("subscriptionRegionRow", "Gauteng");
                Device.Tap("action_send");

                // The checks on alerts[0] and alerts[1] rely on the store keeping alerts in the
                // order they were added.
                List<Server.Alert> alerts = app.Server.Data.Alerts.Where(a => a.Email == email).ToList();
                Assert.Equal((DateTime.Now.Year, "Ford", null), (alerts[0].YearFrom, alerts[0].Make, alerts[0].ModelVariantGroup));
                Assert.Equal(("Gauteng", null, null), (alerts[1].Region, alerts[1].Make, alerts[1].ModelVariantGroup));
            }
        }

        [Fact]
        public void DeletingAnAlertAsksFirstAndReloadsTheList()
        {
            using (AppSession app = OpenMyAlerts(Anna))
            {
                Device.Tap("alertScreenDeleteIcon");
                Assert.Contains("Are you sure you want to delete this alert?", app.ScreenText);
                Device.Button("positive");
                Assert.Contains("You have succesfully removed the alert", Device.Toasts);
                Assert.DoesNotContain(app.Server.Data.Alerts, a => a.Email == Anna);
                Assert.True(Shown("EmptyLayout"));
                Assert.False(Shown("PopulatedLayout"));
            }
        }

        [Fact]
        public void AnEditUpdatesItsAlertANewOneIsAddedAndRealtimeFallsToHourlyPast1500Matches()
        {
            using (AppSession app = OpenMyAlerts(Anna))
            {
                Guid seeded = app.Server.Data.Alerts.Single(a => a.Email == Anna).Identifier;
                Server.Advert corolla = app.Server.Data.Adverts.First(a => a.Model == "Corolla" && a.Region == "Gauteng");
                // The same Corolla object is added 1500 more times, which pushes the seeded
                // alert's matches past 1500.
                app.Server.Data.Adverts.AddRange(Enumerable.Repeat(corolla, 1500));

                Device.Tap("alertScreenEditIcon");
                Pick("subscriptionFrequencyRow", "Realtime");
                Device.Tap("action_send");
                Device.Tap("newAlertButtonPopulatedState");
                Pick("subscriptionMakeRow", "Ford");
                Pick("subscriptionFrequencyRow", "Realtime");
                Device.Tap("action_send");

                List<Server.Alert> alerts = app.Server.Data.Alerts.Where(a => a.Email == Anna).ToList();
                Assert.Equal(2, alerts.Count);
                // Both alerts were set to Realtime, yet the test expects FrequencyID 2 for the
                // seeded alert, which now has over 1500 matches, and 3 for the new Ford alert.
                Assert.Equal(2, alerts.Single(a => a.Identifier == seeded).FrequencyID);
                Assert.Equal(3, alerts.Single(a => a.Identifier != seeded).FrequencyID);
            }
        }

        [Fact]
        public void MileageAndPriceShowAsThePickersBuckets()
        {
            // The server and settings are set up without launching the app, and the presenter gets
            // no view.
            using (new AppSession(false))
            {
                SubscriptionPresenter presenter = new SubscriptionPresenter(null);
                Assert.Equal("70k km", presenter.FormatMileage(70000));
                // A value of 250 000, above the top bucket, shows "200k km+", while 12 345, which
                // is no bucket value, shows "All".
                Assert.Equal("200k km+", presenter.FormatMileage(250000));
                Assert.Equal("All", presenter.FormatMileage(12345));
                Assert.Equal("R1.5m", presenter.FormatPrice(1500000));
                // A value of 1 600 000 shows "R2m+" even though it is under two million, while 12
                // 345 shows "Any".
                Assert.Equal("R2m+", presenter.FormatPrice(1600000));
                Assert.Equal("Any", presenter.FormatPrice(12345));
            }
        }

        /// <summary>Starts the app with that email stored (none when null) and opens My Alerts from the drawer.</summary>
        private static AppSession OpenMyAlerts(string email)
        {
            AppSession app = new AppSession(false);
            // The user row is written before Start, so the app starts with the email already
            // stored; a null email leaves the table untouched.
            if (email != null)
            {
                DBUserController users = new DBUserController();
                users.Create();
                users.Insert(new User(email, false, false));
            }
            app.Start();
            Device.Menu("navigationitem_alert");
            return app;
        }

        private static bool Shown(string idName)
        {
            return Device.RunOnUi(() => Device.Find(idName).IsShown);
        }

        /// <summary>Taps a form field and picks the row with that name from its list.</summary>
        private static void Pick(string field, string name)
        {
            Device.Tap(field);
            ListView list = (ListView)Device.Find("selectionList");
            // First throws when no row has that name, which fails the test at this point.
            int position = Device.RunOnUi(() =>
            {
                Adapters.ListAdapter items = (Adapters.ListAdapter)list.Adapter;
                return Enumerable.Range(0, items.Count).First(i => items[i].n == name);
            });
            // The row is picked by its position, the same way a tap on the list would pick it.
            Device.Item("selectionList", position);
        }
    }
}
