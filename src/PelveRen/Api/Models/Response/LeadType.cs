namespace PelveRen.Api.Models.Response
{
    /// <summary>
    /// Values of UserLead.LeadType and UserLeadDetail.LeadTypeID.
    /// </summary>
    public enum LeadType
    {
        SHOWROOMLEAD = 1,
        WILDCARDLEAD = 2,
        TRADEINLEAD = 3,
        MATCHEDLEAD = 4,
        SHOWROOMCALLANSWERED = 5,
    }
}
