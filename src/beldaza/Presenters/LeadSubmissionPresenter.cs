/*
 * Builds a lead for one advert from the details entered on the lead form and submits it through
 * the data layer, returning the controller's result. Each request lists exactly that one advert,
 * sets Allow to false and carries a fixed source id.
 */
using PelveRen.Api.Models;
using PelveRen.Api.Models.Response;
using PelveRen.Data;

namespace beldaza.presenters
{
    public class LeadSubmissionPresenter
    {
        Interfaces.ILeadSubmission m_leadSubmission;

        public LeadSubmissionPresenter(Interfaces.ILeadSubmission leadSubmission)
        {
            m_leadSubmission = leadSubmission;
        }

        public LeadResult CreateLead(int advertId)
        {
            LeadController leadController = new LeadController();
            var leadRequest = new VehicleShowroomLead();
            leadRequest.Adverts = new System.Collections.Generic.List<int>();
            leadRequest.Adverts.Add(advertId);
            leadRequest.Name = m_leadSubmission.Name;
            leadRequest.Email = m_leadSubmission.email;
            leadRequest.ContactNumber = m_leadSubmission.number;
            leadRequest.Message = m_leadSubmission.message;
            leadRequest.Allow = false;
            leadRequest.SourceID = 21;
            return leadController.SubmitLead(leadRequest);
        }
    }
}
