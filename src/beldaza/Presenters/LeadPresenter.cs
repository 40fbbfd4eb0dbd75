/*
 * Keeps one lead-list request for the signed-in dealer and lets the view change its filter and
 * empty-state text. Init finds the user ID for the locally stored user through the membership
 * service. The selection methods change the request's group filter, and GetLeads sends the request
 * with the wanted page size. Every method except the constructor uses the request that Init
 * creates.
 */
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using PelveRen.Data;
using beldaza.DataAccess.Controllers;
using beldaza.Interfaces;
using System.Collections.Generic;

namespace beldaza.Presenters
{
    public class LeadPresenter
    {
        public ILead m_lead;
        /// <summary>
        /// Server user ID for the local user, or 0 when none could be found.
        /// </summary>
        public int m_userId;

        private GetUserLeadsRequest m_getUserLeadsRequest;

        public LeadPresenter(ILead lead)
        {
            m_lead = lead;
        }

        public void Init()
        {
            m_getUserLeadsRequest = new GetUserLeadsRequest();
            // Setting both type and group to -1 is the same filter that AllLeadsSelected sets.
            m_getUserLeadsRequest.LeadTypeID = -1;
            m_getUserLeadsRequest.LeadGroup = -1;
            m_getUserLeadsRequest.PortalID = 0;

            DBUserController dbController = new DBUserController();
            DataAccess.User currentUser = dbController.RetrieveUserTable();

            MembershipController membershipController = new MembershipController();
            // With no local user the lookup is skipped. A missing user and a null response both
            // leave the user ID at 0.
            DealerMembershipResponse dealerMembershipResponse = currentUser != null ? membershipController.GetUserID(currentUser.Email, 0) : null;

            if (dealerMembershipResponse != null)
            {
                m_userId = dealerMembershipResponse.UserID;
                m_getUserLeadsRequest.UserID = m_userId;
            }
            else
            {
                m_userId = 0;
                m_getUserLeadsRequest.UserID = 0;
            }
        }

        public List<UserLead> GetLeads(int numberOfLeadsToRetrieve)
        {
            LeadController leadController = new LeadController();
            // Take is written onto the shared request, so it stays set for later calls too.
            m_getUserLeadsRequest.Take = numberOfLeadsToRetrieve;
            List<UserLead> listOfLeads = new List<UserLead>();
            try
            {
                listOfLeads = leadController.GetUserLeads(m_getUserLeadsRequest);
            }
            catch
            {
                // Any failure returns null rather than an empty list, so callers can tell a failed
                // fetch apart from having no leads.
                return null;
            }
            return listOfLeads;
        }

        /// <summary>
        /// Each selection method changes only LeadGroup (-1, 1, 4 or 2 in this file) and the
        /// empty-state text. The new filter takes effect at the next GetLeads call.
        /// </summary>
        public void AllLeadsSelected()
        {
            m_getUserLeadsRequest.LeadTypeID = -1;
            m_getUserLeadsRequest.LeadGroup = -1;
            m_lead.EmptyStateHeading = "You currently do not have any leads";
            m_lead.EmptyStateInformation = "";
        }

        public void ShowroomLeadsSelected()
        {
            m_getUserLeadsRequest.LeadTypeID = -1;
            m_getUserLeadsRequest.LeadGroup = 1;
            m_lead.EmptyStateHeading = "You currently do not have any showroom leads";
            m_lead.EmptyStateInformation = "Showroom Leads shows potential buyers that are interested in your ads";
        }

        public void ShowroomMatchedLeadsSelected()
        {
            m_getUserLeadsRequest.LeadTypeID = -1;
            m_getUserLeadsRequest.LeadGroup = 4;
            m_lead.EmptyStateHeading = "You currently do not have any showroom match leads";
            m_lead.EmptyStateInformation = "Showroom Matched Leads shows potential buyers that are interested in similar ads to yours";
        }

        public void WildcardLeadsSelected()
        {
            m_getUserLeadsRequest.LeadTypeID = -1;
            m_getUserLeadsRequest.LeadGroup = 2;
            m_lead.EmptyStateHeading = "You currently do not have any Wildcard leads";
            m_lead.EmptyStateInformation = "";
        }
    }
}
