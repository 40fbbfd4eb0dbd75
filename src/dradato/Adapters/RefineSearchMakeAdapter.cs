using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using beldaza;

namespace dradato.Adapters
{
    //Fully customized adapter to combine image and text for refine search list
    public class RefineSearchMakeAdapter : BaseAdapter<ListItem>
    {
        #region MemberVariables
        /// <summary>
        /// Adapter for vehicle makes. It shows the name, a logo drawable found from the name, and a
        /// count.
        /// </summary>
        private List<ListItem> m_items;
        private AppCompatActivity m_context;
        #endregion

        #region Constructors
        /*********************************************************
         * Function Name : RefineSearchMakeAdapter(AppCompatActivity context, List<ListItem> items)
         * Parameters : context (AppCompactActivity) - Activity to populate the adapter in
         *              items (List<ListItem>) - All list items
         * Description : Constructor for the refine search make adapter
        * *******************************************************/
        public RefineSearchMakeAdapter(AppCompatActivity context, List<ListItem> items)
        {
            m_context = context;
            m_items = items;
        }
        #endregion

        #region IndexerOverride
        /*********************************************************
        * Function Name : this[int position]
        * Parameters : position (int) - Current index in the list
        * Description : Indexer override
        * Return : ListItem at the provided index
       * *******************************************************/
        public override ListItem this[int position]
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
        * Description : Override for getting count of list items
        * Return : int with amount of elements in list
       * *******************************************************/
        public override int Count
        {
            get
            {
                if (m_items == null)
                {
                    return 0;
                }
                else
                {
                    return m_items.Count;
                }
            }
        }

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
        /*********************************************************
       * Function Name : UpdateList(List<ListItem> newItems)
       * Parameters : newItems - New item list
       * Description : Updates the adapter item list
        * Return : None
      * *******************************************************/
        public void UpdateList(List<ListItem> newItems)
        {
            // The old list is cleared before the swap, so passing the same instance back empties
            // it.
            m_items.Clear();
            m_items = newItems;
            NotifyDataSetChanged();
        }

        /*********************************************************
        * Function Name : GetView(int position, View convertView, ViewGroup parent)
        * Parameters : position (int) - Current position in the list
        *              convertView (View) - Child elements
        *              parent (ViewGroup) - All child elements
        * Description : Gets the child elements and populates the List Adapter with the correct item details and static controls
        * Return : Grouped view object
       * *******************************************************/
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view;
            if (convertView == null) //If there is no data present in the adapter
            {
                view = m_context.LayoutInflater.Inflate(Resource.Layout.RefineMakeSearchItem, null);
            }
            else //If there is data present in the adapter
            {
                view = convertView;
            }

            view.FindViewById<TextView>(Resource.Id.refineMakeModelTextView).Text = m_items[position].n;

            //Change the text to lower case and add an underscore between words with spaces
            string makeText = m_items[position].n.Replace(" ","_");
            makeText = makeText.ToLower();
            // GetIdentifier returns 0 when no matching drawable exists. Setting resource 0 then
            // clears the background, so unknown makes show no logo.
            int resID = m_context.Resources.GetIdentifier("logo_" + makeText, "drawable", m_context.PackageName);

            //Display the brand logo
            view.FindViewById<ImageView>(Resource.Id.refineSearchMakeImageView).SetBackgroundResource(resID);
            view.FindViewById<TextView>(Resource.Id.refineMakeModelCount).Text = m_items[position].count.ToString();

            return view;
        }
        #endregion
    }
}
