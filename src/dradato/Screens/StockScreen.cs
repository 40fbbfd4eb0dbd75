using Android.App;
using beldaza.Interfaces;

namespace dradato.Screens
{
    /// <summary>
    /// The signed-in seller's adverts.
    /// </summary>
    [Activity(Label = "Stock", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class StockScreen : BaseActivity, IStock
    {
        /// <summary>
        /// One flag per list row; StockScreenAdapter reads it by position.
        /// </summary>
        public bool[] m_selectedStockItems;
    }
}
