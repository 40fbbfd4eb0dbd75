/*
 * Reports whether any SubmittedLead row exists for an advert id, by counting matches in the local
 * table.
 */
namespace beldaza.DataAccess.Controllers
{
    public class SubmittedLeadController : DBControllerBase<SubmittedLead>
    {
        public bool HasLeadBeenSubmitted(int advertId)
        {
            return Rows().Where(a => a.AdvertId == advertId).Count() > 0;
        }
    }
}
