/*
 * Prepares the local database at startup and makes two server calls used around it. CreateDatabase
 * always creates the user, notification, last-updated and submitted-lead tables. It then rebuilds
 * the car, bike, model variant group, colour, body, fuel, region and city tables from
 * classification data, unless the stored refresh date is under 14 days old. The refresh date is
 * kept in LastUpdated entries, and ClearLastUpdated removes them so that the next CreateDatabase
 * fetches again. CheckForUpdate and the aggregate call talk to the server directly and keep no
 * state here.
 */
using Android.Content.PM;
using PelveRen.Data;
using beldaza.DataAccess;
using beldaza.DataAccess.Controllers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using static Android.Provider.Settings;

namespace beldaza.Presenters
{
    public class SplashPresenter
    {
        /// <summary>
        /// Holds the latest classification fetch; it is set once for the car data and set again for
        /// the bike data.
        /// </summary>
        private Classification m_classification;
        private ClassificationController m_classificationController;
        private CarMakeController m_carMakeController;
        private CarModelController m_carModelController;
        private BikeMakeController m_bikeMakeController;
        private BikeModelController m_bikeModelController;
        private ModelVariantGroupController m_modelVariantGroupController;
        private ColorController m_colorController;
        private BodyTypeController m_bodyTypeController;
        private FuelTypeController m_fuelTypeController;
        private RegionController m_regionController;
        private DBCityController m_cityController;
        private LastUpdatedController m_LastUpdatedController;
        private DBUserController m_userController;
        private NotificationController m_notificationController;
        private SubmittedLeadController m_submittedLeadController;

        public SplashPresenter()
        {
            m_carMakeController = new CarMakeController();
            m_carModelController = new CarModelController();
            m_bikeMakeController = new BikeMakeController();
            m_bikeModelController = new BikeModelController();
            m_modelVariantGroupController = new ModelVariantGroupController();
            m_colorController = new ColorController();
            m_bodyTypeController = new BodyTypeController();
            m_fuelTypeController = new FuelTypeController();
            m_regionController = new RegionController();
            m_cityController = new DBCityController();
            m_LastUpdatedController = new LastUpdatedController();
            m_userController = new DBUserController();
            m_notificationController = new NotificationController();
            m_classificationController = new ClassificationController();
            m_submittedLeadController = new SubmittedLeadController();
        }

        public void CreateDatabase()
        {
            // These four tables are created on every call, and DropTables never drops them, so
            // user data survives a refresh.
            m_userController.Create();
            m_notificationController.Create();
            m_LastUpdatedController.Create();
            m_submittedLeadController.Create();
            LastUpdated lastUpdated = m_LastUpdatedController.RetrieveLastUpdatedData();
            if (lastUpdated != null)
            {
                // Age of the last fetch in days. At 10.5 days the method returns early; at 15 days
                // it clears the date and drops the classification tables before fetching again.
                double totalDaysSinceLastRetrieved = (DateTime.Now - lastUpdated.date).TotalDays;
                if (totalDaysSinceLastRetrieved < 14)
                {
                    return;
                }
                else
                {
                    m_LastUpdatedController.DeleteAllEntries();
                    DropTables();
                }
            }
            // Reached on first run, where no date is stored and nothing is dropped, or after the
            // tables were dropped for being 14 or more days old. This first fetch feeds the car
            // tables and the shared tables.
            m_classification = m_classificationController.GetAllClassifications("make,model,color,region,fuelType,bodyType,subgroup,city");
            m_carMakeController.CreateAndPopulateCarMakesTable(m_classification);
            m_carModelController.CreateAndPopulateCarModelsTable(m_classification);
            m_modelVariantGroupController.CreateAndPopulateModelVariantGroupTable(m_classification);
            m_colorController.CreateAndPopulateColorsTable(m_classification);
            m_bodyTypeController.CreateAndPopulateBodyTypesTable(m_classification);
            m_fuelTypeController.CreateAndPopulateFuelTypeTable(m_classification);
            m_regionController.CreateAndPopulateRegionsTable(m_classification);
            m_cityController.CreateAndPopulateCityTable(m_classification);

            // The second fetch passes "2" and asks only for make and model. It feeds just the bike
            // tables, which StockPresenter reads for portal 2 adverts.
            m_classification = m_classificationController.GetAllClassifications("make,model","2");
            m_bikeMakeController.CreateAndPopulateBikeMakesTable(m_classification);
            m_bikeModelController.CreateAndPopulateBikeModelsTable(m_classification);

            // The new date is stored only after every table has been filled, so an exception
            // thrown midway leaves no date and the next call fetches again.
            lastUpdated = new LastUpdated();
            lastUpdated.date = DateTime.Now;
            m_LastUpdatedController.Insert(lastUpdated);
        }

        /// <summary>
        /// With no entry left, the next CreateDatabase treats the data as never fetched and fills
        /// the tables again without calling DropTables.
        /// </summary>
        internal void ClearLastUpdated()
        {
            m_LastUpdatedController.DeleteAllEntries();

        }

        public UpdateObject CheckForUpdate(string packageName, string versionName, int buildNumber)
        {
            string appGuid = "APP_GUID_PLACEHOLDER";

            string url = string.Format("https://api.example/api/AppVersion/LatestVersion?appGUID={0}&appPackageName={1}&appVersionName={2}&appBuildNumber={3}", appGuid, packageName, versionName, buildNumber);

            using WebClientWithTimeout client = new WebClientWithTimeout();
            string jsonResult = null;
            UpdateObject update = new UpdateObject();
            try
            {
                jsonResult = client.DownloadString(url);
                update = JsonConvert.DeserializeObject<UpdateObject>(jsonResult);
            }
            catch
            {
                update.forceUpdate = false;
            }
            return update;
        }

        /// <summary>
        /// Drops only the ten classification tables that CreateDatabase fills.
        /// </summary>
        public void DropTables()
        {
            m_carMakeController.DropTable();
            m_carModelController.DropTable();
            m_bikeMakeController.DropTable();
            m_bikeModelController.DropTable();
            m_modelVariantGroupController.DropTable();
            m_colorController.DropTable();
            m_regionController.DropTable();
            m_bodyTypeController.DropTable();
            m_fuelTypeController.DropTable();
            m_cityController.DropTable();

        }

        /// <summary>
        /// Sends one unfiltered aggregation request with Take set to 1000 and a Make aggregation
        /// sorted descending on value. The returned result is discarded here, so only the call
        /// itself has an effect.
        /// </summary>
        public void IntitialAggregateCallToSpeedUpSearchScreen()
        {
            AdvertController advertController = new AdvertController();
            global::PelveRen.Api.Models.Request.AdvertAggregationRequest advertAggregationRequest = new global::PelveRen.Api.Models.Request.AdvertAggregationRequest();
            List<global::PelveRen.Api.Models.Request.AggregationsRequest> aggregationRequest = new List<global::PelveRen.Api.Models.Request.AggregationsRequest>();
            advertAggregationRequest.Take = 1000;
            aggregationRequest.Add(new global::PelveRen.Api.Models.Request.AggregationsRequest()
            {
                Name = "Make",
                Field = "Make.raw",
                Direction = "descending",
                SortOnValue = true
            });
            global::PelveRen.Api.Models.Request.SearchFilterRequest searchRequest = new global::PelveRen.Api.Models.Request.SearchFilterRequest();
            advertAggregationRequest.AggreationsRequired = aggregationRequest;
            advertAggregationRequest.Request = searchRequest;
            advertController.GetAggregations(advertAggregationRequest);
            return;
        }
    }
}
