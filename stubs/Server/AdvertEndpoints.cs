// Stand-in for the API server's Advert, Spare, Stock, ModelVariant, Classification, City, Suburb and TempImage controllers.
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class ApiServer
    {
        void MapAdverts()
        {
            m_routes["Advert/SearchAdverts"] = c => SearchAdverts(c.Body);
            m_routes["Advert/AggregationModels"] = c => Aggregate(c.Body, Data.Adverts.Where(a => Matches(a, Get(c.Body, "Request"))).ToList(), a => a.Price, a => a.Mileage);
            m_routes["Advert/GetAdvert"] = c =>
            {
                var a = Data.Adverts.FirstOrDefault(x => x.AdvertId == c.Arg(0) && !x.IsDeleted);
                if (a != null && c.Args.Length > 1 && Same(c.Args[1], "True"))
                    a.Views++;
                return a == null ? null : AdvertJson(a);
            };
            m_routes["Advert/CreateAdvert"] = c => CreateAdvert(c.Body);
            m_routes["Advert/ReportAdvert"] = c =>
            {
                if (!Data.Adverts.Any(a => a.AdvertId == Int(c.Body, "AdvertID") && !a.IsDeleted))
                    return false;
                Data.Reports.Add(new Report { AdvertID = Int(c.Body, "AdvertID"), Message = Str(c.Body, "Message"), Date = DateTime.Now });
                return true;
            };

            m_routes["Spare/GetSpare"] = c => Data.Spares.Where(p => p.SpareId == c.Arg(0)).Select(SpareJson).FirstOrDefault();
            m_routes["Spare/Search"] = c =>
            {
                var component = Str(c.Body, "Component");
                var found = Spares(c.Body).Where(p => string.IsNullOrEmpty(component) || Same(p.Component, component)).ToList();
                return new { Spares = found.Take(Math.Max(0, Int(c.Body, "Size"))).Select(SpareJson), Total = found.Count };
            };
            m_routes["Spare/AggregationModels"] = c => Aggregate(c.Body, Spares(Get(c.Body, "Request")).ToList());

            m_routes["Stock/DealerAdverts"] = c =>
            {
                var u = Data.User(Int(c.Body, "UserID"));
                if (u == null)
                    return NotFound;
                int listType = Int(c.Body, "ListType");
                var own = Data.Adverts.Where(a => a.UserId == u.UserID && !a.IsDeleted).OrderByDescending(a => a.ModifiedDate).ToList();
                return new
                {
                    AdvertLimit = u.AdvertLimit,
                    AdvertCount = own.Count(a => a.IsActive),
                    Adverts = own.Where(a => listType == 0 || a.IsActive == (listType == 1)).Select(DealerAdvert),
                };
            };
            m_routes["Stock/GetRefreshAdvert"] = c =>
            {
                var a = Data.Adverts.FirstOrDefault(x => x.AdvertId == c.Arg(0) && !x.IsDeleted);
                if (a == null || a.ModifiedDate > DateTime.Now.AddDays(-1))
                    return false;
                a.ModifiedDate = DateTime.Now;
                return true;
            };
            m_routes["Stock/Save"] = c => SaveStock(c.Body as JArray ?? new JArray());

            m_routes["ModelVariant/GetModelVariantsAggregated"] = c =>
            {
                var found = Variants(Int(c.Body, "CategoryID"), Int(c.Body, "MakeID"), Int(c.Body, "ModelID")).Where(v =>
                    (Int(c.Body, "Year") <= 0 || int.Parse(v.IntroDate[..4]) <= Int(c.Body, "Year"))
                    && (Str(c.Body, "Text") ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries).All(t => new[] { v.Fuel, v.Gearshift, v.Shape, v.MmVariant }.Any(f => f?.Contains(t, StringComparison.OrdinalIgnoreCase) == true))).ToList();
                object Counts(string name, Func<Variant, string> key) => new { Name = name, Aggregates = found.GroupBy(key).Select(g => new { Key = g.Key, Count = (long)g.Count() }) };
                return new
                {
                    Variants = found.Take(Int(c.Body, "Take") > 0 ? Int(c.Body, "Take") : 100).Select(VariantJson),
                    Aggregations = new[] { Counts("fuelType", v => v.Fuel), Counts("gearshift", v => v.Gearshift), Counts("shape", v => v.Shape) },
                };
            };
            m_routes["ModelVariant/PostGetModelVariantsFromMMCode"] = c =>
            {
                var v = Data.Variants.FirstOrDefault(x => Same(x.MmCode, Str(c.Body, "MMCode")));
                if (v == null)
                    return null;
                var model = Data.Models.First(m => m.Id == v.ModelId);
                var make = Data.Makes.First(m => m.Id == model.Parent);
                return new { AdvertID = 0, PortalID = make.Parent == 2 ? 2 : 0, Category = Store.Category(make.Parent), MakeID = make.Id, Make = make.Name, ModelID = model.Id, Model = model.Name, ModelVariantID = v.Id, ModelVariant = v.MmVariant, ModelDetails = v.Group, Year = (string)null };
            };

            m_routes["Classification/GetAllClassifications"] = c => Classification(c.Args[0].Split(','));
            m_routes["City/GetCitiesByRegionId"] = c => Data.Cities.Where(x => x.Parent == c.Arg(0)).Select(x => new { CityID = x.Id, RegionID = x.Parent, x.Name });
            m_routes["Suburb/GetSuburbsByCityId"] = c => Data.Suburbs.Where(x => x.Parent == c.Arg(0)).Select(x => new { CityID = x.Parent, SuburbID = x.Id, x.Name });
            m_routes["TempImage/CreateTempImageNoResize"] = c =>
            {
                int id = Data.NextImageId++;
                Data.Images[id] = Convert.FromBase64String(Str(c.Body, "Image") ?? "");
                Data.TempImages.Add(id);
                return id;
            };
        }

        IEnumerable<Spare> Spares(JToken request)
        {
            var portals = Ints(request, "PortalIDs");
            return Data.Spares.Where(p => portals == null || portals.Contains(p.PortalId)).OrderByDescending(p => p.ModifiedDate);
        }

        object CreateAdvert(JToken b)
        {
            object Fail(string error) => new { Success = false, Error = error, MessageKey = "InvalidAdvert" };
            int portal = Int(b, "PortalId");
            var model = Data.Models.FirstOrDefault(m => m.Id == Int(b, "ModelID") && m.Parent == Int(b, "MakeID"));
            var make = Data.Makes.FirstOrDefault(m => m.Id == model?.Parent);
            if (make == null || (portal == 2) != (make.Parent == 2))
                return Fail("Unknown make or model");
            var priceText = (Str(b, "Price") ?? "").Replace(" ", "").Replace("R", "");
            bool priced = decimal.TryParse(priceText, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var price);
            if (!int.TryParse((Str(b, "Mileage") ?? "").Replace(" ", ""), out var mileage) || !priced && (Str(b, "PriceOption") ?? "Own Price") == "Own Price" || Int(b, "Year") == 0)
                return Fail("Invalid year, mileage or price");
            var u = Int(b, "UserID") > 0 ? Data.User(Int(b, "UserID")) : Data.UserByEmail(Str(b, "Email"));
            if (u == null && Int(b, "UserID") == 0 && Str(b, "Email")?.Contains('@') == true)
            {
                u = new User { UserID = Data.Users.Max(x => x.UserID) + 1, Email = Str(b, "Email").Trim(), DisplayName = Str(b, "SellerName"), Tel = Str(b, "Phone"), IsActive = true, SuburbID = Int(b, "SuburbID"), LastPasswordChangeDate = DateTime.Now };
                Data.Users.Add(u);
            }
            if (u == null)
                return Fail("Unknown user");
            var images = Ints(b, "ImageIds") ?? new List<int>();
            var a = new Advert
            {
                AdvertId = Data.Adverts.Max(x => x.AdvertId) + 1, UserId = u.UserID, MvModelVariantId = Int(b, "VariantID"), ModelId = model.Id,
                ModelDetails = Str(b, "ModelDetails"), Year = Int(b, "Year").ToString(), Mileage = mileage, Price = price, PriceOption = Str(b, "PriceOption") ?? "Own Price",
                ColorId = Int(b, "ColorID"), Color = Str(b, "Color"), OnlineDescription = Str(b, "AdvertText"), IsActive = Get(b, "IsActive") == null || Bool(b, "IsActive"),
                SuburbId = Int(b, "SuburbID"), CityId = Int(b, "CityID"), RegionId = Int(b, "ProvinceID"), Cell = Str(b, "Phone"), Tel = Str(b, "Phone"),
                ImageIds = images, AdvertImageId = Int(b, "DefaultImage"), CreateDate = DateTime.Now, ModifiedDate = DateTime.Now,
            };
            if (a.RegionId == 0)
                a.SuburbId = u.SuburbID;
            Data.Fill(a);
            Data.Adverts.Add(a);
            Data.TempImages.RemoveAll(images.Contains);
            return new { Success = true, Error = (string)null, MessageKey = (string)null };
        }

        object SaveStock(JArray items)
        {
            var deletes = new List<int>();
            var actives = new List<int>();
            foreach (var item in items)
            {
                var a = Data.Adverts.FirstOrDefault(x => x.AdvertId == Int(item, "AdvertID") && x.UserId == Int(item, "UserID") && !x.IsDeleted);
                var fields = Get(item, "Fields") as JObject;
                if (a == null || fields == null)
                    continue;
                foreach (var f in fields.Properties())
                {
                    var value = (string)f.Value;
                    switch (f.Name.ToLowerInvariant())
                    {
                        case "status":
                            a.IsDeleted = value == "2";
                            a.IsActive = value == "1" || a.IsActive && value == "2";
                            if (value == "2")
                                deletes.Add(a.AdvertId);
                            else if (value == "1")
                                actives.Add(a.AdvertId);
                            continue;
                        case "price":
                            a.Price = decimal.Parse(value.Replace(" ", ""), System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        case "mileage":
                            a.Mileage = int.Parse(value.Replace(" ", ""));
                            break;
                        case "text":
                            a.OnlineDescription = value;
                            break;
                        case "advertimageid":
                            a.AdvertImageId = int.Parse(value);
                            break;
                    }
                    a.ModifiedDate = DateTime.Now;
                }
            }
            return new { Message = "OK", Deletes = deletes, Changes = new object[0], Actives = actives };
        }

        static object DealerAdvert(Advert a) => new
        {
            AveragePrice = 0m, AdvertID = a.AdvertId, PortalID = a.PortalId, a.Category, a.Make, a.Model, CategoryID = a.CategoryId, MakeID = a.MakeId, ModelID = a.ModelId,
            a.ModelDetails, a.Price, a.Year, a.Mileage, a.OnlineDescription, StockNumber = "", a.IsActive, IsBumpedUp = 0, a.Hits, a.Answered, a.Missed, a.Enquiries,
            Extras = new int[0], Images = a.ImageIds, TempImages = new int[0], OldImages = new int[0], AdvertImageID = a.AdvertImageId, a.IsDeleted, a.ModifiedDate, a.CreateDate,
            PriceOption = a.PriceOption == "Own Price" ? 0 : 1, ModelVariantID = a.MvModelVariantId, a.ModelVariant, ColorID = a.ColorId, a.Color, ColorName = a.Color,
            RegionID = a.RegionId, CityID = a.CityId, SuburbID = a.SuburbId, a.Region, a.City, a.Suburb,
        };

        /// <summary>Variants of a portal (0 = cars and 4x4, 2 = bikes), narrowed by make and model when given.</summary>
        IEnumerable<Variant> Variants(int portal, int makeId, int modelId) => Data.Variants.Where(v =>
        {
            var model = Data.Models.First(m => m.Id == v.ModelId);
            var make = Data.Makes.First(m => m.Id == model.Parent);
            return (make.Parent == 2) == (portal == 2) && (makeId <= 0 || make.Id == makeId) && (modelId <= 0 || model.Id == modelId);
        });

        object VariantJson(Variant v)
        {
            var model = Data.Models.First(m => m.Id == v.ModelId);
            var make = Data.Makes.First(m => m.Id == model.Parent);
            return new
            {
                Make = make.Name, Picture = (string)null, v.Shape, v.Fuel, v.Gearshift, v.Doors, v.MmCode, v.MmVariant, v.Drivetrain, v.EngineDetail, MakeId = make.Id, ModelVariantId = v.Id,
                ModelId = model.Id, Brand = make.Name, Range = model.Name, Model = model.Name, v.IntroDate, CategoryId = make.Parent, GeneralRank = 0L, DateRank = 0L,
            };
        }

        /// <summary>The requested sections of the catalogue; a trailing number picks the portal (default cars and 4x4).</summary>
        object Classification(string[] types)
        {
            bool bikes = int.TryParse(types.Last(), out var portal) && portal == 2;
            bool Wants(string t) => types.Contains(t, StringComparer.OrdinalIgnoreCase);
            var makes = Data.Makes.Where(m => (m.Parent == 2) == bikes).ToList();
            var models = Data.Models.Where(m => makes.Any(k => k.Id == m.Parent)).ToList();
            var groups = Data.Variants.Where(v => v.Group != null && models.Any(m => m.Id == v.ModelId)).Select(v => (v.ModelId, v.Group)).Distinct().ToList();
            return new
            {
                Makes = Wants("make") ? makes.Select(m => new { i = m.Id, n = m.Name, count = Data.Adverts.Count(a => a.MakeId == m.Id && Matches(a, null)) }) : null,
                Models = Wants("model") ? models.GroupBy(m => m.Parent).ToDictionary(g => g.Key, g => g.Select(m => new { i = m.Id, n = m.Name })) : null,
                Variants = Wants("variant") ? Data.Variants.Where(v => models.Any(m => m.Id == v.ModelId)).GroupBy(v => v.ModelId).ToDictionary(g => g.Key, g => g.Select(v => new { i = v.Id, n = v.MmVariant })) : null,
                Colors = Wants("color") ? Data.Colors.Select(x => new { I = x.Id, N = x.Name }) : null,
                BodyType = Wants("bodyType") ? Data.BodyTypes.Select(x => new { BodyTypeID = x.Id, x.Name, ReferedID = 0, CarShape = x.Name }) : null,
                FuelTypes = Wants("fuelType") ? Data.FuelTypes.Select(x => new { fuelTypeID = x.Id, name = x.Name }) : null,
                Regions = Wants("region") ? Data.Regions.Select(x => new { I = x.Id, N = x.Name }) : null,
                City = Wants("city") ? Data.Cities.GroupBy(x => x.Parent).ToDictionary(g => g.Key, g => g.Select(x => new { I = x.Id, N = x.Name, R = x.Parent })) : null,
                Suburb = Wants("suburb") ? Data.Suburbs.Select(x => new { I = x.Id, N = x.Name, C = x.Parent }) : null,
                SubGroup = Wants("subgroup") ? groups.Select((g, i) => new { modelVariantGroupID = i + 1, ModelId = g.ModelId, Name = g.Group }) : null,
            };
        }
    }
}
