/*
 * A WebClient that gives each request it creates a 10,000 ms timeout.
 */
using System;
using System.Net;

namespace beldaza
{
    public class WebClientWithTimeout : WebClient
    {
        protected override WebRequest GetWebRequest(Uri address)
        {
            var wr = base.GetWebRequest(address);
            wr.Timeout = 10000;
            return wr;
        }
    }
}
