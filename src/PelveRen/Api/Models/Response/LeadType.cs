namespace PelveRen.Api.Models.Response
{
    /// <summary>
    /// Values of UserLead.LeadType and UserLeadDetail.LeadTypeID. LeadAdapter takes 2 to 4 as SMS, WhatsApp and
    /// call leads (no detail card), so the request-based leads lie above 5.
    /// </summary>
    public enum LeadType
    {
        SHOWROOMLEAD = 1,
        SHOWROOMCALLANSWERED = 5,
        WILDCARDLEAD = 6,
        MATCHEDLEAD = 7,
        TRADEINLEAD = 8,
    }
}
