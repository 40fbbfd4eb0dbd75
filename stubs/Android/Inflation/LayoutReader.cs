// Stand-in layout inflation: builds a view tree from Resources/layout/<name>.xml.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Android.Content;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    internal static class LayoutReader
    {
        static Dictionary<string, Type> s_viewTypes;

        public static View Inflate(Context context, int layoutRes, ViewGroup root, bool attachToRoot)
        {
            XElement top = ResourceNames.Load("layout", "Layout", layoutRes);
            // A merge layout with no root gets a new FrameLayout here. Android throws
            // InflateException unless a root is given and attachToRoot is true.
            if (top.Name.LocalName == "merge")
            {
                ViewGroup target = root ?? new FrameLayout(context);
                AddChildren(context, top, target);
                return target;
            }
            View view = Build(context, top);
            // With attachToRoot false the root is ignored here, while Android still takes layout
            // params from it.
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        static View Build(Context context, XElement e)
        {
            View view = (View)Activator.CreateInstance(ViewType(e), context);
            Apply(view, e);
            if (view is ViewGroup group)
            {
                AddChildren(context, e, group);
            }
            return view;
        }

        static void AddChildren(Context context, XElement e, ViewGroup parent)
        {
            foreach (XElement child in e.Elements())
            {
                if (child.Name.LocalName != "include")
                {
                    parent.AddView(Build(context, child));
                    continue;
                }
                string[] layout = ResourceNames.Reference(ResourceNames.Attr(child, "layout"));
                XElement top = ResourceNames.Load("layout", "Layout", ResourceNames.Value("Layout", layout[1]));
                if (top.Name.LocalName == "merge")
                {
                    AddChildren(context, top, parent);
                    continue;
                }
                View included = Build(context, top);
                // Every handled attribute on the include tag is applied here, while Android takes
                // only id, visibility and layout params from it.
                Apply(included, child);
                parent.AddView(included);
            }
        }

        /// <summary>
        /// The stand-in view class with the element's simple name; unknown containers become LinearLayout, unknown leaves View.
        /// </summary>
        static Type ViewType(XElement e)
        {
            lock (typeof(LayoutReader))
            {
                if (s_viewTypes == null)
                {
                    s_viewTypes = new Dictionary<string, Type>();
                    foreach (Type t in typeof(View).Assembly.GetTypes())
                    {
                        if (typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(new[] { typeof(Context) }) != null)
                        {
                            s_viewTypes.TryAdd(t.Name, t);
                        }
                    }
                }
            }
            string name = e.Name.LocalName;
            name = name.Substring(name.LastIndexOf('.') + 1);
            if (s_viewTypes.TryGetValue(name, out Type type))
            {
                return type;
            }
            // Android throws InflateException for an unknown tag instead.
            return e.HasElements ? typeof(LinearLayout) : typeof(View);
        }

        static void Apply(View view, XElement e)
        {
            foreach (XAttribute a in e.Attributes())
            {
                if (a.IsNamespaceDeclaration || a.Name.NamespaceName == "http://schemas.android.com/tools")
                {
                    continue;
                }
                string value = a.Value;
                string[] reference = ResourceNames.Reference(value);
                // Only the attributes named below take effect; layout sizes, margins and all
                // others are dropped.
                switch (a.Name.LocalName)
                {
                    case "id":
                        view.Id = ResourceNames.IdFor(reference[1]);
                        break;
                    case "text":
                        if (view is TextView text)
                        {
                            text.Text = ResourceNames.Text(value);
                        }
                        break;
                    case "hint":
                        if (view is TextView hinted)
                        {
                            hinted.Hint = ResourceNames.Text(value);
                        }
                        break;
                    case "tag":
                        view.Tag = ResourceNames.Text(value);
                        break;
                    case "visibility":
                        view.Visibility = value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                        break;
                    case "checked":
                        if (view is CompoundButton button)
                        {
                            button.Checked = value == "true";
                        }
                        break;
                    case "inputType":
                        if (view is EditText edit && value == "textPassword")
                        {
                            edit.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword;
                        }
                        break;
                    case "enabled":
                        view.Enabled = value != "false";
                        break;
                    case "src":
                        if (view is ImageView image)
                        {
                            image.SetImageResource(DrawableId(reference));
                        }
                        break;
                    case "background":
                        view.SetBackgroundResource(DrawableId(reference));
                        break;
                    case "menu":
                        if (view is NavigationView navigation)
                        {
                            navigation.InflateMenu(ResourceNames.Value("Menu", reference[1]));
                        }
                        break;
                }
            }
        }

        static int DrawableId(string[] reference)
        {
            if (reference == null)
            {
                return 0;
            }
            string kind = char.ToUpperInvariant(reference[0][0]) + reference[0].Substring(1);
            return ResourceNames.Value(kind, reference[1]);
        }
    }
}
