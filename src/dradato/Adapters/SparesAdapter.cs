using System.Collections.Generic;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using PelveRen.Api.Models.Response;
using Square.Picasso;
using beldaza;

namespace dradato.Adapters
{
    #region Spares Adapter
    //Spares Adapater to display spare items in a list view on the spare results
    public class SparesAdapter : BaseAdapter<SpareResponse>
    {
        #region MemberVariables
        /// <summary>
        /// Adapter for spare part search results, with dealer details when the part comes from a
        /// dealer.
        /// </summary>
        private List<SpareResponse> m_items; //Spares list
        private AppCompatActivity m_context; //Current activity
        /// <summary>
        /// This holds the row currently being built. It is overwritten on every GetView call and is
        /// only meaningful during that call.
        /// </summary>
        private SpareResponse m_singleItem; //Individual list item
        #endregion

        #region Constructor
        /*********************************************************
         * Function Name : SparesAdapter
         * Parameters : context (AppCompatActivity) - Current activity
         *              items (List<SpareResponse>) - List of items to populate adapater
         * Description : Constructor for the spares adapter
        * *******************************************************/
        public SparesAdapter(AppCompatActivity context, List<SpareResponse> items)
        {
            m_context = context;
            m_items = items;
        }
        #endregion

        #region IndexerOverride
        /*********************************************************
         * Function Name : this[int position]
         * Parameters : position (int) - Desired item in the list
         * Description : Indexer override
         * Return : Specified SpareResponse object at the currently provided index
         * *******************************************************/
        public override SpareResponse this[int position]
        {
            get
            {
                return m_items[position];
            }
        }
        #endregion

        #region Count
        /*********************************************************
         * Function Name : Count
         * Description : Get count override for count of items
         * Return : Amount of SpareResponse objects contained in m_items
         * *******************************************************/
        public override int Count
        {
            get
            {
                return m_items.Count;
            }
        }
        #endregion

        #region FunctionOverrides
        /*********************************************************
         * Function Name : GetItemId(int position)
         * Parameters : position (int) - Current position in the list
         * Description : Override for getting Ids of items at a given position
         * Return : Position given
        * *******************************************************/
        public override long GetItemId(int position)
        {
            return position;
        }
        #endregion

        #region UpdateList
        /*********************************************************
         * Function Name : UpdateList
         * Parameters : newItems (List<SpareResponse>) - New items to fill the adapter with
         * Description : Empties and fills the spare items list with the provided list and notifies adapter
         * Return : None
        * *******************************************************/
        public void UpdateList(List<SpareResponse> newItems)
        {
            // The old list is cleared before the swap, so passing the same instance back ends with
            // an empty list.
            m_items.Clear();
            m_items = newItems;
            NotifyDataSetChanged();
        }
        #endregion

        #region GetView
        /*********************************************************
         * Function Name : GetView
         * Parameters : position (int) - Current position in the list
         *              convertView (View) - Child items
         *              parent (ViewGroup) - All Child items
         * Description : Inflates the adapter and displays corresponding information
         * Return : View group of child items
        * *******************************************************/
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            //Generate view for list
            var view = convertView;
            m_singleItem = m_items[position];

            if (view == null)
            {
                view = m_context.LayoutInflater.Inflate(Resource.Layout.SpareItemLayout, null);
            }

            //If the item contains details from a dealer then display the layout and details if applicable 
            var dealerLayout = view.FindViewById<LinearLayout>(Resource.Id.spareItemDealerDetails);
            // A DealerId of 0 means the part has no dealer, and the dealer block is hidden.
            // Because rows are recycled, both branches must set Visibility.
            if (m_singleItem.DealerId != 0)
            {
                dealerLayout.Visibility = ViewStates.Visible;
                view.FindViewById<TextView>(Resource.Id.spareItemDealerName).Text = m_singleItem.Seller;
                // City is shown only together with a region. For example, "Gauteng - Pretoria". A
                // city with no region shows nothing.
                string location = "";
                if (!string.IsNullOrEmpty(m_singleItem.Region))
                {
                    location = m_singleItem.Region;
                    if (!string.IsNullOrEmpty(m_singleItem.City))
                    {
                        location = location + " - " + m_singleItem.City;
                    }
                }
                view.FindViewById<TextView>(Resource.Id.spareItemDealerLocation).Text = location;
            }else
            {
                dealerLayout.Visibility = ViewStates.Gone;
            }

            view.FindViewById<TextView>(Resource.Id.spareItemMake).Text = m_singleItem.Make;
            view.FindViewById<TextView>(Resource.Id.spareItemPrice).Text = Utilities.formatPrice(m_singleItem.Price, m_singleItem.PriceOption);
            // ImageIds must not be null. Its count is shown as the number of photos.
            view.FindViewById<TextView>(Resource.Id.spareItemImageCount).Text = m_singleItem.ImageIds.Count.ToString();

            //Gets image url at first index if available
            var imgUrl = UrlBuilder.GetSpareAdvertUrl(m_singleItem, m_singleItem.ImageId);
            //Gets image in layout
            var img = view.FindViewById<ImageView>(Resource.Id.spareItemImage);
            // Spaces in the built URL become hyphens before loading, so any space in the make or
            // other parts turns into '-'.
            imgUrl = imgUrl.Replace(' ', '-');
            //Load picture from url using picasso
            Picasso.With(m_context)
            .Load(imgUrl)
            .Placeholder(Resource.Drawable.advert_too_small_placeholder_image)
            .Into(img);

            return view;
        }
        #endregion
    }
    #endregion
}
