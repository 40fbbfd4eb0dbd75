using System.Collections.Generic;
using System.Linq;

namespace beldaza.DataAccess.Controllers
{
    public class DBCityController : DBControllerBase<City>
    {
        /// <summary>
        /// Cities arrive grouped by region id, which is stored in R.
        /// </summary>
        public void CreateAndPopulateCityTable(Classification classification)
        {
            CreateAndPopulate(classification.City.SelectMany(p => p.Value.Select(c => new City(p.Key, c.I, c.N))));
        }

        public List<ListItem> RetreiveCities(int regionId)
        {
            return Rows().Where(c => c.R == regionId).ToList().Select(c => new ListItem(c.I, c.N)).ToList();
        }
    }
}
