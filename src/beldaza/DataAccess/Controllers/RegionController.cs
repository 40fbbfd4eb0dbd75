/*
 * Rebuilds the local regions table from a Classification's Regions, then lists every stored row as
 * a ListItem.
 */
using System.Collections.Generic;
using System.Linq;

namespace beldaza.DataAccess.Controllers
{
    public class RegionController : DBControllerBase<Region>
    {
        public void CreateAndPopulateRegionsTable(Classification classification)
        {
            CreateAndPopulate(classification.Regions);
        }

        public List<ListItem> RetrieveRegions()
        {
            return Rows().ToList().Select(r => new ListItem(r.I, r.N)).ToList();
        }
    }
}
