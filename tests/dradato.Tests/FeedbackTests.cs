/*
 * Checks the drawer's feedback entry: its popup offers a store rating and a suggestion form, and
 * the form hands a mail to an external intent. Tests tap views by id name and then inspect
 * Device.ExternalIntents, Device.Toasts, the open dialog and the screen stack. The feedback popup
 * is reopened from the drawer before each choice, because every choice closes it.
 */
using StandIn;

namespace dradato.Tests
{
    public class FeedbackTests
    {
        [Fact]
        public void TheDrawersFeedbackOffersRatingInTheStoreAndTheSuggestionForm()
        {
            using (AppSession app = new AppSession())
            {
                Device.Tap("publicOrPrivatePublicLayout");
                Device.Menu("navigationitem_feedback");
                Device.Tap("popupSupportOptionsRateCard");
                // Rate sends the store intent and closes the popup.
                Device.Tap("ratingPopupRateBtn");
                Assert.Equal("market://details?id=za.co.pelveren", Device.ExternalIntents.Single().Data.ToString());
                Assert.Null(Device.OpenDialog);

                Device.Menu("navigationitem_feedback");
                Device.Tap("popupSupportOptionsRateCard");
                // No thanks only closes the popup: the intent list still holds just the rating
                // intent from before.
                Device.Tap("ratingPopupNoThanksBtn");
                Assert.Null(Device.OpenDialog);
                Assert.Single(Device.ExternalIntents);

                Device.Menu("navigationitem_feedback");
                // The suggestion choice replaces the popup with a new screen, leaving no dialog
                // open.
                Device.Tap("popupSupportOptionsSuggestion");
                Assert.Equal("SuggestionsScreen", Device.Current.GetType().Name);
                Assert.Null(Device.OpenDialog);
                // Back from the form must land on a single search screen, so the form sat on top
                // of search and the popup left nothing on the stack.
                Device.Back();
                Assert.Equal("SearchScreen", Device.Current.GetType().Name);
                Assert.Single(Device.Stack);
            }
        }

        [Fact]
        public void ASuggestionWithoutAValidEmailIsRefusedAndAGoodOneGoesToTheMailApp()
        {
            using (AppSession app = new AppSession())
            {
                Device.Tap("publicOrPrivatePublicLayout");
                Device.Menu("navigationitem_feedback");
                Device.Tap("popupSupportOptionsSuggestion");
                Device.Type("suggestionsName", "Sipho");
                Device.Type("suggestionsMessage", "Please add a dark mode");
                // The first send has no email at all and the second a malformed one. Both give the
                // same toast, hence two entries, and neither produces an intent.
                Device.Tap("action_send");
                Device.Type("suggestionsEmail", "sipho@mail");
                Device.Tap("action_send");
                Assert.Equal(new[] { "Not a valid email address", "Not a valid email address" }, Device.Toasts);
                Assert.Empty(Device.ExternalIntents);

                // A valid address sends. The intent's string form is checked for the recipient, a
                // subject built from the name, and a body that ends with name and address after a
                // blank line.
                Device.Type("suggestionsEmail", "sipho@mail.example");
                Device.Tap("action_send");
                string mail = Device.ExternalIntents.Single().ToString();
                Assert.Contains("act=android.intent.action.SEND", mail);
                Assert.Contains("android.intent.extra.EMAIL=[suggestions@pelveren.example]", mail);
                Assert.Contains("android.intent.extra.SUBJECT=Suggestion from Sipho", mail);
                Assert.Contains("Please add a dark mode\n\nSipho <sipho@mail.example>", mail);
                // After handing off the mail, the app is back on search.
                Assert.Equal("SearchScreen", Device.Current.GetType().Name);
            }
        }
    }
}
