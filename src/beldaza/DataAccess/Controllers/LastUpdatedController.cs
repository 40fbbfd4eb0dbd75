namespace beldaza.DataAccess.Controllers
{
    public class LastUpdatedController : DBControllerBase<LastUpdated>
    {
        /// <summary>
        /// Null when the reference data has not been stored yet.
        /// </summary>
        public LastUpdated RetrieveLastUpdatedData()
        {
            return Rows().FirstOrDefault();
        }
    }
}
