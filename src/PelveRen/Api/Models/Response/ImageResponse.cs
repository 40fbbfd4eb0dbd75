/*
 * Image result holding raw bytes and a URL string.
 */
namespace PelveRen.Api.Models.Response
{
    public class ImageResponse
    {
        public byte[] ImageByte { get; set; }

        public string ImageUrl { get; set; }
    }
}
