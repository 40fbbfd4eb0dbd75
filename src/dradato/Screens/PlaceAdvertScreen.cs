using Android.App;
using beldaza.Interfaces;

namespace dradato.Screens
{
    /// <summary>
    /// Posts a new advert or edits one from the stock list.
    /// </summary>
    [Activity(Label = "PlaceAdvertScreen", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class PlaceAdvertScreen : BaseActivity, IPlaceAdvert
    {
        public string MakeDetails { get; set; }
        public bool MakeDetailsEditable { get; set; }
        public string ModelDetails { get; set; }
        public bool ModelRowVisible { get; set; }
        public bool ModelDetailsEditable { get; set; }
        public string ModelVariantDetails { get; set; }
        public bool ModelVariantRowVisible { get; set; }
        public bool ModelVariantDetailsEditable { get; set; }
        public string ModelGroupDetails { get; set; }
        public bool ModelGroupRowVisible { get; set; }
        public string ColourDetails { get; set; }
        public bool ColourRowVisible { get; set; }
        public string Year { get; set; }
        public string Mileage { get; set; }
        public string Price { get; set; }
        public bool PriceTilVisible { get; set; }
        public bool PriceOptionVisible { get; set; }
        public bool MMCodeTilVisible { get; set; }
        public string Description { get; set; }
        public string SellerName { get; set; }
        public string Email { get; set; }
        public bool EmailEditable { get; set; }
        public string Phone { get; set; }
        public string RegionDetails { get; set; }
        public bool RegionRowVisible { get; set; }
        public string CityDetails { get; set; }
        public bool CityRowVisible { get; set; }
        public string SuburbDetails { get; set; }
        public bool SuburbRowVisible { get; set; }
        public bool ContactInfoVisible { get; set; }
        public bool ModelVariantTransmissionViewVisible { get; set; }
        public bool ModelVariantFuelTypeViewVisible { get; set; }
        public bool ModelVariantBodyTypeViewVisible { get; set; }
        public string ModelVariantSelectedTransmission { get; set; }
        public string ModelVariantSelectedFuelType { get; set; }
        public string ModelVariantSelectedBodyType { get; set; }
        public bool AdIsMissingInformation { get; set; }
    }
}
