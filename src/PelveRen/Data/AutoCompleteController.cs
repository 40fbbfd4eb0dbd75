/*
 * Fetches search-term suggestions from the AutoComplete API. It either does a path lookup with a
 * portal id, or posts a term together with the current search filter and a fuzziness value.
 */
using System;
using System.Collections.Generic;
using PelveRen.Api.Models.Request;
using Newtonsoft.Json;
using CalnoVex.UI;
using System.Net.Http;
using System.Net.Http.Headers;

namespace PelveRen.Data
{
    public class AutoCompleteController : WebClientWrapperBase
    {
        #region Constructor
        private const string Controller = "AutoComplete";

        public AutoCompleteController() : base(SettingsController.GetValue("APIServer"), new Guid(SettingsController.GetValue("APIKey")), "V1", Controller){}

        #endregion

        #region Methods
        public List<string> Suggest(string term, int portalID)
        {
            // The try also covers term.Trim, so a null term yields an empty list instead of an
            // exception. A term of " red " with portal 3 requests GetSuggestion/red/3.
            try
            {
                return Execute<List<string>>("GetSuggestion/" + term.Trim() + "/" + portalID);
            }
            catch (Exception)
            {
                return new List<string>();
            }
        }

        public List<string> Autocomplete(string term, SearchFilterRequest request, double fuzziness = 0)
        {
            string requestJSON = JsonConvert.SerializeObject(new AutocompleteRequest
            {
                Autocomplete = term,
                FilterRequest = request,
                Fuzziness = fuzziness
            });


            return Post<List<string>>("Autocomplete", requestJSON);
        }
        #endregion


    }
}
