/*
 * A user's ID, display name, email and phone, with province, city and suburb IDs that read 0 when
 * unset.
 */
using System;

namespace PelveRen.Api.Models.Response
{
    public class UserResponse
    {
        public Int32 UserID { get; set; }

        public String DisplayName { get; set; }

        public String Email { get; set; }

        public String Tel { get; set; }

        public Int32 ProvinceID { get; set; }

        public Int32 CityID { get; set; }

        public Int32 SuburbID { get; set; }
    }
}
