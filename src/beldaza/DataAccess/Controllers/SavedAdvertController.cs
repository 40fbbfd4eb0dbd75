using System.Collections.Generic;

namespace beldaza.DataAccess.Controllers
{
    /// <summary>
    /// Adverts saved on the phone and not yet posted. The splash does not create this table, so
    /// the controller does.
    /// </summary>
    public class SavedAdvertController : DBControllerBase<SavedAdvert>
    {
        public SavedAdvertController()
        {
            Create();
        }

        public List<SavedAdvert> GetAllSavedAdverts()
        {
            return Rows().ToList();
        }

        public void DeleteSavedAdvert(int id)
        {
            Rows().Delete(a => a.Id == id);
        }
    }
}
