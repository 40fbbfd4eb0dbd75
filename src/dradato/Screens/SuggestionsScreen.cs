/*
 * Collects a name, an email address and a message, hands them to an email app through a
 * send-intent chooser, and closes the screen.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace dradato.Screens
{
    /// <summary>
    /// Sends the user's suggestions about the app.
    /// </summary>
    [Activity(Label = "SuggestionsScreen", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SuggestionsScreen : BaseActivity
    {
        /// <summary>
        /// The single recipient placed in the send intent's ExtraEmail.
        /// </summary>
        private const string SuggestionsAddress = "suggestions@pelveren.example";

        private EditText m_name;
        private EditText m_email;
        private EditText m_message;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.suggestions);
            m_name = FindViewById<EditText>(Resource.Id.suggestionsName);
            m_email = FindViewById<EditText>(Resource.Id.suggestionsEmail);
            m_message = FindViewById<EditText>(Resource.Id.suggestionsMessage);
            FindViewById<Button>(Resource.Id.action_send).Click += (sender, e) => SendSuggestion();
        }

        private void SendSuggestion()
        {
            // The trimmed address is checked. If it fails, the screen stays open and nothing is
            // sent.
            if (!CheckEmailValidity(m_email.Text.Trim()))
            {
                return;
            }
            Intent intent = new Intent(Intent.ActionSend);
            intent.SetType("plain/text");
            intent.PutExtra(Intent.ExtraEmail, new string[] { SuggestionsAddress });
            intent.PutExtra(Intent.ExtraSubject, "Suggestion from " + m_name.Text.Trim());
            // The body is the message, a blank line, then the sender as "name <email>", with both
            // parts trimmed.
            intent.PutExtra(Intent.ExtraText, m_message.Text + "\n\n" + m_name.Text.Trim() + " <" + m_email.Text.Trim() + ">");
            StartActivity(Intent.CreateChooser(intent, ""));
            // The screen closes as soon as the chooser starts, whether or not a mail is then sent.
            Finish();
        }

        public override void OnBackPressed()
        {
            Finish();
        }
    }
}
