/*
 * Fills a lead detail view from one of four lead shapes and sends requests about the selected
 * lead. Init copies the selected lead's ids and contacted flag into a request object and creates
 * the controller. SetLeadContactedStatus and GetSelectedLead both reuse that request, so Init must
 * run before either of them. The Load methods only write text and visibility flags on the view,
 * and the wildcard loader shares the request-card logic with matched leads through
 * PopulateMatchedLeadFields. Sentinel values such as a year of "-1" or an empty comment hide the
 * matching row instead of showing a value.
 */
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using PelveRen.Data;
using beldaza.Interfaces;
using beldaza.LeadObjects;
using System;

namespace beldaza.Presenters
{
    public class LeadDetailPresenter
    {
        public ILeadDetail m_leadDetail;
        /// <summary>
        /// Built by Init and shared by SetLeadContactedStatus and GetSelectedLead; it stays null
        /// until Init runs.
        /// </summary>
        private UserLeadDetailRequest userLeadDetailRequest;
        private LeadController leadController;

        public LeadDetailPresenter(ILeadDetail leadDetail)
        {
            m_leadDetail = leadDetail;
        }

        public void Init(UserLead selectedLead)
        {
            userLeadDetailRequest = new UserLeadDetailRequest();
            leadController = new LeadController();

            userLeadDetailRequest.AdvertID = selectedLead.AdvertId;
            // Contacted is an int on the lead: 1 maps to true, and every other value, including 0,
            // maps to false.
            if (selectedLead.Contacted == 1)
            {
                userLeadDetailRequest.Contacted = true;
            }
            else
            {
                userLeadDetailRequest.Contacted = false;
            }

            userLeadDetailRequest.LeadID = selectedLead.LeadID;

            userLeadDetailRequest.LeadTypeID = selectedLead.LeadType;
        }

        public void LoadShowroomLead(ShowroomLead showroomLead)
        {
            m_leadDetail.LeadType = "Showroom Email";
            m_leadDetail.ToolbarHeading = "Showroom Email";
            m_leadDetail.LeadMessage = showroomLead.Comment;
            // A null or empty comment hides the message view, although the message text is still
            // assigned above.
            if (String.IsNullOrEmpty(showroomLead.Comment))
            {
                m_leadDetail.MessageViewVisible = false;
            }

            m_leadDetail.ShowroomCardVisible = true;
            m_leadDetail.MakeDetail = showroomLead.Make;
            // Model and model details are joined with one space, so "Polo" and "1.4" give "Polo
            // 1.4".
            m_leadDetail.ModelDetail = showroomLead.Model + " " + showroomLead.Modeldetails;
            m_leadDetail.PriceDetail = Utilities.formatPrice(showroomLead.Price);
            m_leadDetail.MileageDetail = Utilities.formatQuantity(showroomLead.Mileage) + "km";
            // Year is compared as a string, and both "-1" and "0" hide the year row instead of
            // showing a value.
            if (!showroomLead.Year.Equals("-1") && !showroomLead.Year.Equals("0"))
            {
                m_leadDetail.YearDetails = showroomLead.Year;
            }
            else
            {
                m_leadDetail.ShowroomYearRowVisible = false;
            }
            m_leadDetail.DescriptionDetail = showroomLead.Description;
        }

        public void LoadMatchedLead(MatchedLead matchedLead, string leadType)
        {
            VehicleRequest vehicleRequest = matchedLead.VehicleRequest;
            m_leadDetail.LeadType = leadType;
            m_leadDetail.ToolbarHeading = leadType;

            PopulateMatchedLeadFields(vehicleRequest);
        }

        private void PopulateMatchedLeadFields(VehicleRequest vehicleRequest)
        {
            // Used by both matched and wildcard leads; it always shows the request card and hides
            // the message view.
            m_leadDetail.RequestCardVisible = true;
            m_leadDetail.MessageViewVisible = false;
            m_leadDetail.RequestDescriptionDetail = vehicleRequest.MoreDetails;
            // Null or empty MoreDetails hides both the description row and its divider.
            if (String.IsNullOrEmpty(vehicleRequest.MoreDetails))
            {
                m_leadDetail.RequestDescriptionDividerVisible = false;
                m_leadDetail.RequestDescriptionRowVisible = false;
            }

            m_leadDetail.RequestMakeDetail = vehicleRequest.Make;
            m_leadDetail.RequestModelDetail = vehicleRequest.Model;
            // An empty price range hides the row. A range containing "-" gets an "R" prefix, so
            // "100000-150000" becomes "R100000-150000". Any other text is shown as it is.
            if (String.IsNullOrEmpty(vehicleRequest.PriceRange))
            {
                m_leadDetail.RequestPriceRangeRowVisible = false;
            }
            else if (!String.IsNullOrEmpty(vehicleRequest.PriceRange) && vehicleRequest.PriceRange.Contains("-"))
            {
                m_leadDetail.RequestPriceDetail = "R" + vehicleRequest.PriceRange;
            }
            else
            {
                m_leadDetail.RequestPriceDetail = vehicleRequest.PriceRange;
            }

            // Mileage is compared with the string "-1", which hides the row; any other value is
            // formatted and has "km" appended.
            if (vehicleRequest.Mileage.Equals("-1"))
            {
                m_leadDetail.RequestMileageRowVisible = false;
            }
            else
            {
                m_leadDetail.RequestMileageDetail = Utilities.formatQuantity(vehicleRequest.Mileage) + "km";
            }

            // MinYear is numeric here: -1 hides the oldest-model row, and any other value is shown
            // as text, so 2015 becomes "2015".
            if (vehicleRequest.MinYear != -1)
            {
                m_leadDetail.RequestOldestModelDetail = "" + vehicleRequest.MinYear;
            }
            else
            {
                m_leadDetail.RequestOldestModelRowVisible = false;
            }
            m_leadDetail.RequestProvinceDetail = vehicleRequest.Region;
        }

        public void LoadWildCardLead(WildcardLead wildcardLead)
        { 
            TradeIn tradeIn = wildcardLead.TradeIn;
            VehicleRequest vehicleRequest = wildcardLead.VehicleRequest;
            
            m_leadDetail.LeadType = "Trade - In Email";
            m_leadDetail.ToolbarHeading = "Trade - In Email";
            

            // A wildcard lead may have no vehicle request. The message view is hidden either way,
            // because PopulateMatchedLeadFields also hides it.
            if (vehicleRequest != null)
            {
                PopulateMatchedLeadFields(vehicleRequest);
            }
            else
            {
                m_leadDetail.MessageViewVisible = false;
            }

            // The trade-in card is shown only when a trade-in exists, and its three boolean flags
            // are shown as "Yes" or "No".
            if (tradeIn != null)
            {
                m_leadDetail.TradeInCardVisible = true;

                m_leadDetail.TradeInMakeDetail = tradeIn.Make;
                m_leadDetail.TradeInModelDetail = tradeIn.Model;
                m_leadDetail.TradeInYearDetail = "" + tradeIn.Year;
                m_leadDetail.TradeInMileageDetail = Utilities.formatQuantity(tradeIn.Mileage) + "km";
                m_leadDetail.TradeInIsFinancedDetail = tradeIn.VehicleFinanced ? "Yes" : "No";
                m_leadDetail.TradeInHasAccidentHistoryDetail = tradeIn.HasAccidentHistory ? "Yes" : "No";
                m_leadDetail.TradeInHasFullServiceHistoryDetail = tradeIn.ServiceHistory ? "Yes" : "No";
                m_leadDetail.TradeInViewingTimeDetail = tradeIn.ViewingAvailability;
            }
        }

        public void LoadShowroomCallLead(ShowroomCallLead showroomCallLead,string callType)
        {
            m_leadDetail.LeadType = callType;
            m_leadDetail.ToolbarHeading = callType;
            // Call leads put the lead's Status into ContactName; the rest follows the same steps
            // as LoadShowroomLead.
            m_leadDetail.ContactName = showroomCallLead.Status;
            m_leadDetail.LeadMessage = showroomCallLead.Comment;
            if (String.IsNullOrEmpty(showroomCallLead.Comment))
            {
                m_leadDetail.MessageViewVisible = false;
            }

            m_leadDetail.ShowroomCardVisible = true;
            m_leadDetail.MakeDetail = showroomCallLead.Make;
            m_leadDetail.ModelDetail = showroomCallLead.Model + " " + showroomCallLead.Modeldetails;
            m_leadDetail.PriceDetail = Utilities.formatPrice(showroomCallLead.Price);
            m_leadDetail.MileageDetail = Utilities.formatQuantity(showroomCallLead.Mileage) + "km";
            if (!showroomCallLead.Year.Equals("-1") && !showroomCallLead.Year.Equals("0"))
            {
                m_leadDetail.YearDetails = showroomCallLead.Year;
            }
            else
            {
                m_leadDetail.ShowroomYearRowVisible = false;
            }
            m_leadDetail.DescriptionDetail = showroomCallLead.Description;
        }

        public void SetLeadContactedStatus(bool contacted)
        {
            // Overwrites the flag on the request built by Init and sends it. GetSelectedLead later
            // sends the same request object, so it carries this new flag.
            userLeadDetailRequest.Contacted = contacted;
            bool setContacted = leadController.SetContactedDealer(userLeadDetailRequest);
        }

        public UserLeadDetail GetSelectedLead()
        {
            // Fetches the full detail for the lead whose ids Init copied; Init must have run
            // first.
            return leadController.GetLead(userLeadDetailRequest);
        }
    }
}
