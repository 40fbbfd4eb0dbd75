/*
 * Rebuilds the local bike models table from a Classification and reads it back. Models can be
 * listed for one make or looked up by id.
 */
using System.Collections.Generic;
using System.Linq;

namespace beldaza.DataAccess.Controllers
{
    public class BikeModelController : DBControllerBase<BikeModel>
    {
        /// <summary>
        /// Models arrive grouped by make id.
        /// </summary>
        public void CreateAndPopulateBikeModelsTable(Classification classification)
        {
            // SelectMany flattens each make's group into rows built with the group key, so a make
            // with three models adds three rows.
            CreateAndPopulate(classification.Models.SelectMany(p => p.Value.Select(m => new BikeModel(p.Key, m.i, m.n))));
        }

        public List<ListItem> RetreiveBikeModels(int makeId)
        {
            // The Where runs as a SQLite query and ToList executes it. Each row is then mapped to
            // a ListItem in memory; an unknown make gives an empty list.
            return Rows().Where(m => m.MakeId == makeId).ToList().Select(m => new ListItem(m.Id, m.Name)).ToList();
        }

        public string GetModelNameBasedOnId(int id)
        {
            // Null when no stored model has the id.
            return Rows().Where(m => m.Id == id).FirstOrDefault()?.Name;
        }
    }
}
