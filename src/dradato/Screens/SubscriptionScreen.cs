using Android.App;
using beldaza.Interfaces;

namespace dradato.Screens
{
    /// <summary>
    /// Creates a saved-search alert or edits one.
    /// </summary>
    [Activity(Label = "SubscriptionScreen", Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SubscriptionScreen : BaseActivity, ISubscription
    {
        public string MakeDetails { get; set; }
        public string ModelDetails { get; set; }
        public bool ModelRowVisible { get; set; }
        public string ModelGroupDetails { get; set; }
        public bool ModelGroupRowVisible { get; set; }
        public string YearFrom { get; set; }
        public string YearTo { get; set; }
        public string MileageFrom { get; set; }
        public string MileageTo { get; set; }
        public string PriceFrom { get; set; }
        public string PriceTo { get; set; }
        public string BodyTypeDetails { get; set; }
        public bool BodyTypeRowVisible { get; set; }
        public bool FuelTypeRowVisible { get; set; }
        public bool TransmissionRowVisible { get; set; }
        public bool DrivetrainRowVisible { get; set; }
        public string ColourDetails { get; set; }
        public string FuelDetails { get; set; }
        public string TransmissionDetails { get; set; }
        public string DrivetrainDetails { get; set; }
        public string RegionDetails { get; set; }
        public string EmailDetails { get; set; }
        public bool EmailRowVisible { get; set; }
        public string FrequencyDetails { get; set; }
        public int MakeId { get; set; }
        public int ModelId { get; set; }
        public int RegionId { get; set; }
        public int NumberOfSearchCriteriaSpecified { get; set; }
        public bool EditAlert { get; set; }
    }
}
