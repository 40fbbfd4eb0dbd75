/*
 * Manages a dealer's stock through the Stock API using the AdminAPIKey setting. It lists a
 * dealer's adverts, refreshes one or all of them, and saves edits in bulk. Listing and saving post
 * JSON, while refreshes put the id in the path.
 */
using System;
using System.Collections.Generic;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using CalnoVex.UI;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Http;
using beldaza.PelveRen.Api.Models.Response;
using beldaza.PelveRen.Api.Models.Request;
using beldaza;
namespace PelveRen.Data
{
    public class StockController : WebClientWrapperBase
    {
        #region Constructor

        private const string Controller = "Stock";

        public StockController()
            : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("AdminAPIKey")), "V1", Controller){}

        public StockController(string baseUrl, Guid apiKey, string version)
             : base(baseUrl, apiKey, version, Controller){}

        #endregion
        public StockEditResponse GetDealerAdverts(int userID, int listType, int portalID)
        {
            // The three arguments are packed into one request body, and listType is passed through
            // as a plain int.
            GetDealerAdvertsRequest request = new GetDealerAdvertsRequest
            { 
                PortalID = portalID, 
                UserID = userID, 
                ListType = listType 
            };

            return Post<StockEditResponse>("DealerAdverts", JsonConvert.SerializeObject(request));
        }

        public bool RefreshAdvert(int advertID)
        {
            return Execute<bool>("GetRefreshAdvert/" + advertID);
        }

        public int RefreshAllAdverts(int userID)
        {
            return Execute<int>("GetRefreshAll/" + userID);
        }

        public SaveStockResponse SaveAdverts(List<StockSaveRequest> requests)
        {
            // The whole list goes as one JSON array in a single post. The SaveStockResponse then
            // reports deletions, id changes and activations for the batch.
            return Post<SaveStockResponse>("Save", JsonConvert.SerializeObject(requests));
        }
    }
}
