/*
 * Outcome of a lead submission. The no-argument constructor means success, the one-string
 * constructor means failure with that message, and the two-argument constructor sets both.
 * AmountSubmitted starts at 0 in every constructor.
 */
namespace PelveRen.Api.Models.Response
{
    public class LeadResult
    {
        public LeadResult()
        {
            this.Success = true;
        }
        public LeadResult(string message)
        {
            this.Success = false;
            this.Message = message;
        }

        public LeadResult(string message, bool success)
        {
            this.Success = success;
            this.Message = message;
        }

        public bool Success { get; set; }
        public string Message { get; set; }

        public int AmountSubmitted { get; set; }
    }
}
