/*
 * Binds a list of AdvertResponse items to rows of an Android list view. Count and the indexer
 * expose the list, and each GetView call fills one row with make, year, model, mileage, price,
 * image count and a main image loaded through Picasso. The layout type passed to the constructor
 * decides the row form. With search_result_item_9_of_9, a recycled or newly inflated 8_of_9 row
 * gets a dealer name and location row; any other value inflates a fresh 7_of_9 row with a dealer
 * logo. UpdateList swaps the backing list and asks the view to redraw.
 */
using System.Collections.Generic;
using PelveRen.Api.Models.Response;
using beldaza;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;
using Square.Picasso;

namespace dradato.Adapters
{
    public class SearchResultAdapter : BaseAdapter<AdvertResponse>
    {
        /// <summary>
        /// Backing list, replaced by UpdateList and read by the indexer, Count and GetView.
        /// </summary>
        List<AdvertResponse> m_items;
        readonly AppCompatActivity m_context;
        /// <summary>
        /// Layout resource id chosen by the caller; GetView compares it only against
        /// search_result_item_9_of_9.
        /// </summary>
        readonly int m_layoutType;
        /// <summary>
        /// Set at the start of each GetView call to the item being bound, so it only has meaning
        /// during that call.
        /// </summary>
        AdvertResponse m_singleItem;
        /// <summary>
        /// Loaded once from the app assets in the constructor and applied to the model and price
        /// text of every row.
        /// </summary>
        Typeface tf;

        public SearchResultAdapter(AppCompatActivity context, List<AdvertResponse> items, int layoutType)
        {
            m_context = context;
            m_items = items;
            m_layoutType = layoutType;
            tf = Typeface.CreateFromAsset(m_context.Assets, "fonts/Roboto-Medium.ttf");
        }

        public override AdvertResponse this[int position]
        {
            get { return m_items[position]; }
        }

        public override int Count
        {
            get { return m_items.Count; }
        }

        /// <summary>
        /// Returns the position itself as the id, so ids are not tied to an advert and shift after
        /// UpdateList.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Empties the old list in place before switching to newItems, so code still holding the
        /// old list sees zero items. NotifyDataSetChanged then makes the attached view request its
        /// rows again.
        /// </summary>
        public void UpdateList(List<AdvertResponse> newItems)
        {
            m_items.Clear();
            m_items = newItems;
            NotifyDataSetChanged();
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            // Throws when position is outside the list, as List indexing does.
            m_singleItem = m_items[position];
            View view = convertView;

            // The 8_of_9 layout is inflated only when no view is offered for reuse; otherwise the
            // recycled view keeps its earlier contents until they are overwritten below.
            if (view == null)
            {
                view = m_context.LayoutInflater.Inflate(Resource.Layout.search_result_item_8_of_9, null);
            }

            // With the 9_of_9 layout type the row is kept; any other layout type replaces it below
            // with a fresh 7_of_9 view.
            if (m_layoutType == Resource.Layout.search_result_item_9_of_9)
            {

                LinearLayout dealerRow = view.FindViewById<LinearLayout>(Resource.Id.searchResultLogoRow);

                // The dealer row appears only for a non-zero DealerId; Gone removes it from the
                // layout instead of leaving a gap.
                if (m_singleItem.DealerId != 0)
                {
                    dealerRow.Visibility = ViewStates.Visible;

                    TextView dealerName = view.FindViewById<TextView>(Resource.Id.searchResultDealerName);
                    dealerName.Text = m_singleItem.DisplayName;

                    TextView dealerLocation = view.FindViewById<TextView>(Resource.Id.searchResultDealerLocation);
                    string dealerLocationStr = "";

                    // Location is Region, then " - " and City when both exist: Region R with City
                    // C gives "R - C", and Region R alone gives "R". An empty Region gives an
                    // empty string even when City is set.
                    if (!string.IsNullOrEmpty(m_singleItem.Region))
                    {
                        dealerLocationStr = m_singleItem.Region;

                        if (!string.IsNullOrEmpty(m_singleItem.City))
                        {
                            dealerLocationStr = dealerLocationStr + " - " + m_singleItem.City;
                        }
                    }

                    dealerLocation.Text = dealerLocationStr;
                }
                else
                {
                    dealerRow.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                // This branch always inflates a new view, whether or not convertView was supplied.
                view = m_context.LayoutInflater.Inflate(Resource.Layout.search_result_item_7_of_9, null);

                ImageView dealerLogo = view.FindViewById<ImageView>(Resource.Id.dealerLogo);
                // Shows the logo when DealerId is non-zero or null, and removes it from the layout
                // otherwise.
                if (m_singleItem.DealerId != 0 || m_singleItem.DealerId == null)
                {
                    dealerLogo.Visibility = ViewStates.Visible;
                }
                else
                {
                    dealerLogo.Visibility = ViewStates.Gone;
                }
            }

            view.FindViewById<TextView>(Resource.Id.makeTextView).Text = m_singleItem.Make;
            view.FindViewById<TextView>(Resource.Id.yearTextView).Text = m_singleItem.Year;

            // The model line joins Model with ModelVariant, or with ModelDetails when the variant
            // is null or empty: Model M with variant V gives "M V".
            if (!string.IsNullOrEmpty(m_singleItem.ModelVariant))
            {
                view.FindViewById<TextView>(Resource.Id.modelTextView).Text = m_singleItem.Model + " " + m_singleItem.ModelVariant;
            } else
            {
                view.FindViewById<TextView>(Resource.Id.modelTextView).Text = m_singleItem.Model + " " + m_singleItem.ModelDetails;
            }

            // An empty formatted mileage leaves the mileage view's text and visibility as they
            // were. A result of "0" hides the view as Invisible, which keeps its space, and any
            // other result Q is shown as "Qkm".
            if (!string.IsNullOrEmpty(Utilities.formatQuantity(m_singleItem.Mileage)))
            {

                string mileageStr = Utilities.formatQuantity(m_singleItem.Mileage);

                if (mileageStr.Equals("0", System.StringComparison.OrdinalIgnoreCase))
                {
                    view.FindViewById<TextView>(Resource.Id.mileageTextView).Visibility = ViewStates.Invisible;
                }
                else
                {
                    view.FindViewById<TextView>(Resource.Id.mileageTextView).Visibility = ViewStates.Visible;
                    view.FindViewById<TextView>(Resource.Id.mileageTextView).Text = Utilities.formatQuantity(m_singleItem.Mileage) + "km";
                }
            }

            // Price text comes from Utilities.formatPrice, which receives both the price and its
            // price option.
            view.FindViewById<TextView>(Resource.Id.priceTextView).Text = Utilities.formatPrice(m_singleItem.Price, m_singleItem.PriceOption);

            TextView imageCountTextView = view.FindViewById<TextView>(Resource.Id.imageCountTextview);
            // Shows how many image ids the advert has; three ids display as "3".
            imageCountTextView.Text = m_singleItem.ImageIds.Count.ToString();

            view.FindViewById<TextView>(Resource.Id.modelTextView).Typeface = tf;
            view.FindViewById<TextView>(Resource.Id.priceTextView).Typeface = tf;

            // Spaces in the image URL are turned into hyphens before loading, so "a b" becomes
            // "a-b".
            string url = UrlBuilder.GetMainImageUrl(m_singleItem, m_singleItem.AdvertImageId);

            var imageView = view.FindViewById<ImageView>(Resource.Id.imageView);
            url = url.Replace(' ', '-');

            // Picasso shows the cancel_click drawable in the image view until the download
            // finishes, then sets the loaded image.
            Picasso.With(m_context).Load(url).Placeholder(Resource.Drawable.cancel_click).Into(imageView);

            return view;
        }




    }
}
