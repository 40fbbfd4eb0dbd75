namespace beldaza.Interfaces
{
    /// <summary>
    /// The stock screen as StockPresenter sees it; the presenter reads and sets nothing on it yet.
    /// </summary>
    public interface IStock
    {
    }
}
