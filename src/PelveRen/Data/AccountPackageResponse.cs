/*
 * Holds the result of MembershipController.Login: the user's identity, portal, role flags and the
 * server's current date.
 */
using System;

namespace PelveRen.Data
{
    public class AccountPackageResponse
    {
        public int UserID { get; set; }
        public int AccountPackageID { get; set; }
        public int PortalID { get; set; }
        public bool IsActive { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsModerator { get; set; }
        public DateTime CurrentServerDate { get; set; }
    }
}
