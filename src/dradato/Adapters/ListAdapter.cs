using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using PelveRen.Api.Models.Response;
using dradato.Screens;
using beldaza;

namespace dradato.Adapters
{
    //Fully customized adapter to combine image and text for Search Screen
    public class ListAdapter : BaseAdapter<ListItem>
    {
        #region MemberVariables/Getters
        /// <summary>
        /// Adapter for plain search list items, showing a name and an optional count.
        /// </summary>
        private List<ListItem> m_listItems;
        private Android.App.Activity m_context;
        #endregion

        #region Constructor
        /*********************************************************
         * Function Name : ListAdapter(Android.App.Activity context, List<ListItem> listItems)
         * Parameters : context (Activity) - Current activity
         *              listItems (List<ListItem>) - List of items to display in adapter
         * Description : Constructor for list adapter
         * *******************************************************/
        public ListAdapter(Android.App.Activity context, List<ListItem> listItems)
        {
            m_context = context;
            m_listItems = listItems;
        }
        #endregion

        #region Overrides
        /*********************************************************
         * Function Name : this[int position]
         * Description : Indexer override for adapter list
         * *******************************************************/
        public override ListItem this[int position]
        {
            get
            {
                return m_listItems[position];
            }
        }

        /*********************************************************
         * Function Name : Count
         * Description : Get Count override for adapter list
         * *******************************************************/
        public override int Count
        {
            get
            {
                //If list is null then start the app again
                if (m_listItems == null)
                {
                    // A null list restarts the app flow through StartNewScreen. Because of this,
                    // reading Count can have that side effect and is not a pure getter.
                    AndroidUtilities.StartNewScreen();
                    return 0;
                }
                else
                {
                    return m_listItems.Count;
                }
            }
        }

        /*********************************************************
         * Function Name : UpdateList(List<ListItem> newItems)
         * Parameters : newItems (List<ListItem>) - New list of items
         * Description : Updates the adapter list
         * *******************************************************/
        public void UpdateList(List<ListItem> newItems)
        {
            if (newItems == null)
            {
                // A null replacement list restarts the screen instead of being stored, and the
                // current items stay unchanged.
                AndroidUtilities.StartNewScreen();
                return;
            }

            // The old list is cleared before being swapped, so passing the same instance back
            // empties it.
            m_listItems.Clear();
            m_listItems = newItems;
            NotifyDataSetChanged();
        }

        /*********************************************************
         * Function Name : GetItemId(int position)
         * Parameters : position (int) - Current list position
         * Description : Get Item's id override for adapter list
         * *******************************************************/
        public override long GetItemId(int position)
        {
            // Ids are positions, so they do not stay stable across UpdateList.
            return position;
        }

        /*********************************************************
         * Function Name : GetView(int position, View convertView, ViewGroup parent)
         * Parameters : position (int) - Current list position
         *              convertView (View) - View to be displayed and/or updated as appropriate
         *              parent (ViewGroup) - Parent ViewGroup
         * Description : Get Item's id override for adapter list
         * *******************************************************/
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ListItem item = m_listItems[position];

            var view = convertView;

            //Create the view based upon the search screen layout
            if (view == null)
            {
                view = m_context.LayoutInflater.Inflate(Resource.Layout.SearchListItem, null);
            }

            //Populate the layout items with the text provided through the list item
            view.FindViewById<TextView>(Resource.Id.name).Text = item.n;
            
            //Only display counts if a number is available
            if (item.count != 0)
            {
                // A count of 0 is shown as blank rather than "0". The blank is set explicitly so a
                // recycled row does not keep an old number.
                view.FindViewById<TextView>(Resource.Id.count).Text = item.count.ToString();
            }
            else
            {
                view.FindViewById<TextView>(Resource.Id.count).Text = "";
            }

            return view;

        }
        #endregion
    }
}
