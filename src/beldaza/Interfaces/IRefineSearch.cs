/*
 * Declares the state of a refine-search screen. It holds fourteen detail strings for criteria such
 * as make, price, region, year range and drivetrain, and each string is matched by its own
 * RowVisible flag. Further flags control the selected-values card, the make, model and price
 * selection cards, a clear-all card, a create-alert button and a sorting bar.
 */
namespace beldaza.Interfaces
{
    public interface IRefineSearch
    {        
        string MakeDetails { get; set; }
        
        string ModelDetails { get; set; }
        
        string ModelGroupDetails { get; set; }
        
        string PriceDetails { get; set; }
        
        string RegionDetails { get; set; }
        
        string CityDetails { get; set; }
        
        /// <summary>
        /// The year range is held as two strings, From and To, and each has its own row flag.
        /// </summary>
        string YearFromDetails { get; set; }
        
        string YearToDetails { get; set; }
        
        string MileageDetails { get; set; }
        
        string BodyTypeDetails { get; set; }
        
        string ColourDetails { get; set; }
        
        string FuelTypeDetails { get; set; }
        
        string TransmissionDetails { get; set; }
        
        string DrivetrainDetails { get; set; }
    
        bool MakeRowVisible { get; set; }

        bool ModelRowVisible { get; set; }
        
        bool ModelGroupRowVisible { get; set; }
        
        bool PriceRowVisible { get; set; }
        
        bool RegionRowVisible { get; set; }
        
        bool CityRowVisible { get; set; }
        
        bool YearFromRowVisible { get; set; }
        
        bool YearToRowVisible { get; set; }
        
        bool MileageRowVisible { get; set; }
        
        bool BodyTypeRowVisible { get; set; }
        
        bool ColourRowVisible { get; set; }
        
        bool FuelTypeRowVisible { get; set; }
        
        bool TransmissionRowVisible { get; set; }
        
        bool DrivetrainRowVisible { get; set; }
        
        /// <summary>
        /// The card flags are separate from the criteria row flags, so cards can appear regardless
        /// of which rows are visible.
        /// </summary>
        bool SelectedValuesCardVisible { get; set; }
        
        bool MakeSelectionCardVisible { get; set; }
        
        bool ModelSelectionCardVisible { get; set; }
        
        bool PriceSelectionCardVisible { get; set; }
        
        bool ClearAllCardVisible { get; set; }
        
        bool CreateAlertFabVisible { get; set; }

        bool SortingBarVisible { get; set; }
    }
}
