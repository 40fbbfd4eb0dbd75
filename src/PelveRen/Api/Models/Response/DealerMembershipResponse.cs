/*
 * Membership flags for one user on one portal, named for spares, vehicle, silver, bronze, admin
 * and moderator. Each is an independent bool that defaults to false, so several can be true at
 * once.
 */
namespace PelveRen.Api.Models.Response
{
    public class DealerMembershipResponse
    {
        public int UserID { get; set; }

        public int PortalID { get; set; }

        public bool IsSpares { get; set; }

        public bool IsSparesSilver { get; set; }

        public bool IsSilver { get; set; }

        public bool IsVehicle { get; set; }

        public bool IsVehicleSilver { get; set; }

        public bool IsBronze { get; set; }

        public bool IsAdmin { get; set; }

        public bool IsModerator { get; set; }
    }
}
