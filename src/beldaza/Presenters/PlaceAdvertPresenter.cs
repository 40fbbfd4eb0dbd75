/*
 * Drives an Android advert-placing screen: it reads and writes the screen through the IPlaceAdvert
 * view while building up one PlaceAdvertRequest held in m_placeAdvertRequest. Selection methods
 * cascade: a new portal or make resets model and variant, and a new region resets city and suburb.
 * The make, model, city and suburb lists are loaded from IDs already stored in the request, so
 * portal, make, region and city must be set before their dependents. Init loads the stored user
 * and must run before any method that reads m_currentUser. Validation, JSON serialisation and
 * placing copy the screen's free-text fields into the request last, while edits, status changes
 * and deletion are sent through StockController as field dictionaries.
 */
using System;
using System.Collections.Generic;
using Android.Util;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using PelveRen.Data;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using beldaza.Interfaces;
using Newtonsoft.Json;
using beldaza.PelveRen.Api.Models.Request;

namespace beldaza.presenters
{
    public class PlaceAdvertPresenter
    {
        /// <summary>
        /// The view this presenter drives; every display change and every free-text value read back
        /// goes through it.
        /// </summary>
        private IPlaceAdvert m_placeAdvert;
        /// <summary>
        /// Accumulates the user's choices as they are made; later lookups such as the model, city
        /// and suburb lists read MakeID, ProvinceID and CityID from here.
        /// </summary>
        public PlaceAdvertRequest m_placeAdvertRequest;
        private AdvertController m_advertController;
        private RangeClass m_rangeClass;
        private DBUserController m_userController;
        /// <summary>
        /// Stays null until Init runs; the dealer checks guard against null, but DeleteAdvert,
        /// ChangeAdvertStatus and EditAdvert read its Email directly.
        /// </summary>
        private User m_currentUser;
        
        /// <summary>
        /// Builds a fresh request whose PriceOption starts as "Own Price", so
        /// AllRequiredFielsCompleted demands a price until the option is changed.
        /// </summary>
        public PlaceAdvertPresenter(IPlaceAdvert placeAdvert)
        {
            m_placeAdvert=placeAdvert;
            m_placeAdvertRequest = new PlaceAdvertRequest();
            m_rangeClass = new RangeClass();
            m_placeAdvertRequest.PriceOption = "Own Price";
            // Portal 0 is the value PortalSelected assigns for "car", so a new advert starts on
            // the car portal and the make list loads car makes.
            m_placeAdvertRequest.PortalId = 0;
            m_advertController = new AdvertController();
            m_userController = new DBUserController();
        }

        /// <summary>
        /// Contact fields start visible. They are hidden only for a logged-in dealer, whose
        /// location rows are also hidden and whose MM code field is shown.
        /// </summary>
        public void Init()
        {
            m_placeAdvert.ContactInfoVisible = true;
            m_currentUser = m_userController.RetrieveUserTable();
            if (m_currentUser != null && m_currentUser.IsLoggedIn)
            {
                m_placeAdvertRequest.Email = m_currentUser.Email;
                m_placeAdvert.Email = m_currentUser.Email;
                m_placeAdvert.SellerName = m_currentUser.Name;
                m_placeAdvert.Phone = m_currentUser.Number;
                // A logged-in user's email is locked because PlaceAdvertBasedOnScreenValues looks
                // up the user ID by the stored user's email, not by the screen value.
                m_placeAdvert.EmailEditable = false;

                if (m_currentUser.IsDealer)
                {
                    m_placeAdvert.ContactInfoVisible = false;
                    m_placeAdvert.MMCodeTilVisible = true;
                    m_placeAdvert.RegionRowVisible = false;
                    m_placeAdvert.CityRowVisible = false;
                    m_placeAdvert.SuburbRowVisible = false;
                }
            }
        }

        /// <summary>
        /// Converts a stored dealer advert into a PlaceAdvertRequest and replays it through the
        /// request overload. Any required field still missing afterwards is then marked on the
        /// view. Contact info is hidden because the advert carries no seller name, email or phone,
        /// so those branches of the overload are skipped.
        /// </summary>
        public void PopulateFieldsWithPreviousInfo(DealerAdvert selectedAdvert)
        {
            m_placeAdvert.ContactInfoVisible = false;

            PlaceAdvertRequest previousRequest = new PlaceAdvertRequest();
            previousRequest.PortalId = selectedAdvert.PortalID;
            previousRequest.MakeID = selectedAdvert.MakeID;
            previousRequest.ModelID = selectedAdvert.ModelID;
            previousRequest.ModelDetails = selectedAdvert.ModelDetails;
            previousRequest.VariantID = selectedAdvert.ModelVariantID;

            // Convert.ToInt32 reduces the stored year to an int; a result of 0 or below is flagged
            // further down as "No Year Selected".
            previousRequest.Year = Convert.ToInt32(selectedAdvert.Year);
            previousRequest.Color = selectedAdvert.Color;
            previousRequest.ProvinceID = selectedAdvert.RegionID;
            previousRequest.CityID =  selectedAdvert.CityID;
            previousRequest.SuburbID = selectedAdvert.SuburbID;
            previousRequest.Mileage = selectedAdvert.Mileage.ToString();
            // The price is turned into a whole number before becoming a string, so the screen
            // never shows a fractional price.
            previousRequest.Price = Convert.ToInt32(selectedAdvert.Price).ToString();
            previousRequest.AdvertText = selectedAdvert.OnlineDescription;

            if (string.IsNullOrEmpty(previousRequest.Color))
            {
                m_placeAdvert.ColourRowVisible = false;
            }

            PopulateFieldsWithPreviousInfo(previousRequest);

            // These checks run after the replay on purpose: they overwrite the "Select make" and
            // "Select model" placeholders that PortalSelected and SelectMake wrote.
            if (previousRequest.MakeID <= 0)
            {
                m_placeAdvert.AdIsMissingInformation = true;
                m_placeAdvert.MakeDetails = "No Make Selected";
            }
            if (previousRequest.ModelID <= 0)
            {
                m_placeAdvert.AdIsMissingInformation = true;
                m_placeAdvert.ModelDetails = "No Model Selected";
            }
            if (previousRequest.Year <= 0)
            {
                m_placeAdvert.AdIsMissingInformation = true;
                m_placeAdvert.Year = "No Year Selected";
            }

            // IDs below 1 mean the advert has no stored location at that level. The row is hidden
            // after the replay, because SelectRegion and SelectCity would otherwise have made the
            // city and suburb rows visible.
            if (previousRequest.ProvinceID < 1)
            {
                m_placeAdvert.RegionRowVisible = false;

            }
            if (previousRequest.CityID < 1)
            {
                m_placeAdvert.CityRowVisible = false;
            }
            if (previousRequest.SuburbID < 1)
            {
                m_placeAdvert.SuburbRowVisible = false;
            }
        }

        /// <summary>
        /// Replays a previous request in dependency order. Portal comes first because it clears
        /// make and model and decides car or bike lists. Make comes before model because
        /// LoadList("model") reads MakeID. Region, then city, then suburb follow, because each list
        /// is fetched with the parent ID just stored. Reordering these blocks would load lists for
        /// stale or zero IDs.
        /// </summary>
        public void PopulateFieldsWithPreviousInfo(PlaceAdvertRequest previousRequest)
        {
            bool isDealerAndLoggedIn = UserIsLoggedInDealer();

            // Only portal IDs 0 and 2 are replayed; any other value leaves the portal and the
            // make/model state as they were.
            if (previousRequest.PortalId == 0)
            {
                PortalSelected("car");
            }
            else if (previousRequest.PortalId == 2)
            {
                PortalSelected("bike");
            }

            if (previousRequest.MakeID > 0)
            {
                List<ListItem> carMakeList = LoadList("make");
                // The make is set only if its ID is still present in the current list, so a make
                // that is no longer offered is skipped silently and MakeID stays 0.
                ListItem selectedMake = carMakeList.Find(a => a.i.Equals(previousRequest.MakeID));
                if (selectedMake != null)
                {
                    SelectMake(selectedMake.n, selectedMake.i);
                }
            }

            if (previousRequest.ModelID > 0)
            {
                List<ListItem> modelList = LoadList("model");
                ListItem model = modelList.Find(a => a.i.Equals(previousRequest.ModelID));
                if (model != null)
                {
                    SelectModel(model.n, model.i);
                }

            }

            // Only 0 is skipped, so a stored year of -1 (the "Any" value from SelectYear) is still
            // searched for in the year list.
            if (previousRequest.Year != 0)
            {
                var yearList = LoadList("year");
                var year = yearList.Find(a => a.i.Equals(previousRequest.Year));
                if (year != null)
                {
                    SelectYear(year.n);
                }
            }

            if (!string.IsNullOrEmpty(previousRequest.Color))
            {
                List<ListItem> listItem = LoadList("colour");
                // Colours are matched by name, ignoring case, rather than by ID. A stored colour
                // not in the list is still shown as plain text, but ColorID and Color in the new
                // request stay unset.
                ListItem selectedColour = listItem.Find(a => a.n.Equals(previousRequest.Color, StringComparison.OrdinalIgnoreCase));
                if (selectedColour != null)
                {
                    SelectColour(selectedColour.n, selectedColour.i);
                }
                else
                {
                    m_placeAdvert.ColourDetails = previousRequest.Color;
                }
            }

            // A logged-in dealer never enters a location, matching Init hiding the region, city
            // and suburb rows for dealers.
            if (previousRequest.ProvinceID != 0 && !isDealerAndLoggedIn)
            {
                List<ListItem> listItem = LoadList("region");
                ListItem selectedRegion = listItem.Find(a => a.i.Equals(previousRequest.ProvinceID));
                SelectRegion(selectedRegion.n, selectedRegion.i);
            }

            if (previousRequest.CityID != 0 && !isDealerAndLoggedIn)
            {
                // GetCitiesBasedOnRegion reads the ProvinceID that SelectRegion has just written;
                // it can return null, which the null-conditional Find turns into no city
                // selection.
                List<ListItem> cityList = GetCitiesBasedOnRegion();
                ListItem selectedCity = cityList?.Find(a => a.i.Equals(previousRequest.CityID));
                if (selectedCity != null)
                {
                    SelectCity(selectedCity.n, selectedCity.i);
                }
            }

            if (previousRequest.SuburbID > 0 && !isDealerAndLoggedIn)
            {
                List<ListItem> listItem = GetSuburbsBasedOnCity();
                ListItem selectedSuburb = listItem.Find(a => a.i.Equals(previousRequest.SuburbID));
                if (selectedSuburb != null)
                {
                    SelectSuburb(selectedSuburb.n, selectedSuburb.i);
                }
            }

            // The free-text values are written to the view and then copied back into the request,
            // so both hold the same string after replay.
            if (!string.IsNullOrEmpty(previousRequest.Mileage))
            {
                m_placeAdvert.Mileage = previousRequest.Mileage;
                m_placeAdvertRequest.Mileage = m_placeAdvert.Mileage;
            }

            if (!string.IsNullOrEmpty(previousRequest.Price))
            {
                m_placeAdvert.Price = previousRequest.Price;
                m_placeAdvertRequest.Price = m_placeAdvert.Price;
            }

            if (!string.IsNullOrEmpty(previousRequest.AdvertText))
            {
                m_placeAdvert.Description = previousRequest.AdvertText;
                m_placeAdvertRequest.AdvertText = m_placeAdvert.Description;
            }

            if (!string.IsNullOrEmpty(previousRequest.SellerName))
            {
                m_placeAdvert.SellerName = previousRequest.SellerName;
                m_placeAdvertRequest.SellerName = m_placeAdvert.SellerName;
            }

            if (!string.IsNullOrEmpty(previousRequest.Email))
            {
                m_placeAdvert.Email = previousRequest.Email;
                m_placeAdvertRequest.Email = m_placeAdvert.Email;
            }

            if (!string.IsNullOrEmpty(previousRequest.Phone))
            {
                m_placeAdvert.Phone = previousRequest.Phone;
                m_placeAdvertRequest.Phone = m_placeAdvert.Phone;
            }
        }
        /// <summary>
        /// A dealer flag alone is not enough; the stored user must also be logged in. With no user
        /// loaded this returns false.
        /// </summary>
        public bool UserIsLoggedInDealer()
        {
            if (m_currentUser == null)
            {
                return false;
            }
            if (m_currentUser.IsLoggedIn && m_currentUser.IsDealer)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Any name other than "car" or "bike" leaves PortalId unchanged but still clears make,
        /// model and variant. The IDs for these portals are 0 and 2, and the same values decide car
        /// or bike lists in LoadList.
        /// </summary>
        public void PortalSelected(string portalName)
        {
            if (portalName.Equals("car", StringComparison.OrdinalIgnoreCase))
            {
                m_placeAdvertRequest.PortalId = 0;
            }
            else if (portalName.Equals("bike", StringComparison.OrdinalIgnoreCase))
            {
                m_placeAdvertRequest.PortalId = 2;
            }
            m_placeAdvert.MakeDetails = "Select make";
            m_placeAdvert.ModelDetails = "Select model";
            m_placeAdvert.ModelGroupDetails = "";
            m_placeAdvertRequest.MakeID = 0;
            m_placeAdvertRequest.ModelID = 0;
            m_placeAdvertRequest.VariantID = 0;
            m_placeAdvert.ModelRowVisible = false;
            m_placeAdvert.ModelGroupRowVisible = false;
        }

        /// <summary>
        /// Models and variants depend on the make, so choosing a make clears both IDs, resets their
        /// placeholders and shows only the model row.
        /// </summary>
        public void SelectMake(string selectedMake, int makeId)
        {

            m_placeAdvert.MakeDetails = selectedMake;
            m_placeAdvert.ModelDetails = "Select model";
            m_placeAdvert.ModelVariantDetails = "Select variant (optional)";
            m_placeAdvert.ModelGroupDetails = "";
            m_placeAdvert.ModelRowVisible = true;
            m_placeAdvert.ModelGroupRowVisible = false;
            m_placeAdvert.ModelVariantRowVisible = false;
            m_placeAdvertRequest.ModelID = 0;
            m_placeAdvertRequest.VariantID = 0;
            m_placeAdvertRequest.MakeID = 0;
            m_placeAdvertRequest.MakeID = makeId;
        }
        public void DisableFieldsForEditAdvert()
        {
        }

        /// <summary>
        /// The variant ID is cleared because variants belong to a model, but the variant row's
        /// visibility and text are left as they were.
        /// </summary>
        public void SelectModel(string selectedModel, int modelId)
        {
            m_placeAdvert.ModelDetails = selectedModel;
            m_placeAdvert.ModelGroupDetails = "";
            m_placeAdvert.ModelRowVisible = true;
            m_placeAdvertRequest.VariantID = 0;
            m_placeAdvertRequest.ModelID = modelId;
        }

        /// <summary>
        /// Sets only the variant. Because SelectMake and SelectModel zero VariantID, this must be
        /// called after them, as SearchMMCode does.
        /// </summary>
        public void SelectModelVariant(string selectedVariant, int variantId)
        {
            m_placeAdvert.ModelVariantDetails = selectedVariant;
            m_placeAdvert.ModelRowVisible = true;
            m_placeAdvert.ModelVariantRowVisible = true;
            m_placeAdvertRequest.VariantID = variantId;
        }
        /// <summary>
        /// "Any", in any case, is stored as -1; any other text must parse as an integer. For
        /// example "2015" stores 2015, and non-numeric text makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public void SelectYear(string selectedYear)
        {
            m_placeAdvert.Year = selectedYear;
            if (selectedYear.Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                m_placeAdvertRequest.Year = -1;
            }
            else
            {
                m_placeAdvertRequest.Year = Convert.ToInt32(selectedYear);
            }
        }
        public void SelectPrice(string selectedPrice)
        {
            m_placeAdvert.Price = selectedPrice;
            m_placeAdvertRequest.Price = selectedPrice;
        }
        /// <summary>
        /// Stores both the colour ID, as text, and its display name in the request.
        /// </summary>
        public void SelectColour(string selectedColour, int colourId)
        {
            m_placeAdvert.ColourDetails = selectedColour;
            m_placeAdvertRequest.ColorID = colourId.ToString();
            m_placeAdvertRequest.Color = selectedColour;
        }
        /// <summary>
        /// A new region invalidates the city and suburb, so both IDs are zeroed. The city row is
        /// shown for choosing, and the suburb row stays hidden until a city with suburbs is picked.
        /// </summary>
        public void SelectRegion(string selectedRegion, int regionId)
        {
            m_placeAdvert.RegionDetails = selectedRegion;
            m_placeAdvert.CityDetails = "Select city";
            m_placeAdvert.CityRowVisible = true;
            m_placeAdvert.SuburbDetails = "Select suburb";
            m_placeAdvert.SuburbRowVisible = false;
            m_placeAdvertRequest.CityID = 0;
            m_placeAdvertRequest.SuburbID = 0;
            m_placeAdvertRequest.ProvinceID = regionId;

        }

        /// <summary>
        /// Stores the city first because GetSuburbsBasedOnCity reads CityID from the request. The
        /// suburb row is shown only when that city has at least one suburb. Otherwise it keeps its
        /// prior state, which after SelectRegion is hidden.
        /// </summary>
        public void SelectCity(string selectedCity, int cityId)
        {
            m_placeAdvert.CityDetails = selectedCity;
            m_placeAdvert.CityRowVisible = true;
            m_placeAdvertRequest.SuburbID = 0;
            m_placeAdvertRequest.CityID = cityId;
            var suburbList = GetSuburbsBasedOnCity();
            if (suburbList.Count != 0)
            {
                m_placeAdvert.SuburbDetails = "Select suburb";
                m_placeAdvert.SuburbRowVisible = true;
            }

        }

        /// <summary>
        /// The suburb is optional for validation, since AllRequiredFielsCompleted checks only
        /// ProvinceID and CityID.
        /// </summary>
        public void SelectSuburb(string selectedSuburb, int suburbId)
        {
            m_placeAdvert.SuburbDetails = selectedSuburb;
            m_placeAdvert.SuburbRowVisible = true;
            m_placeAdvertRequest.SuburbID = suburbId;

        }

        /// <summary>
        /// Any option other than "Own Price", compared ignoring case, hides the price field and
        /// clears the screen price. The option text is stored so that validation knows whether a
        /// price is required.
        /// </summary>
        public void PriceOptionRadioButtonChanged(string selectedPriceOption)
        {
            if (selectedPriceOption.Equals("Own Price", StringComparison.OrdinalIgnoreCase))
            {
                m_placeAdvert.PriceTilVisible = true;
            }
            else
            {
                m_placeAdvert.PriceTilVisible = false;
                m_placeAdvert.Price = "";
            }
            m_placeAdvertRequest.PriceOption = selectedPriceOption;
        }

        /// <summary>
        /// Returns the picker list for a name, ignoring case. For most names the first entry from
        /// RangeClass is dropped with RemoveAt(0); city and suburb lists come straight from their
        /// controllers. An unknown name returns an empty list. Make and model lists depend on
        /// PortalId, and models also on the current MakeID.
        /// </summary>
        public List<ListItem> LoadList(string listName)
        {
            List<ListItem> listItems = new List<ListItem>();
            switch (listName.ToLower())
            {
                case "year":
                    listItems = m_rangeClass.PopulateYearToList(-1);
                    listItems.RemoveAt(0);
                    break;

                case "make":
                    if (m_placeAdvertRequest.PortalId == 0)
                    {
                        listItems = m_rangeClass.PopulateCarMakeList();
                        listItems.RemoveAt(0);
                    }
                    else
                    {
                        listItems = m_rangeClass.PopulateBikeMakeList();
                        listItems.RemoveAt(0);
                    }
                    break;

                case "model":
                    if (m_placeAdvertRequest.PortalId == 0)
                    {
                        listItems = m_rangeClass.PopulateCarModelList(m_placeAdvertRequest.MakeID);
                        listItems.RemoveAt(0);
                    }
                    else
                    {
                        listItems = m_rangeClass.PopulateBikeModelList(m_placeAdvertRequest.MakeID);
                        listItems.RemoveAt(0);
                    }
                    break;

                case "colour":
                    listItems = m_rangeClass.PopulateColourList();
                    listItems.RemoveAt(0);
                    break;

                case "region":
                    listItems = m_rangeClass.PopulateRegionList();
                    listItems.RemoveAt(0);
                    break;

                case "city":
                    listItems = GetCitiesBasedOnRegion();
                    break;

                case "suburb":
                    listItems = GetSuburbsBasedOnCity();
                    break;
            }
            return listItems;

        }

        /// <summary>
        /// The first ID becomes the default image, so the list must hold at least one ID; an empty
        /// list throws ArgumentOutOfRangeException at imageIds[0].
        /// </summary>
        public void AssignImageIds(List<int> imageIds)
        {
            m_placeAdvertRequest.DefaultImage = imageIds[0];
            m_placeAdvertRequest.ImageIds = imageIds;
        }
        /// <summary>
        /// Checks fields in order and returns at the first failure. Mileage and description are
        /// always required. A price is required in edit mode or when the option is "Own Price".
        /// Edit mode stops there. Otherwise year, make and model must be non-zero, so a year of -1
        /// passes. A logged-in dealer stops next. Others need a seller name, an email accepted by
        /// Android's Patterns.EmailAddress, and a phone. Any dealer then stops, and the rest also
        /// need a region and city.
        /// </summary>
        public bool AllRequiredFielsCompleted(bool editRequest)
        {
            //if advert is made in edit mode some fields may not have a value
            if (string.IsNullOrWhiteSpace(m_placeAdvert.Mileage))
            {
                return false;
            }
            if(editRequest && string.IsNullOrWhiteSpace(m_placeAdvert.Price))
            {
                return false;
            }
            // This check uses ==, which is case-sensitive, unlike the ignore-case comparison in
            // PriceOptionRadioButtonChanged.
            if (m_placeAdvertRequest.PriceOption== "Own Price" && string.IsNullOrWhiteSpace(m_placeAdvert.Price))
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(m_placeAdvert.Description))
            {
                return false;
            }
            if (editRequest)
            { return true; }
            if (m_placeAdvertRequest.Year == 0)
            {
                return false;
            }
            if (m_placeAdvertRequest.MakeID == 0)
            {
                return false;
            }
            if (m_placeAdvertRequest.ModelID == 0)
            {
                return false;
            }
            // Dealers skip the contact and location checks, in line with Init hiding those rows
            // for them.
            if (m_currentUser != null && m_currentUser.IsLoggedIn && m_currentUser.IsDealer)
            {
                return true;
            }
            if (string.IsNullOrWhiteSpace(m_placeAdvert.SellerName))
            {
                return false;
            }
            var email = m_placeAdvert.Email;
            var emailMatcher = Android.Util.Patterns.EmailAddress.Matcher(email);
            if (!emailMatcher.Matches())
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(m_placeAdvert.Phone))
            {
                return false;
            }
            // Here only the dealer flag is checked, so a dealer who is not logged in passes once
            // contact details are filled in.
            if (m_currentUser != null && m_currentUser.IsDealer)
            {
                return true;
            }
            if (m_placeAdvertRequest.ProvinceID == 0)
            {
                return false;
            }
            if (m_placeAdvertRequest.CityID == 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Copies every screen text field into the request without regard to visibility. Unlike the
        /// two save paths below, it always takes ModelDetails from ModelGroupDetails and always
        /// copies the contact fields.
        /// </summary>
        public void SaveValuesFromScreen()
        {
            m_placeAdvertRequest.Mileage = m_placeAdvert.Mileage;
            m_placeAdvertRequest.Price = m_placeAdvert.Price;
            m_placeAdvertRequest.AdvertText = m_placeAdvert.Description;
            m_placeAdvertRequest.ModelDetails = m_placeAdvert.ModelGroupDetails;

            m_placeAdvertRequest.SellerName = m_placeAdvert.SellerName;
            m_placeAdvertRequest.Email = m_placeAdvert.Email;
            m_placeAdvertRequest.Phone = m_placeAdvert.Phone;
        }
        /// <summary>
        /// Builds the same request that PlaceAdvertBasedOnScreenValues would send, but only returns
        /// it as JSON through Newtonsoft.Json; nothing is sent and no user ID is looked up.
        /// </summary>
        public string CollectInformationToSaveAdvert()
        {
            m_placeAdvertRequest.Mileage = m_placeAdvert.Mileage;
            m_placeAdvertRequest.Price = m_placeAdvert.Price;
            m_placeAdvertRequest.AdvertText = m_placeAdvert.Description;
            //at this point modelid and variantid are set, the correct one must be populated based on which one was last selected.
            //there is a model and modelvariant. If there is a modelVariant visible, it means the modelgroup was populated
            //in the modelgroupdetails and not valid as a model id
            m_placeAdvertRequest.ModelDetails = null;
            if (!m_placeAdvert.ModelVariantRowVisible)
            {
                m_placeAdvertRequest.ModelDetails = m_placeAdvert.ModelGroupDetails;
            }
            // Hidden contact fields are not copied, so a dealer's request keeps the email Init
            // wrote and leaves seller name and phone as they were.
            if (m_placeAdvert.ContactInfoVisible)
            {
                m_placeAdvertRequest.SellerName = m_placeAdvert.SellerName;
                m_placeAdvertRequest.Email = m_placeAdvert.Email;
                m_placeAdvertRequest.Phone = m_placeAdvert.Phone;
            }
            m_placeAdvertRequest.IsActive = true;
            return JsonConvert.SerializeObject(m_placeAdvertRequest);
        }
        /// <summary>
        /// Copies screen values into the request, resolves the user ID, then sends the advert. For
        /// a logged-in user the ID comes from the stored email, and a failed lookup returns false
        /// before anything is sent. For a new email a local user record is saved as logged in, and
        /// UserID is left unset. After a successful send, only that new-user case triggers the
        /// new-user email.
        /// </summary>
        public bool PlaceAdvertBasedOnScreenValues()
        {
            m_placeAdvertRequest.Mileage = m_placeAdvert.Mileage;
            m_placeAdvertRequest.Price = m_placeAdvert.Price;
            m_placeAdvertRequest.AdvertText = m_placeAdvert.Description;
            //at this point modelid and variantid are set, the correct one must be populated based on which one was last selected.
            //there is a model and modelvariant. If there is a modelVariant visible, it means the modelgroup was populated
            //in the modelgroupdetails and not valid as a model id
            m_placeAdvertRequest.ModelDetails = null;
            if (!m_placeAdvert.ModelVariantRowVisible)
            {
                m_placeAdvertRequest.ModelDetails = m_placeAdvert.ModelGroupDetails;
            }
            if (m_placeAdvert.ContactInfoVisible)
            {
                m_placeAdvertRequest.SellerName = m_placeAdvert.SellerName;
                m_placeAdvertRequest.Email = m_placeAdvert.Email;
                m_placeAdvertRequest.Phone = m_placeAdvert.Phone;
            }
            bool accountCreated = false;
            //Get the user id here...
            m_placeAdvertRequest.IsActive = true;
            if (m_currentUser != null && m_currentUser.IsLoggedIn)
            {
                // The second argument to GetUserID is passed as 0 on every call in this class.
                var userController = new MembershipController();
                var dealerResponse = userController.GetUserID(m_currentUser.Email, 0);
                if (dealerResponse == null)
                {
                    return false;
                }
                m_placeAdvertRequest.UserID = dealerResponse.UserID;
            }
            else
            {
                MembershipController userController = new MembershipController();
                var dealerResponse = userController.GetUserID(m_placeAdvertRequest.Email, 0);
                if (dealerResponse == null)
                {
                    User newUser = new User();
                    newUser.Email = m_placeAdvertRequest.Email;
                    newUser.IsLoggedIn = true;
                    m_userController.UpdateUserTable(newUser);
                    accountCreated = true;
                    //This is the first time this user has come to us, so we need to send their password and tell them the account was created
                }
                else
                {
                    m_placeAdvertRequest.UserID = dealerResponse.UserID;
                }
            }
            // A new AdvertController replaces the one made in the constructor before each
            // placement.
            m_advertController = new AdvertController();
            bool placed = false;
            // placed is set before the new-user mail is sent. If PlaceAdvert itself throws, the
            // method returns false. If sending the mail throws after a successful placement, it
            // returns true.
            try
            {
                CreateAdvertResponse response = m_advertController.PlaceAdvert(m_placeAdvertRequest);
                placed = response.Success;
                if (response.Success && accountCreated)
                {
                    var passController = new Pelveren.Data.PasswordController();
                    var mailRequest = new PelveRen.Api.Models.Request.PasswordResetResponse();
                    mailRequest.Email = m_placeAdvertRequest.Email;
                    var mailSent = passController.SendNewUserMail(mailRequest);
                }
                return response.Success;
            }
            catch
            {
            }
            return placed;
        }

        /// <summary>
        /// Needs Init to have loaded a user and the user lookup to succeed, because
        /// m_currentUser.Email and dealerResponse.UserID are read without checks. The advert is
        /// updated through StockController with a single "status" field of "2".
        /// </summary>
        public void DeleteAdvert(DealerAdvert selectedAdvert)
        {

            var userController = new MembershipController();
            var dealerResponse = userController.GetUserID(m_currentUser.Email,0);
            StockSaveRequest stockSaveRequest = new StockSaveRequest();
            stockSaveRequest.AdvertID = selectedAdvert.AdvertID;
            stockSaveRequest.UserID = dealerResponse.UserID;
            stockSaveRequest.Fields = new Dictionary<string, string>();
            stockSaveRequest.Fields.Add("status","2");
            StockController stockController = new StockController();
            List<StockSaveRequest> stockSaveRequests = new List<StockSaveRequest>();
            stockSaveRequests.Add(stockSaveRequest);

            var result = stockController.SaveAdverts(stockSaveRequests);
        }


        /// <summary>
        /// Same lookup and preconditions as DeleteAdvert; the single "status" field is "1" when
        /// AdvertIsActive is true and "0" otherwise.
        /// </summary>
        public void ChangeAdvertStatus(DealerAdvert selectedAdvert, bool AdvertIsActive)
        {

            var userController = new MembershipController();
            var dealerResponse = userController.GetUserID(m_currentUser.Email, 0);
            StockSaveRequest stockSaveRequest = new StockSaveRequest();
            stockSaveRequest.AdvertID = selectedAdvert.AdvertID;
            stockSaveRequest.UserID = dealerResponse.UserID;
            stockSaveRequest.Fields = new Dictionary<string, string>();
            if (AdvertIsActive)
            {
                stockSaveRequest.Fields.Add("status", "1");
            }
            else
            {
                stockSaveRequest.Fields.Add("status", "0");
            }
            StockController stockController = new StockController();
            List<StockSaveRequest> stockSaveRequests = new List<StockSaveRequest>();
            stockSaveRequests.Add(stockSaveRequest);

            var result = stockController.SaveAdverts(stockSaveRequests);
        }

        /// <summary>
        /// Sends only price, mileage and text from the screen, plus the advert's existing image ID.
        /// Make, model, year and location changes on the screen are not included in this update.
        /// </summary>
        internal void EditAdvert(DealerAdvert selectedAdvert)
        {
            var userController = new MembershipController();
            var dealerResponse = userController.GetUserID(m_currentUser.Email, 0);
            StockSaveRequest stockSaveRequest = new StockSaveRequest();
            stockSaveRequest.AdvertID = selectedAdvert.AdvertID;
            stockSaveRequest.UserID = dealerResponse.UserID;
            stockSaveRequest.Fields = new Dictionary<string, string>();
            stockSaveRequest.Fields.Add("price", m_placeAdvert.Price);
            stockSaveRequest.Fields.Add("mileage", m_placeAdvert.Mileage);
            stockSaveRequest.Fields.Add("text", m_placeAdvert.Description);
            stockSaveRequest.Fields.Add("advertimageid", selectedAdvert.AdvertImageID.ToString());

            StockController stockController = new StockController();
            List<StockSaveRequest> stockSaveRequests = new List<StockSaveRequest>();
            stockSaveRequests.Add(stockSaveRequest);

            var result = stockController.SaveAdverts(stockSaveRequests);
        }

        /// <summary>
        /// Asks for up to 100 variants matching the current portal, make, model and year. It
        /// returns true only when the response exists and holds at least one variant.
        /// </summary>
        internal bool VariantsAvailable()
        {
            ModelVariantController modelVariantController = new ModelVariantController();
            ModelVariantAggregationRequest modelVariantAggregationRequest = new ModelVariantAggregationRequest();
            modelVariantAggregationRequest.CategoryID = m_placeAdvertRequest.PortalId;
            modelVariantAggregationRequest.MakeID = m_placeAdvertRequest.MakeID;
            modelVariantAggregationRequest.ModelID = m_placeAdvertRequest.ModelID;
            modelVariantAggregationRequest.Year = m_placeAdvertRequest.Year;
            modelVariantAggregationRequest.Take = 100;
            ModelVariantAggregationResponse modelVariantAggregationResponse = modelVariantController.GetModelVariantsAggregated(modelVariantAggregationRequest);
            if (modelVariantAggregationResponse == null) 
            {
                return false;
            }
            if (modelVariantAggregationResponse.Variants.Count == 0)
            {
                return false;
            }
            else
            {
                return true;             
            }
            
        }

        /// <summary>
        /// Runs the same query, filtered by selectedFilters as text, and sets filter-view
        /// visibility from the returned aggregations. A view with a user selection stays visible so
        /// the choice can still be changed. Without one, fuel type hides when there are fewer than
        /// 2 buckets. Transmission hides for any count other than 2, so 1 or 3 hide it. Body type
        /// hides at exactly 1. With 0 body-type buckets it hides even when a value is selected.
        /// </summary>
        internal ModelVariantAggregationResponse GetModelVariantsAggregate(string selectedFilters)
        {
            ModelVariantController modelVariantController = new ModelVariantController();
            ModelVariantAggregationRequest modelVariantAggregationRequest = new ModelVariantAggregationRequest();
            modelVariantAggregationRequest.CategoryID = m_placeAdvertRequest.PortalId;
            modelVariantAggregationRequest.MakeID = m_placeAdvertRequest.MakeID;
            modelVariantAggregationRequest.ModelID = m_placeAdvertRequest.ModelID;
            modelVariantAggregationRequest.Year = m_placeAdvertRequest.Year;
            modelVariantAggregationRequest.Take = 100;
            modelVariantAggregationRequest.Text = selectedFilters;
            ModelVariantAggregationResponse modelVariantAggregationResponse = modelVariantController.GetModelVariantsAggregated(modelVariantAggregationRequest);
            AggregationResponse searchAggregation = modelVariantAggregationResponse.Aggregations.Find(x => x.Name == "fuelType");
            if (searchAggregation.Aggregates.Count < 2 && string.IsNullOrEmpty(m_placeAdvert.ModelVariantSelectedFuelType))
            {
                m_placeAdvert.ModelVariantFuelTypeViewVisible = false;
            }
            else
            {
                m_placeAdvert.ModelVariantFuelTypeViewVisible = true;
            }
            searchAggregation = modelVariantAggregationResponse.Aggregations.Find(x => x.Name == "gearshift");
            if (searchAggregation.Aggregates.Count!=2 && string.IsNullOrEmpty(m_placeAdvert.ModelVariantSelectedTransmission))
            {
                m_placeAdvert.ModelVariantTransmissionViewVisible= false;
            }
            else
            {
                m_placeAdvert.ModelVariantTransmissionViewVisible = true;
            }
            searchAggregation = modelVariantAggregationResponse.Aggregations.Find(x => x.Name == "shape");
            if ((searchAggregation.Aggregates.Count==1 &&string.IsNullOrEmpty(m_placeAdvert.ModelVariantSelectedBodyType))
               || searchAggregation.Aggregates.Count==0) //sometimes you get a 0 and trying to substript the list causes it to crash.
            {
                m_placeAdvert.ModelVariantBodyTypeViewVisible = false;
            }
            else
            {
                m_placeAdvert.ModelVariantBodyTypeViewVisible = true;
            }
            return modelVariantAggregationResponse;
        }

        /// <summary>
        /// Converts the cities of the region in ProvinceID into list items sorted by name using
        /// string.Compare. A null from the controller is returned as null, not as an empty list.
        /// </summary>
        internal List<ListItem> GetCitiesBasedOnRegion()
        {
            int regionID = m_placeAdvertRequest.ProvinceID;
            var cityController = new CityController();
            List<CityResponse> allCitiesList = cityController.GetCitiesByRegionId(regionID);
            if (allCitiesList == null)
            { return null; }
            List<ListItem> listItems = new List<ListItem>(); ;
            foreach (CityResponse city in allCitiesList)
            {
                ListItem item = new ListItem();
                item.i = city.CityID;
                item.n = city.Name;
                listItems.Add(item);
            }
            listItems.Sort(delegate (ListItem x, ListItem y)
            {
                return string.Compare(x.n, y.n);
            });
           
            return listItems;
        }

        /// <summary>
        /// Converts the suburbs of the city in CityID into list items, kept in the order the
        /// controller returns them.
        /// </summary>
        internal List<ListItem> GetSuburbsBasedOnCity()
        {
            int cityID = m_placeAdvertRequest.CityID;
            var surburbController = new SuburbController();
            List<SuburbResponse> allSuburbsList = surburbController.GetSuburbsByCityId(cityID);
            List<ListItem> listItems = new List<ListItem>();
            foreach (SuburbResponse suburb in allSuburbsList)
            {
                ListItem item = new ListItem();
                item.i = suburb.SuburbID;
                item.n = suburb.Name;
                listItems.Add(item);
            }
            return listItems;
        }

        /// <summary>
        /// Looks up a vehicle by MM code. On a hit with a non-zero make it locks make, model and
        /// variant editing and replays the advert through the DealerAdvert overload, which also
        /// hides contact info. The variant is selected last because that replay's SelectMake and
        /// SelectModel zero VariantID. It returns false when nothing is found or the make is 0.
        /// </summary>
        internal bool SearchMMCode(string mmCode)
        {
            ModelVariantController modelVariantController = new ModelVariantController();
            AdvertIDRequest advertIDRequest = new AdvertIDRequest();
            advertIDRequest.MMCode = mmCode;
            DealerAdvert dealerAdvert = modelVariantController.GetModelVariantsFromMMCode(advertIDRequest);
            if (dealerAdvert==null)
            {
                return false;
            }
            if (dealerAdvert.MakeID!=0)
            {
                m_placeAdvert.MakeDetailsEditable = false;
                m_placeAdvert.ModelDetailsEditable = false;
                m_placeAdvert.ModelVariantDetailsEditable= false;
                PopulateFieldsWithPreviousInfo(dealerAdvert);
                SelectModelVariant(dealerAdvert.ModelVariant, dealerAdvert.ModelVariantID);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Undoes SearchMMCode's vehicle state: the make, model and variant placeholders, row
        /// visibility and IDs are reset, and editing is re-enabled. Year, colour, location and
        /// other replayed fields are left as they are.
        /// </summary>
        internal void ClearMMCodeResults()
        {
            m_placeAdvert.MakeDetails = "Select make";
            m_placeAdvert.ModelDetails = "Select model";
            m_placeAdvert.ModelVariantDetails = "Select variant (optional)";
            m_placeAdvert.ModelGroupDetails = "";
            m_placeAdvert.ModelRowVisible = false;
            m_placeAdvert.ModelGroupRowVisible = false;
            m_placeAdvert.ModelVariantRowVisible = false;
            m_placeAdvertRequest.MakeID = 0;
            m_placeAdvertRequest.ModelID = 0;
            m_placeAdvertRequest.VariantID = 0;
            m_placeAdvertRequest.MakeID = 0;
            m_placeAdvert.MakeDetailsEditable = true;
            m_placeAdvert.ModelDetailsEditable = true;
            m_placeAdvert.ModelVariantDetailsEditable = true;
        }
    }
}
