// Stand-in menu inflation: reads Resources/menu/<name>.xml into a menu.
using System.Xml.Linq;
using Android.Views;

namespace StandIn
{
    /// <summary>
    /// Unlike Android's MenuInflater, groups are flattened into their parent menu and only id,
    /// title, visible and checked are read; icons, enabled, ordering and other attributes are
    /// ignored.
    /// </summary>
    internal static class MenuReader
    {
        public static void Load(int menuRes, MenuBuilder menu)
        {
            AddItems(ResourceNames.Load("menu", "Menu", menuRes), menu);
        }

        static void AddItems(XElement e, MenuBuilder menu)
        {
            foreach (XElement child in e.Elements())
            {
                if (child.Name.LocalName == "group")
                {
                    AddItems(child, menu);
                }
                else if (child.Name.LocalName == "item")
                {
                    string id = ResourceNames.Attr(child, "id");
                    MenuItemImpl item = new MenuItemImpl
                    {
                        ItemId = id != null ? ResourceNames.IdFor(ResourceNames.Reference(id)[1]) : 0,
                        Title = ResourceNames.Text(ResourceNames.Attr(child, "title")),
                        Visible = ResourceNames.Attr(child, "visible") != "false",
                        Checked = ResourceNames.Attr(child, "checked") == "true"
                    };
                    XElement subMenu = child.Element(child.Name.Namespace + "menu") ?? child.Element("menu");
                    if (subMenu != null)
                    {
                        item.SubMenu = new MenuBuilder();
                        AddItems(subMenu, item.SubMenu);
                    }
                    menu.Items.Add(item);
                }
            }
        }
    }
}
