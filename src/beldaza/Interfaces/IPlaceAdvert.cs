/*
 * Declares the form state for creating an advert: text for make, model, variant, group, colour,
 * year, mileage, price, description, location and contact. Bool flags decide which rows are
 * visible and which fields the user may edit.
 */
namespace beldaza.Interfaces
{
    public interface IPlaceAdvert
    {       
        string MakeDetails { get; set; }
        
        /// <summary>
        /// Make, model, variant and email each have an Editable flag, so these fields can be locked
        /// while still shown.
        /// </summary>
        bool MakeDetailsEditable { get; set; }

        string ModelDetails { get; set; }

        bool ModelRowVisible { get; set; }

        bool ModelDetailsEditable { get; set; }
        
		string ModelVariantDetails { get; set; }

        bool ModelVariantRowVisible { get; set; }

        bool ModelVariantDetailsEditable { get; set; }

        string ModelGroupDetails { get; set; }

        bool ModelGroupRowVisible { get; set; }

        string ColourDetails { get; set; }

        bool ColourRowVisible { get; set; }

        string Year { get; set; }
        
        string Mileage { get; set; }
        
        string Price { get; set; }

        /// <summary>
        /// PriceTilVisible, PriceOptionVisible and MMCodeTilVisible are separate flags, so each of
        /// those fields can be shown on its own.
        /// </summary>
        bool PriceTilVisible { get; set; }

        bool PriceOptionVisible { get; set; }

        bool MMCodeTilVisible { get; set; }
                
        string Description { get; set; }
        
        string SellerName { get; set; }
        
        string Email { get; set; }

        bool EmailEditable { get; set; }

        string Phone { get; set; }
        
        /// <summary>
        /// Region, city and suburb each have their own row flag, so the location rows are shown
        /// independently.
        /// </summary>
        string RegionDetails { get; set; }

        bool RegionRowVisible { get; set; }
        
        string CityDetails { get; set; }
        
        bool CityRowVisible { get; set; }
        
        string SuburbDetails { get; set; }
        
        bool SuburbRowVisible { get; set; }

        bool ContactInfoVisible { get; set; }

        /// <summary>
        /// Transmission, fuel type and body type for the variant each have a view flag and a
        /// selected-value string.
        /// </summary>
        bool ModelVariantTransmissionViewVisible { get; set; }

        bool ModelVariantFuelTypeViewVisible { get; set; }

        bool ModelVariantBodyTypeViewVisible { get; set; }

        string ModelVariantSelectedTransmission { get; set; }

        string ModelVariantSelectedFuelType { get; set; }

        string ModelVariantSelectedBodyType { get; set; }

        /// <summary>
        /// AdIsMissingInformation is one flag for the whole form, not one per field.
        /// </summary>
        bool AdIsMissingInformation { get; set; }
    }
}
