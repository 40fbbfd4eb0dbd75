/*
 * Moderation request holding a list of used IDs, an amount, a username and one advert ID. The
 * empty constructor sets nothing, so UsedIDs stays null until assigned.
 */
using System.Collections.Generic;

namespace PelveRen.Api.Models.Request
{
    public class AdvertModerationRequest
    {
        public AdvertModerationRequest()
        {
        }

        public List<int> UsedIDs { get; set; }
        public int Amount { get; set; }
        public string Username { get; set; }
        public int AdvertID { get; set; }
    }
}
