/*
 * Autocomplete query: the typed text, a Double Fuzziness value and a SearchFilterRequest.
 */
using System;

namespace PelveRen.Api.Models.Request
{
    public class AutocompleteRequest
    {
        public string Autocomplete { get; set; }

        public Double Fuzziness { get; set; }

        public SearchFilterRequest FilterRequest { get; set; }
    }
}
