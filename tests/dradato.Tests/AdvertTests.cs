using Android.Content;
using Android.Views;
using Android.Widget;
using beldaza.presenters;
using dradato.Screens;
using PelveRen.Api.Models.Response;
using StandIn;

namespace dradato.Tests
{
    public class AdvertTests
    {
        /// <summary>Opens an advert (or spare) from the current screen as SearchScreen does, once it is filled in.</summary>
        static AdvertScreen Open(string idExtra, int id)
        {
            // The search screen must be current, so a test that has navigated elsewhere cannot
            // call Open again without going back first.
            Assert.True(Device.WaitFor(() => Device.Current is SearchScreen));
            // isSpare comes from the extra's name: Open("spareId", 4) sends true, while
            // Open("advertId", 1) sends false.
            Device.RunOnUi(() => Device.Current.StartActivityForResult(new Intent(Device.Current, typeof(AdvertScreen))
                .PutExtra(idExtra, id).PutExtra("isSpare", idExtra == "spareId").PutExtra("loadedFromSearchScreen", true), 0));
            // A non-empty MakeDetails marks the advert as loaded, and WaitIdle lets the remaining
            // UI work finish before callers read the screen.
            Assert.True(Device.WaitFor(() => Device.Current is AdvertScreen screen && screen.MakeDetails.Length > 0));
            Device.WaitIdle();
            return (AdvertScreen)Device.Current;
        }

        [Fact]
        public void ACarAdvertShowsItsDetailsAndPhotosAndBackReturnsToTheResults()
        {
            using (AppSession app = new AppSession())
            {
                Open("advertId", 1);
                // The price is written as "R " with a space between each group of three digits,
                // and the location is shown as region, city and suburb on separate lines.
                Assert.Equal("Corolla 1.8 Prestige", app.Text("adModelDetail"));
                Assert.Equal("R 219 900", app.Text("adPriceDetail"));
                Assert.Equal("45 000km", app.Text("adMileage_detail"));
                Assert.Equal("Gauteng\nJohannesburg\nSandton", app.Text("adLocation_detail"));
                Assert.DoesNotContain("adInstallmentRow", app.ScreenText);
                // Each pager child is a view group whose first child is the photo's ImageView.
                List<ImageView> photos = Device.RunOnUi(() =>
                {
                    ViewGroup pager = (ViewGroup)Device.Find("adPager");
                    return Enumerable.Range(0, pager.ChildCount).Select(i => (ImageView)((ViewGroup)pager.GetChildAt(i)).GetChildAt(0)).ToList();
                });
                Assert.Equal(2, photos.Count);
                Assert.Contains("-id-1002-type-main.jpg", photos[1].ImageUrl);
                // Opening advert 1 once is expected to raise its server-side view count to exactly
                // 1.
                Assert.Equal(1, app.Server.Data.Adverts.Single(a => a.AdvertId == 1).Views);

                Device.Back();
                Assert.IsType<SearchScreen>(Device.Current);
                // A plain view brings no support-options popup, unlike the lead test below, where
                // the popup appears after Back.
                Assert.Null(Device.Find("popupSupportOptionsSuggestion"));
            }
        }

        [Fact]
        public void ThePrivateSellerIsCalledTextedAndEmailedOnce()
        {
            using (AppSession app = new AppSession())
            {
                Open("advertId", 22);
                Device.Tap("fab_call");
                Device.Tap("fab_message");
                Assert.Equal(new[]
                {
                    "Intent { act=android.intent.action.DIAL dat=tel:0821234567 }",
                    "Intent { act=android.intent.action.VIEW dat=sms:0821234567 sms_body=Hi, I am interested in the Honda CBR600RR CBR600RR 2015 Ad ID 22 }",
                }, Device.ExternalIntents.Select(i => i.ToString()));
                Assert.Contains(app.Server.Data.Leads, l => l.AdvertId == 22 && l.LeadType == 5);

                Device.Tap("fab_mail");
                Device.Type("leadSubmissionName", "Sipho");
                Device.Tap("leadSubmissionSend");
                // With a name but no email, the form refuses to send and no type 1 lead reaches
                // the server.
                Assert.Equal("Not a valid email address", Device.Toasts.Last());
                Assert.DoesNotContain(app.Server.Data.Leads, l => l.AdvertId == 22 && l.LeadType == 1);
                Device.Type("leadSubmissionEmail", "sipho@mail.example");
                Device.Tap("leadSubmissionSend");
                var lead = app.Server.Data.Leads.Single(l => l.AdvertId == 22 && l.LeadType == 1);
                Assert.Equal((4, "Sipho", "sipho@mail.example"), (lead.UserId, lead.Name, lead.Email));
                // The form closes after a successful send.
                Assert.Null(Device.Find("leadSubmissionSend"));

                Device.Back();
                Assert.NotNull(Device.Find("popupSupportOptionsSuggestion"));
                Open("advertId", 22);
                // When the same advert is reopened, the mail button is disabled, which limits
                // email to once per advert.
                Assert.False(Device.Find("fab_mail").Enabled);
            }
        }

        [Fact]
        public void AnAdvertIsReportedWithTheMessageTyped()
        {
            using (AppSession app = new AppSession())
            {
                Open("advertId", 3);
                Device.Tap("adSpam_button");
                Device.Type("reportAdvertMessage", "Price too good to be true");
                Device.Tap("reportAdvertReportText");
                Assert.Equal("Thank you, the advert has been reported", Device.Toasts.Last());
                var report = Assert.Single(app.Server.Data.Reports);
                Assert.Equal((3, "Price too good to be true"), (report.AdvertID, report.Message));
            }
        }

        [Fact]
        public void ASpareHidesTheVehicleRowsMailReportAndShare()
        {
            using (AppSession app = new AppSession())
            {
                AdvertScreen spare = Open("spareId", 4);
                Assert.Equal(("BMW", "R 2 500", "0839876543"), (spare.MakeDetails, spare.PriceDetails, spare.ContactNumber));
                Assert.True(spare.CallFabVisible && spare.MessageFabVisible && spare.DealerRowVisible);
                // A spare hides every vehicle-only row, as well as mail, report and share.
                Assert.False(spare.MileageRowVisible || spare.YearRowVisible || spare.ColourRowVisible || spare.MvGearshiftRowVisible || spare.MvFuelRowVisible
                    || spare.MvDrivetrainRowVisible || spare.MvShapeRowVisible || spare.MailFabVisible || spare.ReportScamButtonVisible || spare.ShareButtonVisible);
            }
        }

        [Fact]
        public void PriceTextContactNumberAndSmsFollowTheAdvert()
        {
            using (AppSession app = new AppSession())
            {
                AdvertScreen screen = Open("advertId", 1);
                Assert.False(screen.MessageFabVisible);
                AdvertPresenter presenter = new AdvertPresenter(screen);
                // Runs the presenter on the UI thread and returns price and contact joined by "|",
                // so each case below compares a single string.
                string Fill(AdvertResponse advert)
                {
                    Device.RunOnUi(() => presenter.populateAdvertScreen(advert));
                    return screen.PriceDetails + "|" + screen.ContactNumber;
                }
                // An input of 150000.4 shows as "R 150 000", so the cents are dropped, and Cell
                // wins over Tel.
                Assert.Equal("R 150 000|0821234567", Fill(new AdvertResponse { Price = 150000.4m, Cell = "0821234567", Tel = "0115550100" }));
                // A PriceOption replaces the amount, and with no Cell the contact falls back to
                // Tel.
                Assert.Equal("Best Offer|0115550100", Fill(new AdvertResponse { PriceOption = "Best Offer", Tel = "0115550100" }));
                // SudoNum replaces the cell only while SudoNumEnabled is true.
                Assert.Equal("Please Contact|0861234567", Fill(new AdvertResponse { Cell = "0821234567", SudoNumEnabled = true, SudoNum = "0861234567" }));
                Assert.Equal("Please Contact|0821234567", Fill(new AdvertResponse { Cell = "0821234567", SudoNum = "0861234567" }));
                Assert.True(screen.CallFabVisible);
                // With no number at all, the call button is hidden.
                Assert.Equal("Please Contact|0821234567", Fill(new AdvertResponse()));
                Assert.False(screen.CallFabVisible);
                // Numbers starting 06, 07 or 08 pass the cell check, while 09 and 01 fail.
                Assert.Equal(new[] { true, true, true, false, false }, new[] { "0612", "0712", "0812", "0912", "0112" }.Select(presenter.CheckCellNumber));
            }
        }
    }
}
