// Stand-in for Android.Views menus (IMenu, IMenuItem, MenuInflater) read from the menu XML files.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public interface IMenu
    {
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        Java.Lang.String TitleFormatted { get; }
        IMenuItem SetChecked(bool @checked);
        IMenuItem SetVisible(bool visible);
    }

    public class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Context context)
        {
        }

        public virtual void Inflate(int menuRes, IMenu menu)
        {
            // Only a MenuBuilder is accepted here, and any other IMenu throws
            // InvalidCastException; Android's MenuInflater inflates into any Menu.
            StandIn.MenuReader.Load(menuRes, (MenuBuilder)menu);
        }
    }

    internal class MenuBuilder : IMenu
    {
        internal readonly List<MenuItemImpl> Items = new List<MenuItemImpl>();

        public IMenuItem FindItem(int id)
        {
            foreach (MenuItemImpl item in Items)
            {
                if (item.ItemId == id)
                {
                    return item;
                }
                IMenuItem found = item.SubMenu?.FindItem(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public IMenuItem GetItem(int index)
        {
            return Items[index];
        }

        public int Size()
        {
            return Items.Count;
        }
    }

    internal class MenuItemImpl : IMenuItem
    {
        public int ItemId { get; set; }
        public string Title { get; set; }
        public bool Visible { get; set; }
        public bool Checked { get; set; }
        public MenuBuilder SubMenu { get; set; }

        public Java.Lang.String TitleFormatted
        {
            get { return new Java.Lang.String(Title ?? ""); }
        }

        public IMenuItem SetChecked(bool @checked)
        {
            Checked = @checked;
            return this;
        }

        public IMenuItem SetVisible(bool visible)
        {
            Visible = visible;
            return this;
        }
    }
}
