/*
 * Shows the signed-in user's adverts in a list where each tap toggles that row's selection, and a
 * bar of actions works on the selected rows. LoadAdverts fetches the adverts on a background task,
 * merges in local drafts through StockPresenter, and then rebuilds the advert list, the selection
 * flags and the adapter on the UI thread. m_adverts and m_selectedStockItems always have the same
 * length and are indexed by list position. Edit opens PlaceAdvertScreen for a result, and any
 * return reloads the list. Refresh, delete and status changes go through RunOnServer, which shows
 * a count in a toast and reloads, so every finished action clears the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using PelveRen.Api.Models.Response;
using PelveRen.Data;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using beldaza.Interfaces;
using beldaza.Presenters;
using dradato.Adapters;

namespace dradato.Screens
{
    /// <summary>
    /// The signed-in seller's adverts. Tapping a row selects it; the selection bar acts on the selected rows.
    /// </summary>
    [Activity(Label = "Stock", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class StockScreen : BaseActivity, IStock
    {
        /// <summary>
        /// One flag per list row; StockScreenAdapter reads it by position.
        /// </summary>
        public bool[] m_selectedStockItems;

        /// <summary>
        /// Request code for the edit form. OnActivityResult ignores the code and the result, and
        /// reloads on any return.
        /// </summary>
        private readonly int fromPlaceAdvertScreen = 1001;
        /// <summary>
        /// Read from the local user table in OnCreate. IsDealer decides the title, whether the
        /// ad-space line shows, and is handed to the adapter.
        /// </summary>
        private User m_currentUser;
        private StockPresenter m_stockPresenter;
        /// <summary>
        /// Stays null until the first LoadAdverts succeeds, and is replaced on every later load.
        /// </summary>
        private List<DealerAdvert> m_adverts;
        private StockScreenAdapter m_stockAdapter;
        private ListView m_stockListView;
        private ProgressBar m_progressBar;
        private TextView m_emptyStateHeading;
        private TextView m_adSpaceText;
        private View m_selectionTab;
        private TextView m_selectionText;

        public List<DealerAdvert> SelectedAdverts
        {
            get
            {
                // The indexed Where overload pairs advert i with flag i and keeps list order. For
                // example, flags [false, true, true] give adverts 1 and 2. Each call builds a new
                // list, so handlers take it on the UI thread before any background work starts.
                return m_adverts.Where((advert, position) => m_selectedStockItems[position]).ToList();
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState, Resource.Layout.activity_stock_screen);

            m_stockListView = FindViewById<ListView>(Resource.Id.stockListView);
            m_progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            m_emptyStateHeading = FindViewById<TextView>(Resource.Id.stockEmptyStateHeading);
            m_adSpaceText = FindViewById<TextView>(Resource.Id.stockAdSpaceText);
            m_selectionTab = FindViewById(Resource.Id.stockSelectionTab);
            m_selectionText = FindViewById<TextView>(Resource.Id.stockMultiSelectTip);

            m_currentUser = new DBUserController().RetrieveUserTable();
            // Dealers see "Stock". Everyone else sees "My Ads" without the ad-space line. The same
            // title string also picks which sidebar item is checked.
            string title = "Stock";
            if (!m_currentUser.IsDealer)
            {
                title = "My Ads";
                m_adSpaceText.Visibility = ViewStates.Gone;
            }
            SupportActionBar.Title = title;
            NavigationView navigationView = FindViewById<NavigationView>(Resource.Id.sidebar);
            navigationView.Menu.GetItem(FindHiglightedMenuItem(title)).SetChecked(true);

            m_stockPresenter = new StockPresenter(this);

            m_stockListView.ItemClick += AdvertTapped;
            FindViewById(Resource.Id.action_edit).Click += EditTapped;
            FindViewById(Resource.Id.action_refresh).Click += RefreshTapped;
            // Both status buttons share one handler, which tells them apart by the sender's id.
            FindViewById(Resource.Id.action_active).Click += StatusTapped;
            FindViewById(Resource.Id.action_inactive).Click += StatusTapped;
            FindViewById(Resource.Id.action_delete).Click += DeleteTapped;

            LoadAdverts();
        }

        /// <summary>
        /// Fetches the user's adverts with the drafts on top and clears the selection.
        /// </summary>
        private void LoadAdverts()
        {
            // Shown here and hidden again only at the end of a successful load.
            m_progressBar.Visibility = ViewStates.Visible;
            StockEditResponse stock = null;
            // The server call runs off the UI thread. The result is passed through the captured
            // stock variable. The continuation is posted to the synchronization context current
            // when LoadAdverts is called, so the views below are touched on the UI thread.
            Task.Factory.StartNew(() =>
            {
                int userId = GetUserId();
                // A user id of 0 is treated as no user and gives null, which takes the same path
                // as a failed fetch.
                stock = userId == 0 ? null : new StockController().GetDealerAdverts(userId, 0, 0);
                if (stock != null)
                {
                    stock.Adverts = m_stockPresenter.AddSavedAdvertsToList(stock.Adverts);
                }
            }).ContinueWith(t =>
            {
                // The continuation runs whatever the task's outcome. Null here covers no user, a
                // null reply, and an exception thrown before the reply was stored.
                if (stock == null)
                {
                    Internetdropped(true);
                    return;
                }

                m_adverts = stock.Adverts;
                // A fresh all-false array sized to the new list clears the old selection and keeps
                // indexes aligned. That is why the selection bar is hidden below.
                m_selectedStockItems = new bool[m_adverts.Count];
                m_stockAdapter = new StockScreenAdapter(this, m_adverts, m_currentUser.IsDealer, this);
                m_stockListView.Adapter = m_stockAdapter;
                // For example, 3 active out of a limit of 10 reads "3 of 10 adverts active".
                m_adSpaceText.Text = stock.AdvertCount + " of " + stock.AdvertLimit + " adverts active";
                // Exactly one of the list and the empty-state heading is shown.
                m_stockListView.Visibility = m_adverts.Count == 0 ? ViewStates.Gone : ViewStates.Visible;
                m_emptyStateHeading.Visibility = m_adverts.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
                m_selectionTab.Visibility = ViewStates.Gone;
                m_progressBar.Visibility = ViewStates.Gone;
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void AdvertTapped(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The row's flag flips, so a second tap on the same row deselects it.
            m_selectedStockItems[e.Position] = !m_selectedStockItems[e.Position];
            // All flags are counted again on each tap. For example, [true, false, true] gives "2
            // selected" and shows the bar, and a count of 0 hides it.
            int selectedCount = m_selectedStockItems.Count(selected => selected);
            m_selectionText.Text = selectedCount + " selected";
            m_selectionTab.Visibility = selectedCount > 0 ? ViewStates.Visible : ViewStates.Gone;
            // Redraws the rows so the adapter picks up the changed flag.
            m_stockAdapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// A posted advert goes to the form as JSON, a draft as the JSON it was saved with.
        /// </summary>
        private void EditTapped(object sender, EventArgs e)
        {
            List<DealerAdvert> selected = SelectedAdverts;
            // Zero selected, or two or more, gets the toast instead.
            if (selected.Count != 1)
            {
                Toast.MakeText(this, "Select one advert to edit", ToastLength.Short).Show();
                return;
            }

            Intent intent = new Intent(this, typeof(PlaceAdvertScreen));
            // A draft is recognised by an unset CreateDate. Its AdvertID is matched against the
            // saved ids, and First throws if no saved advert has that id.
            if (selected[0].CreateDate == DateTime.MinValue)
            {
                SavedAdvert draft = new SavedAdvertController().GetAllSavedAdverts().First(saved => saved.Id == selected[0].AdvertID);
                intent.PutExtra("savedAdvert", draft.SerializedAdvertInfotmation);
            }
            else
            {
                // A posted advert is sent as the whole DealerAdvert serialized with Json.NET.
                intent.PutExtra("selectedAdvert", JsonConvert.SerializeObject(selected[0]));
            }
            StartActivityForResult(intent, fromPlaceAdvertScreen);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            LoadAdverts();
        }

        private void RefreshTapped(object sender, EventArgs e)
        {
            List<DealerAdvert> selected = SelectedAdverts;
            // The presenter filters out adverts that may not be refreshed, and the difference is
            // reported. For example, with 5 selected and 3 eligible, the toast reads "Adverts
            // refreshed: 3" and then "Not refreshed: 2" with the reason. The refreshed number is
            // what RefreshSelectedAdverts returns.
            List<DealerAdvert> toRefresh = m_stockPresenter.ListOfAdsToRefresh(selected);
            int refused = selected.Count - toRefresh.Count;
            RunOnServer(() => m_stockPresenter.RefreshSelectedAdverts(toRefresh), refreshed => "Adverts refreshed: " + refreshed
                + (refused == 0 ? "" : "\nNot refreshed: " + refused + " (an advert can be refreshed once it is posted and a day after its last change)"));
        }

        private void DeleteTapped(object sender, EventArgs e)
        {
            List<DealerAdvert> selected = SelectedAdverts;
            // The selection is captured here on the UI thread, and the count shown is
            // DeleteSelectedAdverts' return value.
            RunOnServer(() => m_stockPresenter.DeleteSelectedAdverts(selected), deleted => "Adverts deleted: " + deleted);
        }

        /// <summary>
        /// Drafts are not on the server, so only posted adverts change status.
        /// </summary>
        private void StatusTapped(object sender, EventArgs e)
        {
            bool activate = ((View)sender).Id == Resource.Id.action_active;
            // Drafts are dropped before the server call, so both the request and the count cover
            // posted adverts only.
            List<DealerAdvert> posted = m_stockPresenter.RemoveSavedAdvertsFromList(SelectedAdverts);
            RunOnServer(() =>
            {
                m_stockPresenter.ChangeAdvertStatus(posted, activate);
                // The number reported is how many posted adverts were sent, not a count returned
                // by the server.
                return posted.Count;
            }, changed => (activate ? "Adverts activated: " : "Adverts deactivated: ") + changed);
        }

        /// <summary>
        /// Runs a presenter action in the background, tells its result and reloads the list from the server.
        /// </summary>
        private void RunOnServer(Func<int> action, Func<int, string> message)
        {
            m_progressBar.Visibility = ViewStates.Visible;
            // Written by the background action and read in the continuation, which only runs after
            // the task ends.
            int done = 0;
            Task.Factory.StartNew(() =>
            {
                done = action();
            }).ContinueWith(t =>
            {
                // On an exception there is no toast and no reload.
                if (t.IsFaulted)
                {
                    Internetdropped(true);
                    return;
                }
                Toast.MakeText(this, message(done), ToastLength.Long).Show();
                // Reloading clears the selection and rebuilds the list from the server's current
                // state.
                LoadAdverts();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
