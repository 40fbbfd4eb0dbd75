/*
 * One aggregate bucket: a string key and its Int64 count.
 */
using System;

namespace PelveRen.Api.Models.Response
{
    public class AggregateItemResponse
    {
        public String Key { get; set; }
        public Int64 Count { get; set; }
    }
}
