/*
 * Runs the vehicle and spares search screen. It fills a make grid and the model and price lists,
 * keeps a summary card of the chosen criteria, runs advert searches and loads more results as the
 * list scrolls. Click handlers pass each choice to RefineSearchPresenter, which holds the selected
 * criteria. After each change the handler either calls ClearAll and ResetToOriginalView when
 * m_selectedCriteria is empty, or calls InitialSearchForAdverts to fetch the first 20 adverts.
 * Network calls run in Task.Factory.StartNew and their results are applied in a ContinueWith on
 * the UI synchronization context; fields such as m_adList, m_modelList, m_priceList and
 * m_selectionDialogList carry the data between the two halves. One dialog built in OnCreate is
 * reused for every list choice by swapping its item-click handler between SelectCategory and
 * SelectListItem.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Widget;
using beldaza.presenters;
using System.Collections.Generic;
using PelveRen.Api.Models.Response;
using Com.OneSignal;
using dradato.Adapters;
using dradato.Services;
using beldaza;
using Android.Graphics;
using Android.Animation;
using Android.Views;
using PelveRen.Data;
using beldaza.Interfaces;
using Android.Gms.Common.Apis;
using Android.Gms.Plus;
using Android.Provider;
using Android.Util;
using System;
using System.IO;
using System.Linq;
using Android.Support.V7.App;
using Android.Gms.Common;
using System.Threading.Tasks;
using Newtonsoft.Json;
using beldaza.DataAccess.Controllers;
using beldaza.DataAccess;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Color = Android.Graphics.Color;

namespace dradato.Screens
{
    /// <summary>
    /// Portrait-only activity that implements IRefineSearch. The presenter is built with this
    /// screen as its argument, and the Details and Visible properties at the end of the class set
    /// the summary card's text and the visibility of its rows and cards. The Google API callbacks
    /// are used only by the logout flow started from OnCreate.
    /// </summary>
    [Activity(Label = "Search", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SearchScreen : BaseActivity, IRefineSearch, GoogleApiClient.IConnectionCallbacks, GoogleApiClient.IOnConnectionFailedListener
    {
        /// <summary>
        /// Created once in OnResume and null until then. OnOptionsItemSelected and HandleBackPress
        /// check for null before using it; the click handlers use it without a check.
        /// </summary>
        private RefineSearchPresenter m_refineSearchPresenter;
        /// <summary>
        /// Set to null by the cars and bikes tabs and when leaving spare results.
        /// InitialSearchForAdverts and ResetToOriginalView then create a new adapter and bind it to
        /// the results list before updating it.
        /// </summary>
        private SearchResultAdapter m_listSearchAdapter;
        /// <summary>
        /// Replaced as a whole by each search and page load with the response's Adverts. Rows in
        /// the results ListView map to it with a one-row offset for the header, so list position 1
        /// is m_adList[0].
        /// </summary>
        private List<AdvertResponse> m_adList;

        /// <summary>
        /// Root layout of the screen, looked up in OnCreate.
        /// </summary>
        private LinearLayout m_mainLayout;
        private NavigationView m_navigationView;

        // AdvertSearch related views
        private GridView m_makeGridView;
        /// <summary>
        /// The main results list. It holds the criteria header above the results and the load-more
        /// footer below them, and it shows spare results as well as adverts.
        /// </summary>
        private ListView m_searchResultListView;
        private View m_resultsListHeading;
        private View m_resultsListFooter;
        /// <summary>
        /// The model and price lists sit inside the results header. They are given a fixed height
        /// by SetListViewHeightBasedOnChildren so that they show every row.
        /// </summary>
        private ListView m_modelListview;
        private ListView m_priceListview;

        private TextView m_makeDetails;
        private TextView m_modelDetails;
        private TextView m_modelGroupDetails;
        private TextView m_priceDetails;
        private TextView m_regionDetails;
        private TextView m_cityDetails;
        private TextView m_yearFromDetails;
        private TextView m_yearToDetails;
        private TextView m_mileageDetails;
        private TextView m_bodyTypeDetails;
        private TextView m_colourDetails;
        private TextView m_fuelTypeDetails;
        private TextView m_transmissionDetails;
        private TextView m_drivetrainDetails;
        private ImageView m_makeIcon;

        private CardView m_selectedValuesCard;
        private CardView m_makeSelectionCard;
        private CardView m_modelSelectionCard;
        private CardView m_priceSelectionCard;
        private CardView m_refineCard;
        private RelativeLayout m_refineCardLayout;
        
        private TableLayout m_selectedValuesTableLayout;
        private TableRow m_makeRow;
        private TableRow m_modelRow;
        private Android.Views.View m_modelDivider;
        private TableRow m_modelGroupRow;
        private Android.Views.View m_modelGroupDivider;
        private TableRow m_priceRow;
        private Android.Views.View m_priceDivider;
        private Android.Views.View m_regionDivider;
        private TableRow m_regionRow;
        private Android.Views.View m_cityDivider;
        private TableRow m_cityRow;
        private TableRow m_yearFromRow;
        private Android.Views.View m_yearFromDivider;
        private TableRow m_yearToRow;
        private Android.Views.View m_yearToDivider;
        private TableRow m_mileageRow;
        private Android.Views.View m_mileageDivider;
        private TableRow m_bodyTypeRow;
        private Android.Views.View m_bodyTypeDivider;
        private TableRow m_colourRow;
        private Android.Views.View m_colourDivider;
        private TableRow m_fuelTypeRow;
        private Android.Views.View m_fuelTypeDivider;
        private TableRow m_transmissionRow;
        private Android.Views.View m_transmissionDivider;
        private TableRow m_drivetrainRow;
        private Android.Views.View m_drivetrainDivider;

        private LinearLayout m_makeRowCloseIcon;
        private LinearLayout m_modelRowCloseIcon;
        private LinearLayout m_modelGroupRowCloseIcon;
        private LinearLayout m_priceRowCloseIcon;
        private LinearLayout m_regionRowCloseIcon;
        private LinearLayout m_cityRowCloseIcon;
        private LinearLayout m_yearFromRowCloseIcon;
        private LinearLayout m_yearToRowCloseIcon;
        private LinearLayout m_mileageRowCloseIcon;
        private LinearLayout m_bodyTypeRowCloseIcon;
        private LinearLayout m_colourRowCloseIcon;
        private LinearLayout m_fuelTypeRowCloseIcon;
        private LinearLayout m_transmissionRowCloseIcon;
        private LinearLayout m_drivetrainRowCloseIcon;

        private CardView m_clearAllCard;
        private ImageView m_clearAllImage;
        private ImageView m_refineImage;

        private FloatingActionButton m_alertFab;

        /// <summary>
        /// Height of the bottom bar's first child, stored by InitialSearchForAdverts to place the
        /// alert FAB so that it lines up with the bar.
        /// </summary>
        private int m_bottomBarUserContentHeight;
        /// <summary>
        /// FAB height stored together with m_bottomBarUserContentHeight. The FAB's y is the bar's y
        /// plus that child height minus this value.
        /// </summary>
        private int m_fabHeight;

        /// <summary>
        /// True while an advert search is running. LoadMoreSearchResults waits in one-second steps
        /// until it is false before it requests a bigger page.
        /// </summary>
        private bool m_busyRetrievingSearchResults = false;

        private AppCompatSpinner m_sortSpinner;
        /// <summary>
        /// Labels for the sort spinner. Only the selected position is sent to the presenter, so the
        /// two entries with the same label still mean different sorts.
        /// </summary>
        private List<string> m_sortingOptions;

        private RelativeLayout m_makeMoreView;
        private ImageView m_makeMoreDropDownArrow;

        private LinearLayout m_loadMoreProgressBar;
        /// <summary>
        /// Keeps the "no more ads" snackbar from being built again on later page loads once the end
        /// of the results is reached.
        /// </summary>
        private bool m_noMoreAdsSnackBarShown = false;
        private Snackbar m_noMoreAdsSnackBar;

        private RelativeLayout m_searchSortingBar;

        private LoadMoreResultsListener m_loadMoreResultsListener;
        /// <summary>
        /// Number of adverts asked for in the current request: 20 from InitialSearchForAdverts,
        /// then 10 more on each page load.
        /// </summary>
        private int m_numberOfAddsRequested;
        /// <summary>
        /// Set when the returned advert count equals the response Total. Cleared, together with the
        /// list padding and the listener state, when a new search starts or the view is reset.
        /// </summary>
        private bool m_endOfResultsReached;

        /// <summary>
        /// Dialog shown on a first visit that comes from the splash screen. Both of its options
        /// dismiss it through this field.
        /// </summary>
        private Dialog m_privatePublicSplitDialog;

        /// <summary>
        /// Builds the shared selection dialog in OnCreate and is replaced in AlertFabClicked.
        /// m_selectionDialog is already created by then, so it keeps its own view and buttons.
        /// </summary>
        private AlertDialog.Builder m_builder;

        /// <summary>
        /// The create-alert dialog. After an alert is created its content is swapped to a success
        /// layout.
        /// </summary>
        private Dialog m_contextualAlertDialog;
        private TextView m_contextualAlertDialogHeadingView;
        /// <summary>
        /// Read from the Intent in PopulateMakeGrid. When true, the search came from a saved alert:
        /// back finishes the screen, the FAB stays hidden and no end-of-results snackbar appears.
        /// </summary>
        private bool fromAlertScreen = false;

        /// <summary>
        /// The row that opened the current selection dialog. Its Tag is the aggregate name and the
        /// dialog heading.
        /// </summary>
        private View m_selectedRow;
        /// <summary>
        /// Categories shown by the first step of the refine flow; SelectCategory indexes it with
        /// the tapped position.
        /// </summary>
        private List<ListItem> m_refineList;

        /// <summary>
        /// List inside the shared selection dialog. Its ItemClick handler is either SelectCategory
        /// or SelectListItem, depending on the step.
        /// </summary>
        private ListView m_selectionDialogListView;
        private Dialog m_selectionDialog;
        /// <summary>
        /// Values currently shown in the selection dialog. SelectListItem reads the tapped entry
        /// from it, so it must match the adapter's rows.
        /// </summary>
        private List<ListItem> m_selectionDialogList;
        /// <summary>
        /// Adapter of the selection dialog, whose rows are replaced through UpdateList instead of
        /// binding a new adapter.
        /// </summary>
        private ListAdapter m_listAdapter;

        // Make, Model & Price lists
        private List<ListItem> m_topMakeList;
        /// <summary>
        /// Full make aggregate for the current portal. m_topMakeList holds the nine makes picked
        /// from it by GetTopItemsFromList for the grid.
        /// </summary>
        private List<ListItem> m_fullMakeList;
        /// <summary>
        /// Models for the selected make. In the aggregate this screen fetches, entry 0 is expected
        /// to be Any, and ModelClicked removes it once Any is chosen.
        /// </summary>
        private List<ListItem> m_modelList;
        /// <summary>
        /// Price choices. When loaded here, an Any entry is put at index 0 so that the first row
        /// clears the price criterion.
        /// </summary>
        private List<ListItem> m_priceList;

        // Advert controller
        private AdvertController m_advertController;

        // Google stuff
        private GoogleApiClient m_googleApiClient;

        // Quick navigation - for when the searchScreen is scrolled down beyond the criteria summary card
        private CardView m_quickNavigationView;
        /// <summary>
        /// The quick navigation bar shows at most three criteria values; the third gets " ..."
        /// appended when there are more.
        /// </summary>
        private TextView m_quickNavigationFirstValue;
        private TextView m_quickNavigationSecondValue;
        private View m_quickNavigationSecondValueDivider;
        private TextView m_quickNavigationThirdValue;
        private View m_quickNavigationThirdValueDivider;

        /// <summary>
        /// Category tabs. TabClicked uses the tapped tab's Id to choose the cars portal, the bikes
        /// portal or the spares list.
        /// </summary>
        private TextView m_carsTab;
        private TextView m_bikesTab;
        private TextView m_sparesTab;

        /// <summary>
        /// Indicator strips under the tabs. All are made transparent, then the chosen one is
        /// animated to the accent colour.
        /// </summary>
        private View m_carsTabIndicator;
        private View m_bikesTabIndicator;
        private View m_sparesTabIndicator;

        /// <summary>
        /// List of spare categories that replaces the make grid while the spares tab is active.
        /// </summary>
        private ListView m_sparesListview;
        /// <summary>
        /// Spare categories from GetSparesAggregate, indexed directly by SpareComponentClicked
        /// because this list has no header row.
        /// </summary>
        List<ListItem> spareItens;

        /// <summary>
        /// Last spare search. While spare results are shown, SearchResultClicked reads the tapped
        /// spare's id from its Spares list.
        /// </summary>
        private SpareSearchResponse m_spareSearchResults;
        /// <summary>
        /// Spinner shown over the dimmed make grid while a tab switch reloads makes. The
        /// non-initial path of PopulateMakeGrid hides it.
        /// </summary>
        private ProgressBar m_progressBar;

        private SparesAdapter m_listSpareAdapter;

        /// <summary>
        /// True while the results list shows spares. Back and the home button then return to the
        /// start view instead of removing a criterion.
        /// </summary>
        private bool m_showingSpareResults;

        /// <summary>
        /// Set to true the first time a null presenter is met in back handling or the home button,
        /// and never cleared.
        /// </summary>
        private bool m_crashlyticsExceptionLogged = false;



        /// <summary>
        /// Binds every view, most of them from the results header inflated here, reads the launch
        /// flags from the Intent, wires all click handlers and builds the reusable selection
        /// dialog. No search data is fetched here; the presenter and the first make load start in
        /// OnResume.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // BaseActivity's overload takes the layout id to inflate for this screen.
            base.OnCreate(savedInstanceState, Resource.Layout.screen_search);

            m_navigationView = FindViewById<NavigationView>(Resource.Id.navView);
            // Checks the drawer item whose index is returned for "Search", so the drawer shows
            // this screen as the current one.
            int highlightedItemIndex = FindHiglightedMenuItem("Search");
            m_navigationView.Menu.GetItem(highlightedItemIndex).SetChecked(true);
            m_mainLayout = FindViewById<LinearLayout>(Resource.Id.searchScreen_base_layout);

            m_searchResultListView = FindViewById<ListView>(Resource.Id.searchScreenListView);
            // Header and footer are inflated without a parent so they can be added to the results
            // ListView, which then lays them out.
            m_resultsListHeading = LayoutInflater.Inflate(Resource.Layout.adResultsListHeader, null);
            m_resultsListFooter = LayoutInflater.Inflate(Resource.Layout.adResultsListFooter, null);

            // Header and footer must be added before the adapter is set below. Because of the
            // header, result positions are shifted by one in SearchResultClicked.
            m_searchResultListView.AddHeaderView(m_resultsListHeading);
            m_searchResultListView.AddFooterView(m_resultsListFooter);

            m_makeGridView = m_searchResultListView.FindViewById<GridView>(Resource.Id.refineSearchMakeGridView);
            // The summary card, selection cards, tabs and sort spinner all live in the list
            // header, so they are found through it and not through the activity.
            m_modelListview = m_resultsListHeading.FindViewById<ListView>(Resource.Id.refineSearchModelListView);
            m_priceListview = m_resultsListHeading.FindViewById<ListView>(Resource.Id.refineSearchPriceListView);

            m_makeDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesMakeDetails);
            m_modelDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesModelDetails);
            m_modelGroupDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesModelGroupDetails);
            m_priceDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesPriceDetails);
            m_regionDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesRegionDetails);
            m_cityDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesCityDetails);
            m_yearFromDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesYearFromDetails);
            m_yearToDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesYearToDetails);
            m_mileageDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesMileageDetails);
            m_bodyTypeDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesBodyTypeDetails);
            m_colourDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesColourDetails);
            m_fuelTypeDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesFuelTypeDetails);
            m_transmissionDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesTransmissionDetails);
            m_drivetrainDetails = m_resultsListHeading.FindViewById<TextView>(Resource.Id.selectedValuesDrivetrainDetails);
            m_makeIcon = m_resultsListHeading.FindViewById<ImageView>(Resource.Id.selectedValuesMakeIcon);

            m_selectedValuesCard = m_resultsListHeading.FindViewById<CardView>(Resource.Id.refineSearchInfoCard);
            m_makeSelectionCard = m_resultsListHeading.FindViewById<CardView>(Resource.Id.refineSearchMakeCard);
            m_modelSelectionCard = m_resultsListHeading.FindViewById<CardView>(Resource.Id.refineSearchModelCard);
            m_priceSelectionCard = m_resultsListHeading.FindViewById<CardView>(Resource.Id.refineSearchPriceCard);
            m_refineCard = m_resultsListHeading.FindViewById<CardView>(Resource.Id.refineSearchRefineCard);
            m_refineCardLayout = m_resultsListHeading.FindViewById<RelativeLayout>(Resource.Id.refineSearchRefineCardLayout);
            m_makeMoreView = m_resultsListHeading.FindViewById<RelativeLayout>(Resource.Id.refineSearchMakeBottomView);
            m_makeMoreDropDownArrow = m_resultsListHeading.FindViewById<ImageView>(Resource.Id.refineSearchMakeBottomViewArrow);

            m_carsTab = m_resultsListHeading.FindViewById<TextView>(Resource.Id.refineSearchCarCategory);
            m_bikesTab = m_resultsListHeading.FindViewById<TextView>(Resource.Id.refineSearchBikesCategory);
            m_sparesTab = m_resultsListHeading.FindViewById<TextView>(Resource.Id.refineSearchSparesCategory);

            m_carsTabIndicator = m_resultsListHeading.FindViewById<View>(Resource.Id.refineSearchCarCategoryIndicator);
            m_bikesTabIndicator = m_resultsListHeading.FindViewById<View>(Resource.Id.refineSearchBikesCategoryIndicator);
            m_sparesTabIndicator = m_resultsListHeading.FindViewById<View>(Resource.Id.refineSearchSparesCategoryIndicator);

            m_selectedValuesTableLayout = m_resultsListHeading.FindViewById<TableLayout>(Resource.Id.selectedValuesTable);
            m_makeRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesMakeRow);
            m_modelRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesModelRow);
            m_modelDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesModelDivider);
            m_modelGroupRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesModelGroupRow);
            m_modelGroupDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesModelGroupDivider);
            m_priceRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesPriceRow);
            m_priceDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesPriceDivider);
            m_regionRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesRegionRow);
            m_regionDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesRegionDivider);
            m_cityRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesCityRow);
            m_cityDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesCityDivider);
            m_yearFromRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesYearFromRow);
            m_yearFromDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesYearFromDivider);
            m_yearToRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesYearToRow);
            m_yearToDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesYearToDivider);
            m_mileageRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesMileageRow);
            m_mileageDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesMileageDivider);
            m_bodyTypeRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesBodyTypeRow);
            m_bodyTypeDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesBodyTypeDivider);
            m_colourRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesColourRow);
            m_colourDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesColourDivider);
            m_fuelTypeRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesFuelTypeRow);
            m_fuelTypeDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesFuelTypeDivider);
            m_transmissionRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesTransmissionRow);
            m_transmissionDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesTransmissionDivider);
            m_drivetrainRow = m_resultsListHeading.FindViewById<TableRow>(Resource.Id.selectedValuesDrivetrainRow);
            m_drivetrainDivider = m_resultsListHeading.FindViewById<View>(Resource.Id.selectedValuesDrivetrainDivider);

            m_makeRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesMakeCloseIcon);
            m_modelRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesModelCloseIcon);
            m_modelGroupRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesModelGroupCloseIcon);
            m_priceRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesPriceCloseIcon);
            m_regionRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesRegionCloseIcon);
            m_cityRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesCityCloseIcon);
            m_yearFromRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesYearFromCloseIcon);
            m_yearToRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesYearToCloseIcon);
            m_mileageRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesMileageCloseIcon);
            m_bodyTypeRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesBodyTypeCloseIcon);
            m_colourRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesColourCloseIcon);
            m_fuelTypeRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesFuelTypeCloseIcon);
            m_transmissionRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesTransmissionCloseIcon);
            m_drivetrainRowCloseIcon = m_resultsListHeading.FindViewById<LinearLayout>(Resource.Id.selectedValuesDrivetrainCloseIcon);

            m_refineImage = m_resultsListHeading.FindViewById<ImageView>(Resource.Id.refineSearchRefineImage);
            m_alertFab = FindViewById<FloatingActionButton>(Resource.Id.alertFab);
            m_sortSpinner = m_resultsListHeading.FindViewById<AppCompatSpinner>(Resource.Id.refineSearchSortOptions);
            m_clearAllCard = m_resultsListHeading.FindViewById<CardView>(Resource.Id.refineSearchClearAllCard);
            m_clearAllImage = m_resultsListHeading.FindViewById<ImageView>(Resource.Id.refineSearchClearAllImage);

            // The ads-found label and the three tab titles share one Roboto Medium typeface loaded
            // from the app's assets.
            TextView adsFoundTextView = FindViewById<TextView>(Resource.Id.refineSearchSelectedValuesAdsFoundTextView);
            Typeface robotoMedium = Typeface.CreateFromAsset(Assets, "fonts/Roboto-Medium.ttf");
            adsFoundTextView.Typeface = robotoMedium;
            m_carsTab.Typeface = robotoMedium;
            m_bikesTab.Typeface = robotoMedium;
            m_sparesTab.Typeface = robotoMedium;

            // Tints the drop-down arrow of the "more makes" view primary blue with SrcIn, which
            // keeps the image's shape and replaces its colour.
            m_makeMoreDropDownArrow.SetColorFilter(AndroidUtilities.GetColor(this, Resource.Color.primary_blue), PorterDuff.Mode.SrcIn);

            m_progressBar = FindViewById<ProgressBar>(Resource.Id.refineSearchProgressBar);
            // The indeterminate spinner is tinted with Multiply, which combines its drawable's own
            // colours with the light accent blue.
            m_progressBar.Indeterminate = true;
            m_progressBar.IndeterminateDrawable.SetColorFilter(AndroidUtilities.GetColor(this, Resource.Color.accent_blue_light), PorterDuff.Mode.Multiply);

            m_sparesListview = FindViewById<ListView>(Resource.Id.spareResultsList);

            // The launch flags all default to false, so a plain start of the screen shows no
            // dialogs and starts no logout.
            bool firstAppVisit = AndroidUtilities.GetIsFirstAppVisit(this);
            bool fromSplash = Intent.GetBooleanExtra("fromSplash", false);
            bool loginExpired = Intent.GetBooleanExtra("loginExpired", false);
            bool passwordChanged = Intent.GetBooleanExtra("passwordChanged", false);
            // The public/private choice appears only on a first visit that came straight from the
            // splash screen. Either choice clears the first-visit flag, so it is shown once.
            if (firstAppVisit & fromSplash)
            {
                CreatePublicPrivateSplitAlertScreen();
            }

            // If both flags are set, the expired-login message wins: message is the expiry text
            // and header stays null, so no title is set.
            if (loginExpired || passwordChanged)
            {
                string header = null;
                string message;
                if (loginExpired)
                {
                    message =
    "You have been logged out as a safety mechanism.\nThis will happen once a week.\nWould you like to Login again?";
                }
                else
                {
                    header = "Password changed";
                    message = "This account's password has recently been changed.\nWould you like to Login again?";
                }

                // Not cancellable, so the user must press a button. Cancel only closes the dialog;
                // Login opens LoginScreen with fromInitialStartup and finishes this activity.
                AlertDialog.Builder goToLogin = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogStyle);
                goToLogin.SetCancelable(false);
                if (!string.IsNullOrWhiteSpace(header))
                    goToLogin.SetTitle(header);
                goToLogin.SetMessage(message);
                goToLogin.SetNegativeButton("Cancel", delegate { });
                goToLogin.SetPositiveButton("Login", delegate
                {
                    Intent loginIntent = new Intent(this, typeof(LoginScreen));
                    loginIntent.PutExtra("fromInitialStartup", true);
                    StartActivity(loginIntent);
                    Finish();
                });
                goToLogin.Show();
            }

            // A logout request connects a Google API client with the Plus API and this activity as
            // its callbacks. OnConnected or OnConnectionFailed later hides the progress dialog
            // shown here and shows the logged-out toast.
            bool logoutOnConnected = Intent.GetBooleanExtra("logout", false);
            if (logoutOnConnected)
            {
                m_mainProgressDialog.Show();
                m_googleApiClient = new GoogleApiClient.Builder(this)
                    .AddConnectionCallbacks(this)
                    .AddOnConnectionFailedListener(this)
                    .AddApi(PlusClass.API)
                    .AddScope(new Android.Gms.Common.Apis.Scope("profile"))
                    .Build();
                m_googleApiClient.Connect();
            }

            // Lets the screen that started this one ask for the feedback popup; OnActivityResult
            // does the same for results coming back.
            bool displayFeedbackPopup = Intent.GetBooleanExtra("displayFeedbackPopup", false);
            if (displayFeedbackPopup)
            {
                CreateFeedBackPopup();
            }

            // Load-more spinner in the footer, shown by LoadMoreSearchResults while a bigger page
            // is fetched.
            m_loadMoreProgressBar = m_resultsListFooter.FindViewById<LinearLayout>(Resource.Id.searchResultLoadMoreContainer);
            m_clearAllCard.Click += ClearSearch;

            m_searchSortingBar = FindViewById<RelativeLayout>(Resource.Id.searchScreenSortingBar);

            // Configure Quick Navigation
            m_quickNavigationView = FindViewById<CardView>(Resource.Id.searchScreenQuickNavigationView);
            // Tapping the quick navigation bar scrolls back to the criteria card and hides the
            // bar.
            m_quickNavigationView.Click += ClickedOnCriteriaSummary;
            m_quickNavigationFirstValue = FindViewById<TextView>(Resource.Id.searchScreenQuickNavigationFirstValue);
            m_quickNavigationSecondValue = FindViewById<TextView>(Resource.Id.searchScreenQuickNavigationSecondValue);
            m_quickNavigationSecondValueDivider = FindViewById<View>(Resource.Id.searchScreenQuickNavigationSecondValueDivider);
            m_quickNavigationThirdValue = FindViewById<TextView>(Resource.Id.searchScreenQuickNavigationThirdValue);
            m_quickNavigationThirdValueDivider = FindViewById<View>(Resource.Id.searchScreenQuickNavigationThirdValueDivider);

            // Controller created here; none of this screen's methods call it.
            m_advertController = new AdvertController();

            m_adList = new List<AdvertResponse>();
            // The listener keeps a reference to this screen. It calls LoadMoreSearchResults near
            // the end of the list and updates the bottom bar, FAB and quick navigation on each
            // scroll direction.
            m_loadMoreResultsListener = new LoadMoreResultsListener(this);

            m_searchResultListView.SetOnScrollListener(m_loadMoreResultsListener);
            // Starts false so that the first page load is allowed.
            m_endOfResultsReached = false;

            // The adapter starts on the same empty list instance; later searches pass new lists to
            // it through UpdateList.
            m_listSearchAdapter = new SearchResultAdapter(this, m_adList, Resource.Color.primary_blue_22);
            m_searchResultListView.Adapter = m_listSearchAdapter;

            // Seven entries, with Price, Year and Mileage each listed twice. SortOptionSelected
            // receives the position, so positions 1 and 2 are two different price sorts.
            m_sortingOptions = new List<string>();
            m_sortingOptions.Add("Newest");
            m_sortingOptions.Add("Price");
            m_sortingOptions.Add("Price");
            m_sortingOptions.Add("Year");
            m_sortingOptions.Add("Year");
            m_sortingOptions.Add("Mileage");
            m_sortingOptions.Add("Mileage");

            // Runs in parallel to m_sortingOptions. Entry 0 (Newest) gets 0 and the repeated
            // entries alternate down and up arrows, so position 3 is Year with the down arrow and
            // 4 is Year with the up arrow.
            List<int> firstItemsArrowList = new List<int>();
            firstItemsArrowList.Add(0);
            firstItemsArrowList.Add(Resource.Mipmap.downarrow_blue);
            firstItemsArrowList.Add(Resource.Mipmap.uparrow_blue);
            firstItemsArrowList.Add(Resource.Mipmap.downarrow_blue);
            firstItemsArrowList.Add(Resource.Mipmap.uparrow_blue);
            firstItemsArrowList.Add(Resource.Mipmap.downarrow_blue);
            firstItemsArrowList.Add(Resource.Mipmap.uparrow_blue);

            AdStatusSpinnerAdapter sortSpinnerAdapter = new AdStatusSpinnerAdapter(this, m_sortingOptions, firstItemsArrowList,
                Resource.Layout.adScreen_statusSpinnerItem, Resource.Layout.support_simple_spinner_dropdown_item_black);
            m_sortSpinner.Adapter = sortSpinnerAdapter;
            // Detached and reattached around changes made in code in ResetToOriginalView and
            // InitialSearchForAdverts, so those changes do not start a search.
            m_sortSpinner.ItemSelected += SortSpinnerClicked;

            // Configure Refine Card
            m_refineCard.Click += RefineCardClicked;

            // Configure ListView and Gridview onclick events
            m_makeGridView.ItemClick += MakeClicked;
            // The model and price lists get their own handlers. Their positions index m_modelList
            // and m_priceList, which have no header offset.
            m_modelListview.ItemClick += ModelClicked;
            m_priceListview.ItemClick += PriceClicked;

            // Configure Row click events
            m_makeMoreView.Click += RowClicked;
            // Each row's Tag names the aggregate RowClicked loads and becomes the dialog heading;
            // the "more makes" view uses the same handler.
            m_makeRow.Click += RowClicked;
            m_modelRow.Click += RowClicked;
            m_modelGroupRow.Click += RowClicked;
            m_regionRow.Click += RowClicked;
            m_cityRow.Click += RowClicked;
            m_priceRow.Click += RowClicked;
            m_yearFromRow.Click += RowClicked;
            m_yearToRow.Click += RowClicked;
            m_mileageRow.Click += RowClicked;
            m_bodyTypeRow.Click += RowClicked;
            m_colourRow.Click += RowClicked;
            m_fuelTypeRow.Click += RowClicked;
            m_transmissionRow.Click += RowClicked;
            m_drivetrainRow.Click += RowClicked;

            // Configure Row close icon events
            m_makeRowCloseIcon.Click += CloseRowClicked;
            // CloseRowClicked uses the sender's Id to decide which criterion goes back to Any.
            m_modelRowCloseIcon.Click += CloseRowClicked;
            m_modelGroupRowCloseIcon.Click += CloseRowClicked;
            m_priceRowCloseIcon.Click += CloseRowClicked;
            m_regionRowCloseIcon.Click += CloseRowClicked;
            m_cityRowCloseIcon.Click += CloseRowClicked;
            m_yearFromRowCloseIcon.Click += CloseRowClicked;
            m_yearToRowCloseIcon.Click += CloseRowClicked;
            m_mileageRowCloseIcon.Click += CloseRowClicked;
            m_bodyTypeRowCloseIcon.Click += CloseRowClicked;
            m_colourRowCloseIcon.Click += CloseRowClicked;
            m_fuelTypeRowCloseIcon.Click += CloseRowClicked;
            m_transmissionRowCloseIcon.Click += CloseRowClicked;
            m_drivetrainRowCloseIcon.Click += CloseRowClicked;

            // Configure search click event
            m_searchResultListView.ItemClick += SearchResultClicked;

            // Configure Cars Tab click event
            m_carsTab.Click += TabClicked;
            // All three tabs share TabClicked, which uses the clicked view's Id to choose what to
            // load.
            m_bikesTab.Click += TabClicked;
            m_sparesTab.Click += TabClicked;

            // Configure Alert FAB
            m_alertFab.Click += AlertFabClicked;

            // Builder for the shared selection dialog; cancelable, so a tap outside it or the back
            // key closes it and runs the dismiss handler below.
            m_builder = new AlertDialog.Builder(this, Resource.Style.DialogTheme);
            m_builder.SetCancelable(true);

            // One inflated dialog view holds the heading and the list. Both are reused for every
            // selection by changing the heading text and the adapter's list.
            View dialogView = LayoutInflater.From(this).Inflate(Resource.Layout.contextual_alert_dialog, null);
            m_builder.SetView(dialogView);

            m_contextualAlertDialogHeadingView = dialogView.FindViewById<TextView>(Resource.Id.contextDialogHeadingView);
            // Cancel only hides the main progress dialog; closing the dialog then runs the same
            // dismiss cleanup as any other close.
            m_builder.SetNegativeButton("cancel", delegate { m_mainProgressDialog.Hide(); });
            m_selectionDialogListView = dialogView.FindViewById<ListView>(Resource.Id.contextDialogListView);

            // This empty list is captured by the dismiss handler below and passed to UpdateList to
            // blank the dialog between uses.
            List<ListItem> emptyList = new List<ListItem>();
            m_listAdapter = new ListAdapter(this, emptyList);
            m_selectionDialogListView.Adapter = m_listAdapter;

            // The dialog is created once and shown again for every row, refine or make choice.
            // Show and Hide reuse it, and Dismiss runs the cleanup below.
            m_selectionDialog = m_builder.Create();
            m_selectionDialog.DismissEvent += delegate
            {
                // When the user is done selecting, unsubscribe the two listItem events and hide the progress dialog
                m_selectionDialogListView.ItemClick -= SelectCategory;
                m_selectionDialogListView.ItemClick -= SelectListItem;
                var clickListener = m_selectionDialogListView.OnItemClickListener;
                m_mainProgressDialog.Hide();

                // To fix the image flicker bug we need to clear the currently shown items so we don't see the loading flicker in
                // the contextual alert the next time it is opened
                m_listAdapter.UpdateList(emptyList);

                // Once completed selecting the price the user needs to know we have addded 3 price selects behind the scenes, therefore
                // move the listview to the top to ensure they see the result
                if (PriceSelectionCardVisible)
                {
                    // While the price card is visible, each close of the dialog fetches the price
                    // aggregate again on a worker thread, puts Any at index 0, rebinds the price
                    // list and sets its height to the new row count.
                    m_mainProgressDialog.Show();
                    Task.Factory.StartNew(() =>
                    {
                        m_priceList = m_refineSearchPresenter.GetAggregateList("Price");
                        if (m_priceList != null)
                        {
                            m_priceList.Insert(0, new ListItem("Any", 0));
                        }
                    }).ContinueWith((t) =>
                    {
                        if (m_mainProgressDialog.IsShowing)
                        {
                            m_mainProgressDialog.Dismiss();
                        }
                        // A null list means the fetch failed. Internetdropped handles it and the
                        // old price adapter stays bound.
                        if (m_priceList == null)
                        {
                            Internetdropped(true);
                            return;
                        }
                        m_priceListview.Adapter = new ListAdapter(this, m_priceList);
                        m_priceListview = SetListViewHeightBasedOnChildren(m_priceListview);
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }
            };
        }

        /// <summary>
        /// The presenter is created only on the first resume, so returning from another screen,
        /// such as an advert opened from the results, keeps the current criteria and results.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (m_refineSearchPresenter == null)
            {
                m_refineSearchPresenter = new RefineSearchPresenter(this);
                // PopulateMakeGrid only starts a background fetch, so ClearAll and
                // ResetToOriginalView run before the makes arrive. A search handed over from the
                // alert screen is applied later, in that fetch's continuation, after this reset.
                m_refineSearchPresenter.Init();
                PopulateMakeGrid(true);
                m_refineSearchPresenter.ClearAll();
                ResetToOriginalView();
            }
        }

        /// <summary>
        /// Loads the make aggregate for the current portal on a worker thread and binds the top
        /// nine makes to the grid. initialPopulate is true only from OnResume: it shows the main
        /// progress dialog, sizes the grid as three columns and applies a saved alert's search.
        /// False comes from TabClicked and removes the dimmed look that TabClicked set.
        /// </summary>
        private void PopulateMakeGrid(bool initialPopulate)
        {
            if (initialPopulate)
            {
                m_mainProgressDialog.Show();
            }

            Task.Factory.StartNew(() =>
            {
                // Both lists are written on the worker thread and read in the continuation, which
                // runs after this task finishes.
                m_fullMakeList = m_refineSearchPresenter.GetAggregateList("make");
                m_topMakeList = m_refineSearchPresenter.GetTopItemsFromList(m_fullMakeList, 9);
            }).ContinueWith((t) =>
            {
                if (initialPopulate)
                {
                    if (m_mainProgressDialog != null)
                        m_mainProgressDialog.Dismiss();
                }
                // A list that holds only Any counts as no data: a single entry ["Any"] still goes
                // to Internetdropped and leaves the grid unbound.
                if (m_fullMakeList == null || m_fullMakeList.Count == 0 ||
                    (m_fullMakeList.Count == 1 && m_fullMakeList[0].n.Equals("Any")))
                {
                    Internetdropped(true);
                    return;
                }

                m_makeGridView.Adapter = new RefineSearchMakeAdapter(this, m_topMakeList);
                if (initialPopulate)
                {
                    // Nine top makes in three columns give three rows of height; seven would also
                    // round up to three.
                    SetGridViewHeightBasedOnChildren(m_makeGridView, 3);
                    // The saved alert arrives as JSON in the selectedAlert extra and is turned
                    // back into a SubscriptionResponse. The presenter fills its criteria from it,
                    // the search runs and the selection cards are hidden so that the results are
                    // in view.
                    fromAlertScreen = Intent.GetBooleanExtra("fromAlertScreen", false);
                    if (fromAlertScreen)
                    {
                        string selectedAlertJson = Intent.GetStringExtra("selectedAlert");
                        SubscriptionResponse selectedAlert = JsonConvert.DeserializeObject<SubscriptionResponse>(selectedAlertJson);
                        m_refineSearchPresenter.PopulateSearchFromAlert(selectedAlert);
                        InitialSearchForAdverts(true);
                        m_refineSearchPresenter.HideSelectionCards();
                    }
                }
                else
                {
                    // Undoes the dimmed background and spinner that TabClicked set before
                    // reloading the makes.
                    m_makeGridView.SetBackgroundColor(AndroidUtilities.GetColor(this, Resource.Color.background_white));
                    m_progressBar.Visibility = ViewStates.Gone;
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
           
        }

        /// <summary>
        /// Builds and shows the first-visit dialog. Each option dismisses it through
        /// m_privatePublicSplitDialog, which is assigned before Show, so the field is set before a
        /// tap can reach the handlers.
        /// </summary>
        private void CreatePublicPrivateSplitAlertScreen()
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetCancelable(true);

            View v = LayoutInflater.From(this).Inflate(Resource.Layout.public_private_alert_dialog, null);
            builder.SetView(v);

            LinearLayout privateOptionLayout = v.FindViewById<LinearLayout>(Resource.Id.publicOrPrivatePrivateLayout);
            LinearLayout publicOptionLayout = v.FindViewById<LinearLayout>(Resource.Id.publicOrPrivatePublicLayout);

            // The private option leads to login: it opens LoginScreen with fromInitialStartup and
            // finishes this screen. The public option only closes the dialog.
            privateOptionLayout.Click += delegate
            {
                m_privatePublicSplitDialog.Dismiss();
                AndroidUtilities.SetFirstAppVisit(this, false);
                Intent i = new Intent(this, typeof(LoginScreen));
                i.PutExtra("fromInitialStartup", true);
                StartActivity(i);
                Finish();
            };

            publicOptionLayout.Click += delegate
            {
                m_privatePublicSplitDialog.Dismiss();
                AndroidUtilities.SetFirstAppVisit(this, false);
            };

            m_privatePublicSplitDialog = builder.Create();
            m_privatePublicSplitDialog.Show();
        }

        /// <summary>
        /// Close icons are LinearLayouts, so the cast matches the views wired in OnCreate. An Id
        /// outside the switch changes no criterion but still reaches the count check below.
        /// </summary>
        void CloseRowClicked(object sender, EventArgs e)
        {
            LinearLayout clickedRow = (LinearLayout)sender;
            switch (clickedRow.Id)
            {
                case Resource.Id.selectedValuesMakeCloseIcon:
                    m_refineSearchPresenter.MakeSelected("Any");
                    break;
                case Resource.Id.selectedValuesModelCloseIcon:
                    m_refineSearchPresenter.ModelSelected("Any");
                    break;
                case Resource.Id.selectedValuesModelGroupCloseIcon:
                    m_refineSearchPresenter.ModelGroupSelected("Any");
                    break;
                case Resource.Id.selectedValuesPriceCloseIcon:
                    m_refineSearchPresenter.PriceSelected("Any");
                    break;
                case Resource.Id.selectedValuesRegionCloseIcon:
                    m_refineSearchPresenter.RegionSelected("Any");
                    break;
                case Resource.Id.selectedValuesCityCloseIcon:
                    m_refineSearchPresenter.CitySelected("Any");
                    break;
                case Resource.Id.selectedValuesYearFromCloseIcon:
                    m_refineSearchPresenter.YearFromSelected("Any");
                    break;
                case Resource.Id.selectedValuesYearToCloseIcon:
                    m_refineSearchPresenter.YearToSelected("Any");
                    break;
                case Resource.Id.selectedValuesMileageCloseIcon:
                    m_refineSearchPresenter.MileageSelected("Any");
                    break;
                case Resource.Id.selectedValuesBodyTypeCloseIcon:
                    m_refineSearchPresenter.BodyTypeSelected("Any");
                    break;
                case Resource.Id.selectedValuesColourCloseIcon:
                    m_refineSearchPresenter.ColourSelected("Any");
                    break;
                case Resource.Id.selectedValuesFuelTypeCloseIcon:
                    m_refineSearchPresenter.FuelTypeSelected("Any");
                    break;
                case Resource.Id.selectedValuesTransmissionCloseIcon:
                    m_refineSearchPresenter.TransmissionSelected("Any");
                    break;
                case Resource.Id.selectedValuesDrivetrainCloseIcon:
                    m_refineSearchPresenter.DrivetrainSelected("Any");
                    break;
            }

            // If nothing is selected after the reset, the screen returns to its start state
            // instead of searching with no criteria; otherwise the search reruns and scrolls to
            // the top.
            if (m_refineSearchPresenter.m_selectedCriteria.Count == 0)
            {
                m_refineSearchPresenter.ClearAll();
                ResetToOriginalView();
            }
            else
            {
                InitialSearchForAdverts(true);
            }
        }

        /// <summary>
        /// Switches between the cars, bikes and spares tabs. For every tab it resets the
        /// indicators, dims and empties the make grid, animates the chosen indicator and reloads
        /// the makes with PopulateMakeGrid(false). The spares tab also hides the make views and
        /// loads the spare categories into m_sparesListview.
        /// </summary>
        void TabClicked(object sender, EventArgs e)
        {
            TextView clickedTab = (TextView)sender;
            Color colourChangeTo = AndroidUtilities.GetColor(this, Resource.Color.accent_blue_light);
            Color transparent = Color.Transparent;

            // All three strips are cleared first, so after the animation only the chosen tab is
            // marked.
            m_carsTabIndicator.SetBackgroundColor(transparent);
            m_bikesTabIndicator.SetBackgroundColor(transparent);
            m_sparesTabIndicator.SetBackgroundColor(transparent);

            // Restores the views the spares tab hides, so leaving spares shows the make area and
            // the refine card again.
            m_makeMoreView.Visibility = ViewStates.Visible;
            m_refineCardLayout.Visibility = ViewStates.Visible;
            m_sparesListview.Visibility = ViewStates.Gone;
            m_makeGridView.Visibility = ViewStates.Visible;

            View viewToChange = null;
            switch (clickedTab.Id)
            {
                case Resource.Id.refineSearchCarCategory:
                    // Dropping the results adapter makes the next search build and bind a new one,
                    // which also replaces a SparesAdapter still bound to the list.
                    m_listSearchAdapter = null;
                    viewToChange = m_carsTabIndicator;
                    // The cars tab selects portal 1 and the bikes tab portal 2; the spares tab
                    // leaves the portal unchanged.
                    m_refineSearchPresenter.PortalSelected(1);
                    break;
                case Resource.Id.refineSearchBikesCategory:
                    m_listSearchAdapter = null;
                    m_refineSearchPresenter.PortalSelected(2);
                    viewToChange = m_bikesTabIndicator;
                    break;
                case Resource.Id.refineSearchSparesCategory:
                    viewToChange = m_sparesTabIndicator;
                    m_makeMoreView.Visibility = ViewStates.Gone;
                    m_refineCardLayout.Visibility = ViewStates.Gone;

                    // Spare categories are fetched on a worker thread; the make grid is hidden in
                    // the continuation whether or not any come back.
                    Task.Factory.StartNew(() =>
                    {
                        spareItens = m_refineSearchPresenter.GetSparesAggregate();
                    }).ContinueWith((t) =>
                    {
                        m_makeGridView.Visibility = ViewStates.Gone;

                        if (spareItens == null || spareItens.Count == 0)
                        {
                            Toast.MakeText(this, "There are currently no spares available", ToastLength.Short).Show();
                            return;
                        }

                        m_sparesListview.Adapter = new ListAdapter(this, spareItens);
                        // The spares list gets a fixed height covering all its rows and
                        // SpareComponentClicked as its item handler.
                        m_sparesListview = SetListViewHeightBasedOnChildren(m_sparesListview);
                        m_sparesListview.Visibility = ViewStates.Visible;
                        m_sparesListview.ItemClick += SpareComponentClicked;
                    }, TaskScheduler.FromCurrentSynchronizationContext());

                    break;
            }

            // The grid is dimmed, the spinner shown and the grid emptied at once. The cast relies
            // on PopulateMakeGrid having bound a RefineSearchMakeAdapter, which the first make
            // load in OnResume does.
            m_makeGridView.SetBackgroundColor(AndroidUtilities.GetColor(this, Resource.Color.background_transparancy_85));
            m_progressBar.Visibility = ViewStates.Visible;
            ((RefineSearchMakeAdapter)m_makeGridView.Adapter).UpdateList(new List<ListItem>());
            // ArgbEvaluator blends each colour channel over the 300 ms; without it the two colour
            // ints would be stepped as plain numbers, which does not give the colours in between.
            ObjectAnimator animator = ObjectAnimator.OfInt(viewToChange, "backgroundColor", (int)transparent, (int)colourChangeTo);
            animator.SetDuration(300);
            animator.SetEvaluator(new ArgbEvaluator());
            animator.Start();

            // Reloads makes for every tab, spares included, so the make lists match the portal
            // chosen last.
            PopulateMakeGrid(false);
        }

        /// <summary>
        /// Runs a spare search for the tapped category and shows its results in the main results
        /// list in place of adverts. The position indexes spareItens directly, because the spares
        /// list has no header row.
        /// </summary>
        void SpareComponentClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            ListItem selectedItem = spareItens[e.Position];

            // Hides the make card so that the spare results are near the top of the list.
            m_makeSelectionCard.Visibility = ViewStates.Gone;
            m_mainProgressDialog.Show();

            Task.Factory.StartNew(() =>
            {
                m_spareSearchResults = m_refineSearchPresenter.SearchSpares(selectedItem.n);
            }).ContinueWith((t) =>
            {
                m_mainProgressDialog.Hide();

                if (m_spareSearchResults == null)
                {
                    Internetdropped(true);
                    return;
                }

                // A Total of 1 gives "1 Item Found"; any other count, including 0, gives "Items".
                if (m_spareSearchResults.Total == 1)
                {
                    SupportActionBar.Title = m_spareSearchResults.Total + " Item Found";
                }
                else
                {
                    SupportActionBar.Title = m_spareSearchResults.Total + " Items Found";
                }

                SupportActionBar.SetHomeAsUpIndicator(Resource.Mipmap.arrow_left);
                m_listSpareAdapter = new SparesAdapter(this, m_spareSearchResults.Spares);
                // Spares reuse the main results ListView, so its header and footer stay. Positions
                // keep the one-row offset that SearchResultClicked subtracts.
                m_searchResultListView.Adapter = m_listSpareAdapter;
                m_searchResultListView.Visibility = ViewStates.Visible;

                // From here on, back, the home button and result taps take their spare paths until
                // HandleBackPress clears this flag.
                m_showingSpareResults = true;

                // Scrolls to the top so that the criteria header and the first spares are in view.
                m_searchResultListView.SetSelectionFromTop(0, 0);
            }, TaskScheduler.FromCurrentSynchronizationContext()); ;
        }

        /// <summary>
        /// Scrolls the results list to its header and hides the quick navigation bar straight away,
        /// without waiting for the scroll listener.
        /// </summary>
        void ClickedOnCriteriaSummary(object sender, EventArgs e)
        {
            m_searchResultListView.SetSelectionFromTop(0, 0);
            m_quickNavigationView.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The spinner position, 0 to 6, is passed on as the sort. The list then jumps to position
        /// 1, the first row after the header, 200 px from the top, and InitialSearchForAdverts is
        /// told not to scroll back to the top.
        /// </summary>
        void SortSpinnerClicked(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            Java.Lang.Object spinnerItem = spinner.GetItemAtPosition(e.Position);
            string toInsert = spinnerItem.ToString();

            m_refineSearchPresenter.SortOptionSelected(e.Position);
            m_searchResultListView.SetSelectionFromTop(1, 200);
            InitialSearchForAdverts(false);
        }

        // Do a new make search based on the selected make item
        //Depending if make is null, or any or a new make
        // if null or any, reset all searchCriteria and reset view to original 
        void MakeClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Search, "Tap", "SelectMake");
            // Grid positions index m_topMakeList, the nine makes bound to the grid.
            SearchMakeAndUpdateModelList(e.Position, m_topMakeList);
        }

        /// <summary>
        /// Shared by the make grid and the Make dialog, so list is whichever list the tapped
        /// position belongs to. It records the make, loads its models and reruns the search, or
        /// resets the screen when Any leaves no criteria.
        /// </summary>
        private void SearchMakeAndUpdateModelList(int position, List<ListItem> list)
        {
            // The model list is emptied and shrunk first, so models of the previous make are not
            // shown while the new ones load.
            m_modelList = new List<ListItem>();
            m_modelListview.Adapter = new ListAdapter(this, m_modelList);
            m_modelListview = SetListViewHeightBasedOnChildren(m_modelListview);

            ListItem item = list[position];
            string selectedMake = item.n;

            m_refineSearchPresenter.MakeSelected(selectedMake);

            // Any with other criteria still set does not return here; it falls through to the
            // search below with no make icon or model fetch.
            if (selectedMake.Equals("Any"))
            {
                if (m_refineSearchPresenter.m_selectedCriteria.Count == 0)
                {
                    m_refineSearchPresenter.ClearAll();
                    ResetToOriginalView();
                    if (m_selectionDialog != null)
                    {
                        m_selectionDialog.Dismiss();
                    }
                    return;
                }
            }
            else
            {
                // The logo drawable name is the make in lower case with spaces changed to
                // underscores: "Land Rover" becomes "logo_land_rover". GetIdentifier returns 0
                // when no drawable has that name.
                string normalisedName = selectedMake.Replace(" ", "_");
                normalisedName = normalisedName.ToLower();
                int resourceId = Resources.GetIdentifier("logo_" + normalisedName, "drawable", PackageName);
                m_makeIcon.SetBackgroundResource(resourceId);

                m_mainProgressDialog.Show();

                // RunOnUiThread posts the model fetch from the worker to the UI thread. The
                // continuation reports a null list as a dropped connection, or binds the models
                // and resizes the list.
                Task.Factory.StartNew(() =>
                {
                    RunOnUiThread(() =>
                    {
                        m_modelList = m_refineSearchPresenter.GetAggregateList("Model");
                    });
                }).ContinueWith((t) =>
                {
                    m_mainProgressDialog.Dismiss();

                    if (m_modelList == null)
                    {
                        Internetdropped(true);
                        return;
                    }

                    m_modelListview.Adapter = new ListAdapter(this, m_modelList);
                    m_modelListview = SetListViewHeightBasedOnChildren(m_modelListview);
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }

            // The advert search starts at once for a named make and for Any with criteria left,
            // without waiting for the model list.
            InitialSearchForAdverts(true);
            // Hide keeps the dialog for reuse and does not run the DismissEvent handler set up in
            // OnCreate, while the Any reset path above uses Dismiss, which does.
            if (m_selectionDialog != null)
            {
                m_selectionDialog.Hide();
            }
        }

        /// <summary>
        /// Records the tapped model and reloads prices for it, or resets the screen when Any leaves
        /// no criteria. Like the make handler, it reruns the search in both the named and the Any
        /// case.
        /// </summary>
        void ModelClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Search, "Tap", "SelectModel");
            // Empties the price list and its height first, so prices of the previous model are not
            // shown while the new ones load.
            m_priceList = new List<ListItem>();
            m_priceListview.Adapter = new ListAdapter(this, m_priceList);
            m_priceListview = SetListViewHeightBasedOnChildren(m_priceListview);

            ListItem item = m_modelList[e.Position];
            string selectedModel = item.n;

            m_refineSearchPresenter.ModelSelected(selectedModel);

            if (selectedModel.Equals("Any"))
            {
                m_modelList.RemoveAt(0); //clear ( Any ) after value has been chosen so the other models in the list are always visible
                if (m_refineSearchPresenter.m_selectedCriteria.Count == 0)
                {
                    m_refineSearchPresenter.ClearAll();
                    ResetToOriginalView();
                    if (m_selectionDialog != null)
                    {
                        m_selectionDialog.Hide();
                    }
                    return;
                }
            }
            else
            {
                // Prices are fetched through RunOnUiThread like the models. Any goes at index 0
                // before binding, so a PriceClicked at position 0 clears the price criterion.
                m_mainProgressDialog.Show();

                Task.Factory.StartNew(() =>
                {
                    RunOnUiThread(() =>
                    {
                        m_priceList = m_refineSearchPresenter.GetAggregateList("Price");
                        if (m_priceList != null)
                        {
                            m_priceList.Insert(0, new ListItem("Any", 0));
                        }
                    });
                }).ContinueWith((t) =>
                {
                    m_mainProgressDialog.Dismiss();

                    if (m_priceList == null)
                    {
                        Internetdropped(true);
                        return;
                    }
                    m_priceListview.Adapter = new ListAdapter(this, m_priceList);
                    m_priceListview = SetListViewHeightBasedOnChildren(m_priceListview);
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }

            InitialSearchForAdverts(true);
            if (m_selectionDialog != null)
            {
                m_selectionDialog.Hide();
            }
        }

        void PriceClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Search, "Tap", "SelectPrice");
            // The position indexes m_priceList directly; entry 0 is the Any row when the list was
            // loaded by this screen.
            ListItem item = m_priceList[e.Position];
            string selectedPrice = item.n;

            m_refineSearchPresenter.PriceSelected(selectedPrice);

            // Any clears the price. With no criteria left the screen resets; otherwise the search
            // reruns without price.
            if (selectedPrice.Equals("Any"))
            {
                if (m_refineSearchPresenter.m_selectedCriteria.Count == 0)
                {
                    m_refineSearchPresenter.ClearAll();
                    ResetToOriginalView();
                    if (m_selectionDialog != null)
                    {
                        m_selectionDialog.Hide();
                    }
                    return;
                }
            }

            InitialSearchForAdverts(true);
            if (m_selectionDialog != null)
            {
                m_selectionDialog.Hide();
            }
        }

        /// <summary>
        /// Opens the selection dialog for a summary row or the "more makes" view. The row's Tag
        /// names the aggregate to fetch on a worker thread and becomes the dialog heading, which
        /// SelectListItem later uses to route the chosen value.
        /// </summary>
        void RowClicked(object sender, EventArgs e)
        {
            m_mainProgressDialog.Show();
            // Stored in a field because the continuation reads the row again after the fetch.
            m_selectedRow = (View)sender;
            string selectedRowName = m_selectedRow.Tag.ToString();
            Task.Factory.StartNew(() =>
            {
                m_selectionDialogList = m_refineSearchPresenter.GetAggregateList(selectedRowName);
            }).ContinueWith((t) =>
            {
                if (m_selectionDialogList == null)
                {
                    Internetdropped(true);
                    return;
                }

                // Every row except the "more makes" view gets Any at index 0, so its first dialog
                // entry clears that criterion. The make list is shown as fetched, and the tap is
                // counted in analytics.
                if (m_selectedRow.Id != Resource.Id.refineSearchMakeBottomView)
                {
                    m_selectionDialogList.Insert(0, new ListItem("Any", 0));
                }
                else
                {
                    GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Search, "Tap", "MoreOptions");
                }

                // SelectListItem is attached only after the list is shown, and it detaches itself
                // on its first tap, so each opening of the dialog handles one value.
                CreateAlertScreen(m_selectionDialogList, m_selectedRow.Tag.ToString());
                m_selectionDialogListView.ItemClick += SelectListItem;
                m_mainProgressDialog.Hide();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Opens the two-step refine flow: first a list of categories, then, through
        /// SelectCategory, the values for the chosen category.
        /// </summary>
        void RefineCardClicked(object sender, EventArgs e)
        {
            m_mainProgressDialog.Show();
            AndroidUtilities.PlaySound(this, Resource.Raw.refine_search_open_mouse_click_wav);
            GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Search, "Tap", "RefineSearch");

            Task.Factory.StartNew(() =>
            {
                RunOnUiThread(() =>
                {
                    // The refine list is built through RunOnUiThread from the worker, like the
                    // model and price fetches.
                    m_refineList = m_refineSearchPresenter.PopulateRefineList();
                });
            }).ContinueWith((t) =>
            {
                CreateAlertScreen(m_refineList, "Refine");
                // SelectListItem is removed in case it is still attached from an earlier dialog,
                // so the first tap here goes only to SelectCategory.
                m_selectionDialogListView.ItemClick -= SelectListItem;
                m_selectionDialogListView.ItemClick += SelectCategory;
                m_mainProgressDialog.Hide();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Shows the shared dialog with the given heading and rows. A null or empty list stops here
        /// only when the device is offline; when online, the dialog opens with whatever list it was
        /// given.
        /// </summary>
        public void CreateAlertScreen(List<ListItem> listItems, string heading)
        {
            if (listItems == null || listItems.Count == 0)
            {
                if (!IsConnectedToInternet())
                {
                    Internetdropped(true);
                    return;
                }
            }

            m_contextualAlertDialogHeadingView.Text = heading;
            m_listAdapter.UpdateList(listItems);
            m_selectionDialog.Show();
        }

        /// <summary>
        /// Second step of the refine flow, run on the UI thread. The tapped category name is both
        /// the aggregate to fetch and the new heading. Unlike RowClicked, no Any entry is added,
        /// and SelectListItem takes over the next tap.
        /// </summary>
        private void SelectCategory(object sender, AdapterView.ItemClickEventArgs e)
        {
            ListItem item = m_refineList[e.Position];
            string categoryName = item.n;
            m_selectionDialogList = m_refineSearchPresenter.GetAggregateList(categoryName);

            if (m_selectionDialogList == null)
            {
                Internetdropped(true);
                return;
            }

            m_contextualAlertDialogHeadingView.Text = categoryName;
            m_listAdapter.UpdateList(m_selectionDialogList);

            // The dialog stays open; only its heading, rows and click handler change for the value
            // step.
            m_selectionDialogListView.ItemClick -= SelectCategory;
            m_selectionDialogListView.ItemClick += SelectListItem;
        }

        /// <summary>
        /// Applies the value tapped in the selection dialog to the criterion named by the dialog
        /// heading, then resets or searches. It detaches itself first, so further taps in the same
        /// dialog are not handled until a new flow attaches it again.
        /// </summary>
        private void SelectListItem(object sender, AdapterView.ItemClickEventArgs e)
        {
            m_selectionDialogListView.ItemClick -= SelectListItem;
            m_mainProgressDialog.Hide();
            ListItem item = m_selectionDialogList[e.Position];
            string selectedItemName = item.n;
            string header = m_contextualAlertDialogHeadingView.Text;

            // Make, Model and Price are matched with exact case and handed to their own handlers,
            // which index the same position in the dialog's list.
            if (header == "Make")
            {
                SearchMakeAndUpdateModelList(e.Position, m_selectionDialogList);
                return;
            }

            if (header == "Model")
            {
                // The dialog's list becomes m_modelList so that ModelClicked's e.Position indexes
                // the list the user tapped, not the model list in the header.
                m_modelList = m_selectionDialogList;
                ModelClicked(sender, e);
                return;
            }

            if (header == "Price")
            {
                // Same hand-over for prices: PriceClicked indexes m_priceList with the dialog
                // position.
                m_priceList = m_selectionDialogList;
                PriceClicked(sender, e);
                return;
            }

            // The other headings are compared in lower case, so "Body Type" and "body type" both
            // match. A heading outside the switch changes nothing but still reaches the search
            // below.
            switch (header.ToLower())
            {
                case "model group":
                    m_refineSearchPresenter.ModelGroupSelected(selectedItemName);
                    break;
                case "region":
                    m_refineSearchPresenter.RegionSelected(selectedItemName);
                    break;
                case "city":
                    m_refineSearchPresenter.CitySelected(selectedItemName);
                    break;
                case "year from":
                    m_refineSearchPresenter.YearFromSelected(selectedItemName);
                    break;
                case "year to":
                    m_refineSearchPresenter.YearToSelected(selectedItemName);
                    break;
                case "max mileage":
                    m_refineSearchPresenter.MileageSelected(selectedItemName);
                    break;
                case "body type":
                    m_refineSearchPresenter.BodyTypeSelected(selectedItemName);
                    break;
                case "colour":
                    m_refineSearchPresenter.ColourSelected(selectedItemName);
                    break;
                case "fuel type":
                    m_refineSearchPresenter.FuelTypeSelected(selectedItemName);
                    break;
                case "transmission":
                    m_refineSearchPresenter.TransmissionSelected(selectedItemName);
                    break;
                case "drivetrain":
                    m_refineSearchPresenter.DrivetrainSelected(selectedItemName);
                    break;
            }

            // When the chosen value was Any and it was the only criterion, the screen resets
            // instead of searching.
            if (m_refineSearchPresenter.m_selectedCriteria.Count == 0)
            {
                m_refineSearchPresenter.ClearAll();
                ResetToOriginalView();
                if (m_selectionDialog != null)
                {
                    m_selectionDialog.Hide();
                }
                return;
            }

            InitialSearchForAdverts(true);
            if (m_selectionDialog != null)
            {
                m_selectionDialog.Hide();
            }
        }

        /// <summary>
        /// Builds and shows the create-alert dialog. It fills the heading from the presenter, fills
        /// the email from the stored user, offers frequency choices, and on Get Alerted validates
        /// the email and creates the alert on a worker thread.
        /// </summary>
        void AlertFabClicked(object sender, EventArgs e)
        {
            GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Search, "Tap", "AlertBtn");

            // m_builder is replaced with a default-themed builder. The selection dialog built from
            // the old builder in OnCreate keeps its own view.
            m_builder = new AlertDialog.Builder(this);
            m_builder.SetCancelable(true);

            View v = LayoutInflater.From(this).Inflate(Resource.Layout.create_alert_confirmation_dialog, null);
            m_builder.SetView(v);

            AppCompatSpinner spinner = v.FindViewById<AppCompatSpinner>(Resource.Id.createAlert_sendAlertsSpinner);
            TextView alertHeading = v.FindViewById<TextView>(Resource.Id.createAlert_alertHeading);
            TextView alertEmail = v.FindViewById<TextView>(Resource.Id.createAlert_alertEmail);
            TextView cancel = v.FindViewById<TextView>(Resource.Id.createAlert_cancel);
            TextView getAlerted = v.FindViewById<TextView>(Resource.Id.createAlert_getAlertedBtn);

            alertHeading.Text = m_refineSearchPresenter.BuildHeadingForAlertCreationDialog();

            // The email is prefilled from the locally stored user when there is one; otherwise the
            // field starts as the layout sets it.
            DBUserController userTableController = new DBUserController();
            User user = userTableController.RetrieveUserTable();
            if (user != null)
            {
                alertEmail.Text = user.Email;
            }

            // Cancel closes the dialog through m_contextualAlertDialog, which is assigned at the
            // end of this method, before the dialog is shown.
            cancel.Click += delegate
            {
                GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Search, "AlertBtn", "Cancel");
                m_contextualAlertDialog.Dismiss();
            };

            getAlerted.Click += delegate
            {
                AndroidUtilities.PlaySound(this, Resource.Raw.swipe_mouse_release_online_audio_converter_com);

                // Android's EmailAddress pattern must match the whole text, so an empty field also
                // fails and only shows the toast.
                if (!Android.Util.Patterns.EmailAddress.Matcher(alertEmail.Text).Matches())
                {
                    Toast.MakeText(this, "Not a valid email address", ToastLength.Short).Show();
                    return;
                }

                GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Search, "AlertBtn", "GetAlerted");
                m_mainProgressDialog.Show();

                // A local flag carries the worker's result to the continuation; it stays false if
                // CreateContextualAlert returns false.
                bool alertCreated = false;
                Task.Factory.StartNew(() =>
                {
                    alertCreated = m_refineSearchPresenter.CreateContextualAlert(spinner.SelectedItem.ToString(), alertEmail.Text);
                }).ContinueWith((t) =>
                {
                    if (m_mainProgressDialog != null)
                    {
                        m_mainProgressDialog.Hide();
                    }

                    if (!alertCreated)
                    {
                        Toast.MakeText(this, "Failed to create an alert", ToastLength.Short).Show();
                        return;
                    }

                    // After an alert is created for this search, the FAB is hidden so that the
                    // same search is not offered again; the next InitialSearchForAdverts shows it
                    // again.
                    m_alertFab.Visibility = ViewStates.Gone;

                    // When a user clicks to create an alert set the text with a checkmark,
                    //otherwise a crash happens when trying save the state when the phone is rotated
                    m_contextualAlertDialog.SetContentView(Resource.Layout.contextual_alert_dialog_success);
                    ImageView searchScreenImage = m_contextualAlertDialog.FindViewById<ImageView>(Resource.Id.alertSendSuccess_searchScreenShow);
                    searchScreenImage.SetColorFilter(AndroidUtilities.GetColor(this, Resource.Color.background_transparancy_85), PorterDuff.Mode.SrcIn);
                    Button viewMyAlertsButton = m_contextualAlertDialog.FindViewById<Button>(Resource.Id.alertSendSuccess_viewMyAlerts);

                    // Either button on the success view closes the dialog; View My Alerts also
                    // opens the feedback popup.
                    viewMyAlertsButton.Click += delegate
                    {
                        m_contextualAlertDialog.Dismiss();
                        CreateFeedBackPopup();
                    };

                    searchScreenImage.Click += delegate
                    {
                        m_contextualAlertDialog.Dismiss();
                    };
                }, TaskScheduler.FromCurrentSynchronizationContext());
            };

            // Frequency choices come from the presenter; the selected text is passed to
            // CreateContextualAlert.
            List<string> alertFrequencyOptions = m_refineSearchPresenter.CreateFrequencyList();
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, alertFrequencyOptions);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner.Adapter = adapter;

            m_contextualAlertDialog = m_builder.Create();
            m_contextualAlertDialog.Show();
        }

        /// <summary>
        /// Asks for confirmation before clearing. Only Confirm resets the presenter and the view;
        /// Cancel and tapping outside leave the search as it is.
        /// </summary>
        void ClearSearch(object sender, EventArgs e)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogStyle);
            builder.SetTitle("Clear");
            builder.SetMessage("Are you sure you want to clear your search?");
            builder.SetNegativeButton("Cancel", delegate { });
            builder.SetPositiveButton("Confirm", delegate
            {
                GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Search, "Tap", "ClearSearch");
                m_refineSearchPresenter.ClearAll();
                ResetToOriginalView();
            });

            builder.SetCancelable(true);
            builder.Show();
        }

        /// <summary>
        /// Puts the screen back to its start state: menu icon and "Search" title, sort reset to
        /// Newest, bottom bar shown, results emptied, and paging and the end snackbar reset. It
        /// changes views only; callers clear the presenter's criteria before calling it.
        /// </summary>
        private void ResetToOriginalView()
        {
            SupportActionBar.SetHomeAsUpIndicator(Resource.Mipmap.ic_menu_white_24);
            SupportActionBar.Title = "Search";

            // Detaching first means SetSelection(0), back to Newest, does not fire
            // SortSpinnerClicked and start a search.
            m_sortSpinner.ItemSelected -= SortSpinnerClicked;
            m_sortSpinner.SetSelection(0);
            m_sortSpinner.ItemSelected += SortSpinnerClicked;

            m_quickNavigationView.Visibility = ViewStates.Gone;
            m_bottomBar.Show();
            m_adList = new List<AdvertResponse>();
            // A tab switch or the spare results may have dropped the adapter, so a fresh one is
            // bound to the list first, as InitialSearchForAdverts does.
            if (m_listSearchAdapter == null)
            {
                m_listSearchAdapter = new SearchResultAdapter(this, m_adList, Resource.Color.primary_blue_22);
                m_searchResultListView.Adapter = m_listSearchAdapter;
            }
            // The adapter is given the new empty list, so the results rows go and only the header
            // and footer remain.
            m_listSearchAdapter.UpdateList(m_adList);

            // Undoes what the end of paging set: the 200 px bottom padding and the listener's
            // paging state.
            if (m_endOfResultsReached)
            {
                m_endOfResultsReached = false;
                m_searchResultListView.SetPadding(0, 0, 0, 0);
                m_loadMoreResultsListener.Reset();
            }

            // Dismisses the end-of-results snackbar only if it was shown; the flag is cleared so
            // that the next search can show it again.
            if (m_noMoreAdsSnackBarShown)
            {
                m_noMoreAdsSnackBar.Dismiss();
                m_noMoreAdsSnackBarShown = false;
            }
        }

        /// <summary>
        /// Opens AdvertScreen for the tapped advert or spare. List position 0 is the header, so
        /// position p maps to item p - 1. Taps on the header, on the footer or on an empty list
        /// start nothing.
        /// </summary>
        void SearchResultClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            AndroidUtilities.PlaySound(this, Resource.Raw.success_notification_online_audio_converter_com);
            GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Search, "Tap", "SelectAd-AdDetail");

            Intent i = new Intent(this, typeof(AdvertScreen));
            // For 5 spares, positions 1 to 5 map to Spares[0] to Spares[4]; position 0 and the
            // footer at 6 return.
            if (m_showingSpareResults)
            {
                if (e.Position - 1 < 0)
                    return;
                // The footer sits one past the last spare.
                if (e.Position > m_spareSearchResults.Spares.Count)
                    return;
                i.PutExtra("isSpare", true);
                i.PutExtra("spareId", m_spareSearchResults.Spares[e.Position - 1].SpareId);
                i.PutExtra("loadedFromSearchScreen", true);
            }
            else
            {
                // With 20 adverts, position 1 opens m_adList[0] and position 20 opens
                // m_adList[19]; position 21 is the footer.
                if (m_adList.Count == 0)
                    return;
                if (e.Position - 1 < 0)
                    return;
                if (e.Position > m_adList.Count)
                    return;
                i.PutExtra("advertId", m_adList[(e.Position - 1)].AdvertId);
                i.PutExtra("loadedFromSearchScreen", true);
            }
            // Request code 0; OnActivityResult only reads the feedback flag from an Ok result.
            StartActivityForResult(i, 0);
        }

        /// <summary>
        /// Gives the grid a fixed height that fits all its rows, so that it shows in full inside
        /// the scrolling results header. Only item 0 is measured, so the adapter needs at least one
        /// item.
        /// </summary>
        public void SetGridViewHeightBasedOnChildren(GridView gridView, double numberOfColumns)
        {
            int totalHeight = 0;
            //note "Count" is the number of "TOTAL" rows for example, if it was 11 rows and a 3 column grid,
            //count would be 11
            double itemCount = Convert.ToDouble((gridView.Adapter).Count);
            //number of rows, rounded up so a partly filled last row is counted
            int numberOfRows = Convert.ToInt32(Math.Ceiling(itemCount / numberOfColumns));
            //use the first item in the view to determine the height of all items
            //NOTE, this won't work if the items height is decided dynamically
            View listItem = gridView.Adapter.GetView(0, null, gridView);
            //This line is important to let the view group know where the available space is
            listItem.Measure(0, 0);
            // Height is one measured item plus VerticalSpacing, times the row count. For 9 items
            // in 3 columns that is 3 rows, and 7 items, 7/3 = 2.33, also take 3 rows.
            totalHeight = (listItem.MeasuredHeight + gridView.VerticalSpacing) * numberOfRows;
            ViewGroup.LayoutParams mParams = gridView.LayoutParameters;
            mParams.Height = totalHeight;
            gridView.LayoutParameters = mParams;
        }

        /// <summary>
        /// Gives the ListView a fixed height equal to all its rows, so that it shows in full inside
        /// the scrolling results header without scrolling itself. It returns the same instance,
        /// which callers assign back to their field.
        /// </summary>
        public ListView SetListViewHeightBasedOnChildren(ListView listView)
        {
            int totalHeight = 0;
            // Every row is built and measured with unspecified size specs, so the work grows with
            // the length of the list.
            for (int i = 0; i < listView.Adapter.Count; i++)
            {
                View listItem = listView.Adapter.GetView(i, null, listView);
                listItem.Measure(0, 0);
                totalHeight += listItem.MeasuredHeight;
            }

            ViewGroup.LayoutParams parameters = listView.LayoutParameters;
            // Divider height is added once per gap between rows, which is Count - 1. With 4 items
            // and 2px dividers that adds 6px. An empty adapter has no gap, so its height is 0.
            parameters.Height = totalHeight + (listView.DividerHeight * Math.Max(0, listView.Adapter.Count - 1));
            listView.LayoutParameters = parameters;
            return listView;
        }

        // The issue being resolved is if the user scrolls back up after scrolling down enough to see that SelectedValuesCardView
        // but that card is not visible on the screen. If that isn't the case make the quick nav invisible
        // Or else, make the nav bar visible and set their values
        public void IsTheSelectedCriteriaViewVisible()
        {
            // The rectangle is filled by the list, and GetLocalVisibleRect then overwrites it with
            // the card's visible part.
            Android.Graphics.Rect scrollBounds = new Android.Graphics.Rect();
            m_searchResultListView.GetDrawingRect(scrollBounds);
            m_searchResultListView.GetHitRect(scrollBounds);

            if (m_selectedValuesCard.Visibility == ViewStates.Gone)
            {
                // Nothing selected on screen cant be quick navigating
                return;
            }

            // GetLocalVisibleRect returns true while part of the card is on screen. In that case
            // the quick navigation bar is hidden; once the card has scrolled off it is shown.
            if (m_selectedValuesCard.GetLocalVisibleRect(scrollBounds))
            {
                if (m_quickNavigationView.Visibility == ViewStates.Gone)
                {
                    // Already hidden so there is nothing else to do
                    return;
                }
                m_quickNavigationView.Visibility = ViewStates.Gone;
                return;
            }

            m_quickNavigationView.Visibility = ViewStates.Visible;
            // Index 0 is read without a count check, so DetermineQuickNavValues must return at
            // least one value. With four values ["A","B","C","D"] the bar shows A, B and "C ...".
            List<string> topThreeNonEmptyValues = m_refineSearchPresenter.DetermineQuickNavValues();
            m_quickNavigationFirstValue.Text = topThreeNonEmptyValues[0];
            m_quickNavigationFirstValue.Visibility = ViewStates.Visible;
            // One value hides the second and third slots and their dividers; the third-slot check
            // below then hides them again.
            if (topThreeNonEmptyValues.Count > 1)
            {
                m_quickNavigationSecondValue.Text = topThreeNonEmptyValues[1];
                m_quickNavigationSecondValue.Visibility = ViewStates.Visible;
                m_quickNavigationSecondValueDivider.Visibility = ViewStates.Visible;
            }
            else
            {
                m_quickNavigationSecondValue.Visibility = ViewStates.Gone;
                m_quickNavigationSecondValueDivider.Visibility = ViewStates.Gone;
                m_quickNavigationThirdValue.Visibility = ViewStates.Gone;
                m_quickNavigationThirdValueDivider.Visibility = ViewStates.Gone;
            }

            if (topThreeNonEmptyValues.Count == 3)
            {
                m_quickNavigationThirdValue.Text = topThreeNonEmptyValues[2];
                m_quickNavigationThirdValue.Visibility = ViewStates.Visible;
                m_quickNavigationThirdValueDivider.Visibility = ViewStates.Visible;
            }
            else if (topThreeNonEmptyValues.Count > 3)
            {
                m_quickNavigationThirdValue.Text = topThreeNonEmptyValues[2] + " ...";
                m_quickNavigationThirdValue.Visibility = ViewStates.Visible;
                m_quickNavigationThirdValueDivider.Visibility = ViewStates.Visible;
            }
            else
            {
                m_quickNavigationThirdValue.Visibility = ViewStates.Gone;
                m_quickNavigationThirdValueDivider.Visibility = ViewStates.Gone;
            }
        }

        public void LoadMoreSearchResults()
        {
            // With no criteria no results are shown, so paging does nothing and the footer spinner
            // stays hidden.
            if (m_refineSearchPresenter.m_selectedCriteria.Count == 0)
            {
                return;
            }

            // Each page asks for 10 more than the last: 20 from the first search, then 30, then
            // 40, with the whole list coming back each time.
            m_numberOfAddsRequested += 10;
            m_loadMoreProgressBar.Visibility = ViewStates.Visible;

            Task.Factory.StartNew(() =>
            {
                // Waits in one-second steps while InitialSearchForAdverts or another page load is
                // running, then claims the flag for this request.
                while (m_busyRetrievingSearchResults)
                {
                    Task.Delay(1000).Wait();
                }
                m_busyRetrievingSearchResults = true;
                AdvertSearchResponse response = m_refineSearchPresenter.SearchForAdverts(m_numberOfAddsRequested);
                // The response's list replaces m_adList; it already holds every advert up to the
                // requested count.
                m_adList = response.Adverts;
                m_busyRetrievingSearchResults = false;

                // With a Total of 27, asking for 30 returns 27 adverts, the counts match, and
                // paging stops showing new rows.
                if (m_adList.Count == response.Total)
                {
                    m_endOfResultsReached = true;
                }
            }).ContinueWith((t) =>
            {
                // A failed page (a null response throws above) clears the busy flag and is
                // reported as a dropped connection, as a failed initial search is.
                if (t.IsFaulted)
                {
                    m_busyRetrievingSearchResults = false;
                    Internetdropped(true);
                    return;
                }
                // The footer spinner is hidden and the adapter gets the longer list on the UI
                // thread.
                m_loadMoreProgressBar.Visibility = ViewStates.Gone;
                m_listSearchAdapter.UpdateList(m_adList);

                if (m_endOfResultsReached)
                {
                    // The 200 px bottom padding leaves room for the snackbar under the last
                    // result.
                    m_searchResultListView.SetPadding(0, 0, 0, 200);
                    // A search opened from a saved alert gets the padding but no snackbar, as an
                    // alert for it already exists.
                    if (fromAlertScreen)
                    {
                        return;
                    }
                    if (!m_noMoreAdsSnackBarShown)
                    {
                        // The indefinite snackbar's action opens the same create-alert dialog as
                        // the FAB, and the FAB is hidden while the snackbar offers it.
                        m_noMoreAdsSnackBar = Snackbar.Make(m_resultsListFooter.FindViewById<CoordinatorLayout>(Resource.Id.searchScreenCoordinatorLayout),
                        "No more ads available. Create an alert to be notified of new ads.", Snackbar.LengthIndefinite);
                        m_noMoreAdsSnackBar.SetAction("Create an alert", SnackbarClicked);
                        m_noMoreAdsSnackBar.SetActionTextColor((int)AndroidUtilities.GetColor(this, Resource.Color.accent_blue_light));
                        m_noMoreAdsSnackBar.Show();
                        m_alertFab.Visibility = ViewStates.Gone;
                        m_noMoreAdsSnackBarShown = true;
                    }
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Snackbar action that opens the create-alert dialog; AlertFabClicked does not read its
        /// sender or args, so null is passed for both.
        /// </summary>
        void SnackbarClicked(View view)
        {
            AlertFabClicked(null, null);
        }

        public void InitialSearchForAdverts(bool scrollToTop)
        {
            // Set before the worker starts, so a page load that arrives meanwhile waits for this
            // first page.
            m_busyRetrievingSearchResults = true;
            // A new progress dialog is made for each search and dismissed in the continuation.
            ProgressDialog searchProgressDialog = new ProgressDialog(this);
            searchProgressDialog.SetMessage("Searching...");
            searchProgressDialog.SetCancelable(false);
            m_alertFab.Visibility = ViewStates.Visible;

            // A new search starts paging again: padding, end flag and the listener's state go back
            // to their start values.
            if (m_endOfResultsReached)
            {
                m_endOfResultsReached = false;
                m_searchResultListView.SetPadding(0, 0, 0, 0);
                m_loadMoreResultsListener.Reset();
            }
            searchProgressDialog.Show();

            // Cleared so that the next end of results can show the snackbar again.
            m_noMoreAdsSnackBarShown = false;

            if (m_noMoreAdsSnackBar != null && m_noMoreAdsSnackBar.IsShown)
            {
                m_noMoreAdsSnackBar.Dismiss();
            }

            if (scrollToTop)
            {
                m_searchResultListView.SetSelectionFromTop(0, 0);
            }

            // Reapplies the saved row and divider visibility to the summary table before the
            // results arrive.
            DisplayRelevantRowDividers();

            SupportActionBar.SetHomeAsUpIndicator(Resource.Mipmap.arrow_left);

            m_clearAllCard.Visibility = ViewStates.Visible;
            // Detached while the search runs; reattached after the results and title are set, so
            // the spinner does not start a second search meanwhile.
            m_sortSpinner.ItemSelected -= SortSpinnerClicked;

            m_searchSortingBar.Visibility = ViewStates.Visible;
            AdvertSearchResponse searchResponse = null;
            Task.Factory.StartNew(() =>
            {
                // Each new search starts again at 20 adverts; page loads then add 10 at a time.
                m_numberOfAddsRequested = 20;
                searchResponse = m_refineSearchPresenter.SearchForAdverts(m_numberOfAddsRequested);
                m_adList = searchResponse.Adverts;
            }).ContinueWith((t) =>
            {
                m_busyRetrievingSearchResults = false;

                if (searchProgressDialog != null)
                {
                    searchProgressDialog.Dismiss();
                }

                // While the make selection card is visible, the results are not applied: the list,
                // title, spinner handler and FAB stay as they were.
                if (MakeSelectionCardVisible)
                {
                    return;
                }

                // Searches from a saved alert tell the user when nothing matches; other searches
                // just show an empty list.
                if (fromAlertScreen && m_adList.Count == 0)
                {
                    Toast.MakeText(this, "There are currently no ads that match your search criteria", ToastLength.Long).Show();
                }

                if (searchResponse == null)
                {
                    Internetdropped(true);
                    return;
                }

                if (m_listSearchAdapter == null)
                {
                    // Spares have been found so need to reset the search results list
                    m_searchResultListView = FindViewById<ListView>(Resource.Id.searchScreenListView);
                    m_listSearchAdapter = new SearchResultAdapter(this, m_adList, Resource.Color.primary_blue_22);
                    m_searchResultListView.Adapter = m_listSearchAdapter;
                }
                else
                {
                    m_listSearchAdapter.UpdateList(m_adList);
                }

                // A Total of 1 gives "1 Vehicle Found"; 0 or more than 1 give "Vehicles Found".
                if (searchResponse.Total == 1)
                {
                    SupportActionBar.Title = searchResponse.Total + " Vehicle Found";
                }
                else
                {
                    SupportActionBar.Title = searchResponse.Total + " Vehicles Found";
                }

                m_sortSpinner.ItemSelected += SortSpinnerClicked;
                m_bottomBar.Show();

                // A search opened from a saved alert keeps the FAB hidden, because that alert
                // already exists.
                if (fromAlertScreen)
                {
                    m_alertFab.Visibility = ViewStates.Gone;
                }
                else
                {
                    m_alertFab.Visibility = ViewStates.Visible;
                }

                // The FAB is placed after results load, when the FAB and the bar have their
                // heights for this layout.
                m_fabHeight = m_alertFab.Height;

                // The FAB is placed so its bottom edge lines up with the bottom of the bar's first
                // child, counted from the bar's position. For example, a bar at y = 1700, a child
                // height of 150 and a FAB height of 56 put the FAB at y = 1794.
                m_bottomBarUserContentHeight = m_bottomBar.GetChildAt(0).Height;

                // Set the Fab y co-ordinate to be a bit above the nav bar
                m_alertFab.SetY(m_bottomBarUserContentHeight + m_bottomBar.GetY() - m_fabHeight);
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        // Overridden method call for the hamburger icon. If the user has selected criteria on screen go back to
        // original criteria/start. If not just continue and allow it to do the weird nav stuff it does
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Only the Home button is handled here; every other item goes to the base class.
            int id = item.ItemId;

            // Android.Resource.Id.Home means the slider back button is selected
            if (id == Android.Resource.Id.Home)
            {
                // With no presenter yet there are no criteria to undo, so Home acts as a plain
                // back press.
                if (m_refineSearchPresenter == null)
                {
                    Exception ex = new Exception("Custom exception in OnOptionsItemSelected");
                    if (!m_crashlyticsExceptionLogged)
                    {
                        m_crashlyticsExceptionLogged = true;
                    }
                    base.OnBackPressed();
                    return true;
                }

                // Reset all ads and search results
                if (m_refineSearchPresenter.m_selectedCriteria.Count != 0 || m_showingSpareResults)
                {
                    HandleBackPress();
                    return true;
                }
                else
                {
                    return base.OnOptionsItemSelected(item);
                }
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Reapplies the stored visibility of ten of the rows, with their dividers, and hides the
        /// table's first visible child when it is a divider and not a row.
        /// </summary>
        private void DisplayRelevantRowDividers()
        {
            // Each assignment passes the backing field back to its own property, so the setter
            // shows or hides the row and divider from the stored flag. The make, model, model
            // group and city rows are not included.
            PriceRowVisible = priceRowVisible;
            YearFromRowVisible = yearFromRowVisible;
            YearToRowVisible = yearToRowVisible;
            MileageRowVisible = mileageRowVisible;
            RegionRowVisible = regionRowVisible;
            BodyTypeRowVisible = bodyTypeRowVisible;
            ColourRowVisible = colourRowVisible;
            FuelTypeRowVisible = fuelTypeRowVisible;
            TransmissionRowVisible = transmissionRowVisible;
            DrivetrainRowVisible = drivetrainRowVisible;

            // Scans the table's children in order and stops at the first visible one: a TableRow
            // ends the scan, while a divider is hidden and the method returns.
            for (int i = 0, ni = m_selectedValuesTableLayout.ChildCount; i < ni; i++)
            {
                if (m_selectedValuesTableLayout.GetChildAt(i).Visibility == ViewStates.Visible)
                {
                    if (m_selectedValuesTableLayout.GetChildAt(i) is TableRow)
                    {
                        // A TableRow contains details, and a divider below that runs the width of the column, therefore
                        // visible TableRows have divider views that need to be visible too
                        break;
                    }
                    else
                    {
                        m_selectedValuesTableLayout.GetChildAt(i).Visibility = ViewStates.Gone;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Hardware back follows the same rules as the Home button.
        /// </summary>
        public override void OnBackPressed()
        {
            HandleBackPress();
        }

        /// <summary>
        /// Decides what back does. In order: a search from a saved alert finishes the screen; spare
        /// results go back to the start view; a missing presenter or no criteria leaves the screen;
        /// otherwise the presenter's BackPressed runs and the screen resets or searches again.
        /// </summary>
        private void HandleBackPress()
        {
            if (fromAlertScreen)
            {
                Finish();
                return;
            }

            // Leaving spares clears all criteria and the view, so the next search starts from
            // nothing.
            if (m_showingSpareResults)
            {
                m_showingSpareResults = false;
                m_refineSearchPresenter.ClearAll();
                ResetToOriginalView();
                // The list's adapter and the field are both cleared, so the next search binds a
                // fresh SearchResultAdapter to the list instead of updating a detached one.
                m_searchResultListView.Adapter = null;
                m_listSearchAdapter = null;
                return;
            }

            // With no presenter, the back press goes to the base class after setting the flag.
            if (m_refineSearchPresenter == null)
            {
                Exception ex = new Exception("Custom exception in HandleBackPress");
                if (!m_crashlyticsExceptionLogged)
                {
                    m_crashlyticsExceptionLogged = true;
                }
                base.OnBackPressed();
                return;
            }

            // With nothing selected there is no search to undo, so back leaves the screen.
            if (m_refineSearchPresenter.m_selectedCriteria.Count == 0)
            {
                base.OnBackPressed();
                return;
            }

            // Scrolls to the top so that the changed summary card is in view.
            m_searchResultListView.SetSelectionFromTop(0, 0);

            m_refineSearchPresenter.BackPressed();

            // The count is checked again after BackPressed: if none remain the view resets,
            // otherwise the search reruns with what is left.
            if (m_refineSearchPresenter.m_selectedCriteria.Count == 0)
            {
                m_refineSearchPresenter.ClearAll();
                ResetToOriginalView();
            }
            else
            {
                InitialSearchForAdverts(true);
            }
        }

        /// <summary>
        /// Results come back from AdvertScreen, opened with request code 0. Data is read only for
        /// Ok, and its displayFeedbackPopup flag can open the feedback popup.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok)
            {
                bool displayFeedbackPopup = data.GetBooleanExtra("displayFeedbackPopup", false);
                if (displayFeedbackPopup)
                {
                    CreateFeedBackPopup();
                }
            }
        }

        // Logout stuff
        public void OnConnected(Bundle connectionHint)
        {
            // Clears the default Google account on the connected client, then disconnects; this
            // connection exists only for logout.
            PlusClass.AccountApi.ClearDefaultAccount(m_googleApiClient);
            m_googleApiClient.Disconnect();
            if (m_mainProgressDialog != null)
            {
                m_mainProgressDialog.Hide();
            }

            Toast.MakeText(this, "You have succesfully logged out", ToastLength.Short).Show();
        }

        public void OnConnectionSuspended(int cause)
        {
        }

        /// <summary>
        /// A failed connection shows the same logged-out toast and hides the progress dialog.
        /// </summary>
        public void OnConnectionFailed(ConnectionResult result)
        {
            m_mainProgressDialog.Hide();
            Toast.MakeText(this, "You have succesfully logged out", ToastLength.Short).Show();
        }

        /// <summary>
        /// Scroll listener that sends paging and scroll-direction events back to its SearchScreen.
        /// It reaches the screen's private fields through the stored reference.
        /// </summary>
        private class LoadMoreResultsListener : EndlessScrollListener
        {
            SearchScreen m_searchScreen;

            public LoadMoreResultsListener(SearchScreen searchScreen) : base(5)
            {
                m_searchScreen = searchScreen;
            }

            // On scroll to top, make sure quick navigation view is not visible
            public override void DisplayingFirstItem()
            {
                m_searchScreen.m_quickNavigationView.Visibility = ViewStates.Gone;
            }

            /// <summary>
            /// Every load-more event from the base listener asks the screen for a bigger page and
            /// returns true.
            /// </summary>
            public override bool onLoadMore(int page, int totalItemsCount)
            {
                m_searchScreen.LoadMoreSearchResults();
                return true;
            }

            /// <summary>
            /// Scrolling down hides the bottom bar, moves the FAB to follow it and updates the
            /// quick navigation bar.
            /// </summary>
            public override void ScrolledDown()
            {
                // nav bar will always scroll down
                m_searchScreen.m_bottomBar.Hide();

                // Bottom nav hide plus height of user content in bottom nav is equal to
                // the y displacement to display the fab above the nav bar.
                // Warning: here be dragons when it comes to navbar resizing and misbehaviours
                m_searchScreen.m_alertFab.SetY(
                    m_searchScreen.m_bottomBar.GetChildAt(0).Height
                    + m_searchScreen.m_bottomBar.GetY()
                    - m_searchScreen.m_alertFab.Height);

                m_searchScreen.IsTheSelectedCriteriaViewVisible();
            }

            /// <summary>
            /// Scrolling up shows the bottom bar again and puts the FAB back with the same formula
            /// used by ScrolledDown and InitialSearchForAdverts.
            /// </summary>
            public override void ScrolledUp()
            {
                m_searchScreen.m_bottomBar.Show();

                m_searchScreen.m_alertFab.SetY(
                    m_searchScreen.m_bottomBar.GetChildAt(0).Height
                    + m_searchScreen.m_bottomBar.GetY()
                    - m_searchScreen.m_alertFab.Height);
                // nav has been hidden, but is in process of showing

                m_searchScreen.IsTheSelectedCriteriaViewVisible();
            }
        }

        // *** REFINE SEARCH CODE

        public string MakeDetails
        {
            // Each Details property reads and writes its summary TextView's Text directly, with no
            // backing field, so the shown text is the only copy of the value.
            get { return m_makeDetails.Text; }
            set { m_makeDetails.Text = value; }
        }

        public string ModelDetails
        {
            get { return m_modelDetails.Text; }
            set { m_modelDetails.Text = value; }
        }

        public string ModelGroupDetails
        {
            get { return m_modelGroupDetails.Text; }
            set { m_modelGroupDetails.Text = value; }
        }

        public string PriceDetails
        {
            get { return m_priceDetails.Text; }
            set { m_priceDetails.Text = value; }
        }

        public string RegionDetails
        {
            get { return m_regionDetails.Text; }
            set { m_regionDetails.Text = value; }
        }

        public string CityDetails
        {
            get { return m_cityDetails.Text; }
            set { m_cityDetails.Text = value; }
        }

        public string YearFromDetails
        {
            get { return m_yearFromDetails.Text; }
            set { m_yearFromDetails.Text = value; }
        }

        public string YearToDetails
        {
            get { return m_yearToDetails.Text; }
            set { m_yearToDetails.Text = value; }
        }

        public string MileageDetails
        {
            get { return m_mileageDetails.Text; }
            set { m_mileageDetails.Text = value; }
        }

        public string BodyTypeDetails
        {
            get { return m_bodyTypeDetails.Text; }
            set { m_bodyTypeDetails.Text = value; }
        }

        public string ColourDetails
        {
            get { return m_colourDetails.Text; }
            set { m_colourDetails.Text = value; }
        }

        public string FuelTypeDetails
        {
            get { return m_fuelTypeDetails.Text; }
            set { m_fuelTypeDetails.Text = value; }
        }

        public string TransmissionDetails
        {
            get { return m_transmissionDetails.Text; }
            set { m_transmissionDetails.Text = value; }
        }

        public string DrivetrainDetails
        {
            get { return m_drivetrainDetails.Text; }
            set { m_drivetrainDetails.Text = value; }
        }

        /// <summary>
        /// Backing flags for the row properties, all false at start. Getters return the flag, not
        /// the view's current visibility.
        /// </summary>
        private bool makeRowVisible = false;
        private bool modelRowVisible = false;
        private bool modelGroupRowVisible = false;
        private bool priceRowVisible = false;
        private bool regionRowVisible = false;
        private bool cityRowVisible = false;
        private bool yearFromRowVisible = false;
        private bool yearToRowVisible = false;
        private bool mileageRowVisible = false;
        private bool bodyTypeRowVisible = false;
        private bool colourRowVisible = false;
        private bool fuelTypeRowVisible = false;
        private bool transmissionRowVisible = false;
        private bool drivetrainRowVisible = false;

        /// <summary>
        /// Card, FAB and sorting bar flags. Code that sets those views directly does not update
        /// them.
        /// </summary>
        private bool selectedValuesCardVisible = false;
        private bool makeSelectionCardVisible = false;
        private bool modelSelectionCardVisible = false;
        private bool priceSelectionCardVisible = false;
        private bool clearAllCardVisible = false;
        private bool createAlertFabVisible = false;
        private bool sortingBarVisible = false;

        /// <summary>
        /// Unlike the other rows, the make row has no divider to show or hide.
        /// </summary>
        public bool MakeRowVisible
        {
            get
            {
                return makeRowVisible;
            }
            set
            {
                makeRowVisible = value;

                if (makeRowVisible)
                {
                    m_makeRow.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_makeRow.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Row and divider are shown or hidden together; each row property below follows the same
        /// pattern.
        /// </summary>
        public bool ModelRowVisible
        {
            get
            {
                return modelRowVisible;
            }
            set
            {
                modelRowVisible = value;

                if (modelRowVisible)
                {
                    m_modelRow.Visibility = ViewStates.Visible;
                    m_modelDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_modelRow.Visibility = ViewStates.Gone;
                    m_modelDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool ModelGroupRowVisible
        {
            get
            {
                return modelGroupRowVisible;
            }
            set
            {
                modelGroupRowVisible = value;

                if (modelGroupRowVisible)
                {
                    m_modelGroupRow.Visibility = ViewStates.Visible;
                    m_modelGroupDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_modelGroupRow.Visibility = ViewStates.Gone;
                    m_modelGroupDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool PriceRowVisible
        {
            get
            {
                return priceRowVisible;
            }
            set
            {
                priceRowVisible = value;

                if (priceRowVisible)
                {
                    m_priceRow.Visibility = ViewStates.Visible;
                    m_priceDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_priceRow.Visibility = ViewStates.Gone;
                    m_priceDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool RegionRowVisible
        {
            get
            {
                return regionRowVisible;
            }
            set
            {
                regionRowVisible = value;

                if (regionRowVisible)
                {
                    m_regionRow.Visibility = ViewStates.Visible;
                    m_regionDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_regionRow.Visibility = ViewStates.Gone;
                    m_regionDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool CityRowVisible
        {
            get
            {
                return cityRowVisible;
            }
            set
            {
                cityRowVisible = value;

                if (cityRowVisible)
                {
                    m_cityRow.Visibility = ViewStates.Visible;
                    m_cityDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_cityRow.Visibility = ViewStates.Gone;
                    m_cityDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool YearFromRowVisible
        {
            get
            {
                return yearFromRowVisible;
            }
            set
            {
                yearFromRowVisible = value;

                if (yearFromRowVisible)
                {
                    m_yearFromRow.Visibility = ViewStates.Visible;
                    m_yearFromDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_yearFromRow.Visibility = ViewStates.Gone;
                    m_yearFromDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool YearToRowVisible
        {
            get
            {
                return yearToRowVisible;
            }
            set
            {
                yearToRowVisible = value;

                if (yearToRowVisible)
                {
                    m_yearToRow.Visibility = ViewStates.Visible;
                    m_yearToDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_yearToRow.Visibility = ViewStates.Gone;
                    m_yearToDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool MileageRowVisible
        {
            get
            {
                return mileageRowVisible;
            }
            set
            {
                mileageRowVisible = value;

                if (mileageRowVisible)
                {
                    m_mileageRow.Visibility = ViewStates.Visible;
                    m_mileageDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_mileageRow.Visibility = ViewStates.Gone;
                    m_mileageDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool BodyTypeRowVisible
        {
            get
            {
                return bodyTypeRowVisible;
            }
            set
            {
                bodyTypeRowVisible = value;

                if (bodyTypeRowVisible)
                {
                    m_bodyTypeRow.Visibility = ViewStates.Visible;
                    m_bodyTypeDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_bodyTypeRow.Visibility = ViewStates.Gone;
                    m_bodyTypeDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool ColourRowVisible
        {
            get
            {
                return colourRowVisible;
            }
            set
            {
                colourRowVisible = value;

                if (colourRowVisible)
                {
                    m_colourRow.Visibility = ViewStates.Visible;
                    m_colourDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_colourRow.Visibility = ViewStates.Gone;
                    m_colourDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool FuelTypeRowVisible
        {
            get
            {
                return fuelTypeRowVisible;
            }
            set
            {
                fuelTypeRowVisible = value;

                if (fuelTypeRowVisible)
                {
                    m_fuelTypeRow.Visibility = ViewStates.Visible;
                    m_fuelTypeDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_fuelTypeRow.Visibility = ViewStates.Gone;
                    m_fuelTypeDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool TransmissionRowVisible
        {
            get
            {
                return transmissionRowVisible;
            }
            set
            {
                transmissionRowVisible = value;

                if (transmissionRowVisible)
                {
                    m_transmissionRow.Visibility = ViewStates.Visible;
                    m_transmissionDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_transmissionRow.Visibility = ViewStates.Gone;
                    m_transmissionDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool DrivetrainRowVisible
        {
            get
            {
                return drivetrainRowVisible;
            }
            set
            {
                drivetrainRowVisible = value;

                if (drivetrainRowVisible)
                {
                    m_drivetrainRow.Visibility = ViewStates.Visible;
                    m_drivetrainDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_drivetrainRow.Visibility = ViewStates.Gone;
                    m_drivetrainDivider.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// When this card is gone, IsTheSelectedCriteriaViewVisible returns early and leaves the
        /// quick navigation bar as it is.
        /// </summary>
        public bool SelectedValuesCardVisible
        {
            get
            {
                return selectedValuesCardVisible;
            }
            set
            {
                selectedValuesCardVisible = value;

                if (selectedValuesCardVisible)
                {
                    m_selectedValuesCard.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_selectedValuesCard.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// While true, InitialSearchForAdverts returns before applying results, so the list and
        /// title keep their earlier state.
        /// </summary>
        public bool MakeSelectionCardVisible
        {
            get
            {
                return makeSelectionCardVisible;
            }
            set
            {
                makeSelectionCardVisible = value;

                if (makeSelectionCardVisible)
                {
                    m_makeSelectionCard.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_makeSelectionCard.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool ModelSelectionCardVisible
        {
            get
            {
                return modelSelectionCardVisible;
            }
            set
            {
                modelSelectionCardVisible = value;

                if (modelSelectionCardVisible)
                {
                    m_modelSelectionCard.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_modelSelectionCard.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// While true, each close of the selection dialog reloads the price list in the
        /// DismissEvent handler.
        /// </summary>
        public bool PriceSelectionCardVisible
        {
            get
            {
                return priceSelectionCardVisible;
            }
            set
            {
                priceSelectionCardVisible = value;

                if (priceSelectionCardVisible)
                {
                    m_priceSelectionCard.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_priceSelectionCard.Visibility = ViewStates.Gone;
                }
            }
        }

        public bool ClearAllCardVisible
        {
            get
            {
                return clearAllCardVisible;
            }
            set
            {
                clearAllCardVisible = value;

                if (clearAllCardVisible)
                {
                    m_clearAllCard.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_clearAllCard.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// InitialSearchForAdverts, LoadMoreSearchResults and AlertFabClicked change the FAB's
        /// Visibility directly, not through this property, so its getter returns the last value set
        /// here.
        /// </summary>
        public bool CreateAlertFabVisible
        {
            get
            {
                return createAlertFabVisible;
            }
            set
            {
                createAlertFabVisible = value;

                if (createAlertFabVisible)
                {
                    m_alertFab.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_alertFab.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// InitialSearchForAdverts makes m_searchSortingBar visible directly rather than through
        /// this property.
        /// </summary>
        public bool SortingBarVisible
        {
            get
            {
                return sortingBarVisible;
            }
            set
            {
                sortingBarVisible = value;

                if (sortingBarVisible)
                {
                    m_searchSortingBar.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_searchSortingBar.Visibility = ViewStates.Gone;
                }
            }
        }
    }
}
