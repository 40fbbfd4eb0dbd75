/*
 * Works with temporary images through the TempImage API: fetching an image or a thumbnail,
 * uploading raw bytes, and deleting by id. Fetch and upload post JSON, while delete uses the base
 * Delete call.
 */
using System;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using Newtonsoft.Json;
using System.Net.Http;
using System.Globalization;

namespace PelveRen.Data
{
    public class TempImageController : WebClientWrapperBase
    {
        #region Constructor

        private const string Controller = "TempImage";

        public TempImageController()
            : base(CalnoVex.UI.SettingsController.GetValue("APIServer"), new Guid(CalnoVex.UI.SettingsController.GetValue("APIKey")), "V1", Controller)
        {
        }

        public TempImageController(string baseUrl, Guid apiKey, string version)
             : base(baseUrl, apiKey, version, Controller)
        {
        }


        #endregion

        public ImageResponse GetTempImageById(ImageRequest img)
        {
            string requestJson = JsonConvert.SerializeObject(img);
            return Post<ImageResponse>("GetTempImageById",requestJson);
        }
        public ImageResponse GetImageThumbnail(ImageRequest img)
        {
            string requestJson = JsonConvert.SerializeObject(img);
            return Post<ImageResponse>("GetImageThumbnail", requestJson);
        }

        public int CreateTempImage(byte[] byteArray)
        {
            CreateImageRequest request = new CreateImageRequest();
            // The bytes serialize as a base64 string and no advert id is set. The endpoint used is
            // the no-resize variant.
            request.Image = byteArray;
            string requestJson = JsonConvert.SerializeObject(request);
            return Post<int>("CreateTempImageNoResize", requestJson);
        }


        public void DeleteImage(int imageid)
        {
            // The id is sent twice, in the path and as the JSON body; for imageid 7 that is the
            // body text 7 alongside DeleteImage/7.
            string requestJson = JsonConvert.SerializeObject(imageid);
            Delete("DeleteImage/" + imageid.ToString(CultureInfo.InvariantCulture), requestJson);
        }
    }


   
}
