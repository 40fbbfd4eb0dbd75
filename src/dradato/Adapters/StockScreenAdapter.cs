using System;
using System.Collections.Generic;
using Android.Graphics.Drawables;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using PelveRen.Api.Models.Response;
using dradato.Screens;
using beldaza;

namespace dradato.Adapters
{
    //Fully customized adapter to combine image and text for stock list
    public class StockScreenAdapter : BaseAdapter<DealerAdvert>
    {
        #region MemberVariables
        /// <summary>
        /// Adapter for a dealer's stock adverts. It shows selection, the posted or not posted
        /// state, call counts, refresh readiness and active status.
        /// </summary>
        List<DealerAdvert> m_items;
        AppCompatActivity m_context;
        bool m_isDealer;
        /// <summary>
        /// The screen's m_selectedStockItems array is read by position. It must be at least as long
        /// as the list, or GetView throws.
        /// </summary>
        StockScreen m_stockScreen;
        #endregion

        #region Constructors
        /*********************************************************
         * Function Name : StockScreenAdapter
         * Parameters : context (AppCompatActivity) - Current Activity
         *              items (List<DealerAdvert>) - All DealerAdvert items
                        isDealer (bool) - Whether user is a Dealer or not
                        stockScreen (StockScreen) - Current StockScreen class 
         * Description : Constructor for the stock screen adapter
        * *******************************************************/
        public StockScreenAdapter(AppCompatActivity context, List<DealerAdvert> items, bool isDealer, StockScreen stockScreen)
        {
            m_context = context;
            m_items = items;
            m_isDealer = isDealer;
            m_stockScreen = stockScreen;
        }
        #endregion

        #region IndexerOverride
        /*********************************************************
         * Function Name : this[int position]
         * Parameters : position (int) - Current index in the list
         * Description : Override fo indexer
         * Return : DealerAdvert Object at the given index
        * *******************************************************/
        public override DealerAdvert this[int position]
        {
            get
            {
                return m_items[position];
            }
        }
        #endregion

        #region FunctionOverrides
        /*********************************************************
         * Function Name : Count
         * Description : Get count override for count of items
         * Return : int with the amount of StockAdvert object
        * *******************************************************/
        public override int Count
        {
            get
            {
                return m_items.Count;
            }
        }

        /*********************************************************
         * Function Name : GetItemId
            Parameters : position (int) - Current position
         * Description : Retrieves the Id of the currently selected index in the list
         * Return : int with the value of the position provided
        * *******************************************************/
        public override long GetItemId(int position)
        {
            return position;
        }

        /*********************************************************
         * Function Name : UpdateList
         * Parameters : newItems (List<DealerAdvert>) - New items to display in adapter
         * Description : Clears and populates the dealer advert list with the items provided
         * Return : None
        * *******************************************************/
        public void UpdateList(List<DealerAdvert> newItems)
        {
            // The old list is cleared before the swap, so passing the same instance back empties
            // it.
            m_items.Clear();
            m_items = newItems;
            NotifyDataSetChanged();
        }

        /*********************************************************
         * Function Name : GetView
         * Parameters : position (int) - Item position in the list
                        convertView (View) - Child view elements 
                        parent (ViewGroup) - All Child view elements 
         * Description : Populates the adapter with the given DealerAdvert details
         * Return : view group containing child items
        * *******************************************************/
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            DealerAdvert item = m_items[position];

            var view = convertView;

            if (view == null)
            {
                view = m_context.LayoutInflater.Inflate(Resource.Layout.MyAdsListItem, null);
            }

            var titleClickLayout = view.FindViewById<LinearLayout>(Resource.Id.myStockItemTitleClickableLayot);
            var selectionStrip = view.FindViewById<View>(Resource.Id.isSelectedStatus);

            if (m_stockScreen.m_selectedStockItems != null && m_stockScreen.m_selectedStockItems[position])
            {
                // The selection strip width is set in pixels, 50 when selected and 20 when not. It
                // is set on every call because rows are recycled.
                selectionStrip.LayoutParameters.Width = 50;
                view.SetBackgroundColor(AndroidUtilities.GetColor(m_context, Resource.Color.darker_grey));

            }
            else
            {
                selectionStrip.LayoutParameters.Width = 20;
                view.SetBackgroundColor(AndroidUtilities.GetColor(m_context, Resource.Color.lightest_grey));
            }

            // The row position is stored as a tag keyed by the layout id, so a click handler on
            // the title can find which advert was tapped.
            titleClickLayout.SetTag(Resource.Id.myStockItemTitleClickableLayot, position);
            view.FindViewById<TextView>(Resource.Id.myStockItemMake).Text = item.Make;
            view.FindViewById<TextView>(Resource.Id.myStockItemModel).Text = item.Model;
            view.FindViewById<TextView>(Resource.Id.myStockItemYearColor).Text = item.Year + " " + item.Color;
            view.FindViewById<TextView>(Resource.Id.myStockItemPriceText).Text = Utilities.formatPrice(item.Price, null);
            view.FindViewById<TextView>(Resource.Id.myStockItemEnquiriesTxt).Text = item.Enquiries.ToString();
            view.FindViewById<TextView>(Resource.Id.myStockItemHitsTxt).Text = item.Hits.ToString();

            //Default is invisible Ans/Missed
            if (item.CreateDate == DateTime.MinValue)
            {
                view.FindViewById<TextView>(Resource.Id.myStockItemAnsTxt).Visibility = ViewStates.Gone;
                view.FindViewById<TextView>(Resource.Id.myStockItemMissedTxt).Visibility = ViewStates.Gone;
                view.FindViewById<ImageView>(Resource.Id.stockItemAnsIcon).Visibility = ViewStates.Gone;
                view.FindViewById<ImageView>(Resource.Id.stockScreenTimerIcon).Visibility = ViewStates.Gone;
                view.FindViewById<TextView>(Resource.Id.stockRefreshStatusTxt).Visibility = ViewStates.Gone;
                view.FindViewById<ImageView>(Resource.Id.stockRefreshStatusImage).Visibility = ViewStates.Gone;
                view.FindViewById<TextView>(Resource.Id.advertNotPostedText).Visibility = ViewStates.Visible;
                view.FindViewById<TextView>(Resource.Id.advertNotPostedText).Text = "Advert not posted";
                view.FindViewById<TextView>(Resource.Id.advertNotPostedText).SetTextColor(AndroidUtilities.GetColor(m_context, Resource.Color.blue));

                selectionStrip.SetBackgroundColor(AndroidUtilities.GetColor(m_context, Resource.Color.lightest_blue));
                view.FindViewById<ImageView>(Resource.Id.stockItemEyeStatusIcon).Visibility = ViewStates.Gone;
                return view;
            }
            else
            {
                view.FindViewById<TextView>(Resource.Id.advertNotPostedText).Visibility = ViewStates.Gone;
            }

            if (m_isDealer) //Specific for dealer
            {
                view.FindViewById<TextView>(Resource.Id.myStockItemAnsTxt).Text = item.Answered.ToString();
                view.FindViewById<TextView>(Resource.Id.myStockItemMissedTxt).Text = item.Missed.ToString();
                view.FindViewById<TextView>(Resource.Id.myStockItemAnsTxt).Visibility = ViewStates.Visible;
                view.FindViewById<TextView>(Resource.Id.myStockItemMissedTxt).Visibility = ViewStates.Visible;
                view.FindViewById<ImageView>(Resource.Id.stockItemAnsIcon).Visibility = ViewStates.Visible;
                view.FindViewById<ImageView>(Resource.Id.stockScreenTimerIcon).Visibility = ViewStates.Visible;

                //Refresh Value handle
                TextView txtRefreshStatusText = view.FindViewById<TextView>(Resource.Id.stockRefreshStatusTxt);
                ImageView imgRefreshStatusImage = view.FindViewById<ImageView>(Resource.Id.stockRefreshStatusImage);
                txtRefreshStatusText.Visibility = ViewStates.Visible;
                imgRefreshStatusImage.Visibility = ViewStates.Visible;
                var now = DateTime.Now;
                var refreshSpan = (now - item.ModifiedDate);
                // An advert counts as refresh ready once a full day has passed since ModifiedDate.
                // For example, a change 23 hours ago shows "No Refresh yet" and 25 hours shows
                // "Refresh Ready". Local time is used, so ModifiedDate has to be in local time
                // too.
                if (refreshSpan.TotalDays < 1)
                {
                    txtRefreshStatusText.Text = "No Refresh yet";
                    imgRefreshStatusImage.SetImageResource(Resource.Drawable.stockscreen_timer);
                }
                else
                {
                    txtRefreshStatusText.Text = "Refresh Ready";
                    imgRefreshStatusImage.SetImageResource(Resource.Drawable.stockscreen_refresh_ready);
                }

                DetermineStatusOfAdvert(item, view); //Determine the Advert Active Status

            }
            else //Not specific for dealer
            {
                //Default is invisible Ans/Missed
                view.FindViewById<TextView>(Resource.Id.myStockItemAnsTxt).Visibility = ViewStates.Gone;
                view.FindViewById<TextView>(Resource.Id.myStockItemMissedTxt).Visibility = ViewStates.Gone;
                view.FindViewById<ImageView>(Resource.Id.stockItemAnsIcon).Visibility = ViewStates.Gone;
                view.FindViewById<ImageView>(Resource.Id.stockScreenTimerIcon).Visibility = ViewStates.Gone;
                // For non-dealers the not posted text is reused to flag inactive adverts, so its
                // text is set here too rather than kept from a recycled row.
                if (!item.IsActive)
                {
                    view.FindViewById<TextView>(Resource.Id.advertNotPostedText).Text = "Inactive";
                    view.FindViewById<TextView>(Resource.Id.advertNotPostedText).Visibility = ViewStates.Visible;
                }
                else
                    view.FindViewById<TextView>(Resource.Id.advertNotPostedText).Visibility = ViewStates.Gone;
            }

            return view;
        }

        /*********************************************************
         * Function Name : DetermineStatusOfAdvert(DealerAdvert dealerAdvert, View view)
         * Parameters : dealerAdvert (DealerAdvert) - Current DealerAdvert object
         *              view (View) - Current child view elements
         * Description : Shows whether the advert is active or inactive
        * *******************************************************/
        public void DetermineStatusOfAdvert(DealerAdvert dealerAdvert, View view)
        {
            // The eye icon is made visible here because the not posted branch hides it on recycled
            // rows.
            ImageView imgEyeIcon = view.FindViewById<ImageView>(Resource.Id.stockItemEyeStatusIcon);
            // The selection strip's colour also shows whether the advert is active. Light blue
            // means active and medium blue means inactive.
            View selectionStrip = view.FindViewById<View>(Resource.Id.isSelectedStatus);
            imgEyeIcon.Visibility = ViewStates.Visible;

            if (dealerAdvert.IsActive)
            {
                imgEyeIcon.SetImageResource(Resource.Drawable.eye_open_transparent);
                selectionStrip.SetBackgroundColor(AndroidUtilities.GetColor(m_context, Resource.Color.light_blue));
            }
            else
            {
                imgEyeIcon.SetImageResource(Resource.Drawable.eye_closed_darker_blue);
                selectionStrip.SetBackgroundColor(AndroidUtilities.GetColor(m_context, Resource.Color.medium_blue));
            }
        }
        #endregion
    }
}
