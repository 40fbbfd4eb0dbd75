/*
 * Image request by ID, type string and width, with NoImage bytes carried alongside.
 */
using System;

namespace PelveRen.Api.Models.Request
{
    public class ImageRequest
    {
        public int Id { get; set; }

        public string Type { get; set; }

        public int Width { get; set; }

        public byte[] NoImage { get; set; }
    }
}
