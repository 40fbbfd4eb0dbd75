/*
 * Manages a dealer's stock list, which mixes server adverts with adverts saved only on the device.
 * A CreateDate of DateTime.MinValue marks a local advert throughout this class.
 * AddSavedAdvertsToList never sets CreateDate when it builds those adverts, and their AdvertID is
 * the local row id. Refreshes and status changes go only to the server, while deletion is split
 * between the local saved-advert store and one batched server save. The list helpers return new
 * lists and leave their input unchanged.
 */
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using PelveRen.Data;
using beldaza.PelveRen.Api.Models.Request;
using beldaza.PelveRen.Api.Models.Response;
using beldaza.DataAccess.Controllers;
using beldaza.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace beldaza.Presenters
{
    public class StockPresenter
    {
        public IStock m_stock;

        /// <summary>
        /// Used for single-advert refreshes; the delete and status-change methods create their own
        /// StockController.
        /// </summary>
        private StockController m_stockController;

        public StockPresenter(IStock stock)
        {
            m_stock = stock;
            m_stockController = new StockController();
        }

        /// <summary>
        /// Keeps only adverts that can be refreshed. Local adverts and any advert modified less
        /// than one day ago are dropped, so one modified 6 hours ago is removed and one modified 3
        /// days ago is kept. The method works on a copy, so the caller's list is unchanged.
        /// </summary>
        public List<DealerAdvert> ListOfAdsToRefresh(List<DealerAdvert> SelectedAdverts)
        {
            List<DealerAdvert> newList = new List<DealerAdvert>(SelectedAdverts);

            DateTime currentDate = DateTime.Now;
            foreach (DealerAdvert adForDeletion in SelectedAdverts)
            {
                if ((currentDate - adForDeletion.ModifiedDate).TotalDays < 1 || adForDeletion.CreateDate == DateTime.MinValue)
                {
                    newList.Remove(adForDeletion);
                }
            }
            return newList;
        }

        public int RefreshSelectedAdverts(List<DealerAdvert> SelectedAdverts)
        {
            int amountRefreshed = 0;

            // Makes one server call per advert and counts the calls that return true, so 3 adverts
            // with one failure give 2.
            foreach (DealerAdvert advert in SelectedAdverts)
            {
                bool refreshed = m_stockController.RefreshAdvert(advert.AdvertID);
                if (refreshed)
                {
                    amountRefreshed++; 
                }   
            }
            return amountRefreshed;
        }

        public int DeleteSelectedAdverts(List<DealerAdvert> SelectedAdverts)
        {
            DBUserController dbController = new DBUserController();
            DataAccess.User currentUser = dbController.RetrieveUserTable();

            MembershipController membershipController = new MembershipController();

            // The server user ID is looked up once, and each server request below carries it.
            DealerMembershipResponse dealerMembershipResponse = membershipController.GetUserID(currentUser.Email, 0);

            StockController stockController = new StockController();
            List<StockSaveRequest> listOfAdvert = new List<StockSaveRequest>();
            int LocalDeletedAdverts = 0;
            foreach (DealerAdvert advert in SelectedAdverts)
            {


                // Local adverts are deleted from the device store by their row id and counted
                // straight away, without a server call.
                if (advert.CreateDate == DateTime.MinValue)
                {
                    SavedAdvertController savedAdvertController = new SavedAdvertController();
                    savedAdvertController.DeleteSavedAdvert(advert.AdvertID);
                    LocalDeletedAdverts += 1;
                }
                else
                {
                    StockSaveRequest tempAdvert = new StockSaveRequest();
                    tempAdvert.AdvertID = advert.AdvertID;
                    tempAdvert.UserID = dealerMembershipResponse.UserID;
                    tempAdvert.Fields = new Dictionary<string, string>();
                    // Server adverts are batched with the status field set to "2" and sent
                    // together after the loop.
                    tempAdvert.Fields.Add("status", "2");

                    listOfAdvert.Add(tempAdvert);
                }


            }

            // SaveAdverts is called even when every selected advert was local and the batch is
            // empty. The result is the server's Deletes count plus the local deletions, so 3
            // server deletes and 2 local ones give 5.
            SaveStockResponse deleteResponse = stockController.SaveAdverts(listOfAdvert);
            return (deleteResponse.Deletes.Count + LocalDeletedAdverts);
        }

        /// <summary>
        /// Status "1" makes an advert active and "0" inactive. Local adverts are left out, because
        /// their AdvertID is a local row id; the response is not checked.
        /// </summary>
        public void ChangeAdvertStatus(List<DealerAdvert> selectedAdverts, bool changeToActive)
        {
            DBUserController dbController = new DBUserController();
            DataAccess.User currentUser = dbController.RetrieveUserTable();

            MembershipController membershipController = new MembershipController();

            // Fetched once, and every request in the batch carries this user ID.
            DealerMembershipResponse dealerMembershipResponse = membershipController.GetUserID(currentUser.Email, 0);

            List<StockSaveRequest> advertStatusChange = new List<StockSaveRequest>();
            foreach (DealerAdvert advert in selectedAdverts)
            {
                if (advert.CreateDate == DateTime.MinValue)
                {
                    continue;
                }
                StockSaveRequest tempAdvert = new StockSaveRequest();
                tempAdvert.AdvertID = advert.AdvertID;
                tempAdvert.UserID = dealerMembershipResponse.UserID;
                tempAdvert.Fields = new Dictionary<string, string>();
                if (changeToActive)
                {
                    tempAdvert.Fields.Add("status", "1");
                }
                else
                {
                    tempAdvert.Fields.Add("status", "0");
                }

                advertStatusChange.Add(tempAdvert);
            }

            StockController stockController = new StockController();
            SaveStockResponse advertStatusReponse = stockController.SaveAdverts(advertStatusChange);
        }

        /// <summary>
        /// Returns a copy that holds only server adverts; the input list is not changed.
        /// </summary>
        internal List<DealerAdvert> RemoveSavedAdvertsFromList(List<DealerAdvert> dealerAdverts)
        {
            List<DealerAdvert> newList = new List<DealerAdvert>(dealerAdverts);

            foreach (DealerAdvert savedAdvert in dealerAdverts)
            {
                if (savedAdvert.CreateDate == DateTime.MinValue)
                {
                    newList.Remove(savedAdvert);
                }
            }
            return newList;
        }

        public List<DealerAdvert> AddSavedAdvertsToList(List<DealerAdvert> advertsForList)
        {
            List<DealerAdvert> newList = new List<DealerAdvert>(advertsForList);
            SavedAdvertController savedAdvertController = new SavedAdvertController();
            // Each saved advert stores its full placement request as JSON, and this method
            // rebuilds it into a DealerAdvert for display.
            List<beldaza.DataAccess.SavedAdvert> arrayOfSavedAdverts = savedAdvertController.GetAllSavedAdverts();
            
            // A null or empty saved list returns a plain copy of the input.
            if(arrayOfSavedAdverts != null && arrayOfSavedAdverts.Count != 0)
            {
                foreach(beldaza.DataAccess.SavedAdvert advert in arrayOfSavedAdverts)
                {
                    global::PelveRen.Api.Models.Request.PlaceAdvertRequest placedAdvert = JsonConvert.DeserializeObject<global::PelveRen.Api.Models.Request.PlaceAdvertRequest>(advert.SerializedAdvertInfotmation);

                    global::PelveRen.Api.Models.Response.DealerAdvert tempAdvert = new DealerAdvert();
                    
                    // Portal 0 looks up make and model names in the car tables and portal 2 in the
                    // bike tables. Any other portal leaves both unset.
                    if (placedAdvert.PortalId == 0)
                    {
                        CarMakeController carMakeController = new CarMakeController();
                        CarModelController carModelController = new CarModelController();
                        tempAdvert.Make = carMakeController.GetMakeNameBasedOnId(placedAdvert.MakeID);
                        tempAdvert.Model = carModelController.GetModelNameBasedOnId(placedAdvert.ModelID);

                    }
                    else if (placedAdvert.PortalId == 2)
                    {
                        BikeMakeController bikeMakeController = new BikeMakeController();
                        BikeModelController bikeModelController = new BikeModelController();
                        tempAdvert.Make = bikeMakeController.GetMakeNameBasedOnId(placedAdvert.MakeID);
                        tempAdvert.Model = bikeModelController.GetModelNameBasedOnId(placedAdvert.ModelID);
                    }

                    // AdvertID takes the local row id, which DeleteSelectedAdverts later passes
                    // back to the saved-advert store; CreateDate is left unset.
                    tempAdvert.AdvertID = advert.Id;
                    tempAdvert.Year = placedAdvert.Year.ToString();
                    tempAdvert.Color = placedAdvert.Color;
                    decimal convertedPrice = 0;
                    // A null or empty price becomes 0, and any other text is parsed with
                    // Convert.ToDecimal.
                    if (!String.IsNullOrEmpty(placedAdvert.Price))
                    {
                        convertedPrice = Convert.ToDecimal(placedAdvert.Price);
                    }
                    tempAdvert.Price = convertedPrice;
                    tempAdvert.Mileage = Convert.ToInt32(placedAdvert.Mileage);
                    // Each saved advert is inserted at the front, so saved adverts come before
                    // server adverts and in reverse stored order: saved A then B gives B, A, then
                    // the server list.
                    newList.Insert(0, tempAdvert);
                }
            }

            return newList;
        }
    }
}
