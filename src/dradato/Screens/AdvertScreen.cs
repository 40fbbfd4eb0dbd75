using Android.App;
using beldaza.Interfaces;

namespace dradato.Screens
{
    /// <summary>
    /// One advert or spare in full, with the seller's contact options.
    /// </summary>
    [Activity(Label = "AdvertScreen", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AdvertScreen : BaseActivity, IAdvert
    {
        public string MakeDetails { get; set; }
        public string ModelDetails { get; set; }
        public string PriceDetails { get; set; }
        public string Mileage { get; set; }
        public bool MileageRowVisible { get; set; }
        public string Description { get; set; }
        public string Year { get; set; }
        public bool YearRowVisible { get; set; }
        public string Age { get; set; }
        public string Colour { get; set; }
        public bool ColourRowVisible { get; set; }
        public string Dealer { get; set; }
        public bool DealerRowVisible { get; set; }
        public string Installment { get; set; }
        public bool InstallmentRowVisible { get; set; }
        public string MvGearshift { get; set; }
        public bool MvGearshiftRowVisible { get; set; }
        public string MvShape { get; set; }
        public bool MvShapeRowVisible { get; set; }
        public string MvFuel { get; set; }
        public bool MvFuelRowVisible { get; set; }
        public string MvDrivetrain { get; set; }
        public bool MvDrivetrainRowVisible { get; set; }
        public string Location { get; set; }
        public bool CallFabVisible { get; set; }
        public bool MessageFabVisible { get; set; }
        public bool MailFabVisible { get; set; }
        public bool MailFabEnabled { get; set; }
        public bool ShareButtonVisible { get; set; }
        public bool ReportScamButtonVisible { get; set; }
        public string ContactMessage { get; set; }
        public string ContactNumber { get; set; }
    }
}
