using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.Collections.Generic;
using PelveRen.Api.Models.Response;
using dradato.Screens;
using Android.Support.V7.Widget;

namespace dradato.Adapters
{
    /// <summary>
    /// Adapter for the saved search alert list. Each row shows the non-default filters of one
    /// subscription, with edit and delete icons that call back into the owning AlertScreen by list
    /// position.
    /// </summary>
    public class AlertScreenAdapter : BaseAdapter<SubscriptionResponse>
    {
        #region MemberVariables
        List<SubscriptionResponse> m_listItems;
        Activity m_context;
        AlertScreen m_alertScreen;
        #endregion

        #region Constructor
        /*********************************************************
         * Function Name : AlertScreenAdapter
         * Parameters : context (Activity) - Current Activity
         *              listItems (List<> of SubscriptionRespone) - List containing all available subscriptions
         *              alertScreen (AlertScreen) - Alert screen that utilizes this adapter
         * Description : Constructor for the alert screen adapter 
         * *******************************************************/
        public AlertScreenAdapter(Activity context, List<SubscriptionResponse> listItems, AlertScreen alertScreen)
        {
            m_context = context;
            // The list is held by reference, so changes the screen makes to it show up on the next
            // GetView; the screen must call NotifyDataSetChanged after such changes.
            m_listItems = listItems;
            m_alertScreen = alertScreen;
        }
        #endregion

        #region IndexerOverrides/Getters
        /*********************************************************
         * Function Name : this[int position]
         * Parameters : position (int) - Desired item in the list
         * Description : Indexer override 
         * Return : Specified SubscriptionResponse object at the provided index
         * *******************************************************/
        public override SubscriptionResponse this[int position]
        {
            get
            {
                return m_listItems[position];
            }
        }

        /*********************************************************
         * Function Name : Count
         * Description : Getter for count of items in the adapter
         * Return : integer with the amount of SubscriptionResponse objects contained
         * *******************************************************/
        public override int Count
        {
            get
            {
                return m_listItems.Count;
            }
        }
        #endregion

        #region FunctionOverrides
        /*********************************************************
         * Function Name : GetItemId(int position)
         * Parameters : position (int) - Desired item index
         * Description : Returns the id of the item at the given index
         * Return : position (int) - Id at provided position
         * *******************************************************/
        public override long GetItemId(int position)
        {
            // Ids are row positions, not subscription ids, so an id goes stale once a row above it
            // is removed.
            return position;
        }

        /*********************************************************
         * Function Name : GetView(int position, View convertView, ViewGroup parent)
         * Parameters : position (int) - Item position
         *              convertView (View) - Child elements
         *              parent (ViewGroup) - All child elements
         * Description : Populates the adapter with dynamically created subscription list items
         * Return : View - View with all child elements
         * *******************************************************/
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            //Get the subscription at the current index
            var item = m_listItems[position];

            #region Get Data Columns
            //Get all item elements
            int portalId = item.PortalID;
            string make = item.Make;
            string model = item.Model;
            string modelVariantGroup = item.ModelVariantGroup;
            int priceFrom = item.PriceFrom;
            int priceTo = item.PriceTo;
            // Mileage and price use 0 as "no lower bound" and int.MaxValue as "no upper bound",
            // while years use -1 for both ends. The checks below rely on these sentinels.
            int mileageFrom = item.MinMileage;
            int mileageTo = item.MaxMileage;
            int yearFrom = item.YearFrom;
            int yearTo = item.YearTo;
            string bodyType = item.BodyType;
            string colors = item.Color;
            string fuel = item.FuelType;
            string transmission = item.Transmission;
            string driveTrain = item.DriveTrain;
            int frequencyId = item.FrequencyID;
            string region = item.Region;
            // This flag stays true only when no filter was shown. Each filter
            // branch below sets it to false, and when it is still true the row falls back to "All
            // Cars" or "All Bikes".
            bool noFilterShown = true; //Flag as to whether the provided subscription object contains details or should just display common advert details
            #endregion

            var view = convertView;

            #region Generate Adapter View
            //Create the view layout and change the colors of the edit and delete buttons appropriately
            view = m_context.LayoutInflater.Inflate(Resource.Layout.AlertListItem, null);

            ImageView imgEdit = view.FindViewById<ImageView>(Resource.Id.alertScreenEditIcon);
            ImageView imgDelete = view.FindViewById<ImageView>(Resource.Id.alertScreenDeleteIcon);
            imgEdit.SetColorFilter(AndroidUtilities.GetColor(m_context, Resource.Color.blue), PorterDuff.Mode.SrcIn);
            imgDelete.SetColorFilter(AndroidUtilities.GetColor(m_context, Resource.Color.blue), PorterDuff.Mode.SrcIn);

            #region Click Events
            //Edit subscription event
            imgEdit.Click += delegate
            {
                // The position is captured when the row is built. It points to the right
                // subscription only while the list keeps the same order as at that time.
                m_alertScreen.EditAlert(position);
            };

            //Delete subscription event
            imgDelete.Click += delegate
            {
                m_alertScreen.CreateDeleteDialog(position);
            };
            #endregion

            //Change the colors of the buttons again as there may have been a delay if the user opened the dialog previously
            imgEdit = view.FindViewById<ImageView>(Resource.Id.alertScreenEditIcon);
            imgDelete = view.FindViewById<ImageView>(Resource.Id.alertScreenDeleteIcon);
            imgEdit.SetColorFilter(AndroidUtilities.GetColor(m_context, Resource.Color.blue), PorterDuff.Mode.SrcIn);
            imgDelete.SetColorFilter(AndroidUtilities.GetColor(m_context, Resource.Color.blue), PorterDuff.Mode.SrcIn);

            //Change the image based upon the portal id 
            if (portalId == 0)
            {
                // Only portal ids 0 and 2 are mapped. For any other id the image keeps whatever
                // the layout defines, and no "All ..." fallback text is shown.
                view.FindViewById<AppCompatImageView>(Resource.Id.alertsPortalImg).SetImageResource(Resource.Drawable.alert_car_search_icon);
            }
            else if (portalId == 2)
            {
                view.FindViewById<AppCompatImageView>(Resource.Id.alertsPortalImg).SetImageResource(Resource.Drawable.alert_bike_icon);
            }

            //Display the make and model if not empty or null
            if (make != "" && make != null)
            {
                view.FindViewById<TextView>(Resource.Id.alertsMakeModel).Text = make + " " + model + " " + modelVariantGroup;
                view.FindViewById<TextView>(Resource.Id.alertsMakeModel).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }

            // With both years at -1 no year text is shown. For example, yearFrom 2010 with yearTo
            // -1 shows ">2010".
            if (yearFrom != -1 && yearTo != -1)
            {
                view.FindViewById<TextView>(Resource.Id.alertsYearRange).Text = yearFrom + " - " + yearTo;
                view.FindViewById<TextView>(Resource.Id.alertsYearRange).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }
            else if (yearFrom != -1 && yearTo == -1)
            {
                view.FindViewById<TextView>(Resource.Id.alertsYearRange).Text = ">" + yearFrom;
                view.FindViewById<TextView>(Resource.Id.alertsYearRange).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }
            else if (yearFrom == -1 && yearTo != -1)
            {
                view.FindViewById<TextView>(Resource.Id.alertsYearRange).Text = "<" + yearTo;
                view.FindViewById<TextView>(Resource.Id.alertsYearRange).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }

            // With mileageFrom 0 and mileageTo int.MaxValue no mileage is shown. For example, 0
            // and 150000 shows "<150000 km".
            if (mileageFrom != 0 && mileageTo != int.MaxValue)
            {
                view.FindViewById<TextView>(Resource.Id.alertsMileage).Text = mileageFrom + " km - " + mileageTo + " km";
                view.FindViewById<TextView>(Resource.Id.alertsMileage).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }
            else if (mileageFrom != 0 && mileageTo == int.MaxValue)
            {
                view.FindViewById<TextView>(Resource.Id.alertsMileage).Text = ">" + mileageFrom + " km";
                view.FindViewById<TextView>(Resource.Id.alertsMileage).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }
            else if (mileageFrom == 0 && mileageTo != int.MaxValue)
            {
                view.FindViewById<TextView>(Resource.Id.alertsMileage).Text = "<" + mileageTo + " km";
                view.FindViewById<TextView>(Resource.Id.alertsMileage).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }

            //Price range
            if (priceFrom != 0 && priceTo != int.MaxValue)
            {
                view.FindViewById<TextView>(Resource.Id.alertPriceRange).Text = "R " + priceFrom + " - R " + priceTo;
                view.FindViewById<TextView>(Resource.Id.alertPriceRange).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }
            else if (priceFrom != 0 && priceTo == int.MaxValue)
            {
                view.FindViewById<TextView>(Resource.Id.alertPriceRange).Text = "R " + priceFrom + " and up ";
                view.FindViewById<TextView>(Resource.Id.alertPriceRange).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }
            else if (priceFrom == 0 && priceTo != int.MaxValue)
            {
                view.FindViewById<TextView>(Resource.Id.alertPriceRange).Text = " under R " + priceTo;
                view.FindViewById<TextView>(Resource.Id.alertPriceRange).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }

            //Other filters
            if (!string.IsNullOrEmpty(bodyType))
            {
                view.FindViewById<TextView>(Resource.Id.alertsBodyType).Text = bodyType;
                view.FindViewById<TextView>(Resource.Id.alertsBodyType).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }
            if (!string.IsNullOrEmpty(colors))
            {
                view.FindViewById<TextView>(Resource.Id.alertsColor).Text = colors;
                view.FindViewById<TextView>(Resource.Id.alertsColor).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }
            if (!string.IsNullOrEmpty(fuel))
            {
                view.FindViewById<TextView>(Resource.Id.alertsFuel).Text = fuel;
                view.FindViewById<TextView>(Resource.Id.alertsFuel).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }
            if (!string.IsNullOrEmpty(transmission))
            {
                view.FindViewById<TextView>(Resource.Id.alertsTransmission).Text = transmission;
                view.FindViewById<TextView>(Resource.Id.alertsTransmission).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }
            if (!string.IsNullOrEmpty(driveTrain))
            {
                view.FindViewById<TextView>(Resource.Id.alertsDriveTrain).Text = driveTrain;
                view.FindViewById<TextView>(Resource.Id.alertsDriveTrain).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }
            if (!string.IsNullOrEmpty(region))
            {
                view.FindViewById<TextView>(Resource.Id.alertsRegion).Text = region;
                view.FindViewById<TextView>(Resource.Id.alertsRegion).Visibility = ViewStates.Visible;
                noFilterShown = false;
            }

            //Display the frequency
            switch (frequencyId)
            {
                case 1:
                    view.FindViewById<TextView>(Resource.Id.alertsFrequency).Text = "Daily";
                    break;
                case 2:
                    view.FindViewById<TextView>(Resource.Id.alertsFrequency).Text = "Hourly";
                    break;
                case 3:
                    view.FindViewById<TextView>(Resource.Id.alertsFrequency).Text = "Realtime";
                    break;
            }

            //Display All cars or All bikes if there is no extra information to display
            if (noFilterShown)
            {
                // The "All ..." text reuses the make and model field, which is free here because
                // an empty make leaves that field unset.
                if (portalId == 0)
                {
                    view.FindViewById<TextView>(Resource.Id.alertsMakeModel).Text = "All Cars";
                    view.FindViewById<TextView>(Resource.Id.alertsMakeModel).Visibility = ViewStates.Visible;
                }
                else if (portalId == 2)
                {
                    view.FindViewById<TextView>(Resource.Id.alertsMakeModel).Text = "All Bikes";
                    view.FindViewById<TextView>(Resource.Id.alertsMakeModel).Visibility = ViewStates.Visible;
                }
            }
            #endregion
            return view;
        }
        #endregion
    }
}
