/*
 * Rebuilds the local model variant group table from a Classification's SubGroup. It lists the
 * groups of one model as ListItems of modelVariantGroupID and Name; an unknown model gives an
 * empty list.
 */
using System.Collections.Generic;
using System.Linq;

namespace beldaza.DataAccess.Controllers
{
    public class ModelVariantGroupController : DBControllerBase<ModelVariantGroup>
    {
        public void CreateAndPopulateModelVariantGroupTable(Classification classification)
        {
            CreateAndPopulate(classification.SubGroup);
        }

        public List<ListItem> RetreiveModelVariantGroup(int modelId)
        {
            return Rows().Where(g => g.ModelId == modelId).ToList().Select(g => new ListItem(g.modelVariantGroupID, g.Name)).ToList();
        }
    }
}
