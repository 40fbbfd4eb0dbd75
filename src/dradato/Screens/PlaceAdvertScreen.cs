/*
 * Builds the advert form, either for posting a new advert or for changing a posted one, and
 * forwards every choice to PlaceAdvertPresenter, which fills the form back through the
 * IPlaceAdvert properties. All picker rows share one list dialog, and its heading decides which
 * presenter Select method gets the pick. A second dialog lists model variants, narrowed by
 * transmission, fuel and body-type filter buttons. Posting and stock changes run on a background
 * task and report back on the UI thread in an outcome dialog. The intent extras choose the mode: a
 * posted advert switches the form to edit mode, and a draft refills the form and is replaced or
 * removed on exit or on posting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using beldaza;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using beldaza.Interfaces;
using beldaza.presenters;
using dradato.Adapters;
using Newtonsoft.Json;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace dradato.Screens
{
    /// <summary>
    /// Posts a new advert, or edits one from the stock list ("selectedAdvert", a DealerAdvert) or a
    /// draft ("savedAdvert", a PlaceAdvertRequest). Leaving an unposted new advert keeps it as a draft.
    /// </summary>
    [Activity(Label = "PlaceAdvertScreen", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class PlaceAdvertScreen : BaseActivity, IPlaceAdvert
    {
        /// <summary>
        /// Request code that OnActivityResult matches to recognise the result of the gallery pick
        /// started by the gallery button.
        /// </summary>
        private const int PickImageRequest = 9001;
        /// <summary>
        /// The three price choices, treated as one group: PriceOptionClicked keeps only the clicked
        /// one checked.
        /// </summary>
        private static readonly int[] PriceOptionIds = { Resource.Id.radioButtonOwnPrice, Resource.Id.radioButtonBestOffer, Resource.Id.radioButtonContact };
        /// <summary>
        /// Rows that open the shared picker dialog, one per list. Edit mode disables all of them,
        /// so a posted advert's year, make, model, colour and place cannot be changed there.
        /// </summary>
        private static readonly int[] PickerRowIds = { Resource.Id.postDetailYearRow, Resource.Id.postDetailMakeRow, Resource.Id.postDetailModelRow, Resource.Id.postDetailColourRow, Resource.Id.postDetailRegionRow, Resource.Id.postDetailCityRow, Resource.Id.postDetailSuburbRow };

        private PlaceAdvertPresenter m_presenter;
        private View m_variantView;
        private AlertDialog m_pickerDialog;
        private AlertDialog m_variantDialog;
        private TextView m_pickerHeading;
        private ListAdapter m_pickerAdapter;
        private ListAdapter m_variantAdapter;
        private ListAdapter m_photoAdapter;
        /// <summary>
        /// Items now shown in the picker. PickerItemClicked indexes this list by click position, so
        /// it must be the same list last given to the adapter.
        /// </summary>
        private List<ListItem> m_pickerItems;
        /// <summary>
        /// Variants now shown in the variant dialog, indexed by click position in
        /// VariantItemClicked in the same way.
        /// </summary>
        private List<ModelVariantResponse> m_variants;
        /// <summary>
        /// Gallery paths in pick order. They are turned into advert images only when the advert is
        /// posted.
        /// </summary>
        private readonly List<string> m_imagePaths = new List<string>();
        /// <summary>
        /// Set only when a posted advert arrives in the "selectedAdvert" extra. It is sent by the
        /// edit, delete and status actions, and while it is set OnDestroy saves no draft.
        /// </summary>
        private DealerAdvert m_selectedAdvert;
        /// <summary>
        /// Stored draft this form was opened from, or null. DeleteDraft removes it when a new draft
        /// replaces it or when the advert is posted.
        /// </summary>
        private SavedAdvert m_draft;
        /// <summary>
        /// Becomes true after a successful post, which stops OnDestroy from keeping the advert as a
        /// draft.
        /// </summary>
        private bool m_posted;

        /// <summary>
        /// Each view-backed property goes through FindAnyView, so ids that live in the variant
        /// dialog resolve the same way as ids on the screen.
        /// </summary>
        public string MakeDetails { get { return GetText(Resource.Id.postDetailMake_detail); } set { SetText(Resource.Id.postDetailMake_detail, value); } }
        public bool MakeDetailsEditable { get { return FindAnyView(Resource.Id.postDetailMakeRow).Enabled; } set { FindAnyView(Resource.Id.postDetailMakeRow).Enabled = value; } }
        public string ModelDetails { get { return GetText(Resource.Id.postDetailModel_detail); } set { SetText(Resource.Id.postDetailModel_detail, value); } }
        public bool ModelRowVisible { get { return IsVisible(Resource.Id.postDetailModelRow); } set { SetVisible(Resource.Id.postDetailModelRow, value); } }
        public bool ModelDetailsEditable { get { return FindAnyView(Resource.Id.postDetailModelRow).Enabled; } set { FindAnyView(Resource.Id.postDetailModelRow).Enabled = value; } }
        public string ModelVariantDetails { get { return GetText(Resource.Id.postDetailVariant_detail); } set { SetText(Resource.Id.postDetailVariant_detail, value); } }
        public bool ModelVariantRowVisible { get { return IsVisible(Resource.Id.postDetailVariantRow); } set { SetVisible(Resource.Id.postDetailVariantRow, value); } }
        public bool ModelVariantDetailsEditable { get { return FindAnyView(Resource.Id.postDetailVariantRow).Enabled; } set { FindAnyView(Resource.Id.postDetailVariantRow).Enabled = value; } }
        public string ModelGroupDetails { get { return GetText(Resource.Id.postDetailVariantSelection_detail); } set { SetText(Resource.Id.postDetailVariantSelection_detail, value); } }
        public bool ModelGroupRowVisible { get { return IsVisible(Resource.Id.postDetailVariantSelectionRow); } set { SetVisible(Resource.Id.postDetailVariantSelectionRow, value); } }
        public string ColourDetails { get { return GetText(Resource.Id.postDetailColour_detail); } set { SetText(Resource.Id.postDetailColour_detail, value); } }
        public bool ColourRowVisible { get { return IsVisible(Resource.Id.postDetailColourRow); } set { SetVisible(Resource.Id.postDetailColourRow, value); } }
        public string Year { get { return GetText(Resource.Id.postDetailYear_detail); } set { SetText(Resource.Id.postDetailYear_detail, value); } }
        public string Mileage { get { return GetText(Resource.Id.postDetailMilage); } set { SetText(Resource.Id.postDetailMilage, value); } }
        public string Price { get { return GetText(Resource.Id.postDetailPrice); } set { SetText(Resource.Id.postDetailPrice, value); } }
        public bool PriceTilVisible { get { return IsVisible(Resource.Id.postDetailTilPrice); } set { SetVisible(Resource.Id.postDetailTilPrice, value); } }
        public bool PriceOptionVisible { get { return IsVisible(Resource.Id.radioGroupPriceOption); } set { SetVisible(Resource.Id.radioGroupPriceOption, value); } }
        public bool MMCodeTilVisible { get { return IsVisible(Resource.Id.postDetailTilMMCode); } set { SetVisible(Resource.Id.postDetailTilMMCode, value); } }
        public string Description { get { return GetText(Resource.Id.postDetailDescription); } set { SetText(Resource.Id.postDetailDescription, value); } }
        public string SellerName { get { return GetText(Resource.Id.postDetailName); } set { SetText(Resource.Id.postDetailName, value); } }
        public string Email { get { return GetText(Resource.Id.postDetailEmail); } set { SetText(Resource.Id.postDetailEmail, value); } }
        public bool EmailEditable { get { return FindAnyView(Resource.Id.postDetailEmail).Enabled; } set { FindAnyView(Resource.Id.postDetailEmail).Enabled = value; } }
        public string Phone { get { return GetText(Resource.Id.postDetailPhone); } set { SetText(Resource.Id.postDetailPhone, value); } }
        public string RegionDetails { get { return GetText(Resource.Id.postDetailRegion_detail); } set { SetText(Resource.Id.postDetailRegion_detail, value); } }
        public bool RegionRowVisible { get { return IsVisible(Resource.Id.postDetailRegionRow); } set { SetVisible(Resource.Id.postDetailRegionRow, value); } }
        public string CityDetails { get { return GetText(Resource.Id.postDetailCity_detail); } set { SetText(Resource.Id.postDetailCity_detail, value); } }
        public bool CityRowVisible { get { return IsVisible(Resource.Id.postDetailCityRow); } set { SetVisible(Resource.Id.postDetailCityRow, value); } }
        public string SuburbDetails { get { return GetText(Resource.Id.postDetailSuburb_detail); } set { SetText(Resource.Id.postDetailSuburb_detail, value); } }
        public bool SuburbRowVisible { get { return IsVisible(Resource.Id.postDetailSuburbRow); } set { SetVisible(Resource.Id.postDetailSuburbRow, value); } }
        public bool ContactInfoVisible { get { return IsVisible(Resource.Id.postDetailDealerInfo); } set { SetVisible(Resource.Id.postDetailDealerInfo, value); } }
        public bool ModelVariantTransmissionViewVisible { get { return IsVisible(Resource.Id.modelVariantTransmissionView); } set { SetVisible(Resource.Id.modelVariantTransmissionView, value); } }
        public bool ModelVariantFuelTypeViewVisible { get { return IsVisible(Resource.Id.modelVariantFuelTypeView); } set { SetVisible(Resource.Id.modelVariantFuelTypeView, value); } }
        public bool ModelVariantBodyTypeViewVisible { get { return IsVisible(Resource.Id.modelVariantBodyTypeView); } set { SetVisible(Resource.Id.modelVariantBodyTypeView, value); } }
        /// <summary>
        /// Filter values picked in the variant dialog. Null or empty means no filter for that
        /// group, and ShowVariants skips it.
        /// </summary>
        public string ModelVariantSelectedTransmission { get; set; }
        public string ModelVariantSelectedFuelType { get; set; }
        public string ModelVariantSelectedBodyType { get; set; }
        public bool AdIsMissingInformation { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState, Resource.Layout.activity_place_advert_screen);

            // The picker dialog is built once and reused by every picker row; only its heading and
            // list change between uses.
            View picker = LayoutInflater.From(this).Inflate(Resource.Layout.contextual_alert_dialog, null);
            m_pickerHeading = picker.FindViewById<TextView>(Resource.Id.contextDialogHeadingView);
            m_pickerAdapter = new ListAdapter(this, new List<ListItem>());
            ListView pickerList = picker.FindViewById<ListView>(Resource.Id.contextDialogListView);
            pickerList.Adapter = m_pickerAdapter;
            pickerList.ItemClick += PickerItemClicked;
            m_pickerDialog = new AlertDialog.Builder(this).SetView(picker).SetNegativeButton("Cancel", delegate { }).Create();

            // This view is kept in a field because FindAnyView falls back to it for ids that are
            // not on the screen.
            m_variantView = LayoutInflater.From(this).Inflate(Resource.Layout.alertscreen_model_variant, null);
            m_variantAdapter = new ListAdapter(this, new List<ListItem>());
            ListView variantList = m_variantView.FindViewById<ListView>(Resource.Id.modelVariantListView);
            variantList.Adapter = m_variantAdapter;
            variantList.ItemClick += VariantItemClicked;
            m_variantDialog = new AlertDialog.Builder(this).SetView(m_variantView).SetNegativeButton("Cancel", delegate { }).Create();
            // All seven filter buttons share one handler, which tells the groups apart by view id.
            foreach (int id in new[] { Resource.Id.modelVariantManualButton, Resource.Id.modelVariantAutomaticButton, Resource.Id.modelVariantPetrolButton, Resource.Id.modelVariantDieselButton, Resource.Id.modelVariantBodyTypeButton1, Resource.Id.modelVariantBodyTypeButton2, Resource.Id.modelVariantBodyTypeButton3 })
            {
                FindAnyView(id).Click += VariantFilterClicked;
            }

            m_photoAdapter = new ListAdapter(this, new List<ListItem>());
            FindViewById<ListView>(Resource.Id.postAdImageList).Adapter = m_photoAdapter;
            FindViewById(Resource.Id.postAdGallery).Click += delegate
            {
                StartActivityForResult(new Intent(Intent.ActionPick).SetType("image/*"), PickImageRequest);
            };
            FindViewById(Resource.Id.postDetailCarTab).Click += delegate { SelectPortal("car"); };
            FindViewById(Resource.Id.postDetailBikeTab).Click += delegate { SelectPortal("bike"); };
            foreach (int id in PickerRowIds)
            {
                FindViewById(id).Click += PickerRowClicked;
            }
            foreach (int id in PriceOptionIds)
            {
                FindViewById(id).Click += PriceOptionClicked;
            }
            FindViewById(Resource.Id.postDetailVariantRow).Click += delegate { ShowVariants(); };
            FindViewById(Resource.Id.postDetailMMCode).FocusChange += MMCodeFocusChanged;
            FindViewById(Resource.Id.postAdDoneFab).Click += DoneClicked;
            FindViewById(Resource.Id.editAdvertFAB).Click += EditDoneClicked;
            FindViewById(Resource.Id.editAdvertDelete).Click += DeleteClicked;
            FindViewById(Resource.Id.editAdvertStockStatus).Click += StatusClicked;

            // The presenter is created only after every view and dialog exists, because Init and
            // PortalSelected write to the form through the properties at once. The form starts on
            // the car portal, and a loaded advert may then change that.
            m_presenter = new PlaceAdvertPresenter(this);
            m_presenter.Init();
            m_presenter.PortalSelected("car");

            string selectedAdvert = Intent.GetStringExtra("selectedAdvert");
            string savedAdvert = Intent.GetStringExtra("savedAdvert");
            // When both extras are present, "selectedAdvert" wins and the draft is ignored.
            if (selectedAdvert != null)
            {
                m_selectedAdvert = JsonConvert.DeserializeObject<DealerAdvert>(selectedAdvert);
                m_presenter.PopulateFieldsWithPreviousInfo(m_selectedAdvert);
                ShowEditMode();
            }
            else if (savedAdvert != null)
            {
                m_presenter.PopulateFieldsWithPreviousInfo(JsonConvert.DeserializeObject<PlaceAdvertRequest>(savedAdvert));
                // The draft record is found by an exact match of its stored text with the extra.
                // If none matches, m_draft stays null and no draft is removed later.
                m_draft = new SavedAdvertController().GetAllSavedAdverts().Find(a => a.SerializedAdvertInfotmation == savedAdvert);
            }
            // Tab indicators are refreshed after loading, because the loaded advert may carry a
            // different portal than the default car portal.
            ShowPortal();
            BusyWithAnAdvert = true;
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == PickImageRequest && resultCode == Result.Ok)
            {
                // Each pick adds one path, and the whole photo list is rebuilt from the file
                // names, so picking the same image twice lists it twice.
                m_imagePaths.Add(data.Data.Path);
                m_photoAdapter.UpdateList(m_imagePaths.Select(p => new ListItem(System.IO.Path.GetFileName(p), 0)).ToList());
            }
        }

        /// <summary>
        /// A new advert left unposted is kept as a draft, replacing the one it was opened from, once it has
        /// a mileage: the stock list reads a draft's mileage as a number.
        /// </summary>
        protected override void OnDestroy()
        {
            // Three conditions must all hold to save a draft: the advert was not posted, it is not
            // an edit of a posted advert, and the mileage field is not empty.
            if (!m_posted && m_selectedAdvert == null && Mileage != "")
            {
                SavedAdvertController drafts = new SavedAdvertController();
                // The form is collected into text before DeleteDraft runs, and DeleteDraft runs
                // before the ids are read for the new id.
                string draft = m_presenter.CollectInformationToSaveAdvert();
                DeleteDraft();
                // The new id is the highest stored id plus one, with DefaultIfEmpty giving 1 when
                // there are no drafts. For example, with drafts 3 and 7, where 7 is the one being
                // replaced, 7 is deleted first, so the new draft gets 4.
                drafts.Insert(new SavedAdvert(drafts.GetAllSavedAdverts().Select(a => a.Id).DefaultIfEmpty().Max() + 1, draft));
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Swaps the posting controls for the edit, delete and status controls. It relies on
        /// PopulateFieldsWithPreviousInfo having already run, because it reads
        /// AdIsMissingInformation.
        /// </summary>
        private void ShowEditMode()
        {
            foreach (int id in new[] { Resource.Id.postAdDoneFab, Resource.Id.postDetailTabView, Resource.Id.postAdCameraControls, Resource.Id.postDetailTilMMCode })
            {
                SetVisible(id, false);
            }
            foreach (int id in new[] { Resource.Id.editAdvertFAB, Resource.Id.editAdvertDelete, Resource.Id.editAdvertStockStatus })
            {
                SetVisible(id, true);
            }
            foreach (int id in PickerRowIds)
            {
                FindViewById(id).Enabled = false;
            }
            PriceOptionVisible = false;
            SetText(Resource.Id.editAdvertStockStatusText, m_selectedAdvert.IsActive ? "Active" : "Inactive");
            if (AdIsMissingInformation)
            {
                Toast.MakeText(this, "This advert is missing its make, model or year", ToastLength.Long).Show();
            }
        }

        private void SelectPortal(string portal)
        {
            m_presenter.PortalSelected(portal);
            ShowPortal();
        }

        private void ShowPortal()
        {
            // Portal id 2 shows the bike tab indicator; any other id shows the car tab indicator.
            bool bike = m_presenter.m_placeAdvertRequest.PortalId == 2;
            SetVisible(Resource.Id.postDetailCarTabIndicator, !bike);
            SetVisible(Resource.Id.postDetailBikeTabIndicator, bike);
        }

        private void PickerRowClicked(object sender, EventArgs e)
        {
            // The row's Tag names the list to load and also becomes the dialog heading with its
            // first letter in upper case. For example, "model" becomes "Model", the value
            // PickerItemClicked later switches on.
            string listName = ((View)sender).Tag.ToString();
            List<ListItem> items = m_presenter.LoadList(listName);
            // A null list is treated as a lost connection: Internetdropped(true) is called and no
            // dialog opens.
            if (items == null)
            {
                Internetdropped(true);
                return;
            }
            m_pickerItems = items;
            m_pickerHeading.Text = char.ToUpper(listName[0]) + listName.Substring(1);
            m_pickerAdapter.UpdateList(items);
            m_pickerDialog.Show();
        }

        private void PickerItemClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            ListItem item = m_pickerItems[e.Position];
            m_pickerDialog.Dismiss();
            // The heading, not the row, decides the target. A heading that matches no case does
            // nothing, though the dialog still closes. Each case passes the item's n, and for
            // every list but Year also its i.
            switch (m_pickerHeading.Text)
            {
                case "Year":
                    m_presenter.SelectYear(item.n);
                    break;
                case "Make":
                    m_presenter.SelectMake(item.n, item.i);
                    break;
                case "Model":
                    m_presenter.SelectModel(item.n, item.i);
                    // Only a model pick re-checks whether the variant row should show.
                    CheckForVariants();
                    break;
                case "Colour":
                    m_presenter.SelectColour(item.n, item.i);
                    break;
                case "Region":
                    m_presenter.SelectRegion(item.n, item.i);
                    break;
                case "City":
                    m_presenter.SelectCity(item.n, item.i);
                    break;
                case "Suburb":
                    m_presenter.SelectSuburb(item.n, item.i);
                    break;
            }
        }

        /// <summary>
        /// Dealers may narrow the chosen model to a variant when the catalogue has any.
        /// </summary>
        private void CheckForVariants()
        {
            // Only logged-in dealers get the variant row; for anyone else its visibility is left
            // as it was.
            if (!m_presenter.UserIsLoggedInDealer())
            {
                return;
            }
            bool available = false;
            // VariantsAvailable runs off the UI thread, and the row's visibility is set in a
            // continuation on the UI thread's context, because views may only be touched there.
            Task.Factory.StartNew(() =>
            {
                available = m_presenter.VariantsAvailable();
            }).ContinueWith((t) =>
            {
                ModelVariantRowVisible = available;
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void ShowVariants()
        {
            // Picked filters are joined with spaces, skipping empty groups. For example,
            // transmission "Manual", no fuel type and body type "Sedan" gives "Manual Sedan".
            string filters = string.Join(" ", new[] { ModelVariantSelectedTransmission, ModelVariantSelectedFuelType, ModelVariantSelectedBodyType }.Where(f => !string.IsNullOrEmpty(f)));
            ModelVariantAggregationResponse response = m_presenter.GetModelVariantsAggregate(filters);
            // Filter button labels come from this query's aggregations, so the buttons reflect the
            // variants left after the current filters.
            LabelFilters(response, "gearshift", Resource.Id.modelVariantManualButton, Resource.Id.modelVariantAutomaticButton);
            LabelFilters(response, "fuelType", Resource.Id.modelVariantPetrolButton, Resource.Id.modelVariantDieselButton);
            LabelFilters(response, "shape", Resource.Id.modelVariantBodyTypeButton1, Resource.Id.modelVariantBodyTypeButton2, Resource.Id.modelVariantBodyTypeButton3);
            m_variants = response.Variants;
            m_variantAdapter.UpdateList(m_variants.Select(v => new ListItem(v.ModelVariantId, v.MmVariant)).ToList());
            m_variantDialog.Show();
        }

        private void LabelFilters(ModelVariantAggregationResponse response, string aggregation, params int[] buttonIds)
        {
            // Aggregations are looked up by name, with keys in the order the response gives them.
            List<AggregateItemResponse> keys = response.Aggregations.Find(a => a.Name == aggregation).Aggregates;
            for (int i = 0; i < buttonIds.Length; i++)
            {
                // With k keys, the first k buttons show them and the rest are blanked and hidden.
                // For example, two "shape" keys leave the third body-type button hidden; keys
                // beyond the number of buttons are not shown.
                SetText(buttonIds[i], i < keys.Count ? keys[i].Key : "");
                SetVisible(buttonIds[i], i < keys.Count);
            }
        }

        /// <summary>
        /// A filter button picks its value for its group, or drops it when it is already picked.
        /// </summary>
        private void VariantFilterClicked(object sender, EventArgs e)
        {
            // The value is the button's label, which LabelFilters set from an aggregate key.
            int id = ((View)sender).Id;
            string value = ((TextView)sender).Text;
            if (id == Resource.Id.modelVariantManualButton || id == Resource.Id.modelVariantAutomaticButton)
            {
                ModelVariantSelectedTransmission = ModelVariantSelectedTransmission == value ? null : value;
            }
            else if (id == Resource.Id.modelVariantPetrolButton || id == Resource.Id.modelVariantDieselButton)
            {
                ModelVariantSelectedFuelType = ModelVariantSelectedFuelType == value ? null : value;
            }
            else
            {
                ModelVariantSelectedBodyType = ModelVariantSelectedBodyType == value ? null : value;
            }
            // The list and the labels are queried again, so each toggle narrows or widens the
            // variants at once.
            ShowVariants();
        }

        private void VariantItemClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            m_variantDialog.Dismiss();
            // The variant's MmVariant and ModelVariantId are taken from the same position that was
            // clicked in m_variants.
            m_presenter.SelectModelVariant(m_variants[e.Position].MmVariant, m_variants[e.Position].ModelVariantId);
        }

        private void PriceOptionClicked(object sender, EventArgs e)
        {
            foreach (int id in PriceOptionIds)
            {
                // The options are CheckBoxes, so this loop gives them radio behaviour: the sender
                // is checked and the other two are cleared.
                FindViewById<CheckBox>(id).Checked = FindViewById(id) == sender;
            }
            // The presenter gets the option's label text, not its id.
            m_presenter.PriceOptionRadioButtonChanged(((TextView)sender).Text);
        }

        private void MMCodeFocusChanged(object sender, View.FocusChangeEventArgs e)
        {
            // The MM code is checked only when the field loses focus, so it is not checked while
            // it is being typed.
            if (e.HasFocus)
            {
                return;
            }
            string mmCode = GetText(Resource.Id.postDetailMMCode).Trim();
            // A code that is empty after trimming clears earlier results instead of searching.
            if (mmCode == "")
            {
                m_presenter.ClearMMCodeResults();
            }
            else if (!m_presenter.SearchMMCode(mmCode))
            {
                Toast.MakeText(this, "No vehicle found for MM code " + mmCode, ToastLength.Short).Show();
            }
            // Tab indicators are refreshed so they follow whatever portal the presenter holds
            // after the lookup.
            ShowPortal();
        }

        private void DoneClicked(object sender, EventArgs e)
        {
            // false marks a new advert; EditDoneClicked passes true for edits.
            if (!m_presenter.AllRequiredFielsCompleted(false))
            {
                Toast.MakeText(this, "Please complete all the required fields", ToastLength.Short).Show();
                return;
            }
            bool placed = false;
            m_mainProgressDialog.Show();
            // Images are turned into ids before the advert is placed, so the request carries them.
            // Both steps run off the UI thread, and the result comes back through the captured
            // flag.
            Task.Factory.StartNew(() =>
            {
                if (m_imagePaths.Count > 0)
                {
                    m_presenter.AssignImageIds(CreateTempImagesForAdvert(m_imagePaths.ToArray()));
                }
                placed = m_presenter.PlaceAdvertBasedOnScreenValues();
            }).ContinueWith((t) =>
            {
                m_mainProgressDialog.Hide();
                // On failure the form, images and draft stay as they are, so the user can press
                // Done again.
                if (!placed)
                {
                    ShowOutcome("Advert not posted", "Your advert could not be posted. Please try again.", null);
                    return;
                }
                // Order matters: m_posted stops OnDestroy from saving a draft, and DeleteDraft
                // removes the draft this advert came from before the screen is left through
                // OnBackPressed.
                m_posted = true;
                BusyWithAnAdvert = false;
                DeleteDraft();
                ShowOutcome("Advert posted", "Your advert has been posted.", OnBackPressed);
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void EditDoneClicked(object sender, EventArgs e)
        {
            if (!m_presenter.AllRequiredFielsCompleted(true))
            {
                Toast.MakeText(this, "Please complete all the required fields", ToastLength.Short).Show();
                return;
            }
            // Editing checks the required fields with true, then sends the advert changes through
            // RunStockChange.
            RunStockChange(() => m_presenter.EditAdvert(m_selectedAdvert), "Advert updated");
        }

        private void DeleteClicked(object sender, EventArgs e)
        {
            // Nothing is sent until the user confirms in this dialog.
            new AlertDialog.Builder(this).SetTitle("Delete advert").SetMessage("Are you sure you want to delete this advert?")
                .SetPositiveButton("Delete", delegate { RunStockChange(() => m_presenter.DeleteAdvert(m_selectedAdvert), "Advert deleted"); })
                .SetNegativeButton("Cancel", delegate { }).Show();
        }

        private void StatusClicked(object sender, EventArgs e)
        {
            // IsActive is flipped before the request is sent, so both the request and the outcome
            // title use the new state.
            m_selectedAdvert.IsActive = !m_selectedAdvert.IsActive;
            RunStockChange(() => m_presenter.ChangeAdvertStatus(m_selectedAdvert, m_selectedAdvert.IsActive), m_selectedAdvert.IsActive ? "Advert activated" : "Advert deactivated");
        }

        /// <summary>
        /// Sends an edit of a posted advert, then shows the outcome and goes back to the stock list.
        /// </summary>
        private void RunStockChange(Action change, string outcome)
        {
            m_mainProgressDialog.Show();
            // Only an exception thrown inside change counts as failure; any result the presenter
            // call returns is discarded by the Action.
            Task.Factory.StartNew(change).ContinueWith((t) =>
            {
                m_mainProgressDialog.Hide();
                if (t.IsFaulted)
                {
                    ShowOutcome("Advert not changed", "Your change could not be saved. Please try again.", null);
                    return;
                }
                BusyWithAnAdvert = false;
                // After success, OK moves on to StockScreen.
                ShowOutcome(outcome, "Your stock has been updated.", () => GoToActivity(typeof(StockScreen), true));
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void ShowOutcome(string title, string message, Action done)
        {
            // The dialog cannot be cancelled, so done, when given, runs only when OK is pressed; a
            // null done just closes the dialog.
            new AlertDialog.Builder(this).SetTitle(title).SetMessage(message).SetCancelable(false)
                .SetPositiveButton("OK", delegate { done?.Invoke(); }).Show();
        }

        private void DeleteDraft()
        {
            if (m_draft != null)
            {
                new SavedAdvertController().DeleteSavedAdvert(m_draft.Id);
                m_draft = null;
            }
        }

        private View FindAnyView(int id)
        {
            // The screen layout is searched first, then the variant dialog's view. This lets the
            // form properties reach the variant filter views, which are not on the screen.
            return FindViewById(id) ?? m_variantView.FindViewById(id);
        }

        private string GetText(int id)
        {
            return ((TextView)FindAnyView(id)).Text;
        }

        private void SetText(int id, string text)
        {
            ((TextView)FindAnyView(id)).Text = text;
        }

        private bool IsVisible(int id)
        {
            return FindAnyView(id).Visibility == ViewStates.Visible;
        }

        private void SetVisible(int id, bool visible)
        {
            FindAnyView(id).Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
