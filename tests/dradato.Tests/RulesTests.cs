/*
 * Checks rules that sit outside the screens: number and price formatting, elapsed-time text, which
 * host builds an image URL, and the single-row user table. Only the last two tests open an
 * AppSession: one so UrlBuilder reads the session's settings, the other for the local database.
 */
using beldaza;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using PelveRen.Api.Models.Response;

namespace dradato.Tests
{
    public class RulesTests
    {
        [Fact]
        public void PricesAndQuantitiesAreGroupedInThrees()
        {
            // Digits are grouped in threes with spaces: 1234567 gives "1 234 567", and 999 needs
            // no separator.
            Assert.Equal("1 234 567", Utilities.formatQuantity(1234567));
            Assert.Equal("999", Utilities.formatQuantity(999));
            // Prices get an "R " prefix. Zero shows the fallback text passed in, and a negative
            // price shows "Please Contact".
            Assert.Equal("R 125 000", Utilities.formatPrice(125000m));
            Assert.Equal("Own Price", Utilities.formatPrice(0m, "Own Price"));
            Assert.Equal("Please Contact", Utilities.formatPrice(-5m));
        }

        [Fact]
        public void ElapsedTimeCountsFromTwoHoursLaterForAdvertsButNotForLeads()
        {
            // An advert time two hours in the past reads "1 minute ago", so elapsedTime counts
            // from two hours after the given time. LeadElapsedTime does not shift the time: 30
            // minutes back reads "30 minutes ago".
            Assert.Equal("1 minute ago", Utilities.elapsedTime(DateTime.Now.AddHours(-2)));
            Assert.Equal("30 minutes ago", Utilities.LeadElapsedTime(DateTime.Now.AddMinutes(-30)));
            Assert.Equal("3 hours ago", Utilities.LeadElapsedTime(DateTime.Now.AddHours(-3)));
            // A date in an earlier year falls back to the "d MMM yyyy" form rather than a relative
            // text.
            DateTime old = new DateTime(DateTime.Now.Year - 1, 3, 5);
            Assert.Equal(old.ToString("d MMM yyyy"), Utilities.LeadElapsedTime(old));
        }

        [Fact]
        public void ImageUrlsUseTheCdnUpToTheLastOldIdAndAzureAfterIt()
        {
            // UrlBuilder keeps the hosts it first reads: read them once the settings point here.
            using var app = new AppSession(false);
            AdvertResponse advert = new AdvertResponse { Category = "cars", Make = "Land Rover", Model = "Defender" };
            // Id 63474156 still builds a CDN file name, while 63474157 switches to the Azure
            // host's /images/ path.
            Assert.EndsWith("-id-63474156-type-main.jpg?width=150", UrlBuilder.GetThumbImageUrl(advert, 63474156));
            Assert.StartsWith(UrlBuilder.CDNHostName + "/cars/", UrlBuilder.GetMainImageUrl(advert, 100));
            Assert.Equal(UrlBuilder.AzureHostName + "/images/63474157.main.jpg", UrlBuilder.GetSizedAdvertImageUrl(advert, 63474157, 0));
            // Trade-in URLs use the CDN host in lower case.
            Assert.Equal(UrlBuilder.CDNHostName.ToLower() + "/trade-in-id-7-type-main.jpg", UrlBuilder.GetTradeInUrl(7));
        }

        [Fact]
        public void TheUserTableKeepsOneUser()
        {
            using (new AppSession(false))
            {
                DBUserController users = new DBUserController();
                users.Create();
                users.Insert(new User("a@mail.example", true, false, DateTime.Now));
                // Updating with logged-in false flips the stored flag. A later update with a
                // different email replaces the row, leaving b as the one user.
                users.UpdateUserTable(new User("a@mail.example", false, false, DateTime.Now));
                Assert.False(users.RetrieveUserTable().IsLoggedIn);
                users.UpdateUserTable(new User("b@mail.example", true, true, DateTime.Now));
                User stored = users.RetrieveUserTable();
                Assert.Equal("b@mail.example", stored.Email);
                Assert.True(stored.IsDealer);
            }
        }
    }
}
