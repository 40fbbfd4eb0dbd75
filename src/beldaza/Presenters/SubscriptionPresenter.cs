/*
 * Builds an alert subscription through the ISubscription view. Each Select method writes the
 * chosen label to the view, puts the matching id into a shared SearchFilterRequest and raises a
 * criteria counter. Init must run before anything else, since it creates the range lists and the
 * alert request and sets the filter defaults that later calls read. SendRequest wraps that filter
 * in an AlertSubscriptionRequest, stores the email locally if no user exists, may lower a realtime
 * frequency, then subscribes or updates. PopulateFieldsFromEditRequest replays a saved alert
 * through the same Select methods, and LoadList fills pickers from the current portal and bounds.
 */
using System;
using System.Collections.Generic;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using beldaza.Interfaces;
using PelveRen.Api.Models.Request;
using PelveRen.Data;
using beldaza.DataAccess.Controllers;
using beldaza.DataAccess;

namespace beldaza.presenters
{
    public class SubscriptionPresenter
    {

        /// <summary>
        /// The view; every label, row visibility, stored id and the criteria counter are read and
        /// written through it.
        /// </summary>
        private ISubscription m_subscription;
        /// <summary>
        /// Created in the constructor and edited by every Select method; SendRequest attaches it to
        /// the alert request as Request.
        /// </summary>
        private SearchFilterRequest m_searchFilterRequest;
        /// <summary>
        /// Created in Init rather than the constructor, so SendRequest, OneSignalIdCallback and
        /// PopulateFieldsFromEditRequest all depend on Init having run.
        /// </summary>
        private AlertSubscriptionRequest m_alertSubscriptionRequest;
        /// <summary>
        /// A new controller is created on each SendRequest call.
        /// </summary>
        AlertController m_alertController;
        /// <summary>
        /// Supplies every picker list; it is created in Init, so LoadList needs Init first.
        /// </summary>
        RangeClass m_rangeClass;
        DBUserController m_userController;
        /// <summary>
        /// The locally stored user, reread in Init and in SendRequest.
        /// </summary>
        User m_currentUser;

        public SubscriptionPresenter(ISubscription subscription)
        {
            m_subscription = subscription;
            m_searchFilterRequest = new SearchFilterRequest();
            m_userController = new DBUserController();
        }

        /// <summary>
        /// Resets the view and filter to start values: daily frequency, hidden model and variant
        /// rows, zero criteria, a price floor of 0, no year bounds and the car portal. It then
        /// fills the email from the stored user, or an empty string when no user is stored.
        /// </summary>
        public void Init()
        {
            m_subscription.FrequencyDetails = "Daily";
            m_subscription.ModelRowVisible = false;
            m_subscription.ModelGroupRowVisible = false;
            m_subscription.NumberOfSearchCriteriaSpecified = 0;

            m_searchFilterRequest.FromPrice = 0;
            // -1 marks an open year bound, which IsAtLeastOneFieldSpecified and
            // PopulateFieldsFromEditRequest treat as Any.
            m_searchFilterRequest.FromDate = -1;
            m_searchFilterRequest.ToDate = -1;
            // Portal 0 is the one LoadList treats as cars; any other first entry loads bike makes
            // and models.
            m_searchFilterRequest.PortalId = new List<int>();
            m_searchFilterRequest.PortalId.Add(0);

            m_rangeClass = new RangeClass();
            m_alertSubscriptionRequest = new AlertSubscriptionRequest();
            m_currentUser = m_userController.RetrieveUserTable();
            if (m_currentUser != null)
                m_subscription.EmailDetails = m_currentUser.Email;

            else m_subscription.EmailDetails = "";
        }

        /// <summary>
        /// Only the exact string "Car/4X4" selects portal 0 and shows the car-only rows; any other
        /// category selects portal 2 and hides the body type, fuel, transmission and drivetrain
        /// rows.
        /// </summary>
        public void RadioButtonSelectionChanged(string selectedCategory)
        {
            if (selectedCategory == "Car/4X4")
            {
                m_searchFilterRequest.PortalId = new List<int>();
                m_searchFilterRequest.PortalId.Add(0);
                m_subscription.BodyTypeRowVisible = true;
                m_subscription.FuelTypeRowVisible = true;
                m_subscription.TransmissionRowVisible = true;
                m_subscription.DrivetrainRowVisible = true;
            }
            else
            {
                m_searchFilterRequest.PortalId = new List<int>();
                m_searchFilterRequest.PortalId.Add(2);
                m_subscription.BodyTypeRowVisible = false;
                m_subscription.FuelTypeRowVisible = false;
                m_subscription.TransmissionRowVisible = false;
                m_subscription.DrivetrainRowVisible = false;
            }

            // Switching category clears make, model and variant in both the view and the filter,
            // since the make list depends on the portal; the criteria counter is left as it is.
            m_subscription.MakeDetails = "Select make";
            m_subscription.ModelDetails = "Select model";
            m_subscription.ModelGroupDetails = "Select variant";
            m_searchFilterRequest.MakeId = null;
            m_searchFilterRequest.ModelId = null;
            m_searchFilterRequest.ModelVariantId = null;
            m_searchFilterRequest.ModelVariantGroup = null;
            m_subscription.ModelRowVisible = false;
            m_subscription.ModelGroupRowVisible = false;

        }

        /// <summary>
        /// Shows the model row and hides the variant row, resets model and variant to their
        /// prompts, and makes this make the only id in the filter's make list.
        /// </summary>
        public void SelectMake(string selectedMake, int makeId)
        {
            m_subscription.MakeDetails = selectedMake;
            m_subscription.ModelDetails = "Select model";
            m_subscription.ModelGroupDetails = "Select variant";
            m_subscription.ModelRowVisible = true;
            m_subscription.ModelGroupRowVisible = false;
            // The view's MakeId is what LoadList passes when it builds the model list.
            m_subscription.MakeId = makeId;
            // The counter rises on every call, so choosing a make twice adds two.
            m_subscription.NumberOfSearchCriteriaSpecified++;

            m_searchFilterRequest.ModelId = null;
            m_searchFilterRequest.ModelVariantId = null;
            m_searchFilterRequest.ModelVariantGroup = null;
            m_searchFilterRequest.MakeId = new List<int>();
            m_searchFilterRequest.MakeId.Add(makeId);
        }

        public void SelectModel(string selectedModel, int modelId)
        {
            m_subscription.ModelDetails = selectedModel;
            m_subscription.ModelGroupDetails = "Select Variant";
            m_subscription.ModelRowVisible = true;
            // The variant row appears only when the first portal id is not 2, so the bike portal
            // never offers variants; PortalId needs at least one entry, which Init and
            // RadioButtonSelectionChanged provide.
            if (m_searchFilterRequest.PortalId[0] != 2)
                m_subscription.ModelGroupRowVisible = true;
            m_subscription.NumberOfSearchCriteriaSpecified++;

            m_searchFilterRequest.ModelVariantId = null;
            m_searchFilterRequest.ModelVariantGroup = null;
            m_searchFilterRequest.ModelId = new List<int>();
            m_searchFilterRequest.ModelId.Add(modelId);
            // The view's ModelId is what LoadList uses for the ModelVariant list.
            m_subscription.ModelId = modelId;
        }

        public void SelectModelGroup(string selectedVariant, int variantId)
        {
            m_subscription.ModelGroupDetails = selectedVariant;
            m_subscription.ModelRowVisible = true;
            m_subscription.ModelGroupRowVisible = true;
            m_subscription.NumberOfSearchCriteriaSpecified++;
            // The filter matches the variant by its name through ModelVariantGroup.
            m_searchFilterRequest.ModelVariantGroup = selectedVariant;
        }

        public void SelectRegion(string selectedRegion, int regionId)
        {
            m_subscription.RegionDetails = selectedRegion;
            // The view's RegionId is what LoadList passes when listing cities.
            m_subscription.RegionId = regionId;
            m_subscription.NumberOfSearchCriteriaSpecified++;
            m_searchFilterRequest.ProvinceId = new List<int>();
            // The chosen region becomes the only province id in the filter.
            m_searchFilterRequest.ProvinceId.Add(regionId);
        }

        public void SelectYearFrom(string selectedYearFrom, int yearFromValue)
        {
            m_subscription.YearFrom = selectedYearFrom;
            // The value goes straight into FromDate, so -1 keeps the open-bound meaning.
            m_searchFilterRequest.FromDate = yearFromValue;
            m_subscription.NumberOfSearchCriteriaSpecified++;
        }

        public void SelectYearTo(string selectedYearTo, int yearToValue)
        {
            m_subscription.YearTo = selectedYearTo;
            m_searchFilterRequest.ToDate = yearToValue;
            m_subscription.NumberOfSearchCriteriaSpecified++;
        }

        public void SelectMileageFrom(string selectedMileageFrom, int mileageFromValue)
        {
            m_subscription.MileageFrom = selectedMileageFrom;
            // FromMilage 0 and ToMilage int.MaxValue are the open bounds that
            // IsAtLeastOneFieldSpecified and the edit path treat as Any.
            m_searchFilterRequest.FromMilage = mileageFromValue;
            m_subscription.NumberOfSearchCriteriaSpecified++;
        }

        public void SelectMileageTo(string selectedMileageTo, int mileageToValue)
        {
            m_subscription.MileageTo = selectedMileageTo;
            m_searchFilterRequest.ToMilage = mileageToValue;
            m_subscription.NumberOfSearchCriteriaSpecified++;
        }

        public void SelectPriceFrom(string selectedPriceFrom, int priceFromValue)
        {
            m_subscription.PriceFrom = selectedPriceFrom;
            // Like mileage, a price floor of 0 and a ceiling of int.MaxValue count as open bounds.
            m_searchFilterRequest.FromPrice = priceFromValue;
            m_subscription.NumberOfSearchCriteriaSpecified++;
        }

        public void SelectPriceTo(string selectedPriceTo, int priceToValue)
        {
            m_subscription.PriceTo = selectedPriceTo;
            m_searchFilterRequest.ToPrice = priceToValue;
            m_subscription.NumberOfSearchCriteriaSpecified++;
        }

        public void SelectColour(string selectedColour, int colourId)
        {
            m_subscription.ColourDetails = selectedColour;
            // Colour is a single ColorID rather than a list, and 0 counts as no colour in
            // IsAtLeastOneFieldSpecified.
            m_searchFilterRequest.ColorID = colourId;
            m_subscription.NumberOfSearchCriteriaSpecified++;
        }

        public void SelectBodyType(string selectedBodyType, int bodyTypeId)
        {
            m_subscription.BodyTypeDetails = selectedBodyType;
            // Body type goes into the filter both as a one-element id list and by name; fuel,
            // transmission and drivetrain below follow the same pattern.
            m_searchFilterRequest.BodyTypeId = new List<int>();
            m_searchFilterRequest.BodyTypeId.Add(bodyTypeId);
            m_searchFilterRequest.BodyType = selectedBodyType;
            m_subscription.NumberOfSearchCriteriaSpecified++;
        }

        public void SelectFuelType(string selectedFuel, int fuelId)
        {
            m_subscription.FuelDetails = selectedFuel;
            m_searchFilterRequest.FuelTypeId = new List<int>();
            m_searchFilterRequest.FuelTypeId.Add(fuelId);
            m_searchFilterRequest.FuelType = selectedFuel;
            m_subscription.NumberOfSearchCriteriaSpecified++;
        }

        public void SelectTransmission(string selectedTransmission, int transmissionId)
        {
            m_subscription.TransmissionDetails = selectedTransmission;
            m_searchFilterRequest.TransmissionId = new List<int>();
            m_searchFilterRequest.TransmissionId.Add(transmissionId);
            m_searchFilterRequest.Transmission = selectedTransmission;
            m_subscription.NumberOfSearchCriteriaSpecified++;
        }

        public void SelectDrivetrain(string selectedDrivetrain, int drivetrainId)
        {
            m_subscription.DrivetrainDetails = selectedDrivetrain;
            m_searchFilterRequest.DrivetrainId = new List<int>();
            m_searchFilterRequest.DrivetrainId.Add(drivetrainId);
            m_searchFilterRequest.Drivetrain = selectedDrivetrain;
            m_subscription.NumberOfSearchCriteriaSpecified++;
        }

        public void SelectFrequency(string selectedFrequency, int FrequencyId)
        {
            // Only the label changes; SendRequest is later given that label and maps it to a
            // frequency id.
            m_subscription.FrequencyDetails = selectedFrequency;

        }

        /// <summary>
        /// Fills and sends the alert request, returning the controller's result, and returns false
        /// when Update or Subscribe throws.
        /// </summary>
        public bool SendRequest(string frequencyDetails, string emailDetails)
        {

            // Registers a push-id callback without waiting for it, so DeviceID holds whatever
            // OneSignalIdCallback has set by the time the request goes out.
            OneSignal.Current.IdsAvailable(OneSignalIdCallback);

            // Daily maps to 1, Hourly to 2 and Realtime to 3; any other label leaves FrequencyID
            // as an earlier call set it, because the request object persists from Init.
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
            // A user row with this email is inserted only when none is stored, so Init can prefill
            // it later; an existing user's email is not changed.
            m_currentUser = m_userController.RetrieveUserTable();
            if (m_currentUser == null)
            {
                var user = new User();
                user.Email = emailDetails;
                m_userController.Insert(user);
            }

            // These request fields get the same fixed values on every send.
            m_alertSubscriptionRequest.IsPelveren = true;
            m_alertSubscriptionRequest.Request = m_searchFilterRequest;
            m_alertSubscriptionRequest.WebFeatureID = 1;
            m_alertSubscriptionRequest.WebSourceID = 1;
            m_alertSubscriptionRequest.WebReferrer = "8123";
            m_alertSubscriptionRequest.SourcePortalID = 0;

            // A realtime request is checked against the current advert count before sending and
            // may be lowered to hourly.
            if (m_alertSubscriptionRequest.FrequencyID == 3)
                CheckIfFrequencyIsAllowed();



            m_alertController = new AlertController();
            bool success = false;
            try
            {
                // EditAlert, set by PopulateFieldsFromEditRequest, selects Update instead of
                // Subscribe, and the request then carries the Identifier copied there.
                if (m_subscription.EditAlert)
                    success = m_alertController.Update(m_alertSubscriptionRequest);
                else
                    success = m_alertController.Subscribe(m_alertSubscriptionRequest);
                return success;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the current search with Size set to 0 and reads only Total; a total above 1500
        /// lowers the frequency from 3 to 2. Example: 1501 adverts give hourly, while exactly 1500
        /// stays realtime. Size remains 0 on the shared filter afterwards.
        /// </summary>
        private void CheckIfFrequencyIsAllowed()
        {
            AdvertController advertController = new AdvertController();
            m_searchFilterRequest.Size = 0;
            var response = advertController.SearchAdverts(m_searchFilterRequest);
            if (response.Total > 1500)
                m_alertSubscriptionRequest.FrequencyID = 2;
        }

        /// <summary>
        /// Returns true at the first criterion found away from its open value, and false if none
        /// is. Make, region, body type, fuel, transmission and drivetrain count only when their id
        /// list exists and the view label is not Any. Model and variant are not checked on their
        /// own.
        /// </summary>
        public bool IsAtLeastOneFieldSpecified()
        {
            if (m_searchFilterRequest.MakeId != null && !m_subscription.MakeDetails.Equals("Any", StringComparison.OrdinalIgnoreCase)) return true;
            if (m_searchFilterRequest.ProvinceId != null && !m_subscription.RegionDetails.Equals("Any", StringComparison.OrdinalIgnoreCase)) return true;
            // Example: FromDate 2015 with the label "2015" returns true; FromDate -1 or the label
            // "Any" falls through to the next check.
            if ((m_searchFilterRequest.FromDate != -1 && m_subscription.YearFrom != "Any") || (m_searchFilterRequest.ToDate != -1 && m_subscription.YearTo != "Any")) return true;
            // Mileage and price count as set once either bound moves off 0 or int.MaxValue,
            // whatever the labels say; for example, ToPrice 200000 returns true.
            if (m_searchFilterRequest.FromMilage != 0 || m_searchFilterRequest.ToMilage != int.MaxValue) return true;
            if (m_searchFilterRequest.FromPrice != 0 || m_searchFilterRequest.ToPrice != int.MaxValue) return true;
            if (m_searchFilterRequest.ColorID != 0) return true;
            if (m_searchFilterRequest.BodyTypeId != null && !m_subscription.BodyTypeDetails.Equals("Any", StringComparison.OrdinalIgnoreCase)) return true;
            if (m_searchFilterRequest.FuelTypeId != null && !m_subscription.FuelDetails.Equals("Any", StringComparison.OrdinalIgnoreCase)) return true;
            if (m_searchFilterRequest.TransmissionId != null && !m_subscription.TransmissionDetails.Equals("Any", StringComparison.OrdinalIgnoreCase)) return true;
            if (m_searchFilterRequest.DrivetrainId != null && !m_subscription.DrivetrainDetails.Equals("Any", StringComparison.OrdinalIgnoreCase)) return true;

            return false;


        }
        /// <summary>
        /// Returns the options for the named picker, or an empty list when the name matches no
        /// case. Each range list is given the opposite bound already in the filter, for example
        /// YearFrom gets ToDate.
        /// </summary>
        public List<ListItem> LoadList(string listName)
        {
            List<ListItem> listItem = new List<ListItem>();

            switch (listName)
            {

                case "Frequency":

                    listItem = m_rangeClass.PopulateFrequencyList();

                    break;

                case "Make":
                    // A first portal id of 0 gives car makes; any other value gives bike makes.
                    if (m_searchFilterRequest.PortalId[0] == 0)
                        listItem = m_rangeClass.PopulateCarMakeList();

                    else
                        listItem = m_rangeClass.PopulateBikeMakeList();

                    break;

                case "Model":
                    if (m_searchFilterRequest.PortalId[0] == 0)
                        listItem = m_rangeClass.PopulateCarModelList(m_subscription.MakeId);
                    else
                        listItem = m_rangeClass.PopulateBikeModelList(m_subscription.MakeId);

                    break;

                case "ModelVariant":

                    // Variants are listed for the model id that SelectModel stored on the view,
                    // with no portal check.
                    listItem = m_rangeClass.PopulateModelVariantGroupList(m_subscription.ModelId);

                    break;

                case "YearFrom":

                    listItem = m_rangeClass.PopulateYearFromList(m_searchFilterRequest.ToDate);

                    break;

                case "YearTo":

                    listItem = m_rangeClass.PopulateYearToList(m_searchFilterRequest.FromDate);

                    break;

                case "MilageFrom":

                    listItem = m_rangeClass.PopulateMileageFromList(m_searchFilterRequest.ToMilage);

                    break;

                case "MilageTo":

                    listItem = m_rangeClass.PopulateMileageToList(m_searchFilterRequest.FromMilage);

                    break;

                case "PriceFrom":

                    // Reading .Value needs ToPrice to hold a value, which SelectPriceTo sets; the
                    // PriceTo case reads FromPrice, which Init sets to 0.
                    listItem = m_rangeClass.PopulatePriceFromList(m_searchFilterRequest.ToPrice.Value);

                    break;

                case "PriceTo":

                    listItem = m_rangeClass.PopulatePriceToList(m_searchFilterRequest.FromPrice.Value);

                    break;

                case "Colours":

                    listItem = m_rangeClass.PopulateColourList();

                    break;

                case "BodyType":

                    listItem = m_rangeClass.PopulateBodyTypeList();

                    break;
                case "FuelType":

                    listItem = m_rangeClass.PopulateFuelTypeList();

                    break;
                case "Transmission":

                    listItem = m_rangeClass.PopulateTransmissionList();

                    break;
                case "Drivetrain":

                    listItem = m_rangeClass.PopulateDrivetrainList();

                    break;

                case "Region":

                    listItem = m_rangeClass.PopulateRegionList();

                    break;

                case "City":

                    // Cities are listed for the region id that SelectRegion stored on the view.
                    listItem = m_rangeClass.PopulateCityList(m_subscription.RegionId);

                    break;
            }



            return listItem;
        }

        public void OneSignalIdCallback(string userId, string registrationId)
        {
            // Needs Init to have created the alert request; the id is sent as DeviceID on the next
            // SendRequest.
            m_alertSubscriptionRequest.DeviceID = userId;
        }


        /// <summary>
        /// Puts the view into edit mode and replays a saved alert through the Select methods, so
        /// the view and filter match it. Each replay raises the counter: the three year, three
        /// mileage and price pairs always run (six calls), and optional fields add one each, so an
        /// alert with only a make adds seven.
        /// </summary>
        public void PopulateFieldsFromEditRequest(global::PelveRen.Api.Models.Response.SubscriptionResponse SelectedAlert)
        {

            // Hiding the email row and setting EditAlert makes the next SendRequest update this
            // alert.
            m_subscription.EmailRowVisible = false;

            m_subscription.EditAlert = true;


            int portal = SelectedAlert.PortalID;
            string make = SelectedAlert.Make;
            int? makeId = SelectedAlert.MakeID;
            string model = SelectedAlert.Model;
            int? modelId = SelectedAlert.ModelID;
            string modelvariant = SelectedAlert.ModelVariantGroup;
            int? modelvariantId = SelectedAlert.ModelVariantID;
            string priceFrom = SelectedAlert.PriceFrom.ToString();
            int priceFromInt = SelectedAlert.PriceFrom;
            string priceTo = SelectedAlert.PriceTo.ToString();
            int priceToInt = SelectedAlert.PriceTo;
            string milageFrom = SelectedAlert.MinMileage.ToString();
            int milageFromInt = SelectedAlert.MinMileage;
            string milageTo = SelectedAlert.MaxMileage.ToString();
            int milageToInt = SelectedAlert.MaxMileage;
            string yearFrom = SelectedAlert.YearFrom.ToString();
            int yearFromInt = SelectedAlert.YearFrom;
            string yearTo = SelectedAlert.YearTo.ToString();
            int yearToInt = SelectedAlert.YearTo;
            string bodytype = SelectedAlert.BodyType;
            int? bodytypeId = SelectedAlert.BodyTypeID;
            string colour = SelectedAlert.Color;
            int? colourId = SelectedAlert.ColorID;
            string fuelType = SelectedAlert.FuelType;
            int? fuelTypeId = SelectedAlert.FuelTypeID;
            string transmission = SelectedAlert.Transmission;
            int? transmissionId = SelectedAlert.TransmissionID;
            string drivetrain = SelectedAlert.DriveTrain;
            int? drivetrainId = SelectedAlert.DriveTrainID;
            int frequencyId = SelectedAlert.FrequencyID;
            string region = SelectedAlert.Region;
            int? regionId = SelectedAlert.ProvinceID;

            // Copied so the request sent later carries the edited alert's Identifier.
            m_alertSubscriptionRequest.Identifier = (SelectedAlert.Identifier);



            // Only portals 0 and 2 replace the filter's portal; any other value keeps the current
            // one.
            if (portal == 0)
            {
                m_searchFilterRequest.PortalId = new List<int>();
                m_searchFilterRequest.PortalId.Add(0);
            }
            else if (portal == 2)
            {
                m_searchFilterRequest.PortalId = new List<int>();
                m_searchFilterRequest.PortalId.Add(2);
            }
            // Make, model and variant replay in this order because SelectMake clears model and
            // variant and SelectModel clears variant; a non-empty name needs its id to have a
            // value.
            if (!string.IsNullOrEmpty(make))
                SelectMake(make, makeId.Value);
            if (!string.IsNullOrEmpty(model))
                SelectModel(model, modelId.Value);
            if (!string.IsNullOrEmpty(modelvariant))
                SelectModelGroup(modelvariant, modelvariantId.Value);
            // A year of -1 shows as Any; any other year shows as its number, so 2015 becomes
            // "2015".
            if (yearFromInt == -1)
                SelectYearFrom("Any", yearFromInt);
            else
                SelectYearFrom(yearFrom, yearFromInt);
            if (yearToInt == -1)
                SelectYearTo("Any", yearToInt);
            else
                SelectYearTo(yearTo, yearToInt);

            // Mileage 0 and int.MaxValue show as Any; other values go through FormatMileage, so
            // 50000 becomes "50k km".
            if (milageFromInt == 0)
                SelectMileageFrom("Any", milageFromInt);
            else
                SelectMileageFrom(FormatMileage(milageFromInt), milageFromInt);
            if (milageToInt == int.MaxValue)
                SelectMileageTo("Any", milageToInt);
            else
                SelectMileageTo(FormatMileage(milageToInt), milageToInt);
            // Price 0 and int.MaxValue show as Any; other values go through FormatPrice, so 150000
            // becomes "R150k".
            if (priceFromInt == 0)
                SelectPriceFrom("Any", priceFromInt);
            else
                SelectPriceFrom(FormatPrice(priceFromInt), priceFromInt);

            if (priceToInt == int.MaxValue)
                SelectPriceTo("Any", priceToInt);
            else
                SelectPriceTo(FormatPrice(priceToInt), priceToInt);
            // Each optional criterion is replayed only when the alert carries a name for it.
            if (!string.IsNullOrEmpty(bodytype))
                SelectBodyType(bodytype, bodytypeId.Value);
            if (!string.IsNullOrEmpty(colour))
                SelectColour(colour, colourId.Value);
            if (!string.IsNullOrEmpty(fuelType))
                SelectFuelType(fuelType, fuelTypeId.Value);
            if (!string.IsNullOrEmpty(transmission))
                SelectTransmission(transmission, transmissionId.Value);
            if (!string.IsNullOrEmpty(drivetrain))
                SelectDrivetrain(drivetrain, drivetrainId.Value);
            if (!string.IsNullOrEmpty(region))
                SelectRegion(region, regionId.Value);


            // Frequency ids map back to the labels SendRequest accepts; any other id leaves the
            // current label.
            switch (frequencyId)
            {
                case 1:
                    m_subscription.FrequencyDetails = "Daily";
                    break;

                case 2:
                    m_subscription.FrequencyDetails = "Hourly";
                    break;
                case 3:
                    m_subscription.FrequencyDetails = "Realtime";
                    break;
            }



        }

        /// <summary>
        /// Maps the fixed mileage steps to labels. Values above 200000 become "200k km+", and
        /// unmatched values such as 0 or 25000 become "All". The edit path labels int.MaxValue Any
        /// before calling this.
        /// </summary>
        public string FormatMileage(int mileage)
        {
            string selectedMileage;

            switch (mileage)
            {
                case 10000:
                    selectedMileage = "10k km";
                    break;
                case 20000:
                    selectedMileage = "20k km";
                    break;
                case 30000:
                    selectedMileage = "30k km";
                    break;
                case 50000:
                    selectedMileage = "50k km";
                    break;
                case 70000:
                    selectedMileage = "70k km";
                    break;
                case 100000:
                    selectedMileage = "100k km";
                    break;
                case 150000:
                    selectedMileage = "150k km";
                    break;
                case 200000:
                    selectedMileage = "200k km";
                    break;
                default:
                    selectedMileage = "All";
                    break;
            }

            // Example: 250000 matches no case and gets "All", then this check turns it into "200k
            // km+"; 200000 itself stays "200k km".
            if (mileage > 200000)
                selectedMileage = "200k km+";



            return selectedMileage;
        }

        /// <summary>
        /// Maps the fixed price steps to labels such as "R75k" for 75000 and "R1m" for 1000000;
        /// unmatched values such as 60000 become "Any".
        /// </summary>
        public string FormatPrice(int price)
        {
            string selectedPrice;

            switch (price)
            {
                case 10000:
                    selectedPrice = "R10k";
                    break;
                case 20000:
                    selectedPrice = "R20k";
                    break;
                case 50000:
                    selectedPrice = "R50k";
                    break;
                case 75000:
                    selectedPrice = "R75k";
                    break;
                case 100000:
                    selectedPrice = "R100k";
                    break;
                case 150000:
                    selectedPrice = "R150k";
                    break;
                case 200000:
                    selectedPrice = "R200k";
                    break;
                case 250000:
                    selectedPrice = "R250k";
                    break;
                case 300000:
                    selectedPrice = "R300k";
                    break;
                case 350000:
                    selectedPrice = "R350k";
                    break;
                case 400000:
                    selectedPrice = "R400k";
                    break;
                case 450000:
                    selectedPrice = "R450k";
                    break;
                case 500000:
                    selectedPrice = "R500k";
                    break;
                case 750000:
                    selectedPrice = "R750k";
                    break;
                case 1000000:
                    selectedPrice = "R1m";
                    break;
                case 1500000:
                    selectedPrice = "R1.5m";
                    break;
                default:
                    selectedPrice = "Any";
                    break;
            }

            // Example: 1750000 misses every case, then exceeds 1500000 and returns "R2m+"; 1500000
            // itself stays "R1.5m".
            if (price > 1500000)
                selectedPrice = "R2m+";



            return selectedPrice;
        }

    }
}
