/*
 * Defines a sort direction and a short-backed set of sort keys numbered from one.
 */
namespace PelveRen.Api.Models.Request
{
    public enum SortOrder
    {
        Ascending = 0,
        Descending = 1,
    }

    public enum SpareSortBy : short
    {
        Component = 1,
        DateListed = 2,
        Region = 3,
        Price = 4,
    }
}
