/*
 * Declares name, email, number and message fields for a submission.
 */
namespace beldaza.Interfaces
{
    public interface ILeadSubmission
    {
        string Name { get; set; }
        string email { get; set; }
        string number { get; set; }
        string message { get; set; }
    }
}
