/*
 * Declares the state a view shows for one advert: text for make, model, price, mileage, year and
 * other details, plus bool flags that show or hide rows, floating buttons and the share and report
 * buttons. Several values come paired with a RowVisible flag, so a row can be hidden apart from
 * its text; make, model, price, description, age and location have no such flag.
 */
namespace beldaza.Interfaces
{
    public interface IAdvert
    {        
        string MakeDetails { get; set; }
        
        string ModelDetails { get; set; }
        
        string PriceDetails { get; set; }
        
        string Mileage { get; set; }
        bool MileageRowVisible { get; set; }

        string Description { get; set; }
        
        string Year { get; set; }
        bool YearRowVisible { get; set; }
        
        string Age { get; set; }
        
        string Colour { get; set; }
        bool ColourRowVisible { get; set; }
        
        string Dealer { get; set; }
        bool DealerRowVisible { get; set; }
        
        string Installment { get; set; }
        bool InstallmentRowVisible { get; set; }
        
        string MvGearshift { get; set; }
        bool MvGearshiftRowVisible { get; set; }
        
        string MvShape { get; set; }
        bool MvShapeRowVisible { get; set; }
        
        string MvFuel { get; set; }
        bool MvFuelRowVisible { get; set; }
        
        string MvDrivetrain { get; set; }
        bool MvDrivetrainRowVisible { get; set; }
        
        string Location { get; set; }
        
        /// <summary>
        /// The call, message and mail buttons each have their own visibility flag, and mail also
        /// has an enabled flag, so it can be shown yet inactive.
        /// </summary>
        bool CallFabVisible { get; set; }
        
        bool MessageFabVisible { get; set; }
        
        bool MailFabVisible { get; set; }

        bool MailFabEnabled { get; set; }

        bool ShareButtonVisible { get; set; }

        bool ReportScamButtonVisible { get; set; }
        
        string ContactMessage { get; set; }

        string ContactNumber { get; set; }
    }
}
