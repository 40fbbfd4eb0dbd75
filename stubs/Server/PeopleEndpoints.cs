// Stand-in for the API server's Alert, Lead, Membership, User, Subscription, Password and GoogleUser controllers.
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class ApiServer
    {
        static readonly string[] m_leadTypeNames = { "", "Showroom Email", "SMS", "WhatsApp", "Call", "Showroom Call", "Wildcard Email", "Matched Email", "Trade - In Email" };

        void MapPeople()
        {
            m_routes["Alert/SubscribeToAlerts"] = c =>
            {
                if (Str(c.Body, "Email")?.Contains('@') != true || Get(c.Body, "Request") is not JObject)
                    return false;
                var al = new Alert { Identifier = Guid.NewGuid(), EmailAlertID = Data.Alerts.Select(x => x.EmailAlertID).DefaultIfEmpty().Max() + 1, StartDate = DateTime.Now, EndDate = DateTime.Now.AddYears(10) };
                SetAlert(al, c.Body);
                Data.Alerts.Add(al);
                return true;
            };
            m_routes["Alert/UpdateAlert"] = c =>
            {
                var al = Data.Alerts.FirstOrDefault(x => Same(x.Identifier.ToString(), Str(c.Body, "Identifier")));
                if (al == null || Str(c.Body, "Email")?.Contains('@') != true || Get(c.Body, "Request") is not JObject)
                    return false;
                SetAlert(al, c.Body);
                return true;
            };
            m_routes["Alert/Unsubscribe"] = c => Data.Alerts.RemoveAll(x => Same(x.Identifier.ToString(), c.Args[0])) > 0;
            m_routes["Alert/GetSubscriptionsByEmail"] = c => Data.Alerts.Where(x => Same(x.Email, c.Args[0])).ToList();

            m_routes["Lead/SubmitVehicleShowroomLead"] = c =>
            {
                var b = c.Body;
                var adverts = (Ints(b, "Adverts") ?? new List<int>()).Select(id => Data.Adverts.FirstOrDefault(a => a.AdvertId == id && Matches(a, null))).ToList();
                if (adverts.Count == 0 || adverts.Contains(null) || string.IsNullOrWhiteSpace(Str(b, "Name")) || string.IsNullOrWhiteSpace(Str(b, "Email")) && string.IsNullOrWhiteSpace(Str(b, "ContactNumber")))
                    return new { Success = false, Message = "Invalid enquiry", AmountSubmitted = 0 };
                foreach (var a in adverts)
                {
                    AddLead(a, 1, Str(b, "Name"), new JObject { ["HasTradeIn"] = Bool(b, "HasTradeIn") }, Str(b, "Email"), Str(b, "ContactNumber"), Str(b, "Message"));
                    a.Enquiries++;
                }
                return new { Success = true, Message = (string)null, AmountSubmitted = adverts.Count };
            };
            m_routes["Lead/GetLogPhoneEnquiry"] = c =>
            {
                var a = Data.Adverts.FirstOrDefault(x => x.AdvertId == c.Arg(0) && Matches(x, null));
                if (a == null)
                    return new { Success = false, Message = "Unknown advert", AmountSubmitted = 0 };
                var now = DateTime.Now.ToString("s");
                AddLead(a, 5, "Answered", new JObject { ["CallStartDate"] = now, ["CallEndDate"] = now, ["Status"] = "Answered", ["CallDuration"] = 0, ["TargetNumber"] = a.Tel });
                a.Answered++;
                a.Hits++;
                return new { Success = true, Message = (string)null, AmountSubmitted = 1 };
            };
            m_routes["Lead/ListUserLeads"] = c =>
            {
                int type = Int(c.Body, "LeadTypeID"), group = Int(c.Body, "LeadGroup"), portal = Int(c.Body, "PortalID"), take = Int(c.Body, "Take");
                return Data.Leads.Where(l => l.UserId == Int(c.Body, "UserID") && (type <= 0 || l.LeadType == type) && (group <= 0 || l.LeadGroup == group)
                        && (portal <= 0 || LeadAdvert(l)?.PortalId == portal))
                    .OrderByDescending(l => l.CreateDate).Skip(Int(c.Body, "Skip")).Take(take > 0 ? take : int.MaxValue).Select(UserLead).ToList();
            };
            m_routes["Lead/PostGetUserLeadDetail"] = c =>
            {
                var l = Data.Leads.FirstOrDefault(x => x.LeadID == Int(c.Body, "LeadID"));
                return l == null ? null : LeadDetail(l);
            };
            m_routes["Lead/ToggleDealerContacted"] = c =>
            {
                var l = Data.Leads.FirstOrDefault(x => x.LeadID == Int(c.Body, "LeadID"));
                if (l != null)
                    l.Contacted = Bool(c.Body, "Contacted") ? 1 : 0;
                return l != null;
            };

            m_routes["Membership/PostGetUserID"] = c =>
            {
                var u = Data.UserByEmail(Str(c.Body, "Email"));
                return u == null ? null : new { u.UserID, u.PortalID, u.IsSpares, u.IsSparesSilver, u.IsSilver, u.IsVehicle, u.IsVehicleSilver, u.IsBronze, u.IsAdmin, u.IsModerator };
            };
            m_routes["Membership/Login"] = c =>
            {
                var u = Data.UserByEmail(Str(c.Body, "Username"));
                if (u?.Password == null || u.Password != Str(c.Body, "Password"))
                    return null;
                return new { u.UserID, u.AccountPackageID, u.PortalID, u.IsActive, u.IsAdmin, u.IsModerator, CurrentServerDate = DateTime.Now };
            };
            m_routes["User/GetUserLastPasswordChangeDate"] = c =>
            {
                var u = Data.User(Int(c.Body, "UserID")) ?? Data.UserByEmail(Str(c.Body, "Email"));
                return u == null ? NotFound : u.LastPasswordChangeDate;
            };

            m_routes["Subscription/SubscribeUser"] = c =>
            {
                var u = Data.User(Int(c.Body, "UserID"));
                if (u == null)
                    return NotFound;
                var s = Active(u.UserID, Str(c.Body, "Destination")).FirstOrDefault(x => x.Destination == Str(c.Body, "Destination"));
                if (s == null)
                {
                    s = new PushSubscription { SubscriptionID = Data.Subscriptions.Count + 1, UserID = u.UserID, Destination = Str(c.Body, "Destination"), SubscriptionTypeID = Int(c.Body, "Subscriptionvalue"), StartDate = DateTime.Now };
                    Data.Subscriptions.Add(s);
                }
                return s.SubscriptionID;
            };
            m_routes["Subscription/EndUserSubscriprion"] = c =>
            {
                var ended = Active(Int(c.Body, "UserID"), Str(c.Body, "Destination")).ToList();
                ended.ForEach(s => s.EndDate = DateTime.Now);
                return ended.Count;
            };
            m_routes["Subscription/PostUserActiveSubscription"] = c => Active(Int(c.Body, "UserID"), null).Select(s => new
            {
                s.SubscriptionID, s.UserID, s.Destination, s.SubscriptionTypeID, StartDate = s.StartDate.ToString("o"), EndDate = s.EndDate?.ToString("o"), Version = (object)null,
            }).ToList();

            m_routes["Password/PostSendResetPasswordMail"] = c => SendMail(Str(c.Body, "Email"), "reset");
            m_routes["Password/PostSendSetPasswordMail"] = c => SendMail(Str(c.Body, "Email"), "set");
            m_routes["GoogleUser/PostCreateUserFromEmail"] = c =>
            {
                var email = Str(c.Body, "Email")?.Trim();
                if (email?.Contains('@') != true)
                    return 0;
                var u = Data.UserByEmail(email);
                if (u == null)
                {
                    u = new User { UserID = Data.Users.Max(x => x.UserID) + 1, Email = email, DisplayName = Str(c.Body, "DisplayName") ?? email, IsActive = true, LastPasswordChangeDate = DateTime.Now };
                    Data.Users.Add(u);
                }
                return u.UserID;
            };
        }

        void SetAlert(Alert al, JToken b)
        {
            al.Email = Str(b, "Email").Trim();
            (al.FrequencyID, al.DeviceID, al.DeviceTypeID, al.Destination) = (Int(b, "FrequencyID"), Str(b, "DeviceID"), Int(b, "DeviceTypeID"), Int(b, "Destination"));
            Describe(Data, al, Get(b, "Request"));
        }

        /// <summary>A user's push subscriptions that have not ended, those for one destination when it is given.</summary>
        IEnumerable<PushSubscription> Active(int userId, string destination) =>
            Data.Subscriptions.Where(s => s.UserID == userId && (s.EndDate == null || s.EndDate > DateTime.Now) && (destination == null || s.Destination == destination));

        bool SendMail(string email, string kind)
        {
            var u = Data.UserByEmail(email);
            if (u != null)
                Data.Outbox.Add(new Mail { To = u.Email, Kind = kind, Token = Guid.NewGuid().ToString("N"), Date = DateTime.Now });
            return u != null;
        }

        void AddLead(Advert a, int type, string name, JObject detail, string email = null, string number = null, string comment = null)
        {
            Data.Leads.Add(new Lead
            {
                LeadID = Data.Leads.Select(l => l.LeadID).DefaultIfEmpty().Max() + 1, UserId = a.UserId, AdvertId = a.AdvertId, LeadType = type,
                Name = name, Email = email, ContactNumber = number, Comment = comment, CreateDate = DateTime.Now, Detail = detail,
            });
        }

        Advert LeadAdvert(Lead l) => Data.Adverts.FirstOrDefault(a => a.AdvertId == l.AdvertId);

        static string Classification(Advert a) => a == null ? null : a.Make + " " + a.Model + " " + (a.ModelVariant ?? a.ModelDetails) + " " + a.Year;

        object UserLead(Lead l)
        {
            var a = LeadAdvert(l);
            var request = l.Detail?["VehicleRequest"];
            return new
            {
                Year = a?.Year ?? "-1", Make = a?.Make ?? (string)request?["Make"], Model = a?.Model ?? (string)request?["Model"], a?.ModelDetails, a?.ModelVariant,
                Category = a?.Category, Application = (string)null, PortalId = a?.PortalId ?? 0, AdvertId = l.AdvertId, l.LeadID, l.Email, l.ContactNumber, l.Name,
                Contacted = (int?)l.Contacted, l.CreateDate, l.LeadType, IsRemoved = a == null || Matches(a, null) ? 0 : 1, RowNumber = (long?)null,
                Classification = Classification(a), DateString = l.CreateDate.ToString("dd MMM yyyy"), AnsweredState = (string)l.Detail?["Status"], TypeName = m_leadTypeNames[l.LeadType],
            };
        }

        /// <summary>UserLeadDetail; Lead is a ShowroomLead (types 1 and 5, with the call fields) or the stored request/trade-in JSON.</summary>
        object LeadDetail(Lead l)
        {
            var a = LeadAdvert(l);
            var lead = l.LeadType != 1 && l.LeadType != 5 ? new JObject() : JObject.FromObject(new
            {
                AdvertID = l.AdvertId, a?.Category, a?.Make, a?.Model, Modeldetails = a?.ModelVariant ?? a?.ModelDetails, Description = a?.OnlineDescription,
                AdvertImageID = a?.AdvertImageId ?? 0, Year = a?.Year ?? "-1", Mileage = a?.Mileage ?? 0, l.Name, l.Email, Number = l.ContactNumber, l.Comment,
                Classification = Classification(a), PortalID = a?.PortalId ?? 0, CreateDate = l.CreateDate.ToString("s"), EnquiryDate = l.CreateDate.ToString("s"),
                Listed = a?.CreateDate.ToString("dd MMM yyyy"), Posted = l.CreateDate.ToString("dd MMM yyyy"), Price = a?.Price ?? 0, SourceID = 21, HasTradeIn = false,
            });
            if (l.Detail != null)
                lead.Merge(l.Detail);
            lead["Contacted"] = l.Contacted == 1;
            return new
            {
                LeadTypeID = l.LeadType, AdvertID = l.AdvertId, l.LeadID, l.Email, l.Name, l.ContactNumber, l.CreateDate, LeadElapsedTime = (string)null, Lead = lead,
                ImageUrl = ImageUrl(a?.AdvertImageId ?? 0), TypeName = m_leadTypeNames[l.LeadType], IsRemoved = a == null || Matches(a, null) ? 0 : 1,
            };
        }
    }
}
