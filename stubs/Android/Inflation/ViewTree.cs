// Stand-in helper for the host and tests: find, show and act on views as a user would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using BottomNavigationBar;

namespace StandIn
{
    public static class ViewTree
    {
        /// <summary>
        /// The view that last received typed text (Android's focused view), or null.
        /// </summary>
        public static View Focused { get; private set; }

        /// <summary>
        /// The first view with that id name under root, list rows included; null if none.
        /// </summary>
        public static View Find(View root, string idName)
        {
            int id = ResourceNames.Value("Id", idName);
            // An id of 0 gives null without walking; otherwise the search is depth-first in Walk's
            // order, so a view's own children come before its list headers, rows and footers.
            return id == 0 ? null : Walk(root).FirstOrDefault(v => v.Id == id);
        }

        /// <summary>
        /// Writes each visible view that has an id name or text, indented by depth, with list rows as the adapter builds them.
        /// </summary>
        public static void Dump(View view, StringBuilder sb, int depth)
        {
            if (view.Visibility != ViewStates.Visible)
            {
                return;
            }
            string line = Describe(view);
            if (line != null)
            {
                Line(sb, depth, line);
                depth++;
            }
            if (view is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    Dump(group.GetChildAt(i), sb, depth);
                }
            }
            if (view is ListView headed)
            {
                foreach (View header in headed.Headers)
                {
                    Dump(header, sb, depth);
                }
            }
            if (view is AbsListView list)
            {
                List<View> rows = list.Rows();
                for (int i = 0; i < rows.Count; i++)
                {
                    // Row labels add HeaderCount, so with two headers the first adapter row prints
                    // as [2], the same position Item takes for it.
                    Line(sb, depth, "[" + (list.HeaderCount + i) + "]");
                    Dump(rows[i], sb, depth + 1);
                }
            }
            if (view is ListView footed)
            {
                foreach (View footer in footed.Footers)
                {
                    Dump(footer, sb, depth);
                }
            }
            // Menu items are listed only while the NavigationView sits directly in an open
            // DrawerLayout.
            if (view is NavigationView navigation && navigation.Parent is DrawerLayout drawer && drawer.IsOpen)
            {
                DumpMenu((MenuBuilder)navigation.Menu, sb, depth);
            }
            if (view is BottomBar bar)
            {
                for (int i = 0; i < bar.Tabs.Count; i++)
                {
                    Line(sb, depth, "tab " + i + " " + Quote(bar.Tabs[i].Title) + (i == bar.CurrentTab ? " [x]" : ""));
                }
            }
        }

        public static void Tap(View view)
        {
            if (CanAct(view, "tap"))
            {
                view.PerformClick();
            }
        }

        /// <summary>
        /// Focuses the view (the previous one loses focus) and sets its text.
        /// </summary>
        public static void Type(View view, string text)
        {
            if (!CanAct(view, "type"))
            {
                return;
            }
            // Typing again into the already focused view raises no focus events; on a change, the
            // old view loses focus before the new one gains it.
            if (Focused != view)
            {
                View previous = Focused;
                Focused = view;
                previous?.RaiseFocusChange(false);
                view.RaiseFocusChange(true);
            }
            ((TextView)view).Text = text;
        }

        /// <summary>
        /// Taps a check box or switch, which toggles it.
        /// </summary>
        public static void Check(View view)
        {
            if (CanAct(view, "check"))
            {
                ((CompoundButton)view).PerformClick();
            }
        }

        /// <summary>
        /// Picks a list row (ItemClick; positions count header views) or a spinner entry (ItemSelected).
        /// </summary>
        public static void Item(View adapterView, int position)
        {
            if (!CanAct(adapterView, "item"))
            {
                return;
            }
            if (adapterView is AbsSpinner spinner)
            {
                spinner.SelectItem(position);
            }
            else
            {
                ((AdapterView)adapterView).PerformItemClick(position);
            }
        }

        /// <summary>
        /// Raises NavigationItemSelected for the item on the NavigationView under root that has it.
        /// </summary>
        public static void Menu(View root, string itemIdName)
        {
            int id = ResourceNames.Value("Id", itemIdName);
            // Among NavigationViews that show the item, one with a listener is preferred, so a
            // copy without a handler is picked only if no other matches.
            NavigationView navigation = Walk(root).OfType<NavigationView>()
                .Where(n => (n.Menu.FindItem(id) as MenuItemImpl)?.Visible == true)
                .OrderBy(n => n.HasListener ? 0 : 1)
                .FirstOrDefault();
            if (navigation == null)
            {
                throw new InvalidOperationException("No visible navigation menu item '" + itemIdName + "'");
            }
            navigation.Select(navigation.Menu.FindItem(id));
        }

        /// <summary>
        /// Taps bottom-bar tab index (OnMenuTabSelected, or OnMenuTabReSelected for the current tab).
        /// </summary>
        public static void Tab(View root, int index)
        {
            BottomBar bar = Walk(root).OfType<BottomBar>().FirstOrDefault();
            if (bar == null)
            {
                throw new InvalidOperationException("No bottom bar on screen");
            }
            bar.SelectTab(index);
        }

        /// <summary>
        /// Scrolls a list so firstVisibleItem is at the top and the rest fits: the scroll listener sees OnScroll between two state changes.
        /// </summary>
        public static void Scroll(View listView, int firstVisibleItem)
        {
            AbsListView list = (AbsListView)listView;
            list.FirstVisiblePosition = firstVisibleItem;
            int total = list.TotalCount;
            AbsListView.IOnScrollListener listener = list.ScrollListener;
            listener?.OnScrollStateChanged(list, ScrollState.TouchScroll);
            // Unlike a real list, visibleItemCount is every item from firstVisibleItem on: with
            // TotalCount 10 and firstVisibleItem 3, the listener sees 3, 7, 10.
            listener?.OnScroll(list, firstVisibleItem, total - firstVisibleItem, total);
            listener?.OnScrollStateChanged(list, ScrollState.Idle);
        }

        internal static TextView FirstTextView(View root)
        {
            return Walk(root).OfType<TextView>().First();
        }

        static IEnumerable<View> Walk(View view)
        {
            yield return view;
            List<View> children = new List<View>();
            if (view is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    children.Add(group.GetChildAt(i));
                }
            }
            if (view is ListView headed)
            {
                children.AddRange(headed.Headers);
            }
            if (view is AbsListView list)
            {
                children.AddRange(list.Rows());
            }
            if (view is ListView footed)
            {
                children.AddRange(footed.Footers);
            }
            foreach (View child in children)
            {
                foreach (View v in Walk(child))
                {
                    yield return v;
                }
            }
        }

        static string Describe(View view)
        {
            string idName = view.Id != 0 ? ResourceNames.Name("Id", view.Id) : null;
            string text = null;
            if (view is TextView textView)
            {
                text = textView.Text.Length > 0 ? Quote(textView.Text) : !string.IsNullOrEmpty(textView.Hint) ? "hint " + Quote(textView.Hint) : null;
                // Visible-password inputs fail this bit test and stay readable; other password
                // variations with text are shown as stars of the same length.
                if (textView is EditText edit && (edit.InputType & Android.Text.InputTypes.TextVariationVisiblePassword) == Android.Text.InputTypes.TextVariationPassword && textView.Text.Length > 0)
                {
                    text = Quote(new string('*', textView.Text.Length));
                }
            }
            if (view is CompoundButton button)
            {
                text = (text != null ? text + " " : "") + (button.Checked ? "[x]" : "[ ]");
            }
            if (view is TextInputLayout input && input.Error != null)
            {
                text = "error " + Quote(input.Error);
            }
            if (view is ImageView image && image.ImageResource != 0)
            {
                text = "@drawable/" + ResourceNames.Name("Drawable", image.ImageResource);
            }
            if (view is AbsSpinner spinner && spinner.SelectedItem != null)
            {
                text = Quote(spinner.SelectedItem.ToString());
            }
            // A BottomBar is always listed even without id or text, so its tab lines have a parent
            // line.
            if (idName == null && text == null && !(view is BottomBar))
            {
                return null;
            }
            return view.GetType().Name + (idName != null ? " " + idName : "") + (text != null ? " " + text : "");
        }

        static void DumpMenu(MenuBuilder menu, StringBuilder sb, int depth)
        {
            foreach (MenuItemImpl item in menu.Items.Where(i => i.Visible))
            {
                Line(sb, depth, "item " + ResourceNames.Name("Id", item.ItemId) + " " + Quote(item.Title) + (item.Checked ? " [x]" : ""));
                if (item.SubMenu != null)
                {
                    DumpMenu(item.SubMenu, sb, depth + 1);
                }
            }
        }

        static bool CanAct(View view, string action)
        {
            if (view.Enabled && view.IsShown)
            {
                return true;
            }
            // A disabled or hidden view makes the action a logged no-op rather than an exception.
            Console.Error.WriteLine("[stand-in] " + action + " ignored: the view is " + (view.Enabled ? "not shown" : "disabled"));
            return false;
        }

        static void Line(StringBuilder sb, int depth, string text)
        {
            sb.Append(' ', depth * 2).AppendLine(text);
        }

        static string Quote(string text)
        {
            return "\"" + text + "\"";
        }
    }
}
