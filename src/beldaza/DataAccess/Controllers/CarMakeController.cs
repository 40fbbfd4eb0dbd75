/*
 * Rebuilds the local car makes table from a Classification's makes, replacing any earlier rows. It
 * reads the table back either as list items or as one name looked up by id.
 */
using System.Collections.Generic;
using System.Linq;

namespace beldaza.DataAccess.Controllers
{
    public class CarMakeController : DBControllerBase<CarMake>
    {
        public void CreateAndPopulateCarMakesTable(Classification classification)
        {
            CreateAndPopulate(classification.Makes.Select(m => new CarMake(m.i, m.n)));
        }

        public List<ListItem> RetrieveCarMakes()
        {
            return Rows().ToList().Select(m => new ListItem(m.Id, m.Name)).ToList();
        }

        public string GetMakeNameBasedOnId(int id)
        {
            // Null when no stored make has the id.
            return Rows().Where(m => m.Id == id).FirstOrDefault()?.Name;
        }
    }
}
