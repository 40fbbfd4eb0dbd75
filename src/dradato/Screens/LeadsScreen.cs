/*
 * Shows the user's leads, or messages for a user who is not a dealer, in a list that LeadPresenter
 * fetches on a background task. Each result is applied to the views in a continuation that runs on
 * the UI thread. Every fetch overwrites the shared leadList field and asks for
 * numberOfLeadsToRetrieve items in one call: 50 at first, 50 more each time the scroll listener
 * asks for more, and back to 50 when a tab is chosen. Tapping a row sends that lead as JSON to
 * LeadDetailScreen, and a result reporting a changed contacted state causes a refetch at the
 * current count. The row, tab and scroll handlers are attached only after the first fetch returns
 * a list.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Widget;
using PelveRen.Api.Models.Response;
using dradato.Adapters;
using Newtonsoft.Json;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using beldaza.Presenters;
using beldaza.Interfaces;
using Android.Support.V4.View;
using Android.Views;
using System.Collections.Generic;
using System.Threading.Tasks;
using Color = Android.Graphics.Color;

namespace dradato.Screens
{
    /// <summary>
    /// The screen is locked to portrait and implements ILead, and the presenter receives this
    /// instance as its constructor argument.
    /// </summary>
    [Activity(Label = "Leads", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LeadsScreen : BaseActivity, ILead
    {

        NavigationView navigationView;
        /// <summary>
        /// Request code for opening LeadDetailScreen. OnActivityResult reacts to the result code
        /// and the extra alone, not to this value.
        /// </summary>
        private readonly int fromLeadDetailScreen = 1000;     
        /// <summary>
        /// Index of the navigation menu item to mark as checked. It is 0 until OnCreate works it
        /// out from the user type.
        /// </summary>
        private int menuItemPosition;

        private User m_currentUser;
        private HorizontalScrollView m_TabSelectionView;
        private TextView m_allLeadsTab;
        private TextView m_showroomLeadsTab;
        private TextView m_showroomMatchedLeadsTab;
        private TextView m_wildcardLeadsTab;
        private View m_allLeadsTabIndicator;
        private View m_showroomLeadsTabIndicator;
        private View m_showroomMatchedLeadsTabIndicator;
        private View m_wildcardLeadsTabIndicator;

        /// <summary>
        /// Latest list returned by the presenter, replaced as a whole by each fetch. A null result
        /// leads to Internetdropped(true) instead of any change to the views.
        /// </summary>
        private List<UserLead> leadList;
        private LeadAdapter leadAdapter;
        private ListView m_leadListView;
        private ProgressBar m_progressBar;
        private CustomListener m_customListener;

        private FrameLayout m_emptyStateView;
        private TextView m_emptyStateHeading;
        /// <summary>
        /// These properties wrap text views that OnCreate looks up, so they can only be used once
        /// OnCreate has run.
        /// </summary>
        public string EmptyStateHeading
        {
            get
            {
                return m_emptyStateHeading.Text;
            }
            set
            {
                m_emptyStateHeading.Text = value;
            }
        }
        private TextView m_emptyStateInformation;
        public string EmptyStateInformation
        {
            get
            {
                return m_emptyStateInformation.Text;
            }
            set
            {
                m_emptyStateInformation.Text = value;
            }
        }

        /// <summary>
        /// Total number of leads requested from the start of the list, not a page size: 50 at
        /// first, plus 50 per load-more, and reset to 50 on a tab change.
        /// </summary>
        private int numberOfLeadsToRetrieve;
        private LeadPresenter m_leadPresenter;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState, Resource.Layout.Leads);

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            // menuItemPosition is still 0 at this point, so the first menu item stays checked
            // until the user type is known below.
            navigationView.Menu.GetItem(menuItemPosition).SetChecked(true);

            m_TabSelectionView = FindViewById<HorizontalScrollView>(Resource.Id.tabsSelectionView);
            m_allLeadsTab = FindViewById<TextView>(Resource.Id.allLeads);
            m_showroomLeadsTab = FindViewById<TextView>(Resource.Id.showroomLeads);
            m_showroomMatchedLeadsTab = FindViewById<TextView>(Resource.Id.showroomMatchedLeads);
            m_wildcardLeadsTab = FindViewById<TextView>(Resource.Id.wildcardLeads);

            m_allLeadsTabIndicator = FindViewById<View>(Resource.Id.allLeadsIndicator);
            m_showroomLeadsTabIndicator = FindViewById<View>(Resource.Id.showroomLeadsIndicator);
            m_showroomMatchedLeadsTabIndicator = FindViewById<View>(Resource.Id.showroomMatchedLeadsIndicator);
            m_wildcardLeadsTabIndicator = FindViewById<View>(Resource.Id.wildcardLeadsIndicator);

            m_leadListView = FindViewById<ListView>(Resource.Id.leadListView);
            m_progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            m_progressBar.Indeterminate = true;
            // Tints the indeterminate spinner with the green colour resource, using Multiply
            // blending.
            m_progressBar.IndeterminateDrawable.SetColorFilter(AndroidUtilities.GetColor(this, Resource.Color.PelveRen_Green), Android.Graphics.PorterDuff.Mode.Multiply);
            m_emptyStateView = FindViewById<FrameLayout>(Resource.Id.emptyStateView);
            m_emptyStateHeading = FindViewById<TextView>(Resource.Id.stateHeading);
            m_emptyStateInformation = FindViewById<TextView>(Resource.Id.stateInformation);

            // Init runs before m_userId is read just below.
            m_leadPresenter = new LeadPresenter(this);
            m_leadPresenter.Init();

            // A user id of 0 ends setup here, so no adapter, scroll listener or click handler is
            // ever attached.
            if (m_leadPresenter.m_userId == 0)
            {
                Internetdropped(true);
                return;
            }

            DBUserController dbController = new DBUserController();
            m_currentUser = dbController.RetrieveUserTable();
            // Any value of IsDealer other than true takes the messages branch, which renames the
            // title and hides the tab strip, so such users have no tabs to tap.
            if (m_currentUser.IsDealer == true)
            {
                // To make the relevant menu item selected.
                menuItemPosition = FindHiglightedMenuItem("Leads");
            }
            else
            {
                SupportActionBar.Title = "Messages";
                // To make the relevant menu item selected.
                menuItemPosition = FindHiglightedMenuItem("Messages");

                // Hide tab selector view.
                m_TabSelectionView.Visibility = ViewStates.Gone;
            }

            // Checks the item again now that menuItemPosition reflects the user type.
            navigationView.Menu.GetItem(menuItemPosition).SetChecked(true);

            numberOfLeadsToRetrieve = 50;
            m_progressBar.Visibility = ViewStates.Visible;
            // GetLeads runs off the UI thread. The continuation is scheduled on the
            // synchronization context captured here on the UI thread, because it touches views.
            Task.Factory.StartNew(() =>
            {
                leadList = m_leadPresenter.GetLeads(numberOfLeadsToRetrieve);
            }).ContinueWith(t =>
            {
                if (leadList == null)
                {
                    Internetdropped(true);
                    return;
                }

                // The adapter receives the dealer flag along with the list.
                leadAdapter = new LeadAdapter(this, leadList, m_currentUser.IsDealer);
                m_leadListView.Adapter = leadAdapter;

                // The listener's onLoadMore override calls LoadMoreData, which is how the list
                // grows.
                m_customListener = new CustomListener(this);
                m_leadListView.SetOnScrollListener(m_customListener);

                // Events
                m_leadListView.ItemClick += LeadSelected;
                m_allLeadsTab.Click += TabClicked;
                m_showroomLeadsTab.Click += TabClicked;
                m_showroomMatchedLeadsTab.Click += TabClicked;
                m_wildcardLeadsTab.Click += TabClicked;

                // With no leads, the list is hidden and the empty-state frame is shown, with a
                // heading that depends on whether the user is a dealer.
                if (leadList.Count == 0)
                {
                    m_leadListView.Visibility = ViewStates.Gone;
                    m_emptyStateView.Visibility = ViewStates.Visible;

                    if (m_currentUser.IsDealer == true)
                    {
                        m_emptyStateHeading.Text = "You currently do not have any leads";
                    }
                    else
                    {
                        m_emptyStateHeading.Text = "You currently do not have any messages";
                    }
                    // The information line is cleared, so only the heading shows.
                    m_emptyStateInformation.Text = "";
                }
                else
                {
                    m_leadListView.Visibility = ViewStates.Visible;
                    m_emptyStateView.Visibility = ViewStates.Gone;
                }

                m_progressBar.Visibility = ViewStates.Gone;
            }, TaskScheduler.FromCurrentSynchronizationContext());


        }

        /// <summary>
        /// Opens the detail screen for the tapped row and waits for a result with the
        /// fromLeadDetailScreen request code.
        /// </summary>
        private void LeadSelected(object sender, AdapterView.ItemClickEventArgs e)
        {
            GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Leads, "Tap", "LeadDetails");

            // The clicked position indexes the adapter, so the lead is the one its row shows even
            // while a background fetch has already replaced leadList.
            UserLead clickedLead = leadAdapter[e.Position];
            // The lead crosses to the detail screen as a JSON string extra named selectedLead,
            // alongside the presenter's user id.
            string leadJson = JsonConvert.SerializeObject(clickedLead);

            Intent leadDetailIntent = new Intent(this, typeof(LeadDetailScreen));
            leadDetailIntent.PutExtra("selectedLead", leadJson);
            leadDetailIntent.PutExtra("userId", m_leadPresenter.m_userId);
            StartActivityForResult(leadDetailIntent, fromLeadDetailScreen);

        }

        /// <summary>
        /// Only an Ok result whose data has contactedStateChanged set to true causes a refetch. The
        /// count stays at numberOfLeadsToRetrieve, so the user keeps as many rows as were loaded,
        /// and the existing adapter is updated in place.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (resultCode == Result.Ok)
            {
                bool contactedStateChanged = data.GetBooleanExtra("contactedStateChanged", false);
                if (contactedStateChanged)
                {
                    m_progressBar.Visibility = ViewStates.Visible;

                    Task.Factory.StartNew(() =>
                    {
                        leadList = m_leadPresenter.GetLeads(numberOfLeadsToRetrieve);
                    }).ContinueWith(t =>
                    {
                        if (leadList == null)
                        {
                            Internetdropped(true);
                            return;
                        }

                        leadAdapter.UpdateList(leadList);
                        m_progressBar.Visibility = ViewStates.Gone;
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }
            }

        }

        /// <summary>
        /// Each call asks again for the whole list, only 50 larger. After two load-more calls the
        /// request is for 150 leads from the start, and the adapter's list is swapped for the
        /// result.
        /// </summary>
        private void LoadMoreData()
        {
            m_progressBar.Visibility = ViewStates.Visible;

            // Adding 50 more leads to the list
            numberOfLeadsToRetrieve += 50;

            Task.Factory.StartNew(() =>
            {
                leadList = m_leadPresenter.GetLeads(numberOfLeadsToRetrieve);
            }).ContinueWith(t =>
            {
                if (leadList == null)
                {
                    Internetdropped(true);
                    return;
                }

                leadAdapter.UpdateList(leadList);
                m_progressBar.Visibility = ViewStates.Gone;
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Connects EndlessScrollListener to this screen. Only onLoadMore does anything; the
        /// first-item and scroll-direction hooks are left empty.
        /// </summary>
        public class CustomListener : EndlessScrollListener
        {
            private LeadsScreen m_leadsScreen;

            public CustomListener(LeadsScreen leadsScreen)
            {
                this.m_leadsScreen = leadsScreen;
            }

            public override void DisplayingFirstItem()
            {

            }

            public override bool onLoadMore(int page, int totalItemsCount)
            {
                this.m_leadsScreen.LoadMoreData();
                return true;
            }

            public override void ScrolledDown()
            {

            }

            public override void ScrolledUp()
            {

            }
        }

        /// <summary>
        /// Recolours the tab strip, tells the presenter which kind of leads was chosen, and then
        /// refetches the first 50 leads into a new adapter.
        /// </summary>
        private void TabClicked(object sender, EventArgs e)
        {
            // Google analytics for selecting type of leads
            GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Leads, "Select", "TypeOfLeads");

            // The dialog cannot be cancelled, which blocks further taps while the tab's leads
            // load. It is dismissed on success and before a null result leaves the screen.
            ProgressDialog progress = new ProgressDialog(this);
            progress.SetMessage("Loading leads...");
            progress.SetCancelable(false);
            progress.Show();

            View tabTapped = (View)sender;
            // The darker green used to mark the selected tab's text and indicator.
            Color selectedColor = AndroidUtilities.GetColor(this, Resource.Color.PelveRen_DarkerGreen);
            Color transparentColor = Android.Graphics.Color.Transparent;
            Color greyColor = AndroidUtilities.GetColor(this, Resource.Color.PelveRen_GreyishGreen);

            // All four tabs are first reset to grey text and a transparent indicator, and then the
            // switch colours only the tapped tab.
            m_allLeadsTabIndicator.SetBackgroundColor(transparentColor);
            m_showroomLeadsTabIndicator.SetBackgroundColor(transparentColor);
            m_showroomMatchedLeadsTabIndicator.SetBackgroundColor(transparentColor);
            m_wildcardLeadsTabIndicator.SetBackgroundColor(transparentColor);

            m_allLeadsTab.SetTextColor(greyColor);
            m_showroomLeadsTab.SetTextColor(greyColor);
            m_showroomMatchedLeadsTab.SetTextColor(greyColor);
            m_wildcardLeadsTab.SetTextColor(greyColor);

            int tabTappedId = tabTapped.Id;
            // A new tab starts again at 50 leads, however many had been loaded on the previous
            // tab.
            numberOfLeadsToRetrieve = 50;
            // Each case calls the presenter before the fetch below starts. An id that matches no
            // case leaves every tab grey and makes no presenter call, but the fetch still runs.
            switch (tabTappedId)
            {
                case Resource.Id.allLeads:
                    {
                        m_allLeadsTab.SetTextColor(selectedColor);
                        m_allLeadsTabIndicator.SetBackgroundColor(selectedColor);

                        m_leadPresenter.AllLeadsSelected();
                        break;
                    }
                case Resource.Id.showroomLeads:
                    {
                        m_showroomLeadsTab.SetTextColor(selectedColor);
                        m_showroomLeadsTabIndicator.SetBackgroundColor(selectedColor);

                        m_leadPresenter.ShowroomLeadsSelected();
                        break;
                    }
                case Resource.Id.showroomMatchedLeads:
                    {
                        m_showroomMatchedLeadsTab.SetTextColor(selectedColor);
                        m_showroomMatchedLeadsTabIndicator.SetBackgroundColor(selectedColor);

                        m_leadPresenter.ShowroomMatchedLeadsSelected();
                        break;
                    }
                case Resource.Id.wildcardLeads:
                    {
                        m_wildcardLeadsTab.SetTextColor(selectedColor);
                        m_wildcardLeadsTabIndicator.SetBackgroundColor(selectedColor);

                        m_leadPresenter.WildcardLeadsSelected();
                        break;
                    }
            }

            // Same background fetch and UI-thread continuation as in OnCreate, except that the
            // dialog must also be dismissed on both exits.
            Task.Factory.StartNew(() =>
            {
                leadList = m_leadPresenter.GetLeads(numberOfLeadsToRetrieve);
                

            }).ContinueWith(t =>
            {
                if (leadList == null)
                {
                    progress.Dismiss();
                    Internetdropped(true);
                    return;
                }

                // A new adapter replaces the old one here, unlike the in-place UpdateList used by
                // load-more and by refreshes after the detail screen.
                leadAdapter = new LeadAdapter(this, leadList, m_currentUser.IsDealer);
                m_leadListView.Adapter = leadAdapter;

                // Empty-state text is not set here, so it keeps whatever OnCreate or the
                // EmptyStateHeading and EmptyStateInformation properties last set.
                if (leadList.Count == 0)
                {
                    m_leadListView.Visibility = ViewStates.Gone;
                    m_emptyStateView.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_leadListView.Visibility = ViewStates.Visible;
                    m_emptyStateView.Visibility = ViewStates.Gone;
                }

                // The scroll listener is reset after the new list is in place, together with the
                // count having gone back to 50.
                m_customListener.Reset();
                progress.Dismiss();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }


}
