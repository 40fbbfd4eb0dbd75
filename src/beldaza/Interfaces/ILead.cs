/*
 * Declares the heading and information text for an empty state.
 */
namespace beldaza.Interfaces
{
    public interface ILead
    {        
        string EmptyStateHeading { get; set; }
        
        string EmptyStateInformation { get; set; }
    }
}
