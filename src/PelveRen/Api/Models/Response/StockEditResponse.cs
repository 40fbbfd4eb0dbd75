/*
 * Dealer adverts for stock editing, with an advert limit and an advert count.
 */
using System;
using System.Collections.Generic;

namespace PelveRen.Api.Models.Response
{
    public class StockEditResponse
    {
        public Int32 AdvertLimit { get; set; }
        public Int32 AdvertCount { get; set; }
        public List<DealerAdvert> Adverts { get; set; }
    }
}
