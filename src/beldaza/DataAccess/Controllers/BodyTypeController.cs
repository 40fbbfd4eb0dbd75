/*
 * Rebuilds the local body types table from a Classification and lists its rows as ListItems of
 * BodyTypeID and Name.
 */
using System.Collections.Generic;
using System.Linq;

namespace beldaza.DataAccess.Controllers
{
    public class BodyTypeController : DBControllerBase<BodyType>
    {
        public void CreateAndPopulateBodyTypesTable(Classification classification)
        {
            CreateAndPopulate(classification.BodyType);
        }

        public List<ListItem> RetrieveBodyType()
        {
            return Rows().ToList().Select(b => new ListItem(b.BodyTypeID, b.Name)).ToList();
        }
    }
}
