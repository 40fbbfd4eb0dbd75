using System.Collections.Generic;
using PelveRen.Api.Models.Response;

namespace beldaza.Interfaces
{
    /// <summary>
    /// The stock screen: the adverts the user has selected for StockPresenter's actions.
    /// </summary>
    public interface IStock
    {
        List<DealerAdvert> SelectedAdverts { get; }
    }
}
