/*
 * Declares the criteria of a subscription: make, model, model group, year, mileage and price
 * ranges, body type, colour, fuel, transmission, drivetrain, region, email and frequency. Row
 * flags exist only for some of these.
 */
namespace beldaza.Interfaces
{
    public interface ISubscription
    {
        string MakeDetails { get; set; }

        string ModelDetails { get; set; }
        bool ModelRowVisible { get; set; }

        string ModelGroupDetails { get; set; }
        bool ModelGroupRowVisible { get; set; }

        /// <summary>
        /// Year, mileage and price are each split into From and To strings, and none of them has a
        /// row flag.
        /// </summary>
        string YearFrom { get; set; }

        string YearTo { get; set; }

        string MileageFrom { get; set; }

        string MileageTo { get; set; }

        string PriceFrom { get; set; }

        string PriceTo { get; set; }

        string BodyTypeDetails { get; set; }
        bool BodyTypeRowVisible { get; set; }

        bool FuelTypeRowVisible { get; set; }

        bool TransmissionRowVisible { get; set; }

        bool DrivetrainRowVisible { get; set; }
        
        string ColourDetails { get; set; }

        string FuelDetails { get; set; }
        
        string TransmissionDetails { get; set; }
        
        string DrivetrainDetails { get; set; }

        string RegionDetails { get; set; }
        
        string EmailDetails { get; set; }
        bool EmailRowVisible { get; set; }

        string FrequencyDetails { get; set; }

        /// <summary>
        /// MakeId, ModelId and RegionId hold numeric ids alongside the display strings for make,
        /// model and region.
        /// </summary>
        int MakeId { get; set; }

        int ModelId { get; set; }

        int RegionId { get; set; }

        /// <summary>
        /// The criteria count is a stored property that implementers set; nothing here computes it.
        /// </summary>
        int NumberOfSearchCriteriaSpecified { get; set; }

        bool EditAlert { get; set; }
    }
}
