/*
 * Drives the post-an-advert screen through a simulated device, then checks what reached the
 * in-process server and the local saved-advert store. Each test opens an AppSession and steers the
 * UI with Device taps, typing and the Pick helper. It then reads back app.ScreenText,
 * app.Server.Data and the app's own controllers. Tests that need a signed-in user build the
 * session with false, write the user row with LogIn and only then call app.Start(), so the start
 * sees that user. Open launches PlaceAdvertScreen directly with one JSON extra, the way a draft or
 * a stock advert is reopened.
 */
using Android.Content;
using Android.Widget;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using beldaza.Presenters;
using dradato.Screens;
using Newtonsoft.Json;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using PelveRen.Data;
using StandIn;

namespace dradato.Tests
{
    public class PlaceAdvertTests
    {
        [Fact]
        public void AGuestPostsACarWithAPhotoGetsAnAccountAndSearchFindsIt()
        {
            using (AppSession app = new AppSession())
            {
                // The photo is written from the server's stored PNG bytes, so the uploaded image
                // can later be compared byte for byte against Server.Store.Png.
                string photo = Path.Combine(app.DataDir, "corolla.png");
                File.WriteAllBytes(photo, Server.Store.Png);
                Device.Menu("navigationitem_placeadfree");
                // The picked path is set before the gallery tap, so the pick that tap starts
                // returns this file.
                Device.PickedImagePath = photo;
                Device.Tap("postAdGallery");
                FillGuestForm();
                Device.Tap("postAdDoneFab");

                // A successful post shows an "Advert posted" dialog, and its positive button leads
                // back to SearchScreen.
                Assert.Contains("title \"Advert posted\"", app.ScreenText);
                Device.Button("positive");
                Assert.Equal("SearchScreen", Device.Current.GetType().Name);
                // The search goes through the app's own AdvertController against the server, with
                // make-model and region-city criteria. Single on the seller name fails if the
                // advert was stored twice or not at all.
                SearchFilterRequest search = new SearchFilterRequest { FriendlyCriteria = new List<string> { "Toyota-Corolla", "Gauteng-Johannesburg" }, Size = 20 };
                AdvertResponse advert = new AdvertController().SearchAdverts(search).Adverts.Single(a => a.Seller == "Lindiwe Z");
                // The typed strings come back as typed values: mileage 64000 as an int and price
                // 189900 as a decimal.
                Assert.Equal(("2020", 64000, 189900m, "Silver"), (advert.Year, advert.Mileage, advert.Price, advert.Color));
                Assert.Equal(Server.Store.Png, app.Server.Data.Images[advert.AdvertImageId]);
                // Posting as a guest also queues an outbox message of kind "set" addressed to the
                // email typed on the form.
                Assert.Contains(app.Server.Data.Outbox, m => m.To == "lindiwe@mail.example" && m.Kind == "set");
                // A successful post leaves no local draft behind.
                Assert.Empty(new SavedAdvertController().GetAllSavedAdverts());
            }
        }

        [Fact]
        public void ADealerPostsByMMCodeWithoutContactRowsAtTheProfileAddress()
        {
            using (AppSession app = new AppSession(false))
            {
                // The dealer row is written before app.Start(), so the start sees a logged-in
                // dealer.
                LogIn("sales@cityautos.example", true);
                app.Start();
                Device.Menu("navigationitem_placeaddealer");
                // The dealer contact block is hidden for a dealer, so no name, phone or region
                // rows are filled in this test.
                Assert.False(Device.Find("postDetailDealerInfo").IsShown);
                // Typing the MM code fills the variant without picking a make or model; the
                // variant text shown is checked below.
                Device.Type("postDetailMMCode", "60012346");
                Device.Type("postDetailMilage", "12000");
                Assert.Equal("1.8 Exclusive CVT", app.Text("postDetailVariant_detail"));
                Pick("postDetailYearRow", "2023");
                Device.Type("postDetailPrice", "315000");
                Device.Type("postDetailDescription", "Demo Corolla.");
                Device.Tap("postAdDoneFab");

                Assert.Contains("title \"Advert posted\"", app.ScreenText);
                Server.Advert advert = app.Server.Data.Adverts.Last();
                // None of these values was typed: the stored advert has user 1, variant 112,
                // suburb Sandton and dealer 1.
                Assert.Equal((1, 112, "Sandton", 1), (advert.UserId, advert.MvModelVariantId, advert.Suburb, advert.DealerId));
            }
        }

        [Fact]
        public void LeavingPostAdKeepsADraftThatReopensAndGoesOnceItIsPosted()
        {
            using (AppSession app = new AppSession(false))
            {
                LogIn("thabo@mail.example", false);
                app.Start();
                Device.Menu("navigationitem_placeadfree");
                Pick("postDetailMakeRow", "Volkswagen");
                Pick("postDetailModelRow", "Polo");
                Device.Type("postDetailMilage", "99000");
                // Backing out of a partly filled form asks "Leave Post Ad"; the positive button
                // keeps a draft and lands on SearchScreen.
                Device.Back();
                Assert.Contains("title \"Leave Post Ad\"", app.ScreenText);
                Device.Button("positive");

                Assert.Equal("SearchScreen", Device.Current.GetType().Name);
                SavedAdvert draft = new SavedAdvertController().GetAllSavedAdverts().Single();
                // StockPresenter merges local drafts into a stock list, and its row for this draft
                // carries the make, model and mileage that were entered.
                DealerAdvert row = new StockPresenter(null).AddSavedAdvertsToList(new List<DealerAdvert>()).Single();
                Assert.Equal(("Volkswagen", "Polo", 99000), (row.Make, row.Model, row.Mileage));

                // The draft's stored JSON is passed as the savedAdvert extra. The form refills
                // model and mileage, and the email shows the logged-in user's address although it
                // was never typed.
                Open("savedAdvert", draft.SerializedAdvertInfotmation);
                Assert.Equal(("Polo", "99000", "thabo@mail.example"), (app.Text("postDetailModel_detail"), app.Text("postDetailMilage"), app.Text("postDetailEmail")));
                Pick("postDetailYearRow", "2015");
                Device.Type("postDetailPrice", "99900");
                Device.Type("postDetailDescription", "Neat Polo.");
                Device.Type("postDetailName", "Thabo M");
                Device.Type("postDetailPhone", "0821234567");
                Pick("postDetailRegionRow", "Western Cape");
                Pick("postDetailCityRow", "Cape Town");
                Device.Tap("postAdDoneFab");
                // Posting a reopened draft removes it from local storage.
                Assert.Contains("title \"Advert posted\"", app.ScreenText);
                Assert.Empty(new SavedAdvertController().GetAllSavedAdverts());
                // The posted advert belongs to user 4 on the server.
                Assert.Equal(4, app.Server.Data.Adverts.Last().UserId);
            }
        }

        /// <summary>
        /// The form is completed in the order the checks run; each send before the last is refused
        /// and sends nothing. Then an edit from stock needs a price even though it needs no make.
        /// </summary>
        [Fact]
        public void EachMissingRequiredFieldStopsTheSend()
        {
            using (AppSession app = new AppSession())
            {
                // The count is taken first so the test can show that no refused send stored
                // anything.
                int adverts = app.Server.Data.Adverts.Count;
                Device.Menu("navigationitem_placeadfree");
                // Each step supplies the next field the checks need. The bad email "lindiwe@mail"
                // is followed by a valid one, so it too costs one refused send.
                Action[] steps =
                {
                    () => Device.Type("postDetailMilage", "64000"),
                    () => Device.Check("radioButtonBestOffer"),
                    () => Device.Type("postDetailDescription", "Lovely Corolla."),
                    () => Pick("postDetailYearRow", "2020"),
                    () => Pick("postDetailMakeRow", "Toyota"),
                    () => Pick("postDetailModelRow", "Corolla"),
                    () => Device.Type("postDetailName", "Lindiwe Z"),
                    () => Device.Type("postDetailEmail", "lindiwe@mail"),
                    () => Device.Type("postDetailEmail", "lindiwe@mail.example"),
                    () => Device.Type("postDetailPhone", "0825551234"),
                    () => Pick("postDetailRegionRow", "Gauteng"),
                };
                // The first tap, on an empty form, is refused as well, giving steps.Length + 1
                // refusals before the city is picked.
                Device.Tap("postAdDoneFab");
                foreach (Action step in steps)
                {
                    step();
                    Device.Tap("postAdDoneFab");
                }
                Assert.Equal(adverts, app.Server.Data.Adverts.Count);
                // Choosing Best Offer hides the price field, so price is never required in this
                // pass.
                Assert.False(Device.Find("postDetailTilPrice").IsShown);
                Pick("postDetailCityRow", "Johannesburg");
                Device.Tap("postAdDoneFab");
                // A Best Offer advert is stored with price 0.
                Assert.Equal(("Best Offer", 0m), (app.Server.Data.Adverts.Last().PriceOption, app.Server.Data.Adverts.Last().Price));

                Device.Button("positive");
                // The dealer is written straight into the user table without a restart.
                LogIn("sales@cityautos.example", true);
                // Advert 1 from the dealer's stock is serialized and opened as selectedAdvert,
                // which gives the form the editAdvertFAB button.
                DealerAdvert stock = new StockController().GetDealerAdverts(1, 0, 0).Adverts.First(a => a.AdvertID == 1);
                Open("selectedAdvert", JsonConvert.SerializeObject(stock));
                // Clearing the price makes one more refused send. With 11 steps the toast count is
                // 11 + 2 = 13: one for the empty form and one for the empty price.
                Device.Type("postDetailPrice", "");
                Device.Tap("editAdvertFAB");
                Device.Type("postDetailPrice", "199900");
                Device.Tap("editAdvertFAB");
                Assert.Equal(steps.Length + 2, Device.Toasts.Count(t => t == "Please complete all the required fields"));
                // The second edit send goes through and updates advert 1's price on the server.
                Assert.Equal(199900m, app.Server.Data.Adverts.First(a => a.AdvertId == 1).Price);
            }
        }

        /// <summary>
        /// Fills every row a guest post needs, picking the region before the city.
        /// </summary>
        private static void FillGuestForm()
        {
            Pick("postDetailMakeRow", "Toyota");
            Pick("postDetailModelRow", "Corolla");
            Pick("postDetailYearRow", "2020");
            Pick("postDetailColourRow", "Silver");
            Device.Type("postDetailMilage", "64000");
            Device.Type("postDetailPrice", "189900");
            Device.Type("postDetailDescription", "Lovely Corolla, one owner.");
            Device.Type("postDetailName", "Lindiwe Z");
            Device.Type("postDetailEmail", "lindiwe@mail.example");
            Device.Type("postDetailPhone", "0825551234");
            Pick("postDetailRegionRow", "Gauteng");
            Pick("postDetailCityRow", "Johannesburg");
        }

        /// <summary>Taps a form row and picks the entry with that name from its list.</summary>
        private static void Pick(string row, string name)
        {
            Device.Tap(row);
            ListView list = (ListView)Device.Find("contextDialogListView");
            // Runs on the UI thread and matches each adapter item's n field against name. First
            // throws if nothing matches, so a missing entry fails the test.
            int position = Device.RunOnUi(() => Enumerable.Range(0, list.Adapter.Count).First(i => ((dradato.Adapters.ListAdapter)list.Adapter)[i].n == name));
            Device.Item("contextDialogListView", position);
        }

        private static void LogIn(string email, bool dealer)
        {
            // Create runs before the write so the user table exists. The second User argument true
            // marks the user logged in, and dealer sets IsDealer.
            DBUserController users = new DBUserController();
            users.Create();
            users.UpdateUserTable(new User(email, true, dealer, DateTime.Now));
        }

        private static void Open(string extra, string json)
        {
            // Starts PlaceAdvertScreen from the current activity with a single string extra. It
            // then waits for the UI to settle, so the form is filled before the test reads it.
            Device.RunOnUi(() => Device.Current.StartActivity(new Intent(Device.Current, typeof(PlaceAdvertScreen)).PutExtra(extra, json)));
            Device.WaitIdle();
        }
    }
}
