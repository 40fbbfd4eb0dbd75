/*
 * Rebuilds the local fuel types table from a Classification and lists its rows as ListItems of
 * fuelTypeID and name.
 */
using System.Collections.Generic;
using System.Linq;

namespace beldaza.DataAccess.Controllers
{
    public class FuelTypeController : DBControllerBase<FuelType>
    {
        public void CreateAndPopulateFuelTypeTable(Classification classification)
        {
            CreateAndPopulate(classification.FuelTypes);
        }

        public List<ListItem> RetrieveFuelTypes()
        {
            return Rows().ToList().Select(f => new ListItem(f.fuelTypeID, f.name)).ToList();
        }
    }
}
