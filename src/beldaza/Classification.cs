/*
 * A plain container for vehicle and location lookup lists, filled by JSON deserialization in
 * RangeClass.FetchClassificationAsync. Its dictionary properties hold lists of child items keyed
 * by an integer.
 */
using System.Collections.Generic;
using beldaza.DataAccess;

namespace beldaza
{
    public class Classification
    {
        public List<ListItem> Makes { get; set; }

        public Dictionary<int, List<ListItem>> Models { get; set; }

        public Dictionary<int, List<ListItem>> Variants { get; set; }

        public List<Color> Colors { get; set; }

        public List<BodyType> BodyType { get; set; }

        public List<FuelType> FuelTypes { get; set; }

        public List<Region> Regions { get; set; }

        public Dictionary<int, List<City>> City { get; set; }

        public List<Suburb> Suburb { get; set; }

        public List<ModelVariantGroup> SubGroup { get; set; }
    }
}
