/*
 * Rebuilds the local bike makes table from a Classification's makes, replacing any earlier rows.
 * It reads the table back either as list items or as one name looked up by id.
 */
using System.Collections.Generic;
using System.Linq;

namespace beldaza.DataAccess.Controllers
{
    public class BikeMakeController : DBControllerBase<BikeMake>
    {
        public void CreateAndPopulateBikeMakesTable(Classification classification)
        {
            CreateAndPopulate(classification.Makes.Select(m => new BikeMake(m.i, m.n)));
        }

        public List<ListItem> RetrieveBikeMakes()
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
