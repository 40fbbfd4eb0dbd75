/*
 * Shows the full detail of one sales lead and lets the user call or email the contact and mark the
 * lead as contacted. OnCreate builds a UserLead either from notification ids or from JSON passed
 * in the intent, and hands it to LeadDetailPresenter. It binds every widget, then calls
 * PopulateScreen, which asks the presenter for the detail and loads the lead-type-specific data
 * back through the presenter. The presenter fills the screen through the ILeadDetail properties
 * below, which write straight into the bound widgets. Toggling the contacted switch reports the
 * new state to the presenter, and the back handling tells LeadsScreen whether anything changed.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using PelveRen.Api.Models.Response;
using beldaza;
using beldaza.Presenters;
using beldaza.Interfaces;
using beldaza.LeadObjects;
using Newtonsoft.Json;
using beldaza.DataAccess.Controllers;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using Android.Content;
using Android.Net;
using Android.Support.Design.Widget;
using Square.Picasso;

namespace dradato.Screens
{
    /// <summary>
    /// Locked to portrait and uses a theme without an action bar, because OnCreate installs its own
    /// toolbar as the support action bar.
    /// </summary>
    [Activity(Label = "LeadDetailScreen", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LeadDetailScreen : BaseActivity, ILeadDetail
    {
        #region MEMBERS 

        /// <summary>
        /// Created in OnCreate with this activity as its ILeadDetail view; all lead loading and
        /// contacted-status updates go through it.
        /// </summary>
        LeadDetailPresenter m_leadDetailPresenter;
        Android.Widget.Switch m_contactedSwitch;
        View m_switchDivider;
        TextView m_contactName;
        TextView m_leadType;
        TextView m_contactNumber;
        TextView m_contactEmail;
        TextView m_createdDate;
        TextView m_message;
        ImageView m_showroomCardImage;
        TextView m_make;
        TextView m_model;
        TextView m_price;
        TextView m_mileage;
        TextView m_year;
        TextView m_description;
        /// <summary>
        /// Kept after PopulateScreen only for showroom leads; it stays null for the other lead
        /// types.
        /// </summary>
        ShowroomLead m_showroomLead;
        /// <summary>
        /// Flips on every switch change rather than recording the last value, so an even number of
        /// toggles leaves it false and back navigation reports no change.
        /// </summary>
        bool m_contactedStateChanged;
        FloatingActionButton m_fabCall;
        /// <summary>
        /// Only stored by the ToolbarHeading setter; OnCreate copies it into the action bar title
        /// after PopulateScreen.
        /// </summary>
        string m_toolbarHeading;
        /// <summary>
        /// True when the intent carried "fromNotification"; this changes both how m_selectedLead is
        /// built and where back navigation goes.
        /// </summary>
        bool m_fromNotification;
        /// <summary>
        /// The list-level lead this screen was opened for; the email subject and the removed-status
        /// icon read from it rather than from the fetched detail.
        /// </summary>
        UserLead m_selectedLead;
        CardView showroomCard;
        CardView requestCard;
        CardView tradeInCard;

        TextView requestMake;
        TextView requestModel;
        TextView requestPrice;
        TextView requestMileage;
        TextView requestOldestModel;
        TextView requestProvince;
        ImageView leadTypeImage;
        RelativeLayout messageView;
        View requestDescriptionDivider;
        TableRow requestDescriptionRow;
        TextView requestDescriptionDetail;
        TableRow showroomYearRow;
        TableRow requestMileageRow;
        TableRow requestOldestModelRow;
        TableRow requestPriceRangeRow;

        ImageView showroomLeadStatusImage;
        TextView tradeInMake;
        TextView tradeInModel;
        TextView tradeInYear;
        TextView tradeInMileage;
        TextView tradeInIsFinanced;
        TextView tradeInHasAccidentHistory;
        TextView tradeInHasFullServiceHistory;
        TextView tradeInViewingTime;
        ImageView tradeInImage;

        /// <summary>
        /// Cached flags behind the *Visible properties; their getters return these values, not the
        /// widgets' actual Visibility.
        /// </summary>
        bool messageViewVisible = false;
        bool showroomCardVisible = false;
        bool showroomYearRowVisible = false;
        bool requestCardVisible = false;
        bool requestDescriptionDividerVisible = false;
        bool requestDescriptionRowVisible = false;
        bool requestMileageRowVisible = false;
        bool requestOldestModelRowVisible = false;
        bool requestPriceRangeRowVisible = false;
        bool tradeInCardVisible = false;
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Like every text property here, the getter reads the widget and the setter writes it, so
        /// both throw a NullReferenceException until OnCreate has bound the views.
        /// </summary>
        public string ContactName
        {
            set { m_contactName.Text = value; }
            get { return m_contactName.Text;}
        }
        public string DescriptionDetail
        {
            set { m_description.Text = value; }
            get { return m_description.Text;}
        }
        public string LeadMessage
        {
            set { m_message.Text = value; }
            get { return m_message.Text; }
        }
        public string LeadType
        {
            set 
            {
                m_leadType.Text = value;               
            }
            get { return m_leadType.Text; }
        }
        public string MakeDetail
        {
            set { m_make.Text = value; }
            get { return m_make.Text; }
        }
        /// <summary>
        /// True maps to Visible and false to Gone, so a hidden message view also gives up its space
        /// in the layout; the other *Visible properties below follow the same pattern.
        /// </summary>
        public bool MessageViewVisible
        {
            set
            {
                messageViewVisible = value;
                if (messageViewVisible)
                {
                    messageView.Visibility = ViewStates.Visible;
                }
                else
                {
                    messageView.Visibility = ViewStates.Gone;
                }
            }
            get { return messageViewVisible; }
        }
        public string MileageDetail
        {
            set { m_mileage.Text = value; }
            get { return m_mileage.Text; }
        }
        public string ModelDetail
        {
            set { m_model.Text = value; }
            get { return m_model.Text; }
        }
        public string PriceDetail
        {
            set { m_price.Text = value; }
            get { return m_price.Text; }
        }
        public bool ShowroomCardVisible
        {
            set
            {
                showroomCardVisible = value;
                if (showroomCardVisible)
                {
                    showroomCard.Visibility = ViewStates.Visible;
                }
                else
                {
                    showroomCard.Visibility = ViewStates.Gone;
                }
            }
            get { return showroomCardVisible; }
        }
        public bool ShowroomYearRowVisible
        {
            set
            {
                showroomYearRowVisible = value;
                if (showroomYearRowVisible)
                {
                    showroomYearRow.Visibility = ViewStates.Visible;
                }
                else
                {
                    showroomYearRow.Visibility = ViewStates.Gone;
                }
            }
            get { return showroomYearRowVisible; }
        }
        /// <summary>
        /// Unlike the other text properties, this touches no widget, so setting it after OnCreate
        /// has run does not change the action bar title.
        /// </summary>
        public string ToolbarHeading
        {
            set { m_toolbarHeading = value; }
            get { return m_toolbarHeading; }
        }
        public string YearDetails
        {
            set { m_year.Text = value; }
            get { return m_year.Text; }
        }
        public bool RequestCardVisible
        {
            set
            {
                requestCardVisible = value;
                if (requestCardVisible)
                {
                    requestCard.Visibility = ViewStates.Visible;
                }
                else
                {
                    requestCard.Visibility = ViewStates.Gone;
                }
            }
            get { return requestCardVisible; }
        }
        public string RequestDescriptionDetail
        {
            set { requestDescriptionDetail.Text = value; }
            get { return requestDescriptionDetail.Text; }
        }
        public bool RequestDescriptionDividerVisible
        {
            set
            {
                requestDescriptionDividerVisible = value;
                if (requestDescriptionDividerVisible)
                {
                    requestDescriptionDivider.Visibility = ViewStates.Visible;
                }
                else
                {
                    requestDescriptionDivider.Visibility = ViewStates.Gone;
                }
            }
            get { return requestDescriptionDividerVisible; }
        }
        public bool RequestDescriptionRowVisible
        {
            set
            {
                requestDescriptionRowVisible = value;
                if (requestDescriptionRowVisible)
                {
                    requestDescriptionRow.Visibility = ViewStates.Visible;
                }
                else
                {
                    requestDescriptionRow.Visibility = ViewStates.Gone;
                }
            }
            get { return requestDescriptionRowVisible; }
        }
        public string RequestMakeDetail
        {
            set { requestMake.Text = value; }
            get { return requestMake.Text; }
        }
        public string RequestMileageDetail
        {
            set { requestMileage.Text = value; }
            get { return requestMileage.Text; }
        }
        public bool RequestMileageRowVisible
        {
            set
            {
                requestMileageRowVisible = value;
                if (requestMileageRowVisible)
                {
                    requestMileageRow.Visibility = ViewStates.Visible;
                }
                else
                {
                    requestMileageRow.Visibility = ViewStates.Gone;
                }
            }
            get { return requestMileageRowVisible; }
        }
        public string RequestModelDetail
        {
            set { requestModel.Text = value; }
            get { return requestModel.Text; }
        }
        public string RequestOldestModelDetail
        {
            set { requestOldestModel.Text = value; }
            get { return requestOldestModel.Text; }
        }
        public bool RequestOldestModelRowVisible
        {
            set
            {
                requestOldestModelRowVisible = value;
                if (requestOldestModelRowVisible)
                {
                    requestOldestModelRow.Visibility = ViewStates.Visible;
                }
                else
                {
                    requestOldestModelRow.Visibility = ViewStates.Gone;
                }
            }
            get { return requestOldestModelRowVisible; }
        }
        public string RequestPriceDetail
        {
            set { requestPrice.Text = value; }
            get { return requestPrice.Text; }
        }
        public bool RequestPriceRangeRowVisible
        {
            set
            {
                requestPriceRangeRowVisible = value;
                if (requestPriceRangeRowVisible)
                {
                    requestPriceRangeRow.Visibility = ViewStates.Visible;
                }
                else
                {
                    requestPriceRangeRow.Visibility = ViewStates.Gone;
                }
            }
            get { return requestPriceRangeRowVisible; }
        }
        public string RequestProvinceDetail
        {
            set { requestProvince.Text = value; }
            get { return requestProvince.Text; }
        }
        public bool TradeInCardVisible
        {
            set
            {
                tradeInCardVisible = value;
                if (tradeInCardVisible)
                {
                    tradeInCard.Visibility = ViewStates.Visible;
                }
                else
                {
                    tradeInCard.Visibility = ViewStates.Gone;
                }
            }
            get { return tradeInCardVisible; }
        }
        public string TradeInHasAccidentHistoryDetail
        {
            set { tradeInHasAccidentHistory.Text = value; }
            get { return tradeInHasAccidentHistory.Text; }
        }
        public string TradeInHasFullServiceHistoryDetail
        {
            set { tradeInHasFullServiceHistory.Text = value; }
            get { return tradeInHasFullServiceHistory.Text; }
        }
        public string TradeInIsFinancedDetail
        {
            set { tradeInIsFinanced.Text = value; }
            get { return tradeInIsFinanced.Text; }
        }
        public string TradeInMakeDetail
        {
            set { tradeInMake.Text = value; }
            get { return tradeInMake.Text; }
        }
        public string TradeInMileageDetail
        {
            set { tradeInMileage.Text = value; }
            get { return tradeInMileage.Text; }
        }
        public string TradeInModelDetail
        {
            set { tradeInModel.Text = value; }
            get { return tradeInModel.Text; }
        }
        public string TradeInViewingTimeDetail
        {
            set { tradeInViewingTime.Text = value; }
            get { return tradeInViewingTime.Text; }
        }
        public string TradeInYearDetail
        {
            set { tradeInYear.Text = value; }
            get { return tradeInYear.Text; }
        }
        #endregion

        #region OVERRIDES

        /// <summary>
        /// Order matters here: the presenter must be initialised before PopulateScreen queries it,
        /// views must be bound before PopulateScreen writes to them, and the switch handler is
        /// attached last.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.LeadDetailScreenTwo);
            m_toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(m_toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            m_leadDetailPresenter = new LeadDetailPresenter(this);

            // A missing extra reads as false, so the JSON path below is the default.
            m_fromNotification = Intent.GetBooleanExtra("fromNotification", false);

            // The notification carries only ids, so the lead is built by hand; any id that is
            // missing from the intent becomes 0.
            if (m_fromNotification)
            {
                m_selectedLead = new UserLead();
                m_selectedLead.AdvertId = Intent.GetIntExtra("advertId", 0);
                m_selectedLead.LeadID = Intent.GetIntExtra("leadId", 0);
                m_selectedLead.LeadType = (int)PelveRen.Api.Models.Response.LeadType.SHOWROOMLEAD; // adverts always go to showroom leads
            }
            else
            {
                // Holds the serialized UserLead the caller put in the intent.
                String selectedLeadJson = Intent.GetStringExtra("selectedLead");
                int userId = Intent.GetIntExtra("userId", 0);
                m_selectedLead = JsonConvert.DeserializeObject<UserLead>(selectedLeadJson);
            }

            // Called before any view lookup, so the presenter gets the lead before the widgets
            // exist; the detail is read back later through GetSelectedLead.
            m_leadDetailPresenter.Init(m_selectedLead);

            m_contactedSwitch = FindViewById<Android.Widget.Switch>(Resource.Id.leadDetailContactedSwitch);
            m_switchDivider = FindViewById<View>(Resource.Id.switchDivider);
            m_contactName = FindViewById<TextView>(Resource.Id.leadDetails_contactName);
            m_leadType = FindViewById<TextView>(Resource.Id.leadDetails_leadType); 
            m_contactNumber = FindViewById<TextView>(Resource.Id.leadDetails_contactNumber);
            m_contactEmail = FindViewById<TextView>(Resource.Id.leadDetails_contactEmail);
            m_createdDate = FindViewById<TextView>(Resource.Id.leadDetails_createdDate);
            m_message = FindViewById<TextView>(Resource.Id.leadDetails_message);
            m_showroomCardImage = FindViewById<ImageView>(Resource.Id.advertImage);           
            m_make = FindViewById<TextView>(Resource.Id.advertDetail_make);
            m_model = FindViewById<TextView>(Resource.Id.advertDetail_model);
            m_price = FindViewById<TextView>(Resource.Id.advertDetail_price);
            m_mileage = FindViewById<TextView>(Resource.Id.advertDetail_mileage);            
            m_year = FindViewById<TextView>(Resource.Id.advertDetail_year);
            m_description = FindViewById<TextView>(Resource.Id.advertDetail_description);
            m_fabCall = FindViewById<FloatingActionButton>(Resource.Id.leadDetailsFabCall);
            showroomCard = FindViewById<CardView>(Resource.Id.showroomCard);
            requestCard = FindViewById<CardView>(Resource.Id.requestCard);
            tradeInCard = FindViewById<CardView>(Resource.Id.tradeInCard);
            requestMake = FindViewById<TextView>(Resource.Id.requestMake);
            requestModel = FindViewById<TextView>(Resource.Id.requestModel);
            requestPrice = FindViewById<TextView>(Resource.Id.requestPrice);
            requestMileage = FindViewById<TextView>(Resource.Id.requestMileage);
            requestOldestModel = FindViewById<TextView>(Resource.Id.requestOldestModel);
            requestProvince = FindViewById<TextView>(Resource.Id.requestProvince);
            leadTypeImage = FindViewById<ImageView>(Resource.Id.leadType);
            messageView = FindViewById<RelativeLayout>(Resource.Id.messageView);
            requestDescriptionDivider = FindViewById<View>(Resource.Id.requestDescriptionDivider);
            requestDescriptionRow = FindViewById<TableRow>(Resource.Id.requestDescriptionRow);
            requestDescriptionDetail = FindViewById<TextView>(Resource.Id.requestDescriptionDetail);
            showroomYearRow = FindViewById<TableRow>(Resource.Id.showroomYearRow);
            requestMileageRow = FindViewById<TableRow>(Resource.Id.requestMileageRow);
            requestOldestModelRow = FindViewById<TableRow>(Resource.Id.requestOldestModelRow);
            requestPriceRangeRow = FindViewById<TableRow>(Resource.Id.requestPriceRangeRow);
            showroomLeadStatusImage = FindViewById<ImageView>(Resource.Id.showroomLeadStatusImage);

            tradeInMake = FindViewById<TextView>(Resource.Id.tradeInMake);
            tradeInModel = FindViewById<TextView>(Resource.Id.tradeInModel);
            tradeInYear = FindViewById<TextView>(Resource.Id.tradeInYear);
            tradeInMileage = FindViewById<TextView>(Resource.Id.tradeInMileage);
            tradeInIsFinanced = FindViewById<TextView>(Resource.Id.tradeInIsFinanced);
            tradeInHasAccidentHistory = FindViewById<TextView>(Resource.Id.tradeInHasAccidentHistory);
            tradeInHasFullServiceHistory = FindViewById<TextView>(Resource.Id.tradeInHasFullServiceHistory);
            tradeInViewingTime = FindViewById<TextView>(Resource.Id.tradeInViewingTime);
            tradeInImage = FindViewById<ImageView>(Resource.Id.tradeInImage);

            // At this point the switch has no CheckedChange handler yet, so setting its initial
            // checked state inside PopulateScreen does not call the presenter or flip
            // m_contactedStateChanged.
            PopulateScreen();
            // Applies whatever heading was stored through ToolbarHeading while the screen was
            // being populated.
            SupportActionBar.Title = m_toolbarHeading;
            m_fabCall.Click += FabCallClicked;

            // For a user whose saved record is not a dealer, the contacted controls are hidden and
            // the lead type and title are replaced with "Message". This runs after PopulateScreen
            // so it overwrites any values the presenter set there.
            DBUserController dbUserController = new DBUserController();
            beldaza.DataAccess.User savedUser = dbUserController.RetrieveUserTable();
            if (savedUser.IsDealer == false)
            {
                m_contactedSwitch.Visibility = ViewStates.Gone;
                m_switchDivider.Visibility = ViewStates.Gone;
                m_leadType.Text = "Message";
                m_toolbarHeading = "Message";
                SupportActionBar.Title = "Message";
            }

            // Reset just before the handler is attached, so only changes the user makes afterwards
            // are counted.
            m_contactedStateChanged = false;
            m_contactedSwitch.CheckedChange += ContactedSwitchToggled;
        }

        /// <summary>
        /// Logs an analytics tap, then opens the dialer with the displayed number filled in.
        /// ActionDial does not place the call itself, so the user still has to confirm it.
        /// </summary>
        void FabCallClicked(object sender, EventArgs e)
        {
            GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Leads, "Tap", "ContactLead");
            Intent callIntent = new Intent(Intent.ActionDial);
            callIntent.SetData(Android.Net.Uri.Parse("tel:" + m_contactNumber.Text));
            StartActivity(callIntent);
        }

        /// <summary>
        /// Forwards the switch's new checked state to the presenter on every change, including a
        /// change back to the original value.
        /// </summary>
        void ContactedSwitchToggled(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
        {
            m_contactedStateChanged = !m_contactedStateChanged;
            if (e.IsChecked)
            {               
                m_leadDetailPresenter.SetLeadContactedStatus(true);
            }
            else 
            {
                m_leadDetailPresenter.SetLeadContactedStatus(false);
            }
        }

        /// <summary>
        /// Fetches the lead detail from the presenter and branches on LeadTypeID to pick the
        /// concrete lead class, the presenter load call, the lead-type icon and the contacted
        /// state. It then fills in the contact details shared by all lead types.
        /// </summary>
        public void PopulateScreen()
        {
            UserLeadDetail selectedLead = m_leadDetailPresenter.GetSelectedLead();

            // A null detail sends the user to NoInternetScreen with goBackToSearchScreen false and
            // finishes this screen before any widget is filled.
            if (selectedLead == null)
            {
                Intent noInternetScreen = new Intent(this, typeof(NoInternetScreen));
                noInternetScreen.PutExtra("goBackToSearchScreen", false);
                StartActivity(noInternetScreen);
                Finish();
                return;
            }
            bool contacted = false;          
            m_contactName.Text = selectedLead.Name;
            int leadType = selectedLead.LeadTypeID;
            // The untyped Lead payload is serialized again so it can be deserialized into
            // whichever concrete class the switch below picks from LeadTypeID.
            String leadJson = JsonConvert.SerializeObject(selectedLead.Lead);
            // Stays 0 and contacted stays false for a LeadTypeID that matches no case, so the
            // switch ends up unchecked.
            int leadTypeImageResource = 0;
            switch (leadType)
            {
                // Showroom leads use the purple icon, or the "blind" purple variant once
                // contacted, and they also load the advert image and status.
                case ((int)PelveRen.Api.Models.Response.LeadType.SHOWROOMLEAD):
                    m_showroomLead = JsonConvert.DeserializeObject<ShowroomLead>(leadJson);
                    m_leadDetailPresenter.LoadShowroomLead(m_showroomLead);
                    contacted = m_showroomLead.Contacted;
                    if(contacted)
                        leadTypeImageResource = Resource.Drawable.purple_lead_blind;
                    else 
                        leadTypeImageResource = Resource.Drawable.purple_lead;
                    LoadLeadImageAndStatus(selectedLead.ImageUrl);
                    break;
                // Wildcard and matched leads share MatchedLead and differ only in label and icon.
                // For example, an uncontacted matched lead gets "Matched Email" and grey_lead,
                // while a contacted wildcard lead gets "Wildcard Email" and purple_lead_blind.
                case ((int)PelveRen.Api.Models.Response.LeadType.WILDCARDLEAD):
                case ((int)PelveRen.Api.Models.Response.LeadType.MATCHEDLEAD):
                    MatchedLead matchedLead = JsonConvert.DeserializeObject<MatchedLead>(leadJson);
                    contacted = matchedLead.Contacted;
                    if (leadType == (int)PelveRen.Api.Models.Response.LeadType.WILDCARDLEAD)
                    {
                        m_leadDetailPresenter.LoadMatchedLead(matchedLead, "Wildcard Email");
                        leadTypeImageResource = contacted ? Resource.Drawable.purple_lead_blind : Resource.Drawable.purple_lead;
                    }
                    else
                    {
                        m_leadDetailPresenter.LoadMatchedLead(matchedLead, "Matched Email");
                        leadTypeImageResource = contacted ? Resource.Drawable.grey_lead_blind : Resource.Drawable.grey_lead;
                    }
                    break;
                // Trade-in leads are deserialized as WildcardLead and passed to LoadWildCardLead,
                // with red icons.
                case ((int)PelveRen.Api.Models.Response.LeadType.TRADEINLEAD):
                    WildcardLead wildcardLead = JsonConvert.DeserializeObject<WildcardLead>(leadJson);                 
                    m_leadDetailPresenter.LoadWildCardLead(wildcardLead);
                    contacted = wildcardLead.Contacted;
                    leadTypeImageResource = contacted ? Resource.Drawable.red_lead_blind : Resource.Drawable.red_lead;

                    var tradeIn = wildcardLead.TradeIn;
                    // Only the first trade-in image is shown. With no images, tradeInImage keeps
                    // whatever visibility the layout gives it.
                    if (tradeIn.Images.Count > 0)
                    {
                        tradeInImage.Visibility = ViewStates.Visible;
                        string imageUrl = UrlBuilder.GetTradeInUrl(tradeIn.Images[0]);
                        Picasso.With(this).Load(imageUrl).Fit().CenterCrop().Placeholder(Resource.Drawable.genericGrey).Into(tradeInImage);
                    }

                    break;
                case ((int)PelveRen.Api.Models.Response.LeadType.SHOWROOMCALLANSWERED):
                    ShowroomCallLead showroomCallLead = JsonConvert.DeserializeObject<ShowroomCallLead>(leadJson);
                    contacted = showroomCallLead.Contacted;
                    // The comparison ignores case, so "ANSWERED" also counts as answered; any
                    // other status text is shown as missed.
                    if (showroomCallLead.Status.Equals("Answered", StringComparison.OrdinalIgnoreCase))
                    {
                        m_leadDetailPresenter.LoadShowroomCallLead(showroomCallLead, "Showroom Call - Answered");
                        leadTypeImageResource = Resource.Drawable.orange_lead_phone;
                    }
                    else
                    {
                        m_leadDetailPresenter.LoadShowroomCallLead(showroomCallLead, "Showroom Call - Missed");
                        leadTypeImageResource = Resource.Drawable.orange_lead_phone_missed;
                    }
                    LoadLeadImageAndStatus(selectedLead.ImageUrl);
                    break;
            }

            // Sets the switch to the contacted state read from the typed lead.
            if (contacted)
            {
                m_contactedSwitch.Checked = true;
            }
            else
            {
                m_contactedSwitch.Checked = false;
            }

            m_contactNumber.Text = selectedLead.ContactNumber;
            m_contactEmail.Text = selectedLead.Email;
            // Only a non-blank email is coloured and made tappable; a blank one is still written
            // to the view but does nothing when tapped.
            if (!string.IsNullOrWhiteSpace(selectedLead.Email))
            {
                m_contactEmail.SetTextColor(AndroidUtilities.GetColor(this, Resource.Color.Theme_Red));
                m_contactEmail.Click += (object sender, EventArgs e) =>
                {
                    // Builds the subject as "Make Model ModelVariant" from m_selectedLead. On the
                    // notification path those fields were never assigned, so they keep UserLead's
                    // defaults.
                    string messageSubject = string.Format("{0} {1} {2}", m_selectedLead.Make, m_selectedLead.Model, m_selectedLead.ModelVariant);
                    Intent intent = new Intent(Android.Content.Intent.ActionSend);
                    intent.SetType("plain/text");
                    intent.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { selectedLead.Email });
                    intent.PutExtra(Android.Content.Intent.ExtraSubject, messageSubject);
                    // Wraps the send intent in a chooser so the user picks the mail app.
                    StartActivity(Android.Content.Intent.CreateChooser(intent, ""));
                };
            }
            // The created-date label shows the text that Utilities.LeadElapsedTime returns for
            // CreateDate, not the raw date.
            string createdDate = beldaza.Utilities.LeadElapsedTime(selectedLead.CreateDate);

            m_createdDate.Text = createdDate;
            leadTypeImage.SetImageResource(leadTypeImageResource);
        }

        /// <summary>
        /// Loads the advert image into the showroom card with a grey placeholder, then sets the
        /// status dot from m_selectedLead.
        /// </summary>
        void LoadLeadImageAndStatus(string url)
        {
            string imageUrl = url;
            // Rewrites every occurrence of the first host fragment to the second before the URL is
            // handed to Picasso.
            imageUrl = imageUrl.Replace("cdn.dsdev", "amcdn");
            Picasso.With(this).Load(imageUrl).Fit().CenterCrop().Placeholder(Resource.Drawable.genericGrey).Into(m_showroomCardImage);
            // Only IsRemoved == 0 gives the green status; any other value gives grey.
            if (m_selectedLead.IsRemoved == 0)
            {
                showroomLeadStatusImage.SetImageResource(Resource.Drawable.green_status);
            }
            else 
            {
                showroomLeadStatusImage.SetImageResource(Resource.Drawable.grey_status);
            }
        }

        /// <summary>
        /// The toolbar's up button follows the same path as the system back button and is consumed
        /// by returning true; any other item goes to the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    {
                        HandleBackPress();
                        break;
                    }
                default:
                    {
                        return base.OnOptionsItemSelected(item);
                    }
            }
            return true;
        }

        public override void OnBackPressed()
        {
            HandleBackPress();
        }

        /// <summary>
        /// A notification launch has no calling list to return a result to, so it goes straight to
        /// LeadsScreen. Otherwise the result tells the caller whether the contacted state changed.
        /// </summary>
        public void HandleBackPress()
        {
            if (m_fromNotification)
            {
                GoToActivity(typeof(LeadsScreen), true);
                return;
            }
            // For example, switching on once leaves the flag true and returns Ok with
            // contactedStateChanged, while on then off leaves it false and returns Canceled, even
            // though the presenter was called twice.
            if (m_contactedStateChanged)
            {
                // The analytics event for the contacted switch is logged here, once per screen
                // exit, and only when the flag is true.
                GoogleAnalyticsService.TrackAppEvent(GoogleAnalyticsService.GoogleAnalyticsEventCategory.Leads, "Switch", "Contacted");
                Intent i = new Intent(this, typeof(LeadsScreen));
                i.PutExtra("contactedStateChanged", true);
                SetResult(Result.Ok, i);
                Finish();
            }
            else
            {
                SetResult(Result.Canceled);
                Finish();
            }
        }
        #endregion
    }
}
