/*
 * Builds spinner rows from two parallel lists, labels and icon resource ids, which must line up
 * index by index. The closed spinner uses the custom layout filled in GetView. The drop-down list
 * is left to ArrayAdapter with its own layout.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace dradato.Adapters
{
    /// <summary>
    /// Spinner of labels, each with an optional icon (0 means none); the drop-down rows are plain
    /// text.
    /// </summary>
    public class AdStatusSpinnerAdapter : ArrayAdapter<string>
    {
        private Activity m_context;
        private List<string> m_items;
        private List<int> m_icons;
        private int m_layout;

        public AdStatusSpinnerAdapter(Activity context, List<string> items, List<int> icons, int layout, int dropDownLayout)
            : base(context, layout, items)
        {
            m_context = context;
            m_items = items;
            m_icons = icons;
            m_layout = layout;
            // Without this call the drop-down rows would use the same layout as the closed
            // spinner.
            SetDropDownViewResource(dropDownLayout);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Reuses the recycled row when one is given and inflates the layout only otherwise.
            View view = convertView ?? m_context.LayoutInflater.Inflate(m_layout, parent, false);
            view.FindViewById<TextView>(Resource.Id.customSpinnerItemName).Text = m_items[position];
            ImageView icon = view.FindViewById<ImageView>(Resource.Id.customSpinnerItemImage);
            // Because rows are recycled, both branches set visibility, so an icon-less item never
            // shows a previous item's icon.
            if (m_icons[position] == 0)
            {
                icon.Visibility = ViewStates.Gone;
            }
            else
            {
                icon.SetImageResource(m_icons[position]);
                icon.Visibility = ViewStates.Visible;
            }
            return view;
        }
    }
}
