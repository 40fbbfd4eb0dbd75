using System;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using Java.Lang;

namespace dradato.Adapters
{
    // Pager Adapter with images for the gallery screens, it will contain a single image view with an image from a url
    public class CustomPagerAdapter : PagerAdapter
    {
        #region MemberVariables/Getters
        /// <summary>
        /// Pager adapter for the advert photo gallery. It creates one page per URL and loads each
        /// image with Picasso.
        /// </summary>
        protected Context m_Context;
        LayoutInflater m_LayoutInflater;
        System.Collections.Generic.List<string> m_imageUrls;

        //Get count of image urls
        public override int Count
        {
            get
            {
                // The URL list is held by reference. If it changes, NotifyDataSetChanged must be
                // called, otherwise ViewPager throws when the count differs from what it expects.
                return m_imageUrls.Count;
            }
        }
        #endregion

        #region Constructor
        /*********************************************************
         * Function Name : CustomPagerAdapter
         * Parameters : context (Context) - Current context
         *              imageUrls (List<string>) - List of string urls for images
         * Description : Constructor for Pagier Adapater with images
        * *******************************************************/
        public CustomPagerAdapter(Context context, System.Collections.Generic.List<string> imageUrls)
        {
            m_Context = context;

            // Instantiate the layout inflater
            m_LayoutInflater = (LayoutInflater)m_Context.GetSystemService(Context.LayoutInflaterService);

            m_imageUrls = imageUrls;
        }
        #endregion

        #region Overrides
        /*********************************************************
         * Function Name : IsViewFromObject(View view, Java.Lang.Object objectValue)
         * Parameters : view (View) - Current view for the fragment
         *              objectValue (Java.Lang.Object) - Object
         * Description : Must override - Determines whether a fragment and view are from the same object
         * Return : bool - Whether the view and object are from the same object
        * *******************************************************/
        public override bool IsViewFromObject(View view, Java.Lang.Object objectValue)
        {
            //called by the image view if they have the same reference
            return view == objectValue;
        }

        /*********************************************************
         * Function Name : InstantiateItem(ViewGroup container, int position)
         * Parameters : container (Group) - Group fo fragments
         *              position (int) - Current position in the list
         * Description : Must override - Inflates the layout and sets the images in the adapter
         * Return : Object - unboxed value of the view group
        * *******************************************************/
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            //Inflate layout
            View ltemView = m_LayoutInflater.Inflate(Resource.Layout.AdvertPhotoPager, container, false);

            //Get image
            var imageView = ltemView.FindViewById<ImageView>(Resource.Id.tooSmallAdvertPagerImageView);

            //Set placeholder
            imageView.SetImageResource(Resource.Drawable.advert_too_small_placeholder_image);

            //Load picture from url using picasso
            Picasso.With(m_Context)
                .Load(m_imageUrls[position])
                .Placeholder(Resource.Drawable.advert_too_small_placeholder_image)
                .Into(imageView);

            // InstantiateItem must add the page to the container itself and return the key object.
            // Returning the view is what lets IsViewFromObject compare by reference and lets
            // DestroyItem cast the key back to a View.
            container.AddView(ltemView);
            return ltemView;
        }

        /*********************************************************
         * Function Name : DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue)
         * Parameters : container (Group) - Group fo fragments
         *              position (int) - Current position in the list
         *              objectValue (Java.Lang.Object) - Object
         * Description : Must override - Removes the view at the desired location
        * *******************************************************/
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue)
        {
            // The key is the page view returned by InstantiateItem, so it can be removed directly.
            container.RemoveView((View)objectValue);
        }
        #endregion
    }
}
