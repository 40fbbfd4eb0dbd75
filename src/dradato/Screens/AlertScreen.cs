/*
 * An Android screen that lists the user's alert subscriptions, backed by an AlertPresenter that
 * receives this activity as its IAlert view. On every resume it shows the progress dialog and runs
 * the presenter's alert check on a background task. Back on the UI thread it loads the returned
 * list into an AlertScreenAdapter and may announce a finished sync. Tapping a row opens
 * SearchScreen with the alert serialized as JSON, while edit and delete take a list position and
 * index into the last loaded list. A confirmed delete unsubscribes in the background and then
 * reloads by calling OnResume again.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Content;
using Newtonsoft.Json;
using dradato.Adapters;
using beldaza.presenters;
using beldaza.Interfaces;
using PelveRen.Api.Models.Response;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Graphics;
using System;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace dradato.Screens
{
    [Activity(Label = "My Alerts", Theme = "@style/AlertStyle", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AlertScreen : BaseActivity, IAlert
    {
        private NavigationView m_navigationView;

        private AlertPresenter m_alertPresenter;

        private ListView m_listView;

        private FloatingActionButton m_newAlertEmptyState;

        private FloatingActionButton m_newAlertPopulatedState;

        /// <summary>
        /// Holds the list from the last ReturnAlerts call. Row clicks and the edit and delete entry
        /// points index into it by position, so it must match the list the current adapter was
        /// built from.
        /// </summary>
        private List<SubscriptionResponse> m_listItems;

        private RelativeLayout m_emptyLayout;

        private RelativeLayout m_populatedLayout;

        /// <summary>
        /// Stores the alert chosen by the last click, edit or delete. The delete confirmation reads
        /// it later, so it acts on the row that opened the dialog.
        /// </summary>
        private SubscriptionResponse m_selectedAlert;

        private List<string> m_longClickAlertDialogItems;

        private Dialog m_longPressDialog;

        private ListView m_longPressListView;

        private AlertDialog.Builder m_itemLongClickBuilder;

        private TextView m_loginText;

        private Button m_loginButton;

        private bool loginVisible = false;
        /// <summary>
        /// The setter shows or hides the login text and button together; Gone also removes them
        /// from the layout. The views are looked up in OnCreate, so setting this earlier would hit
        /// null references.
        /// </summary>
        public bool LoginVisible
        {
            get
            {
                return loginVisible;
            }
            set
            {
                loginVisible = value;
                if (loginVisible)
                {
                    m_loginText.Visibility = ViewStates.Visible;
                    m_loginButton.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_loginText.Visibility = ViewStates.Gone;
                    m_loginButton.Visibility = ViewStates.Gone;
                }
            }
        }

        private bool emptyLayoutVisible = false;
        /// <summary>
        /// Like LoginVisible, this toggles a layout found in OnCreate; the getter returns the
        /// stored flag, not the view's actual state.
        /// </summary>
        public bool EmptyLayoutVisible
        {
            get
            {
                return emptyLayoutVisible;
            }
            set
            {
                emptyLayoutVisible = value;
                if (emptyLayoutVisible)
                {
                    m_emptyLayout.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_emptyLayout.Visibility = ViewStates.Gone;
                }
            }
        }

        private bool populatedLayoutVisible = false;
        public bool PopulatedLayoutVisible
        {
            get
            {
                return populatedLayoutVisible;
            }
            set
            {
                populatedLayoutVisible = value;
                if (populatedLayoutVisible)
                {
                    m_populatedLayout.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_populatedLayout.Visibility = ViewStates.Gone;
                }
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState, Resource.Layout.AlertLayout);

            m_emptyLayout = FindViewById<RelativeLayout>(Resource.Id.EmptyLayout);

            m_populatedLayout = FindViewById<RelativeLayout>(Resource.Id.PopulatedLayout);

            m_listView = FindViewById<ListView>(Resource.Id.AlertListView);

            m_navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            // The menu item at the index found for "My Alerts" is checked, so the drawer marks
            // this screen as the current one.
            int highlightedItemIndex = FindHiglightedMenuItem("My Alerts");
            m_navigationView.Menu.GetItem(highlightedItemIndex).SetChecked(true);

            m_newAlertEmptyState = FindViewById<FloatingActionButton>(Resource.Id.newAlertButton);

            m_newAlertPopulatedState = FindViewById<FloatingActionButton>(Resource.Id.newAlertButtonPopulatedState);

            m_loginText = FindViewById<TextView>(Resource.Id.loginAlertText);
            m_loginButton = FindViewById<Button>(Resource.Id.loginAlertButton);
            Typeface tf = Typeface.CreateFromAsset(Assets, "fonts/Roboto-Medium.ttf");
            m_loginButton.Typeface = tf;


            m_longClickAlertDialogItems = new List<string>()
            {
                "Edit",
                "Delete",
            };
            m_itemLongClickBuilder = new AlertDialog.Builder(this);

            // The presenter is created only after every view has been found, because it is given
            // this activity to drive.
            m_alertPresenter = new AlertPresenter(this);

            // The empty-state and populated-state buttons share one handler, so both open the same
            // creation screen.
            m_newAlertEmptyState.Click += ClickCreateNewAlert;
            m_newAlertPopulatedState.Click += ClickCreateNewAlert;
            m_listView.ItemClick += ListView_OnItemClick;
            m_loginButton.Click += LoginClicked;
        }

        private void LoginClicked(object sender, EventArgs e)
        {
            GoToActivity(typeof(LoginScreen), true);
        }

        protected override void OnResume()
        {
            base.OnResume();
            m_mainProgressDialog.Show();
            Task.Factory.StartNew(() =>
            {
                // A fixed 750 ms pause runs on the background thread before the alert check
                // starts.
                System.Threading.Thread.Sleep(750);
                m_alertPresenter.CheckForAlerts();
            })
            .ContinueWith(t =>
            {
                // FromCurrentSynchronizationContext, captured when OnResume runs, keeps this
                // continuation on the UI thread. The dialog is hidden before the fault check, so
                // it closes on both success and failure.
                if (m_mainProgressDialog != null)
                {
                    m_mainProgressDialog.Hide();
                }
                // A failed alert check is reported as a dropped connection instead of showing
                // stale or missing alerts.
                if (t.IsFaulted)
                {
                    Internetdropped(true);
                    return;
                }
                // If the presenter returns null, the previous adapter and list stay in place.
                m_listItems = m_alertPresenter.ReturnAlerts();
                if (m_listItems != null)
                {
                    PopulateList();
                }
                // The sync notice cannot be cancelled and is dismissed only with Confirm.
                if (m_alertPresenter.CheckIfAlertsAreSynched())
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Alerts");
                    alert.SetMessage("We have successfully synced all your previous alerts");
                    alert.SetPositiveButton("Confirm", (o, e) => { });
                    alert.SetCancelable(false);
                    alert.Show();
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        public void PopulateList()
        {
            // A new adapter is built on every load; the activity is passed both as context and as
            // the third argument.
            m_listView.Adapter = new AlertScreenAdapter(this, m_listItems, this);
        }

        private void ClickCreateNewAlert(object sender, System.EventArgs e)
        {
            // The creation screen is started with request code 0. OnActivityResult checks only the
            // result code, not this request code.
            this.StartActivityForResult(typeof(SubscriptionScreen), 0);
        }

        private void ListView_OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position indexes m_listItems directly, so each list row must map one-to-one to an
            // entry.
            m_selectedAlert = m_listItems[e.Position];
            Intent intent = new Intent(this, typeof(SearchScreen));
            string selectedAlertJson = JsonConvert.SerializeObject(m_selectedAlert);
            intent.PutExtra("selectedAlert", selectedAlertJson);
            intent.PutExtra("fromAlertScreen", true);
            this.StartActivity(intent);


        }

        public void CreateDeleteDialog(int position)
        {
            // The selection is stored before the dialog opens, and ClickOnConfirmInAlertDialog
            // later unsubscribes that stored alert.
            m_selectedAlert = m_listItems[position];
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Alerts");
            alert.SetMessage("Are you sure you want to delete this alert?");
            alert.SetNegativeButton("Cancel", (o, e) => { });
            alert.SetPositiveButton("Confirm", (o, e) => { ClickOnConfirmInAlertDialog(); });
            alert.SetCancelable(true);
            alert.Show();
        }

        public void EditAlert(int position)
        {
            m_selectedAlert = m_listItems[position];
            Intent intent = new Intent(this, typeof(SubscriptionScreen));
            string data = JsonConvert.SerializeObject(m_selectedAlert);
            intent.PutExtra("selectedAlert", data);
            // Editing uses StartActivity rather than StartActivityForResult, so coming back from
            // it does not reach OnActivityResult. The list reloads through OnResume instead.
            this.StartActivity(intent);
        }

        private void ClickOnConfirmInAlertDialog()
        {
            // This local is written on the background thread and read in the continuation once the
            // task ends. Unlike OnResume, a faulted task is not checked here: an exception leaves
            // the flag false and shows the failure toast.
            bool successfullyUnsubscribedFromAlert = false;
            Task.Factory.StartNew(() =>
            {
                successfullyUnsubscribedFromAlert = m_alertPresenter.UnsubscribeFromAlert(m_selectedAlert);
            })
                .ContinueWith(t =>
                {
                    if (successfullyUnsubscribedFromAlert)
                    {
                        Toast.MakeText(this, "You have succesfully removed the alert", ToastLength.Short).Show();
                        // OnResume is called directly to reload. It shows the progress dialog
                        // again, re-runs the alert check and rebuilds the adapter.
                        OnResume();
                    }
                    else
                    {
                        Toast.MakeText(this, "We were unable to delete the alert", ToastLength.Short).Show();
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok)
            {
                // data is read only for an OK result, and the flag defaults to false when the
                // extra is absent.
                bool displayFeedbackPopup = data.GetBooleanExtra("displayFeedbackPopup", false);
                if(displayFeedbackPopup) {
                    CreateFeedBackPopup();
                }
            }
        }

    }

}
