/*
 * Form for creating or editing a saved-search alert, acting as the view for SubscriptionPresenter.
 * The presenter reads and writes the form through the ISubscription properties, which map straight
 * onto TextViews and row visibility in the layout. OnCreate sets up the presenter, picks the
 * category, loads an alert passed as JSON, and only then hooks up the handlers. Each picker row
 * opens a dialog of items the presenter loads by list name, and the picked row goes back to a
 * presenter Select method. Sending checks the fields, saves on a background task, and returns an
 * Ok result to the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using beldaza;
using beldaza.Interfaces;
using beldaza.presenters;
using dradato.Adapters;
using Newtonsoft.Json;
using PelveRen.Api.Models.Response;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace dradato.Screens
{
    /// <summary>
    /// Creates a saved-search alert or edits one.
    /// </summary>
    [Activity(Label = "Create Alert", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SubscriptionScreen : BaseActivity, ISubscription
    {
        /// <summary>
        /// Created in OnCreate with this screen as its view, and initialised before anything else
        /// uses it.
        /// </summary>
        private SubscriptionPresenter m_subscriptionPresenter;

        /// <summary>
        /// These properties keep no copy. Every get or set looks the view up again and reads or
        /// writes its text.
        /// </summary>
        public string MakeDetails { get => Detail(Resource.Id.subscriptionMake_detail).Text; set => Detail(Resource.Id.subscriptionMake_detail).Text = value; }
        public string ModelDetails { get => Detail(Resource.Id.subscriptionModel_detail).Text; set => Detail(Resource.Id.subscriptionModel_detail).Text = value; }
        /// <summary>
        /// The getter is true only for Visible, so an Invisible row counts as hidden. The setter
        /// hides with Gone.
        /// </summary>
        public bool ModelRowVisible { get => Shown(Resource.Id.subscriptionModelRow); set => Show(Resource.Id.subscriptionModelRow, value); }
        public string ModelGroupDetails { get => Detail(Resource.Id.subscriptionVariant_detail).Text; set => Detail(Resource.Id.subscriptionVariant_detail).Text = value; }
        public bool ModelGroupRowVisible { get => Shown(Resource.Id.subscriptionVariantRow); set => Show(Resource.Id.subscriptionVariantRow, value); }
        public string YearFrom { get => Detail(Resource.Id.subscriptionYearFrom_detail).Text; set => Detail(Resource.Id.subscriptionYearFrom_detail).Text = value; }
        public string YearTo { get => Detail(Resource.Id.subscriptionYearTo_detail).Text; set => Detail(Resource.Id.subscriptionYearTo_detail).Text = value; }
        public string MileageFrom { get => Detail(Resource.Id.subscriptionMileageFrom_detail).Text; set => Detail(Resource.Id.subscriptionMileageFrom_detail).Text = value; }
        public string MileageTo { get => Detail(Resource.Id.subscriptionMileageTo_detail).Text; set => Detail(Resource.Id.subscriptionMileageTo_detail).Text = value; }
        public string PriceFrom { get => Detail(Resource.Id.subscriptionPriceFrom_detail).Text; set => Detail(Resource.Id.subscriptionPriceFrom_detail).Text = value; }
        public string PriceTo { get => Detail(Resource.Id.subscriptionPriceTo_detail).Text; set => Detail(Resource.Id.subscriptionPriceTo_detail).Text = value; }
        public string BodyTypeDetails { get => Detail(Resource.Id.subscriptionBodyType_detail).Text; set => Detail(Resource.Id.subscriptionBodyType_detail).Text = value; }
        public bool BodyTypeRowVisible { get => Shown(Resource.Id.subscriptionBodyTypeRow); set => Show(Resource.Id.subscriptionBodyTypeRow, value); }
        public bool FuelTypeRowVisible { get => Shown(Resource.Id.subscriptionFuelRow); set => Show(Resource.Id.subscriptionFuelRow, value); }
        public bool TransmissionRowVisible { get => Shown(Resource.Id.subscriptionTransmissionRow); set => Show(Resource.Id.subscriptionTransmissionRow, value); }
        public bool DrivetrainRowVisible { get => Shown(Resource.Id.subscriptionDrivetrainRow); set => Show(Resource.Id.subscriptionDrivetrainRow, value); }
        public string ColourDetails { get => Detail(Resource.Id.subscriptionColour_detail).Text; set => Detail(Resource.Id.subscriptionColour_detail).Text = value; }
        public string FuelDetails { get => Detail(Resource.Id.subscriptionFuel_detail).Text; set => Detail(Resource.Id.subscriptionFuel_detail).Text = value; }
        public string TransmissionDetails { get => Detail(Resource.Id.subscriptionTransmission_detail).Text; set => Detail(Resource.Id.subscriptionTransmission_detail).Text = value; }
        public string DrivetrainDetails { get => Detail(Resource.Id.subscriptionDrivetrain_detail).Text; set => Detail(Resource.Id.subscriptionDrivetrain_detail).Text = value; }
        public string RegionDetails { get => Detail(Resource.Id.subscriptionRegion_detail).Text; set => Detail(Resource.Id.subscriptionRegion_detail).Text = value; }
        public string EmailDetails { get => Detail(Resource.Id.subscriptionEmail_detail).Text; set => Detail(Resource.Id.subscriptionEmail_detail).Text = value; }
        public bool EmailRowVisible { get => Shown(Resource.Id.subscriptionEmailRow); set => Show(Resource.Id.subscriptionEmailRow, value); }
        public string FrequencyDetails { get => Detail(Resource.Id.subscriptionFrequency_detail).Text; set => Detail(Resource.Id.subscriptionFrequency_detail).Text = value; }
        /// <summary>
        /// Plain values with no view behind them, unlike the text properties above.
        /// </summary>
        public int MakeId { get; set; }
        public int ModelId { get; set; }
        public int RegionId { get; set; }
        public int NumberOfSearchCriteriaSpecified { get; set; }
        public bool EditAlert { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState, Resource.Layout.activity_subscription_screen);
            m_subscriptionPresenter = new SubscriptionPresenter(this);
            // Init runs before the presenter is told the category and given the alert's fields.
            m_subscriptionPresenter.Init();

            // An edited alert arrives as JSON; its category is set before its fields, because
            // changing the category clears the make, model and variant.
            string alertJson = Intent.GetStringExtra("selectedAlert");
            // With no extra, alert stays null and the screen works in create mode.
            SubscriptionResponse alert = alertJson == null ? null : JsonConvert.DeserializeObject<SubscriptionResponse>(alertJson);
            RadioButton car = FindViewById<RadioButton>(Resource.Id.radioButtonCar);
            RadioButton bike = FindViewById<RadioButton>(Resource.Id.radioButtonBike);
            // PortalID 2 selects the bike button. Any other id, or no alert at all, selects car.
            RadioButton category = alert != null && alert.PortalID == 2 ? bike : car;
            // The button is checked before the CheckedChange handlers are attached, so no handler
            // fires here, and the presenter is told the category once, directly.
            category.Checked = true;
            m_subscriptionPresenter.RadioButtonSelectionChanged(category.Text);
            if (alert != null)
            {
                // The title changes only when editing. Otherwise the label from the Activity
                // attribute stays.
                SupportActionBar.Title = "Edit Alert";
                m_subscriptionPresenter.PopulateFieldsFromEditRequest(alert);
            }
            // Hooked up only after the edited alert's fields are filled, so filling them cannot
            // set off a category change that would clear them.
            car.CheckedChange += CategoryChanged;
            bike.CheckedChange += CategoryChanged;

            // Each call passes the view to tap, the dialog heading, the list name given to
            // LoadList, and the presenter method that takes the pick. The year, mileage and price
            // pickers are attached to the detail text, not the whole row. The list names must
            // match the presenter's keys as spelled, for example "MilageFrom".
            OnTap(Resource.Id.subscriptionMakeRow, "Make", "Make", m_subscriptionPresenter.SelectMake);
            OnTap(Resource.Id.subscriptionModelRow, "Model", "Model", m_subscriptionPresenter.SelectModel);
            OnTap(Resource.Id.subscriptionVariantRow, "Variant", "ModelVariant", m_subscriptionPresenter.SelectModelGroup);
            OnTap(Resource.Id.subscriptionYearFrom_detail, "Year from", "YearFrom", m_subscriptionPresenter.SelectYearFrom);
            OnTap(Resource.Id.subscriptionYearTo_detail, "Year to", "YearTo", m_subscriptionPresenter.SelectYearTo);
            OnTap(Resource.Id.subscriptionMileageFrom_detail, "Mileage from", "MilageFrom", m_subscriptionPresenter.SelectMileageFrom);
            OnTap(Resource.Id.subscriptionMileageTo_detail, "Mileage to", "MilageTo", m_subscriptionPresenter.SelectMileageTo);
            OnTap(Resource.Id.subscriptionPriceFrom_detail, "Price from", "PriceFrom", m_subscriptionPresenter.SelectPriceFrom);
            OnTap(Resource.Id.subscriptionPriceTo_detail, "Price to", "PriceTo", m_subscriptionPresenter.SelectPriceTo);
            OnTap(Resource.Id.subscriptionBodyTypeRow, "Body type", "BodyType", m_subscriptionPresenter.SelectBodyType);
            OnTap(Resource.Id.subscriptionColourRow, "Colour", "Colours", m_subscriptionPresenter.SelectColour);
            OnTap(Resource.Id.subscriptionFuelRow, "Fuel", "FuelType", m_subscriptionPresenter.SelectFuelType);
            OnTap(Resource.Id.subscriptionTransmissionRow, "Transmission", "Transmission", m_subscriptionPresenter.SelectTransmission);
            OnTap(Resource.Id.subscriptionDrivetrainRow, "Drivetrain", "Drivetrain", m_subscriptionPresenter.SelectDrivetrain);
            OnTap(Resource.Id.subscriptionRegionRow, "Region", "Region", m_subscriptionPresenter.SelectRegion);
            OnTap(Resource.Id.subscriptionFrequencyRow, "Send alerts", "Frequency", m_subscriptionPresenter.SelectFrequency);
            FindViewById<Button>(Resource.Id.action_send).Click += SendClicked;
        }

        public override void OnBackPressed()
        {
            // Closes without calling SetResult, so the caller gets Android's default canceled
            // result.
            Finish();
        }

        private TextView Detail(int id)
        {
            return FindViewById<TextView>(id);
        }

        private bool Shown(int id)
        {
            return FindViewById(id).Visibility == ViewStates.Visible;
        }

        private void Show(int id, bool visible)
        {
            FindViewById(id).Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        private void CategoryChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Moving the selection raises CheckedChange on both buttons, one unchecking and one
            // checking. Only the checked one is passed on, so the presenter hears once per switch.
            if (e.IsChecked)
            {
                m_subscriptionPresenter.RadioButtonSelectionChanged(((RadioButton)sender).Text);
            }
        }

        /// <summary>
        /// A tap on the view opens the named list; the picked row goes to its Select call.
        /// </summary>
        private void OnTap(int viewId, string heading, string listName, Action<string, int> select)
        {
            FindViewById(viewId).Click += (sender, e) =>
            {
                // The list is loaded again and a new dialog is built on every tap. Nothing is kept
                // between taps.
                List<ListItem> items = m_subscriptionPresenter.LoadList(listName);
                View view = LayoutInflater.Inflate(Resource.Layout.activity_list_screen, null);
                view.FindViewById<TextView>(Resource.Id.listHeading).Text = heading;
                ListView list = view.FindViewById<ListView>(Resource.Id.selectionList);
                list.Adapter = new ListAdapter(this, items);
                AlertDialog dialog = new AlertDialog.Builder(this).SetView(view).Create();
                list.ItemClick += (o, args) =>
                {
                    // The picked row's n and i go to the Select method as they are, and then the
                    // dialog closes.
                    select(items[args.Position].n, items[args.Position].i);
                    dialog.Dismiss();
                };
                dialog.Show();
            };
        }

        private void SendClicked(object sender, EventArgs e)
        {
            // The presenter's field check comes first, then the email check.
            if (!m_subscriptionPresenter.IsAtLeastOneFieldSpecified())
            {
                Toast.MakeText(this, "Please choose at least one field for your alert", ToastLength.Short).Show();
                return;
            }
            // Both values are read on the UI thread before the background task starts, because
            // Android views must not be touched from other threads.
            string email = EmailDetails;
            string frequency = FrequencyDetails;
            // Uses Android's built-in email pattern, and an empty field fails it.
            if (!Android.Util.Patterns.EmailAddress.Matcher(email).Matches())
            {
                Toast.MakeText(this, "Not a valid email address", ToastLength.Short).Show();
                return;
            }
            // Hidden first thing in the continuation, whatever the outcome.
            m_mainProgressDialog.Show();
            bool sent = false;
            Task.Factory.StartNew(() =>
            {
                sent = m_subscriptionPresenter.SendRequest(frequency, email);
            }).ContinueWith(t =>
            {
                m_mainProgressDialog.Hide();
                // An exception in SendRequest leaves sent false and gives the same failure toast.
                if (!sent)
                {
                    Toast.MakeText(this, "Failed to save the alert", ToastLength.Short).Show();
                    return;
                }
                // The AlertScreen intent is only a carrier for the result. The caller finds the
                // displayFeedbackPopup flag in it.
                Intent data = new Intent(this, typeof(AlertScreen));
                data.PutExtra("displayFeedbackPopup", true);
                // SetResult comes before Finish so the result reaches the screen that started this
                // one.
                SetResult(Result.Ok, data);
                Finish();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
