namespace PelveRen.Api.Models.Request
{
    /// <summary>
    /// No caller sets a sort yet, so it is always sent as null.
    /// </summary>
    public class SortingCriteriaRequest
    {
    }
}
