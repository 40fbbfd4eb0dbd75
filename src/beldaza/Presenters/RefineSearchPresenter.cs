/*
 * Drives a vehicle search refinement screen by keeping two things in step: the IRefineSearch
 * view's detail labels and row and card flags, and a SearchFilterRequest sent to the advert,
 * aggregation, autocomplete and alert controllers. Each *Selected method takes a display label,
 * where "Any" means clear, and updates the view. It records the criterion in m_selectedCriteria so
 * BackPressed can undo the newest one, and for price, mileage and years it writes numeric bounds
 * into the filter. Before each request, BuildFriendlyCriteria rebuilds the filter's text criteria
 * from the view's detail values, so the view acts as state that this class reads back. Aggregation
 * requests supply option lists with counts, and PopulateRefineList uses one multi-field
 * aggregation to drop criteria the current search cannot narrow. Saved alerts are replayed through
 * the same selection methods, and CreateContextualAlert subscribes the current filter under the
 * OneSignal device id.
 */
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using PelveRen.Data;
using beldaza.Interfaces;
using System;
using System.Collections.Generic;
using Com.OneSignal;
using Com.OneSignal.Abstractions;


namespace beldaza.presenters
{
    /// <summary>
    /// The fields m_refineSearch, m_searchFilterRequest and m_selectedCriteria are public, so
    /// outside code can also change the state these methods rely on. No locking is done, so calls
    /// are expected to come one at a time from the screen.
    /// </summary>
    public class RefineSearchPresenter
    {

        /// <summary>
        /// The view this class drives. Its Details strings and RowVisible flags are both output and
        /// the only record of most current selections. BuildFriendlyCriteria, PopulateRefineList,
        /// DetermineQuickNavValues and the alert heading all read them back.
        /// </summary>
        public IRefineSearch m_refineSearch;
        /// <summary>
        /// The filter sent with every advert search, aggregation and alert. Selection methods
        /// change it in place, and ClearAll swaps in a new instance, so a reference kept from
        /// before a reset no longer reflects the screen.
        /// </summary>
        public SearchFilterRequest m_searchFilterRequest;
        /// <summary>
        /// Each CreateContextualAlert call builds a new one. The field is null until the first such
        /// call, which OneSignalIdCallback depends on.
        /// </summary>
        private AlertSubscriptionRequest m_alertSubscriptionRequest;
        /// <summary>
        /// Replaced on every SortOptionSelected call and then attached to
        /// m_searchFilterRequest.Sorting, so only the most recently chosen sort field is ever set.
        /// </summary>
        private SearchFilterSortingRequest m_searchFilterSortingRequest;

        /// <summary>
        /// List for selection criteria <para/> List contains:
        /// <para/>
        /// 1) Make <para/>
        /// 2) Model <para/>
        /// 3) Price <para/>
        /// 4) Model Group <para/>
        /// 5) Year From <para/>
        /// 6) Year To <para/>
        /// 7) Region <para/>
        /// 8) City <para/>
        /// 9) Max Mileage <para/>
        /// </summary>
        public List<string> m_selectedCriteria;

        /// <summary>
        /// The constructor does not call Init. The defaults Init writes (price from 0, the open
        /// year range, portals 0 and 1, an empty FriendlyCriteria list) are only in place after
        /// Init or ClearAll has run, and PortalSelected, PopulateRefineList and the selection
        /// methods that append to FriendlyCriteria need them.
        /// </summary>
        public RefineSearchPresenter(IRefineSearch refineSearch)
        {
            m_refineSearch = refineSearch;
            m_searchFilterRequest = new SearchFilterRequest();
            m_selectedCriteria = new List<string>();
        }

        /// <summary>
        /// Clears out all search criteria, removing the selected values cards, and shows the selection cards again
        /// </summary>
        public void ClearAll()
        {
            // The portal choice survives a reset. The current PortalId list is kept, the fresh
            // filter gets Init's default of 0 and 1, and then the kept list replaces it. For
            // example, after PortalSelected(2) the list stays [2].
            List<int> portals = null;
            if(m_searchFilterRequest != null)
            {
                portals = m_searchFilterRequest.PortalId;
            }
            m_searchFilterRequest = new SearchFilterRequest();
            // Init must come after the new instance because it writes into m_searchFilterRequest.
            // It also shows the make selection card again.
            Init();
            if(portals != null)
            {
                m_searchFilterRequest.PortalId = portals;
            }
            // Every Details value is cleared because BuildFriendlyCriteria builds search text from
            // these properties. A stale label left here would keep narrowing later searches and
            // aggregations.
            m_refineSearch.MakeDetails = null;
            m_refineSearch.ModelDetails = null;
            m_refineSearch.ModelGroupDetails = null;
            m_refineSearch.PriceDetails = null;
            m_refineSearch.RegionDetails = null;
            m_refineSearch.CityDetails = null;
            m_refineSearch.YearFromDetails = null;
            m_refineSearch.YearToDetails = null;
            m_refineSearch.MileageDetails = null;
            m_refineSearch.BodyTypeDetails = null;
            m_refineSearch.ColourDetails = null;
            m_refineSearch.FuelTypeDetails = null;
            m_refineSearch.TransmissionDetails = null;
            m_refineSearch.DrivetrainDetails = null;

            //Set visibility of the detail rows on the selected values card
            m_refineSearch.MakeRowVisible = false;
            m_refineSearch.ModelRowVisible = false;
            m_refineSearch.ModelGroupRowVisible = false;
            m_refineSearch.PriceRowVisible = false;
            m_refineSearch.YearFromRowVisible = false;
            m_refineSearch.YearToRowVisible = false;
            m_refineSearch.RegionRowVisible = false;
            m_refineSearch.CityRowVisible = false;
            m_refineSearch.MileageRowVisible = false;
            m_refineSearch.BodyTypeRowVisible = false;
            m_refineSearch.ColourRowVisible = false;
            m_refineSearch.FuelTypeRowVisible = false;
            m_refineSearch.TransmissionRowVisible = false;
            m_refineSearch.DrivetrainRowVisible = false;

            //Set visibility for the cards as a whole
            m_refineSearch.SelectedValuesCardVisible = false;
            // Puts the screen back to its starting state, where only the make selection card is
            // offered and no selected-values card is shown.
            m_refineSearch.MakeSelectionCardVisible = true;
            m_refineSearch.ModelSelectionCardVisible = false;
            m_refineSearch.PriceSelectionCardVisible = false;
            m_refineSearch.ClearAllCardVisible = false;
            m_refineSearch.CreateAlertFabVisible = false;
            m_refineSearch.SortingBarVisible = false;

            //Clear selected criteria
            m_selectedCriteria.Clear();
        }

        /// <summary>
        /// Writes the filter defaults. FromDate is -1, the value the year methods use when no start
        /// year is chosen, and ToDate is the current year. PortalId is a new list [0, 1], and
        /// FriendlyCriteria is an empty list that some selection methods append to. It also shows
        /// the make selection card.
        /// </summary>
        public void Init()
        {
            m_searchFilterRequest.FromPrice = 0;
            m_searchFilterRequest.FromDate = -1;
            m_searchFilterRequest.ToDate = DateTime.Now.Year;
            m_searchFilterRequest.PortalId = new List<int>();
            m_searchFilterRequest.PortalId.Add(0);
            m_searchFilterRequest.PortalId.Add(1);
            m_refineSearch.MakeSelectionCardVisible = true;
            m_searchFilterRequest.FriendlyCriteria = new List<string>();
        }

        /// <summary>
        /// Maps the portal choice onto PortalId. 1 selects portals 0 and 1, 2 selects portal 2
        /// alone, and any other value leaves the list unchanged. The list is cleared in place, so
        /// it must already exist, which Init ensures.
        /// </summary>
        public void PortalSelected(int portal)
        {
            if (portal == 1)
            {
                m_searchFilterRequest.PortalId.Clear();
                m_searchFilterRequest.PortalId.Add(0);
                m_searchFilterRequest.PortalId.Add(1);
            }
            if (portal == 2)
            {
                m_searchFilterRequest.PortalId.Clear();
                m_searchFilterRequest.PortalId.Add(2);
            }
        }

        /// <summary>
        /// Takes a make label, or "Any" to drop the make. "Any" cascades to ModelSelected("Any"),
        /// because the model is only used together with a make. That call in turn clears the model
        /// group, but only when "model group" is recorded in m_selectedCriteria.
        /// </summary>
        public void MakeSelected(string selectedMake)
        {
            // The comparison ignores case, so "any" and "ANY" clear the make too. Every selection
            // method opens with the same check.
            if (selectedMake.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("make");
                m_searchFilterRequest.MakeId = null;
                m_refineSearch.MakeDetails = null;
                m_refineSearch.MakeRowVisible = false;
                m_refineSearch.ModelSelectionCardVisible = false;
                // When a model group is recorded, the cascade ends in ModelGroupSelected. Its call
                // to SetVisibilityOfOriginalSelectionCards then shows the selected-values card and
                // hides all three selection cards.
                ModelSelected("Any");
            }
            else
            {
                // A real make moves the user from the make card to the model card, and shows the
                // selected-values card that holds the new make row.
                m_refineSearch.MakeRowVisible = true;
                m_refineSearch.MakeSelectionCardVisible = false;
                m_refineSearch.MakeDetails = selectedMake;
                m_refineSearch.SelectedValuesCardVisible = true;
                m_refineSearch.ModelSelectionCardVisible = true;
                //When the make of a vehicle has been selected remove any underlying values
                m_refineSearch.ModelDetails = null;
                m_refineSearch.ModelGroupDetails = null;
                m_refineSearch.ModelRowVisible = false;
                m_refineSearch.ModelGroupRowVisible = false;
                // The list keeps one entry per criterion, in the order each was first chosen.
                // Picking a different make later does not move "make" to the end, so BackPressed
                // still undoes whatever was added after it first.
                if (!m_selectedCriteria.Contains("make"))
                    m_selectedCriteria.Add("make");
            }
        }


        /// <summary>
        /// Works like MakeSelected one level down. "Any" drops the model and, if a model group is
        /// recorded, cascades to ModelGroupSelected("Any"). A real model advances the user to the
        /// price card, unless a price is already shown.
        /// </summary>
        public void ModelSelected(string selectedModel)
        {
            if (selectedModel.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("model");
                m_searchFilterRequest.ModelId = null;
                m_refineSearch.ModelDetails = null;
                m_refineSearch.ModelRowVisible = false;
                // With no model chosen, the price card is no longer the next step in the guided
                // flow, so it is hidden.
                m_refineSearch.PriceSelectionCardVisible = false;
                if(m_selectedCriteria.Contains("model group"))
                {
                    ModelGroupSelected("Any");
                }
            }
            else
            {
                // The model row replaces the model card. The selected-values card is set visible
                // in case the model arrives without the make path, for example from
                // PopulateSearchFromAlert.
                m_refineSearch.ModelRowVisible = true;
                m_refineSearch.ModelSelectionCardVisible = false;
                m_refineSearch.ModelDetails = selectedModel;
                m_refineSearch.SelectedValuesCardVisible = true;
                // The price card is offered only while no price row exists, so a price chosen
                // earlier is not asked for again.
                if (!m_refineSearch.PriceRowVisible)
                    m_refineSearch.PriceSelectionCardVisible = true;
                //A model has been selected so remove current Model Group
                m_refineSearch.ModelGroupDetails = null;
                m_refineSearch.ModelGroupRowVisible = false;
                if(!m_selectedCriteria.Contains("model"))
                    m_selectedCriteria.Add("model");
            }
        }

        /// <summary>
        /// No filter field is set here. The group reaches searches only through ModelGroupDetails,
        /// which BuildFriendlyCriteria appends to the make and model text, and only while both of
        /// those are present.
        /// </summary>
        public void ModelGroupSelected(string selectedModelGroup)
        {
            if (selectedModelGroup.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("model group");
                m_refineSearch.ModelGroupRowVisible = false;
                m_refineSearch.ModelGroupDetails = null;
            }
            else
            {
                m_refineSearch.ModelGroupRowVisible = true;
                m_refineSearch.ModelGroupDetails = selectedModelGroup;
                if (!m_selectedCriteria.Contains("model group"))
                    m_selectedCriteria.Add("model group");
            }
            // This runs after both branches, so even clearing the group leaves the selected-values
            // card shown and the starting selection cards hidden.
            SetVisibilityOfOriginalSelectionCards();
        }

        /// <summary>
        /// A region narrows searches through RegionDetails, which BuildFriendlyCriteria reads.
        /// "Any" also clears ProvinceId and cascades to CitySelected("Any"), since city text is
        /// only ever joined onto region text.
        /// </summary>
        public void RegionSelected(string selectedRegion)
        {
            if (selectedRegion.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("region");
                m_searchFilterRequest.ProvinceId = null;
                m_refineSearch.RegionDetails = null;
                m_refineSearch.RegionRowVisible = false;
                CitySelected("Any");
                // Returning here skips SetVisibilityOfOriginalSelectionCards, so clearing the
                // region leaves card visibility as it was.
                return;
            }
            else
            {
                // The selected-values card is forced visible here as well as in
                // SetVisibilityOfOriginalSelectionCards, which runs below for this branch.
                m_refineSearch.RegionRowVisible = true;
                m_refineSearch.RegionDetails = selectedRegion;
                m_refineSearch.SelectedValuesCardVisible = true;
                //A region has been selected so remove current City
                m_refineSearch.CityDetails = null;
                m_refineSearch.CityRowVisible = false;
                if (!m_selectedCriteria.Contains("region"))
                    m_selectedCriteria.Add("region");
            }
            SetVisibilityOfOriginalSelectionCards();
        }

        /// <summary>
        /// On "Any" it also clears CityId. BuildFriendlyCriteria uses CityDetails only inside the
        /// region branch, so a city label shown without a region does not narrow searches.
        /// </summary>
        public void CitySelected(string selectedCity)
        {
            if (selectedCity.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("city");
                m_searchFilterRequest.CityId = null;
                m_refineSearch.CityDetails = null;
                m_refineSearch.CityRowVisible = false;
                // As with the region, the early return leaves the cards untouched when the city is
                // cleared.
                return;
            }
            else
            {
                m_refineSearch.CityRowVisible = true;
                m_refineSearch.CityDetails = selectedCity;
                m_refineSearch.SelectedValuesCardVisible = true;
                if (!m_selectedCriteria.Contains("city"))
                    m_selectedCriteria.Add("city");
            }
            SetVisibilityOfOriginalSelectionCards();

        }

        /// <summary>
        /// Turns a price band label into FromPrice and ToPrice. "Any" restores the open range of 0
        /// to Int32.MaxValue. A label that matches no case still sets the details and the row, but
        /// keeps the previous bounds.
        /// </summary>
        public void PriceSelected(string selectedPrice)
        {
            if (selectedPrice.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("price");
                m_searchFilterRequest.FromPrice = 0;
                m_searchFilterRequest.ToPrice = Int32.MaxValue;
                m_refineSearch.PriceDetails = null;
                m_refineSearch.PriceRowVisible = false;
            }
            else
            {
                // Choosing a price ends the guided make, model, price sequence, so the price card
                // is hidden.
                m_refineSearch.PriceRowVisible = true;
                m_refineSearch.PriceSelectionCardVisible = false;
                m_refineSearch.PriceDetails = selectedPrice;
                m_refineSearch.SelectedValuesCardVisible = true;
                // Labels must match exactly, including spaces and case. For example, "50k - 75k"
                // sets 50000 to 75000. The lowest band starts at 1 rather than 0, and neighbouring
                // bands share their edge, so 20000 is both the top of "10k - 20k" and the bottom
                // of "20k - 50k".
                switch (selectedPrice)
                {
                    case "0 - 10k":
                        m_searchFilterRequest.FromPrice = 1;
                        m_searchFilterRequest.ToPrice = 10000;
                        break;
                    case "10k - 20k":
                        m_searchFilterRequest.FromPrice = 10000;
                        m_searchFilterRequest.ToPrice = 20000;
                        break;
                    case "20k - 50k":
                        m_searchFilterRequest.FromPrice = 20000;
                        m_searchFilterRequest.ToPrice = 50000;
                        break;
                    case "50k - 75k":
                        m_searchFilterRequest.FromPrice = 50000;
                        m_searchFilterRequest.ToPrice = 75000;
                        break;
                    case "75k - 100k":
                        m_searchFilterRequest.FromPrice = 75000;
                        m_searchFilterRequest.ToPrice = 100000;
                        break;
                    case "100k - 150k":
                        m_searchFilterRequest.FromPrice = 100000;
                        m_searchFilterRequest.ToPrice = 150000;
                        break;
                    case "150k - 200k":
                        m_searchFilterRequest.FromPrice = 150000;
                        m_searchFilterRequest.ToPrice = 200000;
                        break;
                    case "200k - 250k":
                        m_searchFilterRequest.FromPrice = 200000;
                        m_searchFilterRequest.ToPrice = 250000;
                        break;
                    case "250k - 300k":
                        m_searchFilterRequest.FromPrice = 250000;
                        m_searchFilterRequest.ToPrice = 300000;
                        break;
                    case "300k - 350k":
                        m_searchFilterRequest.FromPrice = 300000;
                        m_searchFilterRequest.ToPrice = 350000;
                        break;
                    case "350k - 400k":
                        m_searchFilterRequest.FromPrice = 350000;
                        m_searchFilterRequest.ToPrice = 400000;
                        break;
                    case "400k - 450k":
                        m_searchFilterRequest.FromPrice = 400000;
                        m_searchFilterRequest.ToPrice = 450000;
                        break;
                    case "450k - 500k":
                        m_searchFilterRequest.FromPrice = 450000;
                        m_searchFilterRequest.ToPrice = 500000;
                        break;
                    case "500k - 750k":
                        m_searchFilterRequest.FromPrice = 500000;
                        m_searchFilterRequest.ToPrice = 750000;
                        break;
                    case "750k - 1000k":
                        m_searchFilterRequest.FromPrice = 750000;
                        m_searchFilterRequest.ToPrice = 1000000;
                        break;
                    case "1000k - 1500k":
                        m_searchFilterRequest.FromPrice = 1000000;
                        m_searchFilterRequest.ToPrice = 1500000;
                        break;
                    // The open-ended band runs from 1500000 to Int32.MaxValue. That is the same
                    // upper bound "Any" uses, and the one PopulateSearchFromAlert treats as no
                    // price limit.
                    case "> 1500k":
                        m_searchFilterRequest.FromPrice = 1500000;
                        m_searchFilterRequest.ToPrice = Int32.MaxValue;
                        break;
                }
                if (!m_selectedCriteria.Contains("price"))
                    m_selectedCriteria.Add("price");
            }
            // Runs after both branches, so any choice, including "Any", leaves the user on the
            // selected-values card.
            SetVisibilityOfOriginalSelectionCards();
        }

        /// <summary>
        /// Takes a year as text, or "Any". A numeric label goes through Convert.ToInt32, which
        /// throws FormatException for text that is not an integer. That happens before any state
        /// changes, so a bad value leaves the presenter untouched.
        /// </summary>
        public void YearFromSelected(string selectedYearFrom)
        {
            if (selectedYearFrom.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("year from");
                // While a year-to row is still shown, FromDate becomes 1921 instead of -1, so the
                // request keeps a numeric lower bound alongside the chosen upper one.
                // YearToSelected("Any") turns it back into -1 once no year-from row is left.
                if (m_refineSearch.YearToRowVisible)
                    m_searchFilterRequest.FromDate = 1921;
                else
                    m_searchFilterRequest.FromDate = -1;
                m_refineSearch.YearFromDetails = null;
                m_refineSearch.YearFromRowVisible = false;
            }
            else
            {
                // The parsed year is written straight into FromDate. No check compares it against
                // ToDate, so any order between the two years is accepted.
                int selected = Convert.ToInt32(selectedYearFrom);
                m_refineSearch.YearFromRowVisible = true;
                m_refineSearch.YearFromDetails = selectedYearFrom;
                m_searchFilterRequest.FromDate = selected;
                if (!m_selectedCriteria.Contains("year from"))
                    m_selectedCriteria.Add("year from");
            }
            SetVisibilityOfOriginalSelectionCards();

        }

        /// <summary>
        /// The counterpart of YearFromSelected for ToDate. The current year is read once at the
        /// start and is the reset value for "Any".
        /// </summary>
        public void YearToSelected(string selectedYearTo)
        {
            int year = DateTime.Now.Year;
            if (selectedYearTo.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("year to");
                m_searchFilterRequest.ToDate = year;
                // When no year-from row remains, FromDate returns to -1, which removes any 1921
                // that YearFromSelected left while the year-to row was shown.
                if (!m_refineSearch.YearFromRowVisible)
                    m_searchFilterRequest.FromDate = -1;
                m_refineSearch.YearToDetails = null;
                m_refineSearch.YearToRowVisible = false;
            }
            else
            {
                // The year is parsed the same way as year-from, so non-numeric text throws before
                // anything is changed.
                int selected = Convert.ToInt32(selectedYearTo);
                m_refineSearch.YearToRowVisible = true;
                m_refineSearch.YearToDetails = selectedYearTo;
                m_searchFilterRequest.ToDate = selected;
                if (!m_selectedCriteria.Contains("year to"))
                    m_selectedCriteria.Add("year to");
            }
            SetVisibilityOfOriginalSelectionCards();

        }
        
        /// <summary>
        /// Returns the numberOfItems entries with the highest count. The caller's list is copied
        /// first, so it is not reordered. For example, counts 3, 9, 5 with numberOfItems 2 give 9,
        /// 5. OrderByDescending is stable, so equal counts keep their original order. numberOfItems
        /// must lie between 0 and the list length, or RemoveRange throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal List<ListItem> GetTopItemsFromList(System.Collections.Generic.List<ListItem> fullList, int numberOfItems)
        {
            List<ListItem> items = new List<ListItem>(fullList);
            items = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderByDescending(items, m => m.count));
            items.RemoveRange(numberOfItems, items.Count - numberOfItems);
            return items;
        }

        /// <summary>
        /// Hides only the three starting selection cards. The selected-values card and all detail
        /// rows are left as they are.
        /// </summary>
        internal void HideSelectionCards()
        {
            m_refineSearch.MakeSelectionCardVisible = false;
            m_refineSearch.ModelSelectionCardVisible = false;
            m_refineSearch.PriceSelectionCardVisible = false;
        }


        /// <summary>
        /// ***************
        /// |  Drivetrain  |
        /// ***************
        /// </summary>
        /// <param name="selectedDrivetrain"></param>
        public void DrivetrainSelected(string selectedDrivetrain)
        {
            // Drivetrain sets no filter field. It reaches searches only as DrivetrainDetails,
            // which BuildFriendlyCriteria adds to the friendly text, rewriting "4 x 4" there.
            if (selectedDrivetrain.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("drivetrain");
                m_refineSearch.DrivetrainDetails = null;
                m_refineSearch.DrivetrainRowVisible = false;
            }
            else
            {
                m_refineSearch.DrivetrainRowVisible = true;
                m_refineSearch.DrivetrainDetails = selectedDrivetrain;
                if (!m_selectedCriteria.Contains("drivetrain"))
                    m_selectedCriteria.Add("drivetrain");
            }
            SetVisibilityOfOriginalSelectionCards();
        }

        /// <summary>
        /// ******************
        /// |  Transmission  |
        /// ******************
        /// </summary>
        /// <param name="selectedTransmission"></param>
        public void TransmissionSelected(string selectedTransmission)
        {
            // A real choice also appends the label to FriendlyCriteria at once. Every request
            // method in this class rebuilds FriendlyCriteria from the view before sending, so the
            // list actually sent is the one BuildFriendlyCriteria produces.
            if (selectedTransmission.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("transmission");
                m_refineSearch.TransmissionDetails = null;
                m_refineSearch.TransmissionRowVisible = false;
            }
            else
            {
                m_refineSearch.TransmissionRowVisible = true;
                m_refineSearch.TransmissionDetails = selectedTransmission;
                m_searchFilterRequest.FriendlyCriteria.Add(selectedTransmission);
                if (!m_selectedCriteria.Contains("transmission"))
                    m_selectedCriteria.Add("transmission");
            }
            SetVisibilityOfOriginalSelectionCards();
        }

        /// <summary>
        /// **********************
        /// |    Fuel Type    |
        /// **********************
        /// </summary>
        /// <param name="selectedFuelType"></param>
        public void FuelTypeSelected(string selectedFuelType)
        {
            // Same shape as TransmissionSelected. The label goes into FuelTypeDetails, the row and
            // FriendlyCriteria, and "Any" clears the view value and the row.
            if (selectedFuelType.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("fuel type");
                m_refineSearch.FuelTypeDetails = null;
                m_refineSearch.FuelTypeRowVisible = false;
            }
            else
            {
                m_refineSearch.FuelTypeDetails = selectedFuelType;
                m_refineSearch.FuelTypeRowVisible = true;
                m_searchFilterRequest.FriendlyCriteria.Add(selectedFuelType);
                if (!m_selectedCriteria.Contains("fuel type"))
                    m_selectedCriteria.Add("fuel type");
            }
            SetVisibilityOfOriginalSelectionCards();
        }

        #region spares

        /// <summary>
        /// Fetches spare part components with their counts across portals 0, 1 and 2, independent
        /// of the vehicle filter. One aggregation on Component.raw is requested, sorted on value,
        /// descending.
        /// </summary>
        internal List<ListItem> GetSparesAggregate()
        {
            SpareController spareController = new SpareController();
            SpareAggregationRequest sparesAggreationRequest = new SpareAggregationRequest();
            List<AggregationsRequest> aggregationsRequests = new List<AggregationsRequest>();
            aggregationsRequests.Add(new AggregationsRequest { Name = "Component", Field = "Component.raw", Direction = "descending", SortOnValue = true });
            SpareFilterRequest spareFilterRequest = new SpareFilterRequest();
            spareFilterRequest.PortalIDs = new System.Collections.Generic.List<int> { 0,1,2 };
            sparesAggreationRequest.AggreationsRequired = aggregationsRequests;
            sparesAggreationRequest.Request = spareFilterRequest;
            AdvertAggregationResponse spareAggregationResponse = spareController.GetAggregations(sparesAggreationRequest);

            // The first aggregation is read without a check, so the response must contain the one
            // that was requested.
            List<AggregationResponse> spareAggregations = spareAggregationResponse.Aggregations;
            List<AggregateItemResponse> sparesAggregates = spareAggregations[0].Aggregates;

            List<ListItem> listOfSpareComponents = new List<ListItem>();

            foreach (AggregateItemResponse component in sparesAggregates)
            {
                // Convert.ToInt32 throws if a count cannot be represented as an int.
                listOfSpareComponents.Add(new ListItem(component.Key, Convert.ToInt32(component.Count)));
            }

            return listOfSpareComponents;
        }

        /// <summary>
        /// Searches spares by component name across portals 0, 1 and 2 and asks for up to 100
        /// results. Like GetSparesAggregate, it does not use m_searchFilterRequest.
        /// </summary>
        internal SpareSearchResponse SearchSpares(string componentName)
        {
            SpareController spareController = new SpareController();
            SpareFilterRequest spareFilterRequest = new SpareFilterRequest();
            spareFilterRequest.PortalIDs = new System.Collections.Generic.List<int> { 0, 1, 2 };
            spareFilterRequest.Component = componentName;
            spareFilterRequest.Size = 100;

            return spareController.Search(spareFilterRequest);
        }

        #endregion


        /// <summary>
        /// **************
        /// |    Colour    |
        /// **************
        /// </summary>
        /// <param name="selectedColour"></param>
        public void ColourSelected(string selectedColour)
        {
            // Colour works like body type and fuel type: a text value that BuildFriendlyCriteria
            // reads back, with no numeric field in the filter.
            if (selectedColour.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("colour");
                m_refineSearch.ColourDetails = null;
                m_refineSearch.ColourRowVisible = false;
            }
            else
            {
                m_refineSearch.ColourDetails = selectedColour;
                m_refineSearch.ColourRowVisible = true;
                m_searchFilterRequest.FriendlyCriteria.Add(selectedColour);
                if (!m_selectedCriteria.Contains("colour"))
                    m_selectedCriteria.Add("colour");
            }
            SetVisibilityOfOriginalSelectionCards();
        }

        /// <summary>
        /// ******************
        /// |    Body Type    |
        /// ******************
        /// </summary>
        /// <param name="selectedBodyType"></param>
        public void BodyTypeSelected(string selectedBodyType)
        {
            // PopulateRefineList leaves body type out when portal 2 is selected. This method still
            // accepts a value on any portal, including one replayed from an alert.
            if (selectedBodyType.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("body type");
                m_refineSearch.BodyTypeDetails = null;
                m_refineSearch.BodyTypeRowVisible = false;
            }
            else
            {
                m_refineSearch.BodyTypeRowVisible = true;
                m_refineSearch.BodyTypeDetails = selectedBodyType;
                m_searchFilterRequest.FriendlyCriteria.Add(selectedBodyType);
                if (!m_selectedCriteria.Contains("body type"))
                    m_selectedCriteria.Add("body type");
            }
            SetVisibilityOfOriginalSelectionCards();
        }

        /// <summary>
        /// ****************
        /// |    Mileage    |
        /// ****************
        /// </summary>
        /// <param name="selectedMileage"></param>
        public void MileageSelected(string selectedMileage)
        {
            // Maps a maximum-mileage label to FromMilage and ToMilage. "Any" restores 0 to
            // int.MaxValue. An unmatched label sets the row but keeps the previous bounds.
            if (selectedMileage.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_selectedCriteria.Remove("max mileage");
                m_searchFilterRequest.FromMilage = 0;
                m_searchFilterRequest.ToMilage = int.MaxValue;
                m_refineSearch.MileageDetails = null;
                m_refineSearch.MileageRowVisible = false;
            }
            else
            {
                m_refineSearch.MileageRowVisible = true;
                m_refineSearch.MileageDetails = selectedMileage;
                // Each band runs from 1 up to its figure, so "50 000 km" gives 1 to 50000. The top
                // choice means above 200000 and gives 200001 to int.MaxValue. Labels use a space
                // as the thousands separator and must match exactly.
                switch (selectedMileage)
                {
                    case "10 000 km":
                        m_searchFilterRequest.FromMilage = 1;
                        m_searchFilterRequest.ToMilage = 10000;
                        break;
                    case "20 000 km":
                        m_searchFilterRequest.FromMilage = 1;
                        m_searchFilterRequest.ToMilage = 20000;
                        break;
                    case "30 000 km":
                        m_searchFilterRequest.FromMilage = 1;
                        m_searchFilterRequest.ToMilage = 30000;
                        break;
                    case "50 000 km":
                        m_searchFilterRequest.FromMilage = 1;
                        m_searchFilterRequest.ToMilage = 50000;
                        break;
                    case "70 000 km":
                        m_searchFilterRequest.FromMilage = 1;
                        m_searchFilterRequest.ToMilage = 70000;
                        break;
                    case "100 000 km":
                        m_searchFilterRequest.FromMilage = 1;
                        m_searchFilterRequest.ToMilage = 100000;
                        break;
                    case "150 000 km":
                        m_searchFilterRequest.FromMilage = 1;
                        m_searchFilterRequest.ToMilage = 150000;
                        break;
                    case "200 000 km":
                        m_searchFilterRequest.FromMilage = 1;
                        m_searchFilterRequest.ToMilage = 200000;
                        break;
                    case "> 200 000 km":
                        m_searchFilterRequest.FromMilage = 200001;
                        m_searchFilterRequest.ToMilage = int.MaxValue;
                        break;
                }               
                // The key "max mileage" must stay the same as the one GetAllAggregations and
                // BackPressed switch on.
                if (!m_selectedCriteria.Contains("max mileage"))
                    m_selectedCriteria.Add("max mileage");
            }
            SetVisibilityOfOriginalSelectionCards();
        }

        /// <summary>
        /// Rebuilds the screen from a saved alert by replaying each stored value through the normal
        /// selection methods. View rows, cards, the criteria list and the filter end up as if the
        /// user had picked them. Fields holding their "unset" marker are skipped: empty strings, -1
        /// years, and Int32.MaxValue limits. Make must come before model and model before model
        /// group, because each of those methods clears the values below it.
        /// </summary>
        internal void PopulateSearchFromAlert(SubscriptionResponse selectedAlert)
        {
            //Portal should ALWAYS have a value
            PortalSelected(selectedAlert.PortalID);
            if(!string.IsNullOrEmpty(selectedAlert.Make))
            {
                MakeSelected(selectedAlert.Make);
            }
            if (!string.IsNullOrEmpty(selectedAlert.Model))
            {
                ModelSelected(selectedAlert.Model);
            }
            // The band label is chosen from PriceTo alone. Each listed upper bound maps to its
            // band, and any other value falls to the default "> 1500k". PriceSelected then derives
            // FromPrice and ToPrice from that label, so a stored PriceFrom is not read.
            if(selectedAlert.PriceTo != Int32.MaxValue)
            {
                int priceTo = selectedAlert.PriceTo;
                string selectedPrice = null;
                switch (priceTo)
                {
                    case 10000:
                        selectedPrice = "0 - 10k";
                        break;
                    case 20000:
                        selectedPrice = "10k - 20k";
                        break;
                    case 50000:
                        selectedPrice = "20k - 50k";
                        break;
                    case 75000:
                        selectedPrice = "50k - 75k";
                        break;
                    case 100000:
                        selectedPrice = "75k - 100k";
                        break;
                    case 150000:
                        selectedPrice = "100k - 150k";
                        break;
                    case 200000:
                        selectedPrice = "150k - 200k";
                        break;
                    case 250000:
                        selectedPrice = "200k - 250k";
                        break;
                    case 300000:
                        selectedPrice = "250k - 300k";
                        break;
                    case 350000:
                        selectedPrice = "300k - 350k";
                        break;
                    case 400000:
                        selectedPrice = "350k - 400k";
                        break;
                    case 450000:
                        selectedPrice = "400k - 450k";
                        break;
                    case 500000:
                        selectedPrice = "450k - 500k";
                        break;
                    case 750000:
                        selectedPrice = "500k - 750k";
                        break;
                    case 1000000:
                        selectedPrice = "750k - 1000k";
                        break;
                    case 1500000:
                        selectedPrice = "1000k - 1500k";
                        break;
                    default:
                        selectedPrice = "> 1500k";
                        break;
                }
                PriceSelected(selectedPrice);
            }
            // The group is applied after the model, because ModelSelected clears ModelGroupDetails
            // and the group row.
            if (!string.IsNullOrEmpty(selectedAlert.ModelVariantGroup))
            {
                ModelGroupSelected(selectedAlert.ModelVariantGroup);
            }
            // Years are passed as text because YearFromSelected and YearToSelected parse their
            // argument. Year-from runs first, and a numeric value never reaches their "Any"
            // branches.
            if (selectedAlert.YearFrom != -1)
            {
                YearFromSelected(selectedAlert.YearFrom.ToString());
            }
            if(selectedAlert.YearTo != -1)
            {
                YearToSelected(selectedAlert.YearTo.ToString());
            }
            // An unlisted MaxMileage takes the next band up, and one above the top band is shown
            // as "Any".
            if(selectedAlert.MaxMileage != Int32.MaxValue)
            {
                int maxMileage = selectedAlert.MaxMileage;
                string selectedMileage = null;
                // Relational patterns are tested top to bottom, so the first limit that is not
                // below the value wins. For example, 45000 gives "50 000 km" and exactly 10000
                // gives "10 000 km".
                switch (maxMileage)
                {
                    case <= 10000:
                        selectedMileage = "10 000 km";
                        break;
                    case <= 20000:
                        selectedMileage = "20 000 km";
                        break;
                    case <= 30000:
                        selectedMileage = "30 000 km";
                        break;
                    case <= 50000:
                        selectedMileage = "50 000 km";
                        break;
                    case <= 70000:
                        selectedMileage = "70 000 km";
                        break;
                    case <= 100000:
                        selectedMileage = "100 000 km";
                        break;
                    case <= 150000:
                        selectedMileage = "150 000 km";
                        break;
                    case <= 200000:
                        selectedMileage = "200 000 km";
                        break;
                    case Int32.MaxValue:
                        selectedMileage = "> 200 000 km";
                        break;
                    default:
                        selectedMileage = "Any";
                        break;
                }
                // An "Any" result goes through MileageSelected's clearing branch. The alert then
                // shows no mileage row, and the filter keeps the open 0 to int.MaxValue range.
                MileageSelected(selectedMileage);
            }
            if (!string.IsNullOrEmpty(selectedAlert.BodyType))
            {
                BodyTypeSelected(selectedAlert.BodyType);
            }
            if (!string.IsNullOrEmpty(selectedAlert.Color))
            {
                ColourSelected(selectedAlert.Color);
            }
            if (!string.IsNullOrEmpty(selectedAlert.FuelType))
            {
                FuelTypeSelected(selectedAlert.FuelType);
            }
            if(!string.IsNullOrEmpty(selectedAlert.Transmission))
            {
                TransmissionSelected(selectedAlert.Transmission);
            }
            if(!string.IsNullOrEmpty(selectedAlert.DriveTrain))
            {
                DrivetrainSelected(selectedAlert.DriveTrain);
            }
            // Region comes last. Choosing it clears the city view value and the city row.
            if(!string.IsNullOrEmpty(selectedAlert.Region))
            {
                RegionSelected(selectedAlert.Region);
            }
        }

        /// <summary>
        /// Switches the screen from the starting selection cards to the selected-values card. Each
        /// flag is written only when it differs from the target, so no setter runs when a flag
        /// already has the wanted value.
        /// </summary>
        public void SetVisibilityOfOriginalSelectionCards()
        {
            //Show selection values
            if (!m_refineSearch.SelectedValuesCardVisible)
            {
                m_refineSearch.SelectedValuesCardVisible = true;
            }
            //Hide original selection cards
            if (m_refineSearch.MakeSelectionCardVisible)
            {
                m_refineSearch.MakeSelectionCardVisible = false;
            }
            if (m_refineSearch.ModelSelectionCardVisible)
            {
                m_refineSearch.ModelSelectionCardVisible = false;
            }
            if (m_refineSearch.PriceSelectionCardVisible)
            {
                m_refineSearch.PriceSelectionCardVisible = false;
            }
        }

        /// <summary>
        /// Returns display items for one criterion's options, each with an advert count, using the
        /// bucket list GetAllAggregations returns. The result is null when the name is not one
        /// GetAllAggregations knows.
        /// </summary>
        public List<ListItem> GetAggregateList(string NameOfAggregate)
        {
            AdvertAggregationResponse advertAggregationResponse = GetAllAggregations(NameOfAggregate);
            List<ListItem> listOfAggregates = new List<ListItem>();

            if (advertAggregationResponse == null)
                return null;

            // Only the first aggregation is read, and it is read without a check.
            // GetAllAggregations asks for exactly one.
            AggregationResponse aggregation = advertAggregationResponse.Aggregations[0];

            // Year-from counts are running totals over buckets requested newest first, so each
            // year shows how many adverts are from that year or later. For example, 2020:5,
            // 2019:3, 2018:2 become 5, 8, 10.
            if (NameOfAggregate.Equals("year from", StringComparison.OrdinalIgnoreCase))
            {
                int totalTemp = 0;
                foreach (AggregateItemResponse aggregate in aggregation.Aggregates)
                {
                    totalTemp += Convert.ToInt32(aggregate.Count);
                    listOfAggregates.Add(new ListItem(aggregate.Key, totalTemp));
                }
            }
            else if (NameOfAggregate.Equals("year to", StringComparison.OrdinalIgnoreCase))
            {
                // Year-to buckets are requested oldest first, so the running total counts adverts
                // from that year or earlier. Reverse then puts the newest year on top. For
                // example, 2018:2, 2019:3, 2020:5 give 2, 5, 10, shown as 2020:10, 2019:5, 2018:2.
                int totalTemp = 0;
                foreach (AggregateItemResponse aggregate in aggregation.Aggregates)
                {
                    totalTemp += Convert.ToInt32(aggregate.Count);
                    listOfAggregates.Add(new ListItem(aggregate.Key, totalTemp));
                }
                listOfAggregates.Reverse();
            }
            else
            {
                // Every other criterion shows each bucket's own count, in the order the request
                // asked for.
                foreach (AggregateItemResponse aggregate in aggregation.Aggregates)
                {
                    listOfAggregates.Add(new ListItem(aggregate.Key, Convert.ToInt32(aggregate.Count)));
                }
            }

            // An empty bucket list is replaced by a single "Any" item, so a known criterion never
            // yields an empty list.
            if (listOfAggregates.Count == 0)
                listOfAggregates.Add(new ListItem(0, "Any"));

            return listOfAggregates;
        }

        /// <summary>
        /// Builds and sends one aggregation request for the named criterion against the current
        /// filter, for up to 1000 buckets. The name is lowercased, so case is ignored. An unknown
        /// name sends no request and returns null.
        /// </summary>
        private AdvertAggregationResponse GetAllAggregations(string SearchCategory)
        {
            AdvertController advertController = new AdvertController();
            AdvertAggregationRequest aggregationRequest = new AdvertAggregationRequest();
            List<AggregationsRequest> aggregationsRequests = new List<AggregationsRequest>();
            aggregationRequest.Take = 1000;
            AdvertAggregationResponse aggregationResponse = null;
            switch (SearchCategory.ToLower())
            {
                case "make":
                    aggregationsRequests.Add(new AggregationsRequest { Name = "Make", Field = "Make.raw", Direction = "ascending", SortOnValue = false });
                    // For each criterion, the friendly text is rebuilt while ignoring that same
                    // criterion, so the options are not narrowed to the value already chosen.
                    // Ignoring Make drops the whole make, model and group entry, because the model
                    // and group are nested inside the make branch. The reduced list stays on
                    // m_searchFilterRequest after the call, and later requests rebuild it before
                    // sending.
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("Make");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    break;
                case "model":
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "Model", Field = "Model.raw", Direction = "ascending", SortOnValue = false });
                    // Ignoring Model keeps the make but drops the model and group, so every model
                    // of the chosen make is offered.
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("Model");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    break;
                case "model group":
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "ModelVariantGroup", Field = "ModelVariantGroup.raw", Direction = "descending", SortOnValue = false });
                    // The label "Model group" matches the "model group" check in
                    // BuildFriendlyCriteria because that comparison ignores case.
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("Model group");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    break;
                case "price":
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "PriceRange", Field = "PriceRange", Direction = "descending", SortOnValue = true });
                    // Price buckets should cover every band, so the current limits are saved,
                    // widened to 0 to int.MaxValue for the request, and put back afterwards. Price
                    // is not part of the friendly text, so nothing is ignored there. If
                    // GetAggregations throws, the restore lines do not run and the widened limits
                    // remain.
                    int fromP = (int)m_searchFilterRequest.FromPrice;
                    int toP = (int)m_searchFilterRequest.ToPrice;
                    m_searchFilterRequest.FromPrice = 0;
                    m_searchFilterRequest.ToPrice = int.MaxValue;
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    m_searchFilterRequest.FromPrice = fromP;
                    m_searchFilterRequest.ToPrice = toP;
                    break;
                case "year from":
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "Year", Field = "Year", Direction = "descending", SortOnValue = false });
                    // Year-from options ignore the current start year by sending FromDate -1 for
                    // this request only. ToDate is kept, so only years up to the chosen year-to
                    // limit are counted.
                    int fromTime = m_searchFilterRequest.FromDate;
                    m_searchFilterRequest.FromDate = -1;
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    m_searchFilterRequest.FromDate = fromTime;
                    break;
                case "year to":
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "Year", Field = "Year", Direction = "ascending", SortOnValue = false });
                    // Year-to options drop the current upper limit by sending the current year for
                    // this request only. FromDate still applies, so only years from the chosen
                    // start onward are counted.
                    int toTime = m_searchFilterRequest.ToDate;
                    int year = DateTime.Now.Year;
                    m_searchFilterRequest.ToDate = year;
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    m_searchFilterRequest.ToDate = toTime;
                    break;
                case "max mileage":
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "MileageRange", Field = "MileageRange", Direction = "descending", SortOnValue = true });
                    // Mileage works like price: the current band is saved, replaced by 0 to
                    // Int32.MaxValue for the request, and then restored.
                    int fromM = m_searchFilterRequest.FromMilage;
                    int toM = m_searchFilterRequest.ToMilage;
                    m_searchFilterRequest.FromMilage = 0;
                    m_searchFilterRequest.ToMilage = Int32.MaxValue;
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    m_searchFilterRequest.FromMilage = fromM;
                    m_searchFilterRequest.ToMilage = toM;
                    break;
                case "body type":
                    // Body type is aggregated on MvShape, and fuel, transmission and drivetrain on
                    // their own Mv fields. Each one ignores its own label in the friendly text.
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "MvShape", Field = "MvShape.raw", Direction = "ascending", SortOnValue = true });
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("Body Type");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    break;
                case "colour":
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "Color", Field = "Color.raw", Direction = "ascending", SortOnValue = false });
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("Colour");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    break;
                case "fuel type":
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "MvFuel", Field = "MvFuel.raw", Direction = "ascending", SortOnValue = false });
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("Fuel Type");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    break;
                case "transmission":
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "MvGearshift", Field = "MvGearshift.raw", Direction = "ascending", SortOnValue = false });
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("Transmission");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    break;
                case "drivetrain":
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "MvDrivetrain", Field = "MvDrivetrain.raw", Direction = "ascending", SortOnValue = false });
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("Drivetrain");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    break;
                case "region":
                    // Ignoring Region also drops City, because city text is only added inside the
                    // region branch.
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "Region", Field = "Region.raw", Direction = "ascending", SortOnValue = false });
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("Region");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    break;
                case "city":
                    // City aggregation keeps the region text, so only cities of the chosen region
                    // are counted.
                    aggregationsRequests.Add(new AggregationsRequest() { Name = "City", Field = "City.raw", Direction = "ascending", SortOnValue = false });
                    m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("City");
                    aggregationRequest.AggreationsRequired = aggregationsRequests;
                    aggregationRequest.Request = m_searchFilterRequest;
                    aggregationResponse = advertController.GetAggregations(aggregationRequest);
                    break;
            }
            return aggregationResponse;
        }


        /// <summary>
        /// Builds the alert dialog sentence from the make, model and price labels on the view, and
        /// uses the model only with a make. With a make, a model and "10k - 20k" it gives
        /// "Everytime a new &lt;make&gt; &lt;model&gt; for 10k - 20k is added, you will be
        /// notified". With nothing chosen it gives "Everytime a new vehicle with the selected
        /// specifications is added, you will be notified".
        /// </summary>
        public string BuildHeadingForAlertCreationDialog()
        {
            string heading = "Everytime a new ";
            if (!string.IsNullOrEmpty(m_refineSearch.MakeDetails))
            {
                heading = heading + m_refineSearch.MakeDetails;
                if (!string.IsNullOrEmpty(m_refineSearch.ModelDetails))
                {
                    heading = heading + " " + m_refineSearch.ModelDetails;
                }
            }
            else
            {
                heading += "vehicle";
            }
            if (!string.IsNullOrEmpty(m_refineSearch.PriceDetails))
            {
                heading = heading + " for " + m_refineSearch.PriceDetails;
            }
            // The generic phrase is added only when neither a make nor a price describes the
            // vehicle. With a price but no make, the sentence reads "Everytime a new vehicle for
            // ..." instead.
            if (string.IsNullOrEmpty(m_refineSearch.MakeDetails) && string.IsNullOrEmpty(m_refineSearch.PriceDetails))
            {
                heading += " with the selected specifications";
            }
            heading += " is added, you will be notified";

            return heading;
        }

        /// <summary>
        /// Sends one request for ten aggregations against the full current filter, including all
        /// friendly text. PopulateRefineList uses it to see which criteria still have any buckets.
        /// Make, model and model group are not requested, so they are never ruled out this way.
        /// </summary>
        public AdvertAggregationResponse AreThereAggregates()
        {
            AdvertController advertController = new AdvertController();
            AdvertAggregationRequest aggregationRequest = new AdvertAggregationRequest();
            List<AggregationsRequest> aggregationsRequests = new List<AggregationsRequest>();
            aggregationRequest.Take = 1000;
            AdvertAggregationResponse aggregationResponse = null;

            aggregationsRequests.Add(new AggregationsRequest() { Name = "PriceRange", Field = "PriceRange", Direction = "descending", SortOnValue = true });
            aggregationsRequests.Add(new AggregationsRequest() { Name = "Year", Field = "Year", Direction = "descending", SortOnValue = false });
            aggregationsRequests.Add(new AggregationsRequest() { Name = "MileageRange", Field = "MileageRange", Direction = "descending", SortOnValue = true });
            aggregationsRequests.Add(new AggregationsRequest() { Name = "MvShape", Field = "MvShape.raw", Direction = "ascending", SortOnValue = true });
            aggregationsRequests.Add(new AggregationsRequest() { Name = "Color", Field = "Color.raw", Direction = "ascending", SortOnValue = false });
            aggregationsRequests.Add(new AggregationsRequest() { Name = "MvFuel", Field = "MvFuel.raw", Direction = "ascending", SortOnValue = false });
            aggregationsRequests.Add(new AggregationsRequest() { Name = "MvGearshift", Field = "MvGearshift.raw", Direction = "ascending", SortOnValue = false });
            aggregationsRequests.Add(new AggregationsRequest() { Name = "MvDrivetrain", Field = "MvDrivetrain.raw", Direction = "ascending", SortOnValue = false });
            aggregationsRequests.Add(new AggregationsRequest() { Name = "Region", Field = "Region.raw", Direction = "ascending", SortOnValue = false });
            aggregationsRequests.Add(new AggregationsRequest() { Name = "City", Field = "City.raw", Direction = "ascending", SortOnValue = false });
            // The friendly text is rebuilt with nothing ignored, so every current selection
            // narrows the counts.
            m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("");
            aggregationRequest.AggreationsRequired = aggregationsRequests;
            aggregationRequest.Request = m_searchFilterRequest;
            aggregationResponse = advertController.GetAggregations(aggregationRequest);

            return aggregationResponse;
        }

        /// <summary>
        /// These labels must match the strings CreateContextualAlert switches on, which turn them
        /// into frequency ids 1, 2 and 3.
        /// </summary>
        public List<string> CreateFrequencyList()
        {
            List<string> l_optionsToReturnToUser = new List<string>();
            l_optionsToReturnToUser.Add("Daily");
            l_optionsToReturnToUser.Add("Hourly");
            l_optionsToReturnToUser.Add("Realtime");
            return l_optionsToReturnToUser;
        }


        /// <summary>
        /// This method determines which criteria in the refine list need to be added as options the user can choose from
        /// when they try add a new selection.
        /// </summary>
        /// <returns></returns>
        public List<ListItem> PopulateRefineList()
        {
            //Used to check whether the current search returns any values for the aggregation
            bool priceCheck = false;
            bool yearCheck = false;
            bool mileageCheck = false;
            bool bodyTypeCheck = false;
            bool colourCheck = false;
            bool fuelTypeCheck = false;
            bool transmissionCheck = false;
            bool drivetrainCheck = false;
            bool regionCheck = false;
            bool cityCheck = false;
            //Check aggregations to determine if they should be added to the refine list...
            AdvertAggregationResponse advertAggregationResponse = AreThereAggregates();
            // A flag is set when its aggregation comes back with zero buckets, meaning the current
            // search has nothing to split by that criterion. Flagged criteria are left out of the
            // list built below. The response must not be null, since Aggregations is read
            // directly.
            foreach (AggregationResponse aggregate in advertAggregationResponse.Aggregations)
            {
                int aggregateCount = aggregate.Aggregates.Count;
                if (aggregateCount == 0)
                {
                    switch (aggregate.Name)
                    {
                        case ("PriceRange"):
                            priceCheck = true;
                            break;
                        case ("Year"):
                            yearCheck = true;
                            break;
                        case ("MileageRange"):
                            mileageCheck = true;
                            break;
                        case ("MvShape"):
                            bodyTypeCheck = true;
                            break;
                        case ("Color"):
                            colourCheck = true;
                            break;
                        case ("MvFuel"):
                            fuelTypeCheck = true;
                            break;
                        case ("MvGearshift"):
                            transmissionCheck = true;
                            break;
                        case ("MvDrivetrain"):
                            drivetrainCheck = true;
                            break;
                        case ("Region"):
                            regionCheck = true;
                            break;
                        case ("City"):
                            cityCheck = true;
                            break;
                    }
                }
            }
            List<ListItem> Refine = new List<ListItem>();
            //Check if the details the user provided from the search are personal 
            bool isPersonal = false;
            // The first PortalId entry decides the isPersonal case: value 2, as set by
            // PortalSelected(2), hides model group, body type, fuel type, transmission and
            // drivetrain. The list must hold at least one entry, which holds after Init.
            if(m_searchFilterRequest.PortalId[0] == 2)
            {
                isPersonal = true;
            }
            
            // Options follow the order of the selections: Model needs a make, Model Group needs a
            // model, and City needs a region. Already-chosen criteria, whose rows are visible, are
            // not offered again. Each item is built from 1 and the option label, in the order
            // shown here.
            if (!m_refineSearch.MakeRowVisible)
            {
                Refine.Add(new ListItem(1, "Make"));
            }
            if (!m_refineSearch.ModelRowVisible && !String.IsNullOrEmpty(m_refineSearch.MakeDetails))
            {
                Refine.Add(new ListItem(1, "Model"));
            }
            // Model Group also needs the model's label rather than its row flag, so it follows
            // whatever ModelDetails holds.
            if (!m_refineSearch.ModelGroupRowVisible && !String.IsNullOrEmpty(m_refineSearch.ModelDetails) && !isPersonal)
            {
                Refine.Add(new ListItem(1, "Model Group"));
            }
            if (!m_refineSearch.RegionRowVisible && !regionCheck)
            {
                Refine.Add(new ListItem(1, "Region"));
            }
            if (!m_refineSearch.CityRowVisible && !String.IsNullOrEmpty(m_refineSearch.RegionDetails) && !cityCheck)
            {
                Refine.Add(new ListItem(1, "City"));
            }
            if (!m_refineSearch.YearFromRowVisible && !yearCheck)
            {
                Refine.Add(new ListItem(1, "Year From"));
            }
            // Year To appears only once Year From is chosen. Both year options share yearCheck
            // because a single Year aggregation covers them.
            if (m_refineSearch.YearFromRowVisible && !m_refineSearch.YearToRowVisible && !yearCheck)
            {
                Refine.Add(new ListItem(1, "Year To"));
            }
            if (!m_refineSearch.MileageRowVisible && !mileageCheck)
            {
                Refine.Add(new ListItem(1, "Max Mileage"));
            }
            if (!m_refineSearch.PriceRowVisible && !priceCheck)
            {
                Refine.Add(new ListItem(1, "Price"));
            }
            if (!m_refineSearch.BodyTypeRowVisible && !isPersonal && !bodyTypeCheck)
            {
                Refine.Add(new ListItem(1, "Body Type"));
            }
            if (!m_refineSearch.ColourRowVisible && !colourCheck)
            {
                Refine.Add(new ListItem(1, "Colour"));
            }
            if (!m_refineSearch.FuelTypeRowVisible && !isPersonal && !fuelTypeCheck)
            {
                Refine.Add(new ListItem(1, "Fuel type"));
            }
            if (!m_refineSearch.TransmissionRowVisible && !isPersonal && !transmissionCheck)
            {
                Refine.Add(new ListItem(1, "Transmission"));
            }
            if (!m_refineSearch.DrivetrainRowVisible && !isPersonal && !drivetrainCheck)
            {
                Refine.Add(new ListItem(1, "Drivetrain"));
            }
            return Refine;
        }

        /// <summary>
        /// For each new search, this method builds the 'friendly' search that is used by the search engine
        /// </summary>
        /// <returns></returns>
        public List<string> BuildFriendlyCriteria(string fieldToIgnore)
        {
            // Derives the text criteria entirely from the view's Details values and ignores
            // whatever FriendlyCriteria already holds. fieldToIgnore, compared without case,
            // leaves one criterion out, and "" leaves none out. Make, model and group are joined
            // into one hyphenated entry, as are region and city. The other criteria are added as
            // single entries, so the list ranges from empty to seven entries.
            List<string> friendlyCriteria = new List<string>();

            //Ignore Make 
            //Ignore Model
            //Ignore Model Group
            if (!String.IsNullOrEmpty(m_refineSearch.MakeDetails) && (!fieldToIgnore.Equals("Make", StringComparison.OrdinalIgnoreCase)))
            {
                // Spaces in the make and model become hyphens, and dots in the group become
                // hyphens. For example, make "Alpha Beta", model "Gamma" and group "1.6" give
                // "Alpha-Beta-Gamma-1-6". The model is added only under a make, and the group only
                // under a model.
                string temp = m_refineSearch.MakeDetails.Replace(" ", "-"); 
                string tempFriendly = temp;
                if (!String.IsNullOrEmpty(m_refineSearch.ModelDetails) && (!fieldToIgnore.Equals("Model", StringComparison.OrdinalIgnoreCase)))
                {
                    temp = m_refineSearch.ModelDetails.Replace(" ", "-");
                    tempFriendly = tempFriendly + "-" + temp;
                    if (!String.IsNullOrEmpty(m_refineSearch.ModelGroupDetails) && (!fieldToIgnore.Equals("model group", StringComparison.OrdinalIgnoreCase)))
                    {
                        temp = m_refineSearch.ModelGroupDetails.Replace(".", "-");
                        tempFriendly = tempFriendly + "-" + temp;
                    }
                }
                friendlyCriteria.Add(tempFriendly);
            }
            //Remove Region Friendly criteria
            //Remove City Friendly criteria
            if (!String.IsNullOrEmpty(m_refineSearch.RegionDetails) && (!fieldToIgnore.Equals("Region", StringComparison.OrdinalIgnoreCase)))
            {
                // Region and city are joined the same way, so "North West" with "Big Town" gives
                // "North-West-Big-Town". Without a region, the city is left out.
                string temp = m_refineSearch.RegionDetails.Replace(" ", "-");
                string tempFriendly = temp;
                if (!String.IsNullOrEmpty(m_refineSearch.CityDetails) && (!fieldToIgnore.Equals("City", StringComparison.OrdinalIgnoreCase)))
                {
                    temp = m_refineSearch.CityDetails.Replace(" ", "-");
                    tempFriendly = tempFriendly + "-" + temp;
                }
                friendlyCriteria.Add(tempFriendly);
            }

            // Body type, colour, fuel type and transmission go in unchanged, with any spaces
            // included.
            if (!String.IsNullOrEmpty(m_refineSearch.BodyTypeDetails) && (!fieldToIgnore.Equals("Body Type", StringComparison.OrdinalIgnoreCase)))
            {
                friendlyCriteria.Add(m_refineSearch.BodyTypeDetails);
            }

            if (!String.IsNullOrEmpty(m_refineSearch.ColourDetails) && (!fieldToIgnore.Equals("Colour", StringComparison.OrdinalIgnoreCase)))
            {
                friendlyCriteria.Add(m_refineSearch.ColourDetails);
            }

            if (!String.IsNullOrEmpty(m_refineSearch.FuelTypeDetails) && (!fieldToIgnore.Equals("Fuel Type", StringComparison.OrdinalIgnoreCase)))
            {
                friendlyCriteria.Add(m_refineSearch.FuelTypeDetails);
            }

            if (!String.IsNullOrEmpty(m_refineSearch.TransmissionDetails) && (!fieldToIgnore.Equals("Transmission", StringComparison.OrdinalIgnoreCase)))
            {
                friendlyCriteria.Add(m_refineSearch.TransmissionDetails);
            }

            if (!String.IsNullOrEmpty(m_refineSearch.DrivetrainDetails) && (!fieldToIgnore.Equals("Drivetrain", StringComparison.OrdinalIgnoreCase)))
            {
                // Only the exact label "4 x 4" is hyphenated. Other drivetrain labels pass through
                // as they are.
                if(m_refineSearch.DrivetrainDetails == "4 x 4")
                {
                    friendlyCriteria.Add("4-x-4");
                }
                else
                {
                    friendlyCriteria.Add(m_refineSearch.DrivetrainDetails);
                }
            }
            return friendlyCriteria;
        }

        /// <summary>
        /// Runs the current search for NumberOfAlerts results, after refreshing the friendly text
        /// so it reflects every chosen value. Size stays on the shared filter after the call, and
        /// CreateContextualAlert may later set it to 0.
        /// </summary>
        public AdvertSearchResponse SearchForAdverts(int NumberOfAlerts)
        {
            AdvertController advertController = new AdvertController();
            m_searchFilterRequest.Size = NumberOfAlerts;
            m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("");
            return advertController.SearchAdverts(m_searchFilterRequest);
        }

        /// <summary>
        /// Collects the label of every visible row, in a fixed order: make, model, group, price,
        /// colour, region, city, the years, mileage, then body type, fuel, transmission and
        /// drivetrain. This order does not follow the order in which the user chose them.
        /// </summary>
        internal List<string> DetermineQuickNavValues()
        {
            List<string> returnList = new List<string>();
            if (m_refineSearch.MakeRowVisible)
            {
                returnList.Add(m_refineSearch.MakeDetails);
            }
            if (m_refineSearch.ModelRowVisible)
            {
                returnList.Add(m_refineSearch.ModelDetails);
            }
            if (m_refineSearch.ModelGroupRowVisible)
            {
                returnList.Add(m_refineSearch.ModelGroupDetails);
            }
            if (m_refineSearch.PriceRowVisible)
            {
                returnList.Add(m_refineSearch.PriceDetails);
            }
            if (m_refineSearch.ColourRowVisible)
            {
                returnList.Add(m_refineSearch.ColourDetails);
            }
            if (m_refineSearch.RegionRowVisible)
            {
                returnList.Add(m_refineSearch.RegionDetails);
            }
            if (m_refineSearch.CityRowVisible)
            {
                returnList.Add(m_refineSearch.CityDetails);
            }
            if (m_refineSearch.YearFromRowVisible)
            {
                returnList.Add(m_refineSearch.YearFromDetails);
            }
            if (m_refineSearch.YearToRowVisible)
            {
                returnList.Add(m_refineSearch.YearToDetails);
            }
            if (m_refineSearch.MileageRowVisible)
            {
                returnList.Add(m_refineSearch.MileageDetails);
            }
            if (m_refineSearch.BodyTypeRowVisible)
            {
                returnList.Add(m_refineSearch.BodyTypeDetails);
            }
            if (m_refineSearch.FuelTypeRowVisible)
            {
                returnList.Add(m_refineSearch.FuelTypeDetails);
            }
            if (m_refineSearch.TransmissionRowVisible)
            {
                returnList.Add(m_refineSearch.TransmissionDetails);
            }
            if (m_refineSearch.DrivetrainRowVisible)
            {
                returnList.Add(m_refineSearch.DrivetrainDetails);
            }
            return returnList;
        }

        /// <summary>
        /// Queries autocomplete for the term with a new, empty SearchFilterRequest, so the
        /// suggestions are not narrowed by the current selections.
        /// </summary>
        public List<string> AutoComplete(string term)
        {
            AutoCompleteController autoCompleteController = new AutoCompleteController();
            return autoCompleteController.Autocomplete(term, (new SearchFilterRequest()), 0d);
        }

        /// <summary>
        /// Must only run after CreateContextualAlert has created m_alertSubscriptionRequest. Before
        /// that, the field is null and this assignment throws.
        /// </summary>
        public void OneSignalIdCallback(string userId, string registrationId)
        {
            m_alertSubscriptionRequest.DeviceID = userId;
        }

        /// <summary>
        /// Subscribes the current search as an alert and reports success. Each call creates a new
        /// request and fills it with the frequency, the email, fixed source values and the filter
        /// with rebuilt friendly text.
        /// </summary>
        public bool CreateContextualAlert(string frequencyDetails, string emailDetails)
        {
            m_alertSubscriptionRequest = new AlertSubscriptionRequest();
            // The callback writes DeviceID when the OneSignal SDK supplies the ids. It goes
            // through the field, so it fills whichever request the field holds when it fires.
            OneSignal.Current.IdsAvailable(new IdsAvailableCallback((string playerID, string pushToken) =>
            {
                m_alertSubscriptionRequest.DeviceID = playerID;
            }));

            // Daily maps to 1, Hourly to 2 and Realtime to 3. Any other label leaves FrequencyID
            // at its default.
            switch (frequencyDetails)
            {
                case "Daily":
                    m_alertSubscriptionRequest.FrequencyID = 1;
                    break;
                case "Hourly":
                    m_alertSubscriptionRequest.FrequencyID = 2;
                    break;
                case "Realtime":
                    m_alertSubscriptionRequest.FrequencyID = 3;
                    break;
            }
            m_alertSubscriptionRequest.Email = emailDetails;

            m_alertSubscriptionRequest.IsPelveren = true;
            // The friendly text is rebuilt with nothing ignored, so the alert covers every chosen
            // criterion.
            m_searchFilterRequest.FriendlyCriteria = BuildFriendlyCriteria("");
            m_alertSubscriptionRequest.Request = m_searchFilterRequest;
            m_alertSubscriptionRequest.WebFeatureID = 1;
            m_alertSubscriptionRequest.WebSourceID = 1;
            m_alertSubscriptionRequest.WebReferrer = "8123";
            m_alertSubscriptionRequest.SourcePortalID = 0;

            //If the user selected "Realtime" and the number of search results exceeds 1500, then we need to call the API to change the
            //search to hourly alert.
            if (m_alertSubscriptionRequest.FrequencyID == 3)
            {
                // Only Total is read from this count query. Size is set to 0 on the shared filter
                // and stays 0 until SearchForAdverts sets it again.
                AdvertController l_advertController = new AdvertController();
                m_searchFilterRequest.Size = 0;
                AdvertSearchResponse advertSearchResponse = l_advertController.SearchAdverts(m_searchFilterRequest);

                // For example, Realtime with 1600 matches is subscribed as Hourly (2), while 1500
                // or fewer matches stay Realtime.
                if (advertSearchResponse.Total > 1500)
                {
                    m_alertSubscriptionRequest.FrequencyID = 2;
                }
            }

            AlertController controller = new AlertController();
            bool success = false;
            try
            {
                // Subscribe's boolean is returned as it is. An exception of any type becomes
                // false, so callers cannot tell failure kinds apart.
                success = controller.Subscribe(m_alertSubscriptionRequest);
                return success;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Undoes the most recently added criterion: the last entry of m_selectedCriteria is
        /// removed, and its view row and filter fields are reset. The list must not be empty, or
        /// index -1 throws ArgumentOutOfRangeException. Unlike the "Any" branches, this never
        /// cascades to other criteria.
        /// </summary>
        public void BackPressed()
        {
            int noOfCriteria = m_selectedCriteria.Count;
            string criteriaToBeRemoved = m_selectedCriteria[noOfCriteria - 1];

            // Entries are lowercased before matching, and an entry that matches no case is neither
            // removed nor undone.
            switch (criteriaToBeRemoved.ToLower())
            {
                case "make":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_searchFilterRequest.MakeId = null;
                    m_refineSearch.MakeDetails = null;
                    m_refineSearch.MakeRowVisible = false;
                    m_refineSearch.ModelSelectionCardVisible = false;
                    break;
                case "model":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_searchFilterRequest.ModelId = null;
                    m_refineSearch.ModelDetails = null;
                    m_refineSearch.ModelRowVisible = false;
                    // When only the make is left, the model card comes back so the user can pick a
                    // model again.
                    if (m_selectedCriteria.Count == 1 && m_selectedCriteria[0].Equals("make"))
                    {
                        m_refineSearch.ModelSelectionCardVisible = true;
                    }
                    m_refineSearch.PriceSelectionCardVisible = false;
                    break;
                case "model group":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_refineSearch.ModelGroupDetails = null;
                    m_refineSearch.ModelGroupRowVisible = false;
                    break;
                case "region":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_searchFilterRequest.ProvinceId = null;
                    m_refineSearch.RegionDetails = null;
                    m_refineSearch.RegionRowVisible = false;
                    break;
                case "city":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_searchFilterRequest.CityId = null;
                    m_refineSearch.CityDetails = null;
                    m_refineSearch.CityRowVisible = false;
                    break;
                case "price":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_searchFilterRequest.FromPrice = 0;
                    m_searchFilterRequest.ToPrice = Int32.MaxValue;
                    m_refineSearch.PriceDetails = null;
                    m_refineSearch.PriceRowVisible = false;
                    // Removing the price brings the price card back only when exactly make and
                    // model remain, the state in which ModelSelected first showed it.
                    if (m_selectedCriteria.Count == 2 && m_selectedCriteria[0].Equals("make", StringComparison.OrdinalIgnoreCase) && m_selectedCriteria[1].Equals("model", StringComparison.OrdinalIgnoreCase))
                    {
                        m_refineSearch.PriceSelectionCardVisible = true;
                    }
                    break;
                case "year from":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_searchFilterRequest.FromDate = -1;
                    m_refineSearch.YearFromDetails = null;
                    m_refineSearch.YearFromRowVisible = false;
                    break;
                case "year to":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_searchFilterRequest.ToDate = DateTime.Now.Year;
                    m_refineSearch.YearToDetails = null;
                    m_refineSearch.YearToRowVisible = false;
                    break;
                case "max mileage":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_searchFilterRequest.FromMilage = 0;
                    m_searchFilterRequest.ToMilage = Int32.MaxValue;
                    m_refineSearch.MileageDetails = null;
                    m_refineSearch.MileageRowVisible = false;
                    break;
                case "body type":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_refineSearch.BodyTypeDetails = null;
                    m_refineSearch.BodyTypeRowVisible = false;
                    break;
                case "colour":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_refineSearch.ColourDetails = null;
                    m_refineSearch.ColourRowVisible = false;
                    break;
                case "fuel type":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_refineSearch.FuelTypeDetails = null;
                    m_refineSearch.FuelTypeRowVisible = false;
                    break;
                case "transmission":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_refineSearch.TransmissionDetails = null;
                    m_refineSearch.TransmissionRowVisible = false;
                    break;
                case "drivetrain":
                    m_selectedCriteria.RemoveAt(noOfCriteria - 1);
                    m_refineSearch.DrivetrainDetails = null;
                    m_refineSearch.DrivetrainRowVisible = false;
                    break;
            }
        }

        /// <summary>
        /// Numeric sort codes: 1 and 2 sort price high-to-low and low-to-high, 3 and 4 do the same
        /// for year, and 5 and 6 for mileage. 0 or any other value gives a sorting object with no
        /// field set.
        /// </summary>
        public void SortOptionSelected(int sortOption)
        {
            m_searchFilterSortingRequest = new SearchFilterSortingRequest();
            switch (sortOption)
            {
                case 1:
                    m_searchFilterSortingRequest.Price = "descending";
                    break;
                case 2:
                    m_searchFilterSortingRequest.Price = "ascending";
                    break;
                case 3:
                    m_searchFilterSortingRequest.Year = "descending";
                    break;
                case 4:
                    m_searchFilterSortingRequest.Year = "ascending";
                    break;
                case 5:
                    m_searchFilterSortingRequest.Mileage = "descending";
                    break;
                case 6:
                    m_searchFilterSortingRequest.Mileage = "ascending";
                    break;
                case 0:
                    break;
            }
            m_searchFilterRequest.Sorting = m_searchFilterSortingRequest;
        }

        //Overload
        public void SortOptionSelected(string sortOption)
        {
            // Text overload that matches the menu labels without case. "newest" and any unmatched
            // label leave every sort field unset, the same as code 0 in the numeric overload.
            m_searchFilterSortingRequest = new SearchFilterSortingRequest();
            switch (sortOption.ToLower())
            {
                case "price - high to low":
                    m_searchFilterSortingRequest.Price = "descending";
                    break;
                case "price - low to high":
                    m_searchFilterSortingRequest.Price = "ascending";
                    break;
                case "year - high to low":
                    m_searchFilterSortingRequest.Year = "descending";
                    break;
                case "year - low to high":
                    m_searchFilterSortingRequest.Year = "ascending";
                    break;
                case "mileage - high to low":
                    m_searchFilterSortingRequest.Mileage = "descending";
                    break;
                case "mileage - low to high":
                    m_searchFilterSortingRequest.Mileage = "ascending";
                    break;
                case "newest":
                    break;
            }
            m_searchFilterRequest.Sorting = m_searchFilterSortingRequest;
        }
    }
}
