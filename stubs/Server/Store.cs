// Stand-in for the API server's database: in-memory state seeded from seed.json.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    /// <summary>Catalogue entry; Parent is the portal of a make, the make of a model, the region of a city, the city of a suburb.</summary>
    public class Item
    {
        public int Id { get; set; }
        public int Parent { get; set; }
        public string Name { get; set; }
    }

    public class Variant
    {
        public int Id { get; set; }
        public int ModelId { get; set; }
        public string Group { get; set; }
        public string MmCode { get; set; }
        public string MmVariant { get; set; }
        public string Fuel { get; set; }
        public string Gearshift { get; set; }
        public string Shape { get; set; }
        public string Drivetrain { get; set; }
        public string Doors { get; set; }
        public string EngineDetail { get; set; }
        public string IntroDate { get; set; }
    }

    public class User
    {
        public int UserID { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string DisplayName { get; set; }
        public string Tel { get; set; }
        public int SuburbID { get; set; }
        public bool IsActive { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsModerator { get; set; }
        public int AccountPackageID { get; set; }
        public int PortalID { get; set; }
        public bool IsBronze { get; set; }
        public bool IsSilver { get; set; }
        public bool IsVehicle { get; set; }
        public bool IsVehicleSilver { get; set; }
        public bool IsSpares { get; set; }
        public bool IsSparesSilver { get; set; }
        public int AdvertLimit { get; set; }
        public DateTime LastPasswordChangeDate { get; set; }
        public bool IsDealer => IsBronze || IsSilver;
    }

    /// <summary>An advert; property names are those of AdvertResponse, plus the ids and counters the server keeps.</summary>
    public class Advert
    {
        public int AdvertId { get; set; }
        public int UserId { get; set; }
        public int MvModelVariantId { get; set; }
        public int MakeId { get; set; }
        public int ModelId { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string ModelDetails { get; set; }
        public string ModelVariant { get; set; }
        public string ModelVariantGroup { get; set; }
        public string Year { get; set; }
        public int Mileage { get; set; }
        public decimal Price { get; set; }
        public string PriceOption { get; set; } = "Own Price";
        public int ColorId { get; set; }
        public string Color { get; set; }
        public int SuburbId { get; set; }
        public int CityId { get; set; }
        public int RegionId { get; set; }
        public string Suburb { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string Country { get; set; } = "South Africa";
        public string OnlineDescription { get; set; }
        public bool IsActive { get; set; } = true;
        public bool IsDeleted { get; set; }
        public double Age { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public int PortalId { get; set; }
        public int CategoryId { get; set; }
        public string Category { get; set; }
        public string Seller { get; set; }
        public string DisplayName { get; set; }
        public int? DealerId { get; set; }
        public int SellerTypeId { get; set; }
        public string Cell { get; set; }
        public string Tel { get; set; }
        public string MvGearshift { get; set; }
        public string MvShape { get; set; }
        public string MvFuel { get; set; }
        public string MvMmCode { get; set; }
        public string MvMmVariant { get; set; }
        public string MvDrivetrain { get; set; }
        public string MvEnginedetail { get; set; }
        public int BodyTypeId { get; set; }
        public int FuelTypeId { get; set; }
        public int TransmissionId { get; set; }
        public int DrivetrainId { get; set; }
        public int AdvertImageId { get; set; }
        public List<int> ImageIds { get; set; } = new List<int>();
        public int? ImageCount => ImageIds.Count;
        public int Views { get; set; }
        public int Hits { get; set; }
        public int Enquiries { get; set; }
        public int Answered { get; set; }
        public int Missed { get; set; }
    }

    public class Spare
    {
        public int SpareId { get; set; }
        public int UserId { get; set; }
        public int DealerId { get; set; }
        public int ComponentId { get; set; }
        public string Component { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public int PortalId { get; set; }
        public string Portal { get; set; }
        public int SuburbId { get; set; }
        public string Region { get; set; }
        public string City { get; set; }
        public string Suburb { get; set; }
        public string Country { get; set; } = "South Africa";
        public string Description { get; set; }
        public decimal Price { get; set; }
        public string PriceOption { get; set; } = "Own Price";
        public double Age { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string Seller { get; set; }
        public string Cell { get; set; }
        public string Tel { get; set; }
        public int ImageId { get; set; }
        public List<int> ImageIds { get; set; } = new List<int>();
        public int ImageCount => ImageIds.Count;
    }

    /// <summary>A lead; LeadType 1 showroom e-mail, 2 SMS, 3 WhatsApp, 4 call, 5 showroom call, 6 wildcard, 7 matched, 8 trade-in. Detail holds the type's extra JSON.</summary>
    public class Lead
    {
        public int LeadID { get; set; }
        public int UserId { get; set; }
        public int AdvertId { get; set; }
        public int LeadType { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string ContactNumber { get; set; }
        public string Comment { get; set; }
        public int Contacted { get; set; }
        public double Age { get; set; }
        public DateTime CreateDate { get; set; }
        public JObject Detail { get; set; }
        public int LeadGroup => LeadType == 7 ? 4 : LeadType == 6 || LeadType == 8 ? 2 : 1;
    }

    /// <summary>An alert subscription: the SubscriptionResponse fields plus the stored search request.</summary>
    public class Alert
    {
        public Guid Identifier { get; set; }
        public int EmailAlertID { get; set; }
        public int CategoryID, MakeID, ModelID, CountryID, ProvinceID, CityID;
        public string Email;
        public int YearFrom { get; set; }
        public int YearTo { get; set; }
        public int PriceFrom { get; set; }
        public int PriceTo { get; set; }
        public DateTime StartDate, EndDate;
        public int FuelTypeID, BodyTypeID, TransmissionID, EngineTypeID, DriveTrainID;
        public string FuelType, BodyType, Transmission, EngineType, DriveTrain, ModelVariantGroup;
        public int ModelVariantID, FrequencyID, ColorID;
        public string DeviceID;
        public int DeviceTypeID, Destination;
        public string Make { get; set; }
        public string Model { get; set; }
        public string Region { get; set; }
        public string Portal { get; set; }
        public int PortalID { get; set; }
        public string Category { get; set; }
        public string Color { get; set; }
        public int MinMileage { get; set; }
        public int MaxMileage { get; set; }
        [JsonIgnore]
        public JObject Request { get; set; }
        [JsonProperty("Request")]
        private JObject SeedRequest { set { Request = value; } }
    }

    public class PushSubscription
    {
        public int SubscriptionID { get; set; }
        public int UserID { get; set; }
        public string Destination { get; set; }
        public int SubscriptionTypeID { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }

    public class Mail
    {
        public string To { get; set; }
        public string Kind { get; set; }
        public string Token { get; set; }
        public DateTime Date { get; set; }
    }

    public class Report
    {
        public int AdvertID { get; set; }
        public string Message { get; set; }
        public DateTime Date { get; set; }
    }

    public class Store
    {
        public List<Item> Makes { get; set; }
        public List<Item> Models { get; set; }
        public List<Variant> Variants { get; set; }
        public List<Item> Colors { get; set; }
        public List<Item> Regions { get; set; }
        public List<Item> Cities { get; set; }
        public List<Item> Suburbs { get; set; }
        public List<Item> BodyTypes { get; set; }
        public List<Item> FuelTypes { get; set; }
        public List<Item> Transmissions { get; set; }
        public List<Item> Drivetrains { get; set; }
        public List<Item> Components { get; set; }
        public List<User> Users { get; set; }
        public List<Advert> Adverts { get; set; }
        public List<Spare> Spares { get; set; }
        public List<Lead> Leads { get; set; }
        public List<Alert> Alerts { get; set; }
        public List<PushSubscription> Subscriptions { get; set; } = new List<PushSubscription>();
        public List<Mail> Outbox { get; set; } = new List<Mail>();
        public List<Report> Reports { get; set; } = new List<Report>();
        public List<int> TempImages { get; set; } = new List<int>();
        public Dictionary<int, byte[]> Images { get; set; } = new Dictionary<int, byte[]>();
        public int NextImageId = 70000100;

        /// <summary>A 1x1 grey PNG, the picture of every seeded image id.</summary>
        public static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGOYOXMmAAOaAcwPZWQaAAAAAElFTkSuQmCC");

        public static Store Load(string path)
        {
            var s = JsonConvert.DeserializeObject<Store>(File.ReadAllText(path));
            var now = DateTime.Now;
            foreach (var a in s.Adverts)
            {
                a.CreateDate = a.ModifiedDate = now.AddDays(-a.Age);
                s.Fill(a);
            }
            foreach (var p in s.Spares)
            {
                p.CreateDate = p.ModifiedDate = now.AddDays(-p.Age);
                var u = s.User(p.UserId);
                var sub = s.Suburbs.First(x => x.Id == p.SuburbId);
                var city = s.Cities.First(x => x.Id == sub.Parent);
                (p.Suburb, p.City, p.Region) = (sub.Name, city.Name, s.Regions.First(x => x.Id == city.Parent).Name);
                (p.Seller, p.Cell, p.Tel, p.DealerId) = (u.DisplayName, u.Tel, u.Tel, u.IsDealer ? u.UserID : 0);
                p.ComponentId = s.Components.First(x => x.Name == p.Component).Id;
                p.Portal = p.PortalId == 2 ? "Motorcycles" : "Cars";
                p.ImageId = p.ImageIds.FirstOrDefault();
            }
            foreach (var l in s.Leads)
                l.CreateDate = now.AddDays(-l.Age);
            foreach (var al in s.Alerts)
                ApiServer.Describe(s, al, al.Request);
            var ids = s.Adverts.SelectMany(a => a.ImageIds).Concat(s.Spares.SelectMany(p => p.ImageIds))
                .Concat(s.Leads.SelectMany(l => l.Detail?.SelectToken("TradeIn.Images")?.ToObject<int[]>() ?? new int[0]));
            foreach (var id in ids)
                s.Images[id] = Png;
            return s;
        }

        public User User(int id) => Users.FirstOrDefault(u => u.UserID == id);

        public User UserByEmail(string email) => Users.FirstOrDefault(u => string.Equals(u.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));

        public static string Category(int portal) => portal == 2 ? "Motorcycles" : portal == 1 ? "4x4" : "Cars";

        /// <summary>Sets the password and its change date (the reset/set-password mail is otherwise the only way).</summary>
        public void SetPassword(User u, string password)
        {
            u.Password = password;
            u.LastPasswordChangeDate = DateTime.Now;
        }

        /// <summary>Fills an advert's names, derived ids and seller from its variant (or make/model), suburb, colour and user.</summary>
        public void Fill(Advert a)
        {
            var v = Variants.FirstOrDefault(x => x.Id == a.MvModelVariantId);
            if (v != null)
            {
                a.ModelId = v.ModelId;
                (a.ModelVariant, a.MvMmVariant, a.MvMmCode, a.ModelVariantGroup) = (v.MmVariant, v.MmVariant, v.MmCode, v.Group);
                (a.MvFuel, a.MvGearshift, a.MvShape, a.MvDrivetrain, a.MvEnginedetail) = (v.Fuel, v.Gearshift, v.Shape, v.Drivetrain, v.EngineDetail);
            }
            var model = Models.First(m => m.Id == a.ModelId);
            var make = Makes.First(m => m.Id == model.Parent);
            (a.Model, a.MakeId, a.Make, a.PortalId) = (model.Name, make.Id, make.Name, make.Parent);
            (a.CategoryId, a.Category) = (a.PortalId, Category(a.PortalId));
            a.Color = Colors.FirstOrDefault(c => c.Id == a.ColorId)?.Name ?? a.Color;
            var sub = Suburbs.FirstOrDefault(x => x.Id == a.SuburbId);
            if (sub != null)
                a.CityId = sub.Parent;
            var city = Cities.FirstOrDefault(x => x.Id == a.CityId);
            if (city != null)
                a.RegionId = city.Parent;
            (a.Suburb, a.City, a.Region) = (sub?.Name, city?.Name, Regions.FirstOrDefault(r => r.Id == a.RegionId)?.Name);
            a.BodyTypeId = Named(BodyTypes, a.MvShape)?.Id ?? 0;
            a.FuelTypeId = Named(FuelTypes, a.MvFuel)?.Id ?? 0;
            a.TransmissionId = Named(Transmissions, a.MvGearshift)?.Id ?? 0;
            a.DrivetrainId = Named(Drivetrains, a.MvDrivetrain)?.Id ?? 0;
            var u = User(a.UserId);
            (a.Seller, a.DisplayName, a.DealerId, a.SellerTypeId) = (u.DisplayName, u.DisplayName, u.IsDealer ? u.UserID : 0, u.IsDealer ? 2 : 1);
            a.Cell ??= u.Tel;
            a.Tel ??= u.Tel;
            if (a.AdvertImageId == 0)
                a.AdvertImageId = a.ImageIds.FirstOrDefault();
        }

        /// <summary>Lower case without spaces and hyphens, so "4 X 4", "4-x-4" and "4x4" compare equal.</summary>
        public static string Norm(string s) => s?.Replace(" ", "").Replace("-", "").ToLowerInvariant();

        public static Item Named(List<Item> list, string name) => string.IsNullOrEmpty(name) ? null : list.FirstOrDefault(i => Norm(i.Name) == Norm(name));
    }
}
