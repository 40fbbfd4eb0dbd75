/*
 * Rebuilds the local colours table from a Classification's Colors, then lists the stored rows as
 * ListItems.
 */
using System.Collections.Generic;
using System.Linq;

namespace beldaza.DataAccess.Controllers
{
    public class ColorController : DBControllerBase<Color>
    {
        public void CreateAndPopulateColorsTable(Classification classification)
        {
            CreateAndPopulate(classification.Colors);
        }

        public List<ListItem> RetrieveColors()
        {
            return Rows().ToList().Select(c => new ListItem(c.I, c.N)).ToList();
        }
    }
}
