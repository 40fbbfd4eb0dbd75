/*
 * Declares the text and visibility state of a lead detail screen. Unprefixed Detail members hold
 * the advert's make, model, price, mileage and description. Request-prefixed members fill a
 * request card, TradeIn-prefixed members fill a trade-in card, and a showroom card has its own
 * flags.
 */
namespace beldaza.Interfaces
{
    public interface ILeadDetail
    {        
        string ContactName { get; set; }
        
        string DescriptionDetail { get; set; }
        
        string LeadMessage { get; set; }
        
        string LeadType { get; set; }
        
        string MakeDetail { get; set; }

        /// <summary>
        /// The message view and the request, showroom and trade-in cards are separate flags, so any
        /// combination of them can be set.
        /// </summary>
        bool MessageViewVisible { get; set; }
        
        string MileageDetail { get; set; }

        string ModelDetail { get; set; }
        
        string PriceDetail { get; set; }
        
        bool RequestCardVisible { get; set; }
        
        string RequestDescriptionDetail { get; set; }
        
        /// <summary>
        /// The request description has both a row flag and a divider flag, so the divider can be
        /// hidden apart from the row.
        /// </summary>
        bool RequestDescriptionDividerVisible { get; set; }

        bool RequestDescriptionRowVisible { get; set; }
        
        string RequestMakeDetail { get; set; }
        
        string RequestMileageDetail { get; set; }
        
        bool RequestMileageRowVisible { get; set; }
        
        string RequestModelDetail { get; set; }
        
        string RequestOldestModelDetail { get; set; }
        
        bool RequestOldestModelRowVisible { get; set; }
        
        string RequestPriceDetail { get; set; }
        
        bool RequestPriceRangeRowVisible { get; set; }
        
        string RequestProvinceDetail { get; set; }
        
        bool ShowroomCardVisible { get; set; }
        
        bool ShowroomYearRowVisible { get; set; }
        
        string ToolbarHeading { get; set; }
        
        bool TradeInCardVisible { get; set; }
        
        /// <summary>
        /// Trade-in answers such as accident history, service history and financing are held as
        /// display strings, not as bools.
        /// </summary>
        string TradeInHasAccidentHistoryDetail { get; set; }
        
        string TradeInHasFullServiceHistoryDetail { get; set; }
        
        string TradeInIsFinancedDetail { get; set; }
        
        string TradeInMakeDetail { get; set; }
        
        string TradeInMileageDetail { get; set; }
        
        string TradeInModelDetail { get; set; }
        
        string TradeInViewingTimeDetail { get; set; }
        
        string TradeInYearDetail { get; set; }

        string YearDetails { get; set; }
    }
}
