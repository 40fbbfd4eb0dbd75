/*
 * Raw image bytes together with the ID of the advert they belong to.
 */
namespace PelveRen.Api.Models.Request
{
    public class CreateImageRequest
    {
        public byte[] Image { get; set; }

        public int AdvertID { get; set; }
    }
}
