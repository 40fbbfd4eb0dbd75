/*
 * Builds option lists for search dropdowns as ListItem entries. Some lists come from data-access
 * controllers with an "Any" entry pushed to the top, some are fixed tables, and the range lists
 * are computed from the opposite bound. The From and To methods work in pairs: each one is
 * filtered by the value currently chosen on the other side, so only options that keep From
 * strictly below To are offered. Every Populate method replaces the shared m_listItems field and
 * returns it. FetchClassificationAsync instead downloads a complete Classification in one request.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using beldaza.DataAccess.Controllers;
using Newtonsoft.Json;

namespace beldaza
{
    /// <summary>
    /// One dropdown option. One constructor stores Id into i and Name into n; the other stores Name
    /// into n and a count. Fields a constructor does not set keep their defaults of 0 or null.
    /// </summary>
    public class ListItem
    {
        public int i { get; set; }
        public string n { get; set; }
        public int count { get; set; }

        public ListItem() { }
        public ListItem(int Id, string Name)
        {
            i = Id;
            n = Name;
        }
        public ListItem(string Name, int Count)
        {
            n = Name;
            count = Count;
        }
    }

    public class RangeClass
    {
        /// <summary>
        /// Reassigned by every Populate method, so it only refers to the most recently built list,
        /// which is the same object that call returned.
        /// </summary>
        private List<ListItem> m_listItems;
        private CarMakeController m_carMakeController;
        private CarModelController m_carModelController;
        private BikeMakeController m_bikeMakeController;
        private BikeModelController m_bikeModelController;
        private ModelVariantGroupController m_modelVariantGroupController;
        private ColorController m_colorController;
        private BodyTypeController m_bodyTypeController;
        private FuelTypeController m_fuelTypeController;
        private RegionController m_regionController;
        private DBCityController m_cityController;
        private SuburdController m_suburdController;

        /// <summary>
        /// One instance of each data-access controller is created here and reused by every later
        /// call on this RangeClass.
        /// </summary>
        public RangeClass()
        {
            m_carMakeController = new CarMakeController();
            m_carModelController = new CarModelController();
            m_bikeMakeController = new BikeMakeController();
            m_bikeModelController = new BikeModelController();
            m_modelVariantGroupController = new ModelVariantGroupController();
            m_colorController = new ColorController();
            m_bodyTypeController = new BodyTypeController();
            m_fuelTypeController = new FuelTypeController();
            m_regionController = new RegionController();
            m_cityController = new DBCityController();
            m_suburdController = new SuburdController();
        }

        /// <summary>
        /// Fixed options with ids 1 to 3 and, unlike the other lists, no "Any" entry.
        /// </summary>
        public List<ListItem> PopulateFrequencyList()
        {
            m_listItems = new List<ListItem>();

            m_listItems.Add(new ListItem(1, "Daily"));
            m_listItems.Add(new ListItem(2, "Hourly"));
            m_listItems.Add(new ListItem(3, "Realtime"));

            return m_listItems;
        }

        public List<ListItem> PopulateCarMakeList()
        {
            // The new empty list is replaced at once by the controller's result. If that result
            // were null, the Insert below would throw a NullReferenceException.
            m_listItems = new List<ListItem>();
            m_listItems = m_carMakeController.RetrieveCarMakes();
            // Controller-backed lists all get "Any" with id 0 at index 0, so the first option
            // always carries id 0.
            m_listItems.Insert(0, new ListItem(0, "Any"));
            return m_listItems;
        }

        public List<ListItem> PopulateBikeMakeList()
        {
            m_listItems = new List<ListItem>();
            m_listItems = m_bikeMakeController.RetrieveBikeMakes();
            m_listItems.Insert(0, new ListItem(0, "Any"));
            return m_listItems;
        }

        /// <summary>
        /// MakeId goes straight to the controller with no check here, including the 0 that the make
        /// list's "Any" entry carries.
        /// </summary>
        public List<ListItem> PopulateCarModelList(int MakeId)
        {
            m_listItems = new List<ListItem>();
            m_listItems = m_carModelController.RetreiveCarModels(MakeId);
            m_listItems.Insert(0, new ListItem(0, "Any"));

            return m_listItems;
        }

        public List<ListItem> PopulateBikeModelList(int MakeId)
        {
            m_listItems = new List<ListItem>();
            m_listItems = m_bikeModelController.RetreiveBikeModels(MakeId);
            m_listItems.Insert(0, new ListItem(0, "Any"));

            return m_listItems;
        }

        /// <summary>
        /// Variant groups are fetched for ModelId, and "Any" with id 0 is prepended just as in the
        /// make and model lists.
        /// </summary>
        public List<ListItem> PopulateModelVariantGroupList(int ModelId)
        {
            m_listItems = new List<ListItem>();
            m_listItems = m_modelVariantGroupController.RetreiveModelVariantGroup(ModelId);
            m_listItems.Insert(0, new ListItem(0, "Any"));

            return m_listItems;
        }

        /// <summary>
        /// Lower-bound year options. "Any" carries 1920, the lowest year the loop produces, so an
        /// unset lower bound includes everything. For example, with ToDate 2015 the list is
        /// Any(1920), 2014, 2013, down to 1920. With ToDate at or below 1920, only "Any" remains.
        /// </summary>
        public List<ListItem> PopulateYearFromList(int ToDate)
        {
            m_listItems = new List<ListItem>();
            m_listItems.Add(new ListItem(1920, "Any"));

            // The loop starts at the current year, so a later year is never offered.
            int FromYear = DateTime.Now.Year;
            int toYear = ToDate;
            // -1 means no upper bound. Next year makes the strict test toYear > i pass for every
            // year from now back to 1920.
            if (toYear == -1) toYear = FromYear + 1;
            for (int i = FromYear; i >= 1920; i--)
            {
                if (toYear > i)
                {
                    m_listItems.Add(new ListItem(i, i.ToString()));
                }
            }

            return m_listItems;
        }

        /// <summary>
        /// Upper-bound year options. Only years strictly above FromDate are listed, counting down
        /// from the current year, so FromDate 2010 gives Any, the current year, and so on down to
        /// 2011.
        /// </summary>
        public List<ListItem> PopulateYearToList(int FromDate)
        {
            m_listItems = new List<ListItem>();

            int fromYear = FromDate;
            // -1 means no lower bound. With 1920 in its place, the strict test lists every year
            // down to 1921 and leaves out 1920 itself.
            if (fromYear == -1) fromYear = 1920;
            int toYear = DateTime.Now.Year;
            // "Any" carries the current year, the highest value this list can hold.
            m_listItems.Add(new ListItem(toYear, "Any"));
            for (int i = toYear; i >= 1920; i--)
            {
                if (fromYear < i)
                {
                    m_listItems.Add(new ListItem(i, i.ToString()));
                }
            }

            return m_listItems;
        }

        /// <summary>
        /// Lower-bound mileage options. A threshold is included only when it is strictly below
        /// ToMilage, so ToMilage 50000 gives Any(0), 10k, 20k and 30k. Passing int.MaxValue, which
        /// the To list's "Any" entry carries, lists every threshold from 10k to 200k.
        /// </summary>
        public List<ListItem> PopulateMileageFromList(int ToMilage)
        {
            m_listItems = new List<ListItem>();
            m_listItems.Add(new ListItem(0, "Any"));

            if (ToMilage > 10000)
            {
                m_listItems.Add(new ListItem(10000, "10k km"));
            }
            if (ToMilage > 20000)
            {
                m_listItems.Add(new ListItem(20000, "20k km"));
            }
            if (ToMilage > 30000)
            {
                m_listItems.Add(new ListItem(30000, "30k km"));
            }
            if (ToMilage > 50000)
            {
                m_listItems.Add(new ListItem(50000, "50k km"));
            }
            if (ToMilage > 70000)
            {
                m_listItems.Add(new ListItem(70000, "70k km"));
            }
            if (ToMilage > 100000)
            {
                m_listItems.Add(new ListItem(100000, "100k km"));
            }
            if (ToMilage > 150000)
            {
                m_listItems.Add(new ListItem(150000, "150k km"));
            }
            if (ToMilage > 200000)
            {
                m_listItems.Add(new ListItem(200000, "200k km"));
            }
            if (ToMilage > int.MaxValue)
            {
                m_listItems.Add(new ListItem(int.MaxValue, "200k km+"));
            }

            return m_listItems;
        }

        /// <summary>
        /// Upper-bound mileage options. Thresholds strictly above FromMilage are listed, so
        /// FromMilage 30000 gives Any, 50k, 70k, 100k, 150k, 200k and "200k km+". A From value of
        /// 0, which the From list's "Any" entry carries, lists them all.
        /// </summary>
        public List<ListItem> PopulateMileageToList(int FromMilage)
        {
            m_listItems = new List<ListItem>();
            // int.MaxValue makes "Any" an upper bound that no mileage exceeds.
            m_listItems.Add(new ListItem(int.MaxValue, "Any"));

            if (FromMilage < 10000)
            {
                m_listItems.Add(new ListItem(10000, "10k km"));
            }
            if (FromMilage < 20000)
            {
                m_listItems.Add(new ListItem(20000, "20k km"));
            }
            if (FromMilage < 30000)
            {
                m_listItems.Add(new ListItem(30000, "30k km"));
            }
            if (FromMilage < 50000)
            {
                m_listItems.Add(new ListItem(50000, "50k km"));
            }
            if (FromMilage < 70000)
            {
                m_listItems.Add(new ListItem(70000, "70k km"));
            }
            if (FromMilage < 100000)
            {
                m_listItems.Add(new ListItem(100000, "100k km"));
            }
            if (FromMilage < 150000)
            {
                m_listItems.Add(new ListItem(150000, "150k km"));
            }
            if (FromMilage < 200000)
            {
                m_listItems.Add(new ListItem(200000, "200k km"));
            }
            // "200k km+" carries int.MaxValue, the same value as "Any", and is left out only when
            // FromMilage itself is int.MaxValue.
            if (FromMilage < int.MaxValue)
            {
                m_listItems.Add(new ListItem(int.MaxValue, "200k km+"));
            }

            return m_listItems;
        }

        /// <summary>
        /// Lower-bound price options, built like the mileage From list. Each threshold is included
        /// only when it is strictly below ToPrice, so ToPrice 100000 gives Any(0), R10k, R20k, R50k
        /// and R75k.
        /// </summary>
        public List<ListItem> PopulatePriceFromList(int ToPrice)
        {
            m_listItems = new List<ListItem>();
            m_listItems.Add(new ListItem(0, "Any"));

            if (ToPrice > 10000)
            {
                m_listItems.Add(new ListItem(10000, "R10k"));
            }
            if (ToPrice > 20000)
            {
                m_listItems.Add(new ListItem(20000, "R20k"));
            }
            if (ToPrice > 50000)
            {
                m_listItems.Add(new ListItem(50000, "R50k"));
            }
            if (ToPrice > 75000)
            {
                m_listItems.Add(new ListItem(75000, "R75k"));
            }
            if (ToPrice > 100000)
            {
                m_listItems.Add(new ListItem(100000, "R100k"));
            }
            if (ToPrice > 150000)
            {
                m_listItems.Add(new ListItem(150000, "R150k"));
            }
            if (ToPrice > 200000)
            {
                m_listItems.Add(new ListItem(200000, "R200k"));
            }
            if (ToPrice > 250000)
            {
                m_listItems.Add(new ListItem(250000, "R250k"));
            }
            if (ToPrice > 300000)
            {
                m_listItems.Add(new ListItem(300000, "R300k"));
            }
            if (ToPrice > 350000)
            {
                m_listItems.Add(new ListItem(350000, "R350k"));
            }
            if (ToPrice > 400000)
            {
                m_listItems.Add(new ListItem(400000, "R400k"));
            }
            if (ToPrice > 450000)
            {
                m_listItems.Add(new ListItem(450000, "R450k"));
            }
            if (ToPrice > 500000)
            {
                m_listItems.Add(new ListItem(500000, "R500k"));
            }
            if (ToPrice > 750000)
            {
                m_listItems.Add(new ListItem(750000, "R750k"));
            }
            if (ToPrice > 1000000)
            {
                m_listItems.Add(new ListItem(1000000, "R1m"));
            }
            if (ToPrice > 1500000)
            {
                m_listItems.Add(new ListItem(1500000, "R1.5m"));
            }
            if (ToPrice > int.MaxValue)
            {
                m_listItems.Add(new ListItem(int.MaxValue, "R2m+"));
            }

            return m_listItems;
        }

        /// <summary>
        /// Upper-bound price options. Thresholds strictly above FromPrice are listed, so FromPrice
        /// 500000 gives Any, R750k, R1m, R1.5m and R2m+. "Any" and "R2m+" both carry int.MaxValue.
        /// </summary>
        public List<ListItem> PopulatePriceToList(int FromPrice)
        {
            m_listItems = new List<ListItem>();
            m_listItems.Add(new ListItem(int.MaxValue, "Any"));

            if (FromPrice < 10000)
            {
                m_listItems.Add(new ListItem(10000, "R10k"));
            }
            if (FromPrice < 20000)
            {
                m_listItems.Add(new ListItem(20000, "R20k"));
            }
            if (FromPrice < 50000)
            {
                m_listItems.Add(new ListItem(50000, "R50k"));
            }
            if (FromPrice < 75000)
            {
                m_listItems.Add(new ListItem(75000, "R75k"));
            }
            if (FromPrice < 100000)
            {
                m_listItems.Add(new ListItem(100000, "R100k"));
            }
            if (FromPrice < 150000)
            {
                m_listItems.Add(new ListItem(150000, "R150k"));
            }
            if (FromPrice < 200000)
            {
                m_listItems.Add(new ListItem(200000, "R200k"));
            }
            if (FromPrice < 250000)
            {
                m_listItems.Add(new ListItem(250000, "R250k"));
            }
            if (FromPrice < 300000)
            {
                m_listItems.Add(new ListItem(300000, "R300k"));
            }
            if (FromPrice < 350000)
            {
                m_listItems.Add(new ListItem(350000, "R350k"));
            }
            if (FromPrice < 400000)
            {
                m_listItems.Add(new ListItem(400000, "R400k"));
            }
            if (FromPrice < 450000)
            {
                m_listItems.Add(new ListItem(450000, "R450k"));
            }
            if (FromPrice < 500000)
            {
                m_listItems.Add(new ListItem(500000, "R500k"));
            }
            if (FromPrice < 750000)
            {
                m_listItems.Add(new ListItem(750000, "R750k"));
            }
            if (FromPrice < 1000000)
            {
                m_listItems.Add(new ListItem(1000000, "R1m"));
            }
            if (FromPrice < 1500000)
            {
                m_listItems.Add(new ListItem(1500000, "R1.5m"));
            }
            if (FromPrice < int.MaxValue)
            {
                m_listItems.Add(new ListItem(int.MaxValue, "R2m+"));
            }

            return m_listItems;
        }

        /// <summary>
        /// Colour, body type and fuel type lists follow the make-list pattern: controller rows with
        /// "Any" id 0 inserted first.
        /// </summary>
        public List<ListItem> PopulateColourList()
        {
            m_listItems = new List<ListItem>();
            m_listItems = m_colorController.RetrieveColors();
            m_listItems.Insert(0, new ListItem(0, "Any"));

            return m_listItems;
        }

        public List<ListItem> PopulateBodyTypeList()
        {
            m_listItems = new List<ListItem>();
            m_listItems = m_bodyTypeController.RetrieveBodyType();
            m_listItems.Insert(0, new ListItem(0, "Any"));
            return m_listItems;
        }

        public List<ListItem> PopulateFuelTypeList()
        {
            m_listItems = new List<ListItem>();
            m_listItems = m_fuelTypeController.RetrieveFuelTypes();
            m_listItems.Insert(0, new ListItem(0, "Any"));
            return m_listItems;
        }

        /// <summary>
        /// Fixed list in which "Any" keeps id 0, matching the controller-backed lists.
        /// </summary>
        public List<ListItem> PopulateTransmissionList()
        {
            m_listItems = new List<ListItem>();
            m_listItems.Add(new ListItem(0, "Any"));
            m_listItems.Add(new ListItem(1, "Manual"));
            m_listItems.Add(new ListItem(2, "Automatic"));

            return m_listItems;
        }

        /// <summary>
        /// Fixed two-entry list. The second option's id is 3, not 1, so callers must not assume ids
        /// run in sequence.
        /// </summary>
        public List<ListItem> PopulateDrivetrainList()
        {
            m_listItems = new List<ListItem>();
            m_listItems.Add(new ListItem(0, "Any"));
            m_listItems.Add(new ListItem(3, "4 X 4"));

            return m_listItems;
        }

        public List<ListItem> PopulateRegionList()
        {
            m_listItems = new List<ListItem>();
            m_listItems = m_regionController.RetrieveRegions();
            m_listItems.Insert(0, new ListItem(0, "Any"));

            return m_listItems;
        }

        /// <summary>
        /// Cities are fetched for RegionId as passed, including the 0 carried by the region list's
        /// "Any" entry.
        /// </summary>
        public List<ListItem> PopulateCityList(int RegionId)
        {
            m_listItems = new List<ListItem>();

            m_listItems = m_cityController.RetreiveCities(RegionId);
            m_listItems.Insert(0, new ListItem(0, "Any"));

            return m_listItems;
        }

        /// <summary>
        /// Downloads the JSON at url and maps it onto Classification by property name. Properties
        /// absent from the JSON keep their default of null, and network failures surface as
        /// exceptions when the returned task is awaited.
        /// </summary>
        public async Task<Classification> FetchClassificationAsync(string url)
        {
            // The client is disposed when the method ends, which happens after the awaited
            // download completes.
            using var client = new System.Net.WebClient();
            // DownloadString blocks, so it runs on a thread-pool task to keep the caller's thread
            // free while the request is in flight.
            var json = await Task.Run(() => client.DownloadString(url));
            return JsonConvert.DeserializeObject<Classification>(json);
        }
    }
}
