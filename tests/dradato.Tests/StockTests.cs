/*
 * Tests the dealer stock screen and StockPresenter: listing posted adverts alongside local drafts,
 * multi-select, refresh, deactivate, delete and edit. DealerWithDraft stores a logged-in dealer
 * and one serialized PlaceAdvertRequest draft before anything starts. Select finds list rows by
 * advert id and tells the draft apart by a CreateDate of DateTime.MinValue. The presenter tests
 * call StockPresenter with a null view and check the server data, showing which adverts each
 * action reaches.
 */
using Android.Widget;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using beldaza.Presenters;
using dradato.Adapters;
using Newtonsoft.Json;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using StandIn;

namespace dradato.Tests
{
    public class StockTests
    {
        /// <summary>A session with the dealer signed in and one draft (a Toyota Corolla) saved under local id 1.</summary>
        private static AppSession DealerWithDraft()
        {
            AppSession app = new AppSession(false);
            DBUserController users = new DBUserController();
            users.Create();
            users.Insert(new User("sales@cityautos.example", true, true, DateTime.Now.AddMinutes(-5)));
            PlaceAdvertRequest draft = new PlaceAdvertRequest { PortalId = 0, MakeID = 1, ModelID = 11, Year = 2015, Color = "White", Price = "99000", Mileage = "80000" };
            // The draft is stored as JSON under local id 1. Posted advert 1 shares that id, which
            // is why rows are told apart by CreateDate.
            new SavedAdvertController().Insert(new SavedAdvert(1, JsonConvert.SerializeObject(draft)));
            return app;
        }

        private static Server.Advert Advert(AppSession app, int id) => app.Server.Data.Adverts.First(a => a.AdvertId == id);

        /// <summary>Taps the row of each posted advert (or the draft for 0) to select it.</summary>
        private static void Select(params int[] advertIds)
        {
            foreach (int id in advertIds)
            {
                int row = Device.RunOnUi(() =>
                {
                    StockScreenAdapter adapter = (StockScreenAdapter)((ListView)Device.Find("stockListView")).Adapter;
                    // Id 0 picks the row with no CreateDate, which is the draft. Other ids also
                    // need a real CreateDate, so a draft with the same id is never taken.
                    return Enumerable.Range(0, adapter.Count).First(i => id == 0 ? adapter[i].CreateDate == DateTime.MinValue : adapter[i].AdvertID == id && adapter[i].CreateDate != DateTime.MinValue);
                });
                Device.Item("stockListView", row);
            }
        }

        [Fact]
        public void ADealerRefreshesDeactivatesDeletesAndEditsStock()
        {
            using (AppSession app = DealerWithDraft())
            {
                app.Start();
                Device.Menu("navigationitem_dealer");
                Assert.Equal("StockScreen", Device.Current.GetType().Name);
                string screen = app.ScreenText;
                // "9 of 20" counts posted active adverts only. The draft sits at row 0 and is
                // marked "Advert not posted".
                Assert.Contains("stockAdSpaceText \"9 of 20 adverts active\"", screen);
                // The draft row's make, model, "2015 White" and "R 99 000" come from the
                // serialized request.
                Assert.Matches("\\[0\\]\\s+View isSelectedStatus\\s+LinearLayout myStockItemTitleClickableLayot\\s+TextView myStockItemMake \"Toyota\"\\s+TextView myStockItemModel \"Corolla\"\\s+TextView myStockItemYearColor \"2015 White\"\\s+TextView myStockItemPriceText \"R 99 000\"[^\\[]*advertNotPostedText \"Advert not posted\"", screen);
                Assert.Contains("myStockItemMake \"BMW\"", screen);

                // Of adverts 4 and 18 only 4 is refreshed, and 18's modified date stays more than
                // an hour old.
                Select(4, 18);
                Assert.Contains("stockMultiSelectTip \"2 selected\"", app.ScreenText);
                Device.Tap("action_refresh");
                Assert.Contains("Adverts refreshed: 1\nNot refreshed: 1", Device.Toasts.Last());
                Assert.True(Advert(app, 4).ModifiedDate > DateTime.Now.AddMinutes(-1));
                Assert.True(Advert(app, 18).ModifiedDate < DateTime.Now.AddHours(-1));
                // After an action the selection clears and the tip disappears.
                Assert.DoesNotContain("stockMultiSelectTip", app.ScreenText);

                Select(1);
                // Deactivating advert 1 drops the active count to 8 and shows the closed-eye
                // drawable.
                Device.Tap("action_inactive");
                Assert.False(Advert(app, 1).IsActive);
                Assert.Contains("stockAdSpaceText \"8 of 20 adverts active\"", app.ScreenText);
                Assert.Contains("@drawable/eye_closed_darker_blue", app.ScreenText);

                // Both deletions count: the draft is removed locally and advert 2 is flagged
                // IsDeleted on the server.
                Select(0, 2);
                Device.Tap("action_delete");
                Assert.Equal("Adverts deleted: 2", Device.Toasts.Last());
                Assert.True(Advert(app, 2).IsDeleted);
                Assert.Empty(new SavedAdvertController().GetAllSavedAdverts());
                Assert.DoesNotContain("Advert not posted", app.ScreenText);

                Select(3);
                // Edit opens PlaceAdvertScreen with advert 3 serialized as the selectedAdvert
                // extra.
                Device.Tap("action_edit");
                Assert.Equal("PlaceAdvertScreen", Device.Current.GetType().Name);
                Assert.Equal(3, JsonConvert.DeserializeObject<DealerAdvert>(Device.Current.Intent.GetStringExtra("selectedAdvert")).AdvertID);
            }
        }

        [Fact]
        public void OnlyPostedAdvertsADayOldAreRefreshedAndOnlyTheServersYesesCount()
        {
            using (AppSession app = new AppSession(false))
            {
                StockPresenter presenter = new StockPresenter(null);
                DealerAdvert old = new DealerAdvert { AdvertID = 4, CreateDate = DateTime.Now.AddDays(-10), ModifiedDate = DateTime.Now.AddDays(-2) };
                DealerAdvert recent = new DealerAdvert { AdvertID = 18, CreateDate = DateTime.Now.AddDays(-10), ModifiedDate = DateTime.Now.AddHours(-23) };
                DealerAdvert draft = new DealerAdvert { AdvertID = 1 };
                List<DealerAdvert> selected = new List<DealerAdvert> { old, recent, draft };

                // Only advert 4 qualifies: 18 was modified 23 hours ago, under a day, and the
                // draft has no CreateDate. The input list still holds all 3.
                Assert.Equal(new[] { old }, presenter.ListOfAdsToRefresh(selected));
                Assert.Equal(3, selected.Count);
                // Two adverts are sent and the result is 1, the number the server accepted.
                Assert.Equal(1, presenter.RefreshSelectedAdverts(new List<DealerAdvert> { old, recent }));
                Assert.True(Advert(app, 4).ModifiedDate > DateTime.Now.AddMinutes(-1));
            }
        }

        [Fact]
        public void DeleteTakesDraftsLocallyAndOnlyTheUsersOwnAdvertsOnTheServer()
        {
            using (AppSession app = DealerWithDraft())
            {
                StockPresenter presenter = new StockPresenter(null);
                DealerAdvert draft = new DealerAdvert { AdvertID = 1 };
                DealerAdvert own = new DealerAdvert { AdvertID = 1, CreateDate = DateTime.Now.AddDays(-2) };
                DealerAdvert others = new DealerAdvert { AdvertID = 6, CreateDate = DateTime.Now.AddDays(-4) };

                // A draft with AdvertID 1 is deleted locally only, and server advert 1 is
                // untouched.
                Assert.Equal(1, presenter.DeleteSelectedAdverts(new List<DealerAdvert> { draft }));
                Assert.False(Advert(app, 1).IsDeleted);
                Assert.Empty(new SavedAdvertController().GetAllSavedAdverts());
                // Advert 6 is not this user's, so only advert 1 is deleted on the server and the
                // count is 1.
                Assert.Equal(1, presenter.DeleteSelectedAdverts(new List<DealerAdvert> { own, others }));
                Assert.True(Advert(app, 1).IsDeleted);
                Assert.False(Advert(app, 6).IsDeleted);
            }
        }

        [Fact]
        public void StatusOneActivatesAndZeroDeactivatesTheUsersOwnAdverts()
        {
            using (AppSession app = DealerWithDraft())
            {
                StockPresenter presenter = new StockPresenter(null);
                DateTime posted = DateTime.Now.AddDays(-2);
                List<DealerAdvert> adverts = new List<DealerAdvert> { new DealerAdvert { AdvertID = 1, CreateDate = posted }, new DealerAdvert { AdvertID = 6, CreateDate = posted }, new DealerAdvert { AdvertID = 2 } };

                // False deactivates advert 1 only. Advert 6 belongs to another user, and advert 2
                // has no CreateDate, so it is treated as a draft.
                presenter.ChangeAdvertStatus(adverts, false);
                Assert.False(Advert(app, 1).IsActive);
                Assert.True(Advert(app, 6).IsActive);
                Assert.True(Advert(app, 2).IsActive);
                presenter.ChangeAdvertStatus(adverts, true);
                Assert.True(Advert(app, 1).IsActive);
            }
        }
    }
}
