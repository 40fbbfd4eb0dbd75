/*
 * Queries vehicle model variants through the ModelVariant API: aggregations, a filtered list, and
 * a DealerAdvert from an AdvertIDRequest. Each method serializes its request to JSON, posts it and
 * returns the deserialized result unchanged.
 */
using System.Collections.Generic;
using PelveRen;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using CalnoVex.UI;
using Newtonsoft.Json;
using System;

namespace PelveRen.Data
{
    public class ModelVariantController : WebClientWrapperBase
    {
        #region Constructor

        private const string Controller = "ModelVariant";

        public ModelVariantController()
            : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("APIKey")), "V1", Controller){}

        public ModelVariantController(string baseUrl, Guid apiKey, string version)
             : base(baseUrl, apiKey, version, Controller){}

        #endregion
        
        public ModelVariantAggregationResponse GetModelVariantsAggregated(ModelVariantAggregationRequest request)
        {
            return Post<ModelVariantAggregationResponse>("GetModelVariantsAggregated", JsonConvert.SerializeObject(request));
        }

        public List<ModelVariantResponse> FilterModelVariants(ModelVariantSearchRequest request)
        {
            return Post<List<ModelVariantResponse>>("PostGetModelVariants", JsonConvert.SerializeObject(request));
        }

        public DealerAdvert GetModelVariantsFromMMCode(AdvertIDRequest request)
        {
            // The request type carries an advert id, yet the result is a whole DealerAdvert
            // deserialized from the response.
            return Post<DealerAdvert>("PostGetModelVariantsFromMMCode", JsonConvert.SerializeObject(request));
        }
    }



   
}
