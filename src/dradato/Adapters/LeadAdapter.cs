using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using PelveRen.Api.Models.Response;
using beldaza;

namespace dradato.Adapters
{
    //Fully Customized Adapter for loaded leads
    public class LeadAdapter : BaseAdapter<UserLead>
    {
        #region MemberVariables/Getters
        /// <summary>
        /// Adapter for buyer leads. Text colour shows whether a lead was contacted, and dealers
        /// also get lead type and visibility icons.
        /// </summary>
        private List<UserLead> m_items;
        private AppCompatActivity m_context;
        private bool m_isDealer;

        //Get count from item array
        public override int Count
        {
            get
            {
                //If the items have not been provided then return an empty list else the items
                if (m_items == null)
                {
                    // A null list is treated as empty so the list can be shown before any leads
                    // load. GetView and the indexer still assume the list is not null.
                    return 0;
                }
                else
                {
                    return m_items.Count;
                }
            }
        }
        #endregion

        #region Constructor
        /*********************************************************
         * Function Name : LeadAdapter
         * Parameters : context (AppCompatActivity) - Current activity
         *              items (List<UserLead>) - Lead items
         *              isDealer (bool) - Whether the current user is a dealer
         * Description : Constructor for the lead adapter
        * *******************************************************/
        public LeadAdapter(AppCompatActivity context, List<UserLead> items, bool isDealer)
        {
            m_items = items;
            m_context = context;
            m_isDealer = isDealer;
        }
        #endregion

        #region Overrides

        /*********************************************************
         * Function Name : this[int position]
         * Parameters : position (int) - Desired item in the list
         * Description : Indexer override
         * Return : item at the current location
        * *******************************************************/
        public override UserLead this[int position]
        {
            get
            {
                return m_items[position];
            }
        }

        /*********************************************************
         * Function Name : GetItemId(int position)
         * Parameters : position (int) - Current position in the list
         * Description : Must override - gets Id based upon current location
         * Return : long - Id of the current location
        * *******************************************************/
        public override long GetItemId(int position)
        {
            return position;
        }

        /*********************************************************
         * Function Name : GetView(int position, View convertView, ViewGroup parent)
         * Parameters : position (int) - Current position in the list
         *              convertView (View) - Child views
         *              parent (parent) - Group of child views
         * Description : Must override - Inflaters the adapter and populates the list
         * Return : View - View Group of adapter with list items
        * *******************************************************/
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            UserLead item = m_items[position];

            var view = convertView;

            //Check if there are any child views
            if (view == null)
            {
                // Rows are recycled, so every text, colour, visibility and image below must be set
                // on each call. Anything left unset would keep another lead's values.
                view = m_context.LayoutInflater.Inflate(Resource.Layout.LeadListItem, null);
            }

            //Get child elements from the generated view
            var txtName = view.FindViewById<TextView>(Resource.Id.leadUName);
            var txtCar = view.FindViewById<TextView>(Resource.Id.leadUCarMake);
            var txtLeadType = view.FindViewById<TextView>(Resource.Id.leadULeadType);
            var txtTimeElapsed = view.FindViewById<TextView>(Resource.Id.leadUTimeElapsed);
            var imgLeadType = view.FindViewById<ImageView>(Resource.Id.leadListItemLeadImage);
            var imgLeadStatus = view.FindViewById<ImageView>(Resource.Id.leadListItemLeadStatusImage);

            //If there is a name provided then display the provided name else as "Anonymous"
            if (string.IsNullOrEmpty(item.Name))
            {
                txtName.Text = "Anonymous";
            }
            else
            {
                txtName.Text = item.Name;
            }

            //Build the vehicle make and model string
            txtCar.Text = item.Make + " " + item.Model;
            string variantAndYear = "";
            if (!string.IsNullOrEmpty(item.ModelVariant))
            {
                variantAndYear = item.ModelVariant + " ";
            }
            // Year is compared as the string "-1", which is the marker for no year. A null Year
            // would throw here.
            if (!(item.Year.Equals("-1")))
            {
                variantAndYear += item.Year;
            }

            txtLeadType.Text = variantAndYear;

            //Determine the time elapsed since the lead has been received
            txtTimeElapsed.Text = Utilities.LeadElapsedTime(item.CreateDate);

            //Determine if the lead has been contacted and color correctly
            bool contacted = false;
            // Contacted is nullable; a lead with no value yet is not contacted. Only the value 1
            // counts as contacted.
            if (item.Contacted == 1)
            {
                contacted = true;
            }

            if (contacted)
            {
                Color textColor = AndroidUtilities.GetColor(m_context, Resource.Color.white);
                txtName.SetTextColor(textColor);
                txtCar.SetTextColor(textColor);
                txtLeadType.SetTextColor(textColor);
                txtTimeElapsed.SetTextColor(textColor);
            }
            else
            {
                Color textColor = AndroidUtilities.GetColor(m_context, Resource.Color.dark_background);
                txtName.SetTextColor(textColor);
                txtCar.SetTextColor(textColor);
                txtLeadType.SetTextColor(textColor);
                txtTimeElapsed.SetTextColor(textColor);
            }

            //Hide the lead status image if the user is not a dealer or continue and colour correctly
            if (!(m_isDealer))
            {
                // For non-dealers only the type icon is hidden, and the method returns before the
                // status icon's visibility is set. On recycled rows that icon keeps its previous
                // state.
                imgLeadType.Visibility = ViewStates.Gone;
                return view;
            }

            int leadType = item.LeadType;
            // Lead types outside 1 to 5 leave imageId at 0, so the type icon is cleared and the
            // status icon is hidden.
            int imageId = 0;
            bool statusIconNeeded = false;
            switch (leadType)
            {
                case 1: //Email
                    if (item.IsRemoved == 0)
                    {
                        imgLeadStatus.SetImageResource(Resource.Drawable.eye_open_transparent);
                    }
                    else
                    {
                        imgLeadStatus.SetImageResource(Resource.Drawable.eye_closed_darker_blue);
                    }

                    // Only email and voice call leads show the removed or not removed eye icon.
                    // Every other type hides it below.
                    statusIconNeeded = true;
                    if (contacted)
                    {
                        imageId = Resource.Drawable.lead_online_contacted;
                    }
                    else
                    {
                        imageId = Resource.Drawable.lead_online_notcontacted;
                    }
                    break;
                case 2: // SMS
                    if (contacted)
                    {
                        imageId = Resource.Drawable.lead_online_contacted;
                    }
                    else
                    {
                        imageId = Resource.Drawable.lead_online_notcontacted;
                    }
                    break;
                case 3: // WhatsApp
                    if (contacted)
                    {
                        imageId = Resource.Drawable.lead_whatsapp_contacted;
                    }
                    else
                    {
                        imageId = Resource.Drawable.lead_whatsapp_notcontacted;
                    }
                    break;
                case 4: //Call
                    if (contacted)
                    {
                        imageId = Resource.Drawable.lead_call_contacted;
                    }
                    else
                    {
                        imageId = Resource.Drawable.lead_call_notcontacted;
                    }
                    break;
                case 5: // Voice Call
                    if (item.IsRemoved == 0)
                    {
                        imgLeadStatus.SetImageResource(Resource.Drawable.eye_open_transparent);
                    }
                    else
                    {
                        imgLeadStatus.SetImageResource(Resource.Drawable.eye_closed_darker_blue);
                    }
                    statusIconNeeded = true;
                    // For voice call leads the Name field holds the call outcome, so "Answered",
                    // in any case, selects the answered icon.
                    if ("Answered".Equals(item.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        imageId = Resource.Drawable.lead_voice_answered;
                    }
                    else
                    {
                        imageId = Resource.Drawable.lead_voice_unanswered;
                    }
                    break;
            }

            if (statusIconNeeded)
            {
                imgLeadStatus.Visibility = ViewStates.Visible;
            }
            else
            {
                imgLeadStatus.Visibility = ViewStates.Gone;
            }

            imgLeadType.SetImageResource(imageId);
            return view;
        }

        /*********************************************************
         * Function Name : UpdateList(List<UserLead> newItems)
         * Parameters : newItems (List<UserLead>)
         * Description : Updates the adapter list
         * Return : None
        * *******************************************************/
        public void UpdateList(List<UserLead> newItems)
        {
            // Clear empties the old list before the reference is replaced. It is skipped when
            // there is no old list or the caller passes the same instance, which would wipe the
            // new items as well. A null newItems makes the next Count return 0.
            if (m_items != null && m_items != newItems)
            {
                m_items.Clear();
            }
            m_items = newItems;
            NotifyDataSetChanged();
        }
        #endregion
    }
}
