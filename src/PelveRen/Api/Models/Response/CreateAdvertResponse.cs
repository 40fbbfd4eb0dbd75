/*
 * Advert creation outcome: a success flag, an error string and a message key.
 */
namespace PelveRen.Api.Models.Response
{
    public class CreateAdvertResponse
    {
        public bool Success { get; set; }

        public string Error { get; set; }

        public string MessageKey { get; set; }
    }
}
