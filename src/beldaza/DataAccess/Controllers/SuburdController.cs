namespace beldaza.DataAccess.Controllers
{
    /// <summary>
    /// Suburbs are not kept locally; PelveRen.Data.SuburbController fetches them.
    /// </summary>
    public class SuburdController : DBControllerBase<Suburb>
    {
    }
}
