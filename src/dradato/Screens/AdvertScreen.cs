/*
 * Shows one advert or spare, fetched by the id in the intent. AdvertPresenter fills the screen
 * through the IAdvert properties, which read and write the views directly. The screen also wires
 * the call, SMS, enquiry, share and report actions. Each network call runs in a background task,
 * and its result is applied in a continuation on the UI thread. The ILeadSubmission properties are
 * backed by the enquiry dialog's EditTexts, so they work only after MailClicked has built that
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using beldaza.Interfaces;
using beldaza.presenters;
using dradato.Adapters;
using PelveRen.Api.Models.Response;
using PelveRen.Data;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace dradato.Screens
{
    /// <summary>
    /// One advert or spare in full, with the seller's contact options. It is also the enquiry
    /// form's view (ILeadSubmission), whose fields live in the enquiry dialog.
    /// </summary>
    [Activity(Label = "AdvertScreen", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AdvertScreen : BaseActivity, IAdvert, ILeadSubmission
    {
        AdvertPresenter m_advertPresenter;
        /// <summary>
        /// Null when a spare was loaded or the fetch failed; CallClicked logs a phone lead only
        /// when it is set.
        /// </summary>
        AdvertResponse m_advert;
        /// <summary>
        /// From the advertId extra, 0 when absent. Enquiries, SubmittedLead rows and the share text
        /// use it even when a spare is shown.
        /// </summary>
        int m_advertId;
        /// <summary>
        /// True when SearchScreen opened this screen, so back hands a result to it instead of
        /// simply closing.
        /// </summary>
        bool m_loadedFromSearchScreen;
        /// <summary>
        /// Set only by a successful enquiry; sent back to SearchScreen as displayFeedbackPopup.
        /// </summary>
        bool m_leadSubmitted;
        ViewPager m_pager;
        TextView m_make, m_model, m_price, m_mileage, m_year, m_age, m_colour, m_dealer, m_installment;
        TextView m_gearshift, m_shape, m_fuel, m_drivetrain, m_location, m_description;
        View m_mileageRow, m_yearRow, m_colourRow, m_dealerRow, m_installmentRow, m_gearshiftRow, m_shapeRow, m_fuelRow, m_drivetrainRow;
        FloatingActionButton m_fabCall, m_fabMessage, m_fabMail;
        Button m_shareButton, m_reportButton;
        /// <summary>
        /// Replaced on each MailClicked; the send and cancel handlers dismiss whichever dialog is
        /// current at the time they run.
        /// </summary>
        AlertDialog m_leadDialog;
        AlertDialog m_reportDialog;
        /// <summary>
        /// Assigned in MailClicked, so the lead properties below must not be used before the
        /// enquiry dialog has been built.
        /// </summary>
        EditText m_leadName, m_leadEmail, m_leadNumber, m_leadMessage;

        public string MakeDetails { get { return m_make.Text; } set { m_make.Text = value; } }
        public string ModelDetails { get { return m_model.Text; } set { m_model.Text = value; } }
        public string PriceDetails { get { return m_price.Text; } set { m_price.Text = value; } }
        public string Mileage { get { return m_mileage.Text; } set { m_mileage.Text = value; } }
        /// <summary>
        /// Each Visible property maps true to Visible and false to Gone, so a hidden row takes no
        /// space in the layout.
        /// </summary>
        public bool MileageRowVisible { get { return Shown(m_mileageRow); } set { Show(m_mileageRow, value); } }
        public string Description { get { return m_description.Text; } set { m_description.Text = value; } }
        public string Year { get { return m_year.Text; } set { m_year.Text = value; } }
        public bool YearRowVisible { get { return Shown(m_yearRow); } set { Show(m_yearRow, value); } }
        public string Age { get { return m_age.Text; } set { m_age.Text = value; } }
        public string Colour { get { return m_colour.Text; } set { m_colour.Text = value; } }
        public bool ColourRowVisible { get { return Shown(m_colourRow); } set { Show(m_colourRow, value); } }
        public string Dealer { get { return m_dealer.Text; } set { m_dealer.Text = value; } }
        public bool DealerRowVisible { get { return Shown(m_dealerRow); } set { Show(m_dealerRow, value); } }
        public string Installment { get { return m_installment.Text; } set { m_installment.Text = value; } }
        public bool InstallmentRowVisible { get { return Shown(m_installmentRow); } set { Show(m_installmentRow, value); } }
        public string MvGearshift { get { return m_gearshift.Text; } set { m_gearshift.Text = value; } }
        public bool MvGearshiftRowVisible { get { return Shown(m_gearshiftRow); } set { Show(m_gearshiftRow, value); } }
        public string MvShape { get { return m_shape.Text; } set { m_shape.Text = value; } }
        public bool MvShapeRowVisible { get { return Shown(m_shapeRow); } set { Show(m_shapeRow, value); } }
        public string MvFuel { get { return m_fuel.Text; } set { m_fuel.Text = value; } }
        public bool MvFuelRowVisible { get { return Shown(m_fuelRow); } set { Show(m_fuelRow, value); } }
        public string MvDrivetrain { get { return m_drivetrain.Text; } set { m_drivetrain.Text = value; } }
        public bool MvDrivetrainRowVisible { get { return Shown(m_drivetrainRow); } set { Show(m_drivetrainRow, value); } }
        public string Location { get { return m_location.Text; } set { m_location.Text = value; } }
        public bool CallFabVisible { get { return Shown(m_fabCall); } set { Show(m_fabCall, value); } }
        public bool MessageFabVisible { get { return Shown(m_fabMessage); } set { Show(m_fabMessage, value); } }
        public bool MailFabVisible { get { return Shown(m_fabMail); } set { Show(m_fabMail, value); } }
        /// <summary>
        /// Disabling leaves the button on screen but ignores taps; it is turned off after an
        /// enquiry succeeds.
        /// </summary>
        public bool MailFabEnabled { get { return m_fabMail.Enabled; } set { m_fabMail.Enabled = value; } }
        public bool ShareButtonVisible { get { return Shown(m_shareButton); } set { Show(m_shareButton, value); } }
        public bool ReportScamButtonVisible { get { return Shown(m_reportButton); } set { Show(m_reportButton, value); } }
        /// <summary>
        /// Plain properties set by the presenter. ContactNumber goes into the dial and SMS URIs;
        /// ContactMessage prefills the SMS body and the enquiry message.
        /// </summary>
        public string ContactMessage { get; set; }
        public string ContactNumber { get; set; }

        /// <summary>
        /// ILeadSubmission fields that read and write the current enquiry dialog's EditTexts.
        /// </summary>
        public string Name { get { return m_leadName.Text; } set { m_leadName.Text = value; } }
        public string email { get { return m_leadEmail.Text; } set { m_leadEmail.Text = value; } }
        public string number { get { return m_leadNumber.Text; } set { m_leadNumber.Text = value; } }
        public string message { get { return m_leadMessage.Text; } set { m_leadMessage.Text = value; } }

        /// <summary>
        /// Views are found and handlers attached before the presenter is created and the load
        /// starts, since the load's continuation writes to those views.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_advert_screen);
            m_toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(m_toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            // Not cancelable, so the user waits for each background call to finish before using
            // the screen.
            m_mainProgressDialog = new ProgressDialog(this);
            m_mainProgressDialog.SetMessage("Please wait...");
            m_mainProgressDialog.SetCancelable(false);

            m_pager = FindViewById<ViewPager>(Resource.Id.adPager);
            m_make = FindViewById<TextView>(Resource.Id.adMakeDetail);
            m_model = FindViewById<TextView>(Resource.Id.adModelDetail);
            m_price = FindViewById<TextView>(Resource.Id.adPriceDetail);
            m_mileage = FindViewById<TextView>(Resource.Id.adMileage_detail);
            m_year = FindViewById<TextView>(Resource.Id.adYear_detail);
            m_age = FindViewById<TextView>(Resource.Id.adAge_detail);
            m_colour = FindViewById<TextView>(Resource.Id.adColour_detail);
            m_dealer = FindViewById<TextView>(Resource.Id.adDealer_detail);
            m_installment = FindViewById<TextView>(Resource.Id.adInstallment_detail);
            m_gearshift = FindViewById<TextView>(Resource.Id.adTransmission_detail);
            m_shape = FindViewById<TextView>(Resource.Id.adBodyType_detail);
            m_fuel = FindViewById<TextView>(Resource.Id.adFuel_detail);
            m_drivetrain = FindViewById<TextView>(Resource.Id.adDrivetrain_detail);
            m_location = FindViewById<TextView>(Resource.Id.adLocation_detail);
            m_description = FindViewById<TextView>(Resource.Id.adDescrition_detail);
            m_mileageRow = FindViewById(Resource.Id.adMileageRow);
            m_yearRow = FindViewById(Resource.Id.adYearRow);
            m_colourRow = FindViewById(Resource.Id.adColourRow);
            m_dealerRow = FindViewById(Resource.Id.adDealerRow);
            m_installmentRow = FindViewById(Resource.Id.adInstallmentRow);
            m_gearshiftRow = FindViewById(Resource.Id.adTransmissionRow);
            m_shapeRow = FindViewById(Resource.Id.adBodyTypeRow);
            m_fuelRow = FindViewById(Resource.Id.adFuelRow);
            m_drivetrainRow = FindViewById(Resource.Id.adDrivetrainRow);
            m_fabCall = FindViewById<FloatingActionButton>(Resource.Id.fab_call);
            m_fabMessage = FindViewById<FloatingActionButton>(Resource.Id.fab_message);
            m_fabMail = FindViewById<FloatingActionButton>(Resource.Id.fab_mail);
            m_shareButton = FindViewById<Button>(Resource.Id.adShare_button);
            m_reportButton = FindViewById<Button>(Resource.Id.adSpam_button);

            m_fabCall.Click += CallClicked;
            m_fabMessage.Click += MessageClicked;
            m_fabMail.Click += MailClicked;
            m_shareButton.Click += ShareClicked;
            m_reportButton.Click += ReportClicked;

            m_advertPresenter = new AdvertPresenter(this);
            // Extras are advertId, isSpare, spareId and loadedFromSearchScreen; missing ints read
            // as 0 and missing flags as false.
            m_advertId = Intent.GetIntExtra("advertId", 0);
            bool isSpare = Intent.GetBooleanExtra("isSpare", false);
            int spareId = Intent.GetIntExtra("spareId", 0);
            m_loadedFromSearchScreen = Intent.GetBooleanExtra("loadedFromSearchScreen", false);
            LoadAdvert(isSpare, spareId);
        }

        /// <summary>
        /// Fetches the advert or spare in the background; no answer means no connection.
        /// </summary>
        void LoadAdvert(bool isSpare, int spareId)
        {
            m_mainProgressDialog.Show();
            // A fetched spare lives in this captured local, while an advert goes straight into
            // m_advert for the click handlers.
            SpareResponse spare = null;
            // The fetch runs off the UI thread. The continuation is scheduled on the UI thread's
            // synchronization context, so it can touch views.
            Task.Factory.StartNew(() =>
            {
                if (isSpare)
                {
                    spare = new SpareController().GetSpare(spareId);
                }
                else
                {
                    m_advert = new AdvertController().GetAdvert(m_advertId);
                }
            }).ContinueWith((t) =>
            {
                m_mainProgressDialog.Hide();
                List<string> images;
                // A spare is shown when one was fetched, otherwise a non-null advert. The
                // continuation runs even when the fetch threw, which leaves both results null, so
                // a failed fetch also reaches Internetdropped(false).
                if (spare != null)
                {
                    m_advertPresenter.populateAdvertScreen(spare);
                    // The spare is populated first, then the rows that do not apply to spares are
                    // hidden.
                    m_advertPresenter.HideViewsToDisplaySpareResult();
                    images = m_advertPresenter.GetImages(spare);
                }
                else if (m_advert != null)
                {
                    m_advertPresenter.populateAdvertScreen(m_advert);
                    images = m_advertPresenter.GetImages(m_advert);
                }
                else
                {
                    // Returns before the title and pager are set, so a failed load leaves both
                    // empty.
                    Internetdropped(false);
                    return;
                }
                // Built from the text the presenter just wrote, so make "A" and model "B" give the
                // title "A B".
                SupportActionBar.Title = MakeDetails + " " + ModelDetails;
                m_pager.Adapter = new CustomPagerAdapter(this, images);
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Logs a phone lead for a car advert in a fire-and-forget task, then opens the dialer with
        /// the number filled in. The dialer opens whether or not the lead call succeeds, and spares
        /// log nothing.
        /// </summary>
        void CallClicked(object sender, EventArgs e)
        {
            if (m_advert != null)
            {
                // Copied into a local so the task uses the id as it was at the tap.
                int advertId = m_advert.AdvertId;
                Task.Factory.StartNew(() => new LeadController().SubmitPhoneLead(advertId));
            }
            Intent callIntent = new Intent(Intent.ActionDial);
            callIntent.SetData(Android.Net.Uri.Parse("tel:" + ContactNumber));
            StartActivity(callIntent);
        }

        /// <summary>
        /// Opens a messaging app addressed to ContactNumber with ContactMessage as the body; no
        /// lead is logged for messages.
        /// </summary>
        void MessageClicked(object sender, EventArgs e)
        {
            Intent smsIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("sms:" + ContactNumber));
            smsIntent.PutExtra("sms_body", ContactMessage);
            StartActivity(smsIntent);
        }

        /// <summary>
        /// Shares a plain-text summary through the system chooser. For example, make A, model B,
        /// year Y, price text P and id 42 give "A B Y, P, Ad ID 42".
        /// </summary>
        void ShareClicked(object sender, EventArgs e)
        {
            Intent intent = new Intent(Intent.ActionSend);
            intent.SetType("text/plain");
            intent.PutExtra(Intent.ExtraSubject, MakeDetails + " " + ModelDetails);
            intent.PutExtra(Intent.ExtraText, MakeDetails + " " + ModelDetails + " " + Year + ", " + PriceDetails + ", Ad ID " + m_advertId);
            StartActivity(Intent.CreateChooser(intent, "Share advert"));
        }

        /// <summary>
        /// The enquiry form. A refused e-mail keeps it open; a sent enquiry is recorded so this
        /// advert's mail button stays disabled.
        /// </summary>
        void MailClicked(object sender, EventArgs e)
        {
            // Each tap builds a fresh dialog and rebinds the lead fields to its EditTexts, so
            // earlier input is not kept.
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetCancelable(true);
            View v = LayoutInflater.From(this).Inflate(Resource.Layout.activity_lead_submission_screen, null);
            builder.SetView(v);
            m_leadName = v.FindViewById<EditText>(Resource.Id.leadSubmissionName);
            m_leadEmail = v.FindViewById<EditText>(Resource.Id.leadSubmissionEmail);
            m_leadNumber = v.FindViewById<EditText>(Resource.Id.leadSubmissionNumber);
            m_leadMessage = v.FindViewById<EditText>(Resource.Id.leadSubmissionMessage);
            // Prefills the message box with the contact message the presenter set.
            message = ContactMessage;

            v.FindViewById<TextView>(Resource.Id.leadSubmissionCancel).Click += delegate
            {
                m_leadDialog.Dismiss();
            };
            v.FindViewById<TextView>(Resource.Id.leadSubmissionSend).Click += delegate
            {
                // CheckEmailValidity comes from BaseActivity; on false nothing is sent and no
                // progress dialog appears.
                if (!CheckEmailValidity(email))
                {
                    return;
                }
                m_mainProgressDialog.Show();
                LeadResult result = null;
                Task.Factory.StartNew(() =>
                {
                    // CreateLead runs on the background thread with this screen as its
                    // ILeadSubmission view.
                    result = new LeadSubmissionPresenter(this).CreateLead(m_advertId);
                }).ContinueWith((t) =>
                {
                    m_mainProgressDialog.Hide();
                    // A null result, including one left by an exception in CreateLead, shows the
                    // generic text. A failed result shows its own Message when it has one.
                    if (result == null || !result.Success)
                    {
                        Toast.MakeText(this, result?.Message ?? "Failed to send your enquiry", ToastLength.Short).Show();
                        return;
                    }
                    // Only a success records the advert locally, disables the mail button, marks
                    // m_leadSubmitted for the back navigation and closes the form. It also plays
                    // the sound, which PlaySound skips when sounds are off.
                    new SubmittedLeadController().Insert(new SubmittedLead(m_advertId));
                    MailFabEnabled = false;
                    m_leadSubmitted = true;
                    m_leadDialog.Dismiss();
                    AndroidUtilities.PlaySound(this, Resource.Raw.lead_submitted);
                    Toast.MakeText(this, "Your enquiry has been sent", ToastLength.Short).Show();
                }, TaskScheduler.FromCurrentSynchronizationContext());
            };

            m_leadDialog = builder.Create();
            m_leadDialog.Show();
        }

        /// <summary>
        /// Collects a free-text reason in a dialog, sends the report through the presenter in the
        /// background and answers with a toast either way.
        /// </summary>
        void ReportClicked(object sender, EventArgs e)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetCancelable(true);
            View v = LayoutInflater.From(this).Inflate(Resource.Layout.alertscreen_report_advert, null);
            builder.SetView(v);
            EditText reportMessage = v.FindViewById<EditText>(Resource.Id.reportAdvertMessage);

            v.FindViewById<TextView>(Resource.Id.reportAdvertCancelText).Click += delegate
            {
                m_reportDialog.Dismiss();
            };
            v.FindViewById<TextView>(Resource.Id.reportAdvertReportText).Click += delegate
            {
                // The text is read before the dialog is dismissed and passed into the task, so the
                // background call never touches the EditText.
                string text = reportMessage.Text;
                m_reportDialog.Dismiss();
                // Stays false if ReportScam throws, which gives the failure toast.
                bool reported = false;
                Task.Factory.StartNew(() =>
                {
                    reported = m_advertPresenter.ReportScam(m_advert, text);
                }).ContinueWith((t) =>
                {
                    Toast.MakeText(this, reported ? "Thank you, the advert has been reported" : "Unable to report the advert", ToastLength.Short).Show();
                }, TaskScheduler.FromCurrentSynchronizationContext());
            };

            m_reportDialog = builder.Create();
            m_reportDialog.Show();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toolbar's up arrow goes through OnBackPressed, so it returns the same result as
            // the back key.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Back to the results, which show the feedback popup after an enquiry was sent.
        /// </summary>
        public override void OnBackPressed()
        {
            // When opened from anywhere other than SearchScreen, the screen simply closes.
            if (!m_loadedFromSearchScreen)
            {
                base.OnBackPressed();
                return;
            }
            // SearchScreen always receives Ok; the extra tells it whether an enquiry was sent, for
            // example false when the user only looked.
            Intent data = new Intent(this, typeof(SearchScreen));
            data.PutExtra("displayFeedbackPopup", m_leadSubmitted);
            SetResult(Result.Ok, data);
            Finish();
        }

        /// <summary>
        /// Gone and Invisible both count as not shown.
        /// </summary>
        static bool Shown(View view)
        {
            return view.Visibility == ViewStates.Visible;
        }

        static void Show(View view, bool visible)
        {
            view.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
