/*
 * A page of spare results with an Int32 Total, where advert search uses a long Total.
 */
using System;
using System.Collections.Generic;

namespace PelveRen.Api.Models.Response
{
    public class SpareSearchResponse
    {
        public List<SpareResponse> Spares { get; set; }
        public Int32 Total { get; set; }
    }
}
