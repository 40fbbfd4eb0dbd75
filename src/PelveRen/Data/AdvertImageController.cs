/*
 * Calls the AdvertImage API to fetch, delete and upload advert images. Fetching is asynchronous
 * through PostAsync, while delete and upload block on Post, and every call sends a JSON request
 * object. The parameterless constructor takes the server and key from settings.
 */
using System;
using System.Threading.Tasks;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using Newtonsoft.Json;
using System.Net.Http;

namespace PelveRen.Data
{
    public class AdvertImageController : WebClientWrapperBase
    {
        #region Constructor

        private const string Controller = "AdvertImage";

        public AdvertImageController()
            : base(CalnoVex.UI.SettingsController.GetValue("APIServer"), new Guid(CalnoVex.UI.SettingsController.GetValue("APIKey")), "V1", Controller)
        {
        }

        public AdvertImageController(string baseUrl, Guid apiKey, string version)
             : base(baseUrl, apiKey, version, Controller)
        {
        }


        #endregion

        public async Task<ImageResponse> GetAdvertImage(int advertImageID, string type, int width)
        {
            // NoImage is set to null explicitly, so the serialized request carries it as null
            // alongside the id, type and width.
            ImageRequest request = new ImageRequest
            {
                Id = advertImageID,
                Type = type,
                Width = width,
                NoImage = null
            };
            
            return await PostAsync<ImageResponse>("GetAdvertImageById", JsonConvert.SerializeObject(request));
        }

        public bool DeleteAdvertImage(int advertImageID)
        {
            // Only Id is filled, so the other request fields keep their defaults in the JSON.
            ImageRequest request = new ImageRequest
            {
                Id = advertImageID
            };
            return Post<bool>("DeleteAdvertImage", JsonConvert.SerializeObject(request));
        }

        public int CreateImage(byte[] byteArray, int advertID)
        {
            CreateImageRequest request = new CreateImageRequest();
            // Json.NET writes the byte array as a base64 string, so the payload is about a third
            // larger than the raw image.
            request.Image = byteArray;
            request.AdvertID = advertID;
            string requestJson = JsonConvert.SerializeObject(request);
            return Post<int>("CreateImage", requestJson);
        }
    }


   
}
