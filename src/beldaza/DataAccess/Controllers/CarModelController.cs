/*
 * Rebuilds the local car models table from a Classification and reads it back. Models can be
 * listed for one make or looked up by id.
 */
using System.Collections.Generic;
using System.Linq;

namespace beldaza.DataAccess.Controllers
{
    public class CarModelController : DBControllerBase<CarModel>
    {
        /// <summary>
        /// Models arrive grouped by make id.
        /// </summary>
        public void CreateAndPopulateCarModelsTable(Classification classification)
        {
            // SelectMany flattens each make's group into rows built with the group key, so a make
            // with three models adds three rows.
            CreateAndPopulate(classification.Models.SelectMany(p => p.Value.Select(m => new CarModel(p.Key, m.i, m.n))));
        }

        public List<ListItem> RetreiveCarModels(int makeId)
        {
            // ToList executes the filtered SQLite query before the ListItems are built in memory;
            // an unknown make gives an empty list.
            return Rows().Where(m => m.MakeId == makeId).ToList().Select(m => new ListItem(m.Id, m.Name)).ToList();
        }

        public string GetModelNameBasedOnId(int id)
        {
            // Null when no stored model has the id.
            return Rows().Where(m => m.Id == id).FirstOrDefault()?.Name;
        }
    }
}
