// Stand-in for the API server's search engine: SearchFilterRequest matching, sorting, aggregations and alert descriptions.
using Newtonsoft.Json.Linq;

namespace Server
{
    public partial class ApiServer
    {
        static readonly (string Key, int From, int To)[] m_priceBands =
        {
            ("0 - 10k", 1, 10000), ("10k - 20k", 10000, 20000), ("20k - 50k", 20000, 50000), ("50k - 75k", 50000, 75000),
            ("75k - 100k", 75000, 100000), ("100k - 150k", 100000, 150000), ("150k - 200k", 150000, 200000),
            ("200k - 250k", 200000, 250000), ("250k - 300k", 250000, 300000), ("300k - 350k", 300000, 350000),
            ("350k - 400k", 350000, 400000), ("400k - 450k", 400000, 450000), ("450k - 500k", 450000, 500000),
            ("500k - 750k", 500000, 750000), ("750k - 1000k", 750000, 1000000), ("1000k - 1500k", 1000000, 1500000),
            ("> 1500k", 1500000, int.MaxValue),
        };
        static readonly int[] m_mileageBands = { 10000, 20000, 30000, 50000, 70000, 100000, 150000, 200000 };

        static string H(string s) => s?.Replace(" ", "-");

        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        /// <summary>The FriendlyCriteria tokens an advert answers to.</summary>
        static IEnumerable<string> Tokens(Advert a)
        {
            yield return H(a.Make);
            yield return H(a.Make) + "-" + H(a.Model);
            if (a.ModelVariantGroup != null)
                yield return H(a.Make) + "-" + H(a.Model) + "-" + a.ModelVariantGroup.Replace(".", "-");
            yield return H(a.Region);
            yield return H(a.Region) + "-" + H(a.City);
            foreach (var s in new[] { a.MvShape, a.Color, a.MvFuel, a.MvGearshift, a.MvDrivetrain, H(a.MvDrivetrain) })
                yield return s;
        }

        static bool InIds(JToken r, string name, int value) => Ints(r, name)?.Contains(value) ?? true;

        /// <summary>Ids and name of one attribute: no filter when both are empty, otherwise either may match.</summary>
        static bool Attribute(JToken r, string ids, string name, int id, string value)
        {
            var list = Ints(r, ids);
            var text = Str(r, name);
            return list == null && string.IsNullOrEmpty(text) || list?.Contains(id) == true || !string.IsNullOrEmpty(text) && Store.Norm(text) == Store.Norm(value);
        }

        public static bool Matches(Advert a, JToken r)
        {
            if (!a.IsActive || a.IsDeleted)
                return false;
            if (r == null || r.Type != JTokenType.Object)
                return true;
            int fromPrice = Int(r, "FromPrice"), toPrice = Int(r, "ToPrice"), year = int.TryParse(a.Year, out var y) ? y : -1;
            int fromYear = Int(r, "FromDate"), toYear = Int(r, "ToDate"), fromKm = Int(r, "FromMilage"), toKm = Int(r, "ToMilage");
            var group = Str(r, "ModelVariantGroup");
            return InIds(r, "PortalId", a.PortalId) && InIds(r, "MakeId", a.MakeId) && InIds(r, "ModelId", a.ModelId)
                && InIds(r, "ModelVariantId", a.MvModelVariantId) && InIds(r, "ProvinceId", a.RegionId) && InIds(r, "CityId", a.CityId)
                && (fromPrice <= 0 || a.Price >= fromPrice) && (toPrice <= 0 || toPrice == int.MaxValue || a.Price <= toPrice)
                && (fromYear <= 0 || year >= fromYear) && (toYear <= 0 || year >= 0 && year <= toYear)
                && (fromKm <= 0 || a.Mileage >= fromKm) && (toKm <= 0 || toKm == int.MaxValue || a.Mileage <= toKm)
                && (Int(r, "ColorID") <= 0 || a.ColorId == Int(r, "ColorID"))
                && Attribute(r, "BodyTypeId", "BodyType", a.BodyTypeId, a.MvShape) && Attribute(r, "FuelTypeId", "FuelType", a.FuelTypeId, a.MvFuel)
                && Attribute(r, "TransmissionId", "Transmission", a.TransmissionId, a.MvGearshift)
                && Attribute(r, "DrivetrainId", "Drivetrain", a.DrivetrainId, a.MvDrivetrain)
                && (string.IsNullOrEmpty(group) || Same(group, a.ModelVariantGroup))
                && (Get(r, "FriendlyCriteria") as JArray ?? new JArray()).All(t => Tokens(a).Any(k => Same(k, (string)t)));
        }

        object SearchAdverts(JToken r)
        {
            var found = Data.Adverts.Where(a => Matches(a, r)).OrderByDescending(a => a.ModifiedDate).ThenByDescending(a => a.AdvertId).ToList();
            var sorting = Get(r, "Sorting");
            foreach (var (field, key) in new (string, Func<Advert, decimal>)[] { ("Price", a => a.Price), ("Year", a => int.TryParse(a.Year, out var y) ? y : 0), ("Mileage", a => a.Mileage) })
            {
                var direction = Str(sorting, field);
                if (direction != null)
                {
                    found = (Same(direction, "descending") ? found.OrderByDescending(key) : found.OrderBy(key)).ToList();
                    break;
                }
            }
            return new { SearchContextModel = (object)null, Adverts = found.Take(Math.Max(0, Int(r, "Size"))).Select(AdvertJson), Total = found.Count };
        }

        static JObject AdvertJson(Advert a) => Naive(JObject.FromObject(a), a.ModifiedDate);

        static JObject SpareJson(Spare p) => Naive(JObject.FromObject(p), p.ModifiedDate);

        /// <summary>ModifiedDate of AdvertResponse/SpareResponse is sent naive and two hours back, as Utilities.elapsedTime expects.</summary>
        static JObject Naive(JObject j, DateTime modified)
        {
            j["ModifiedDate"] = modified.AddHours(-2).ToString("yyyy-MM-ddTHH:mm:ss");
            return j;
        }

        /// <summary>Counts per bucket for each requested aggregation, over the given items.</summary>
        static object Aggregate<T>(JToken request, List<T> items, Func<T, decimal> price = null, Func<T, int> mileage = null)
        {
            var result = new List<object>();
            foreach (var agg in Get(request, "AggreationsRequired") as JArray ?? new JArray())
            {
                var field = Str(agg, "Field") ?? "";
                List<(string Key, long Count)> buckets;
                if (field == "PriceRange")
                    buckets = m_priceBands.Select(b => (b.Key, (long)items.Count(i => price(i) >= Math.Max(1, b.From) && (price(i) < b.To || b.To == int.MaxValue)))).ToList();
                else if (field == "MileageRange")
                    buckets = m_mileageBands.Select(n => (n.ToString("#,0").Replace(",", " ") + " km", (long)items.Count(i => mileage(i) >= 1 && mileage(i) <= n)))
                        .Append(("> 200 000 km", items.Count(i => mileage(i) > 200000))).ToList();
                else
                {
                    var property = typeof(T).GetProperty(field.Replace(".raw", ""));
                    var keys = items.Select(i => property?.GetValue(i)?.ToString()).Where(k => !string.IsNullOrEmpty(k));
                    buckets = keys.GroupBy(k => k).Select(g => (g.Key, (long)g.Count())).ToList();
                    bool byCount = Bool(agg, "SortOnValue"), down = Same(Str(agg, "Direction"), "descending");
                    buckets = (byCount ? (down ? buckets.OrderByDescending(b => b.Count) : buckets.OrderBy(b => b.Count)).ThenBy(b => b.Key)
                        : down ? buckets.OrderByDescending(b => b.Key) : buckets.OrderBy(b => b.Key)).ToList();
                }
                var take = Int(request, "Take") > 0 ? Int(request, "Take") : int.MaxValue;
                result.Add(new { Name = Str(agg, "Name"), Aggregates = buckets.Where(b => b.Count > 0).Take(take).Select(b => new { b.Key, b.Count }) });
            }
            return new { Aggregations = result, SearchContext = (object)null };
        }

        /// <summary>Fills an alert's names and ids from its request: FriendlyCriteria tokens, ids and names, in both directions.</summary>
        public static void Describe(Store d, Alert al, JToken r)
        {
            al.Request = r as JObject;
            var portals = Ints(r, "PortalId");
            al.PortalID = al.CategoryID = portals?[0] ?? 0;
            (al.Portal, al.Category) = (Store.Category(al.PortalID), Store.Category(al.PortalID));
            al.MakeID = Ints(r, "MakeId")?[0] ?? 0;
            al.ModelID = Ints(r, "ModelId")?[0] ?? 0;
            al.ProvinceID = Ints(r, "ProvinceId")?[0] ?? 0;
            al.ColorID = Int(r, "ColorID");
            al.BodyTypeID = Ints(r, "BodyTypeId")?[0] ?? 0;
            al.FuelTypeID = Ints(r, "FuelTypeId")?[0] ?? 0;
            al.TransmissionID = Ints(r, "TransmissionId")?[0] ?? 0;
            al.DriveTrainID = Ints(r, "DrivetrainId")?[0] ?? 0;
            (al.ModelVariantGroup, al.BodyType, al.FuelType, al.Transmission, al.DriveTrain) = (Str(r, "ModelVariantGroup"), Str(r, "BodyType"), Str(r, "FuelType"), Str(r, "Transmission"), Str(r, "Drivetrain"));
            var portalSet = al.PortalID == 2 ? new[] { 2 } : new[] { 0, 1 };
            foreach (var token in (Get(r, "FriendlyCriteria") as JArray ?? new JArray()).Select(t => (string)t))
            {
                foreach (var make in d.Makes.Where(m => portalSet.Contains(m.Parent)))
                {
                    if (Same(token, H(make.Name)))
                        al.MakeID = make.Id;
                    foreach (var model in d.Models.Where(m => m.Parent == make.Id))
                    {
                        var slug = H(make.Name) + "-" + H(model.Name);
                        if (Same(token, slug))
                            (al.MakeID, al.ModelID) = (make.Id, model.Id);
                        foreach (var g in d.Variants.Where(v => v.ModelId == model.Id && v.Group != null).Select(v => v.Group).Distinct())
                            if (Same(token, slug + "-" + g.Replace(".", "-")))
                                (al.MakeID, al.ModelID, al.ModelVariantGroup) = (make.Id, model.Id, g);
                    }
                }
                foreach (var region in d.Regions)
                {
                    if (Same(token, H(region.Name)))
                        al.ProvinceID = region.Id;
                    foreach (var city in d.Cities.Where(c => c.Parent == region.Id && Same(token, H(region.Name) + "-" + H(c.Name))))
                        (al.ProvinceID, al.CityID) = (region.Id, city.Id);
                }
                al.BodyTypeID = Store.Named(d.BodyTypes, token)?.Id ?? al.BodyTypeID;
                al.ColorID = Store.Named(d.Colors, token)?.Id ?? al.ColorID;
                al.FuelTypeID = Store.Named(d.FuelTypes, token)?.Id ?? al.FuelTypeID;
                al.TransmissionID = Store.Named(d.Transmissions, token)?.Id ?? al.TransmissionID;
                al.DriveTrainID = Store.Named(d.Drivetrains, token)?.Id ?? al.DriveTrainID;
            }
            string Name(List<Item> list, int id, string name) => list.FirstOrDefault(i => i.Id == id)?.Name ?? name;
            int Id(List<Item> list, int id, string name) => id > 0 ? id : Store.Named(list, name)?.Id ?? 0;
            (al.Make, al.Model, al.Region, al.Color) = (Name(d.Makes, al.MakeID, null), Name(d.Models, al.ModelID, null), Name(d.Regions, al.ProvinceID, null), Name(d.Colors, al.ColorID, null));
            (al.BodyTypeID, al.FuelTypeID, al.TransmissionID, al.DriveTrainID) = (Id(d.BodyTypes, al.BodyTypeID, al.BodyType), Id(d.FuelTypes, al.FuelTypeID, al.FuelType), Id(d.Transmissions, al.TransmissionID, al.Transmission), Id(d.Drivetrains, al.DriveTrainID, al.DriveTrain));
            (al.BodyType, al.FuelType, al.Transmission, al.DriveTrain) = (Name(d.BodyTypes, al.BodyTypeID, al.BodyType), Name(d.FuelTypes, al.FuelTypeID, al.FuelType), Name(d.Transmissions, al.TransmissionID, al.Transmission), Name(d.Drivetrains, al.DriveTrainID, al.DriveTrain));
            int fromYear = Int(r, "FromDate"), toYear = Int(r, "ToDate"), toPrice = Int(r, "ToPrice"), toKm = Int(r, "ToMilage");
            al.YearFrom = fromYear > 0 ? fromYear : -1;
            al.YearTo = toYear > 0 && toYear < DateTime.Now.Year ? toYear : -1;
            al.PriceFrom = Math.Max(0, Int(r, "FromPrice"));
            al.PriceTo = toPrice > 0 ? toPrice : int.MaxValue;
            al.MinMileage = Math.Max(0, Int(r, "FromMilage"));
            al.MaxMileage = toKm > 0 ? toKm : int.MaxValue;
        }
    }
}
