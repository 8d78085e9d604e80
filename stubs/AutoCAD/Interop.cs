// Stand-in for the CAD host's COM menu objects (Autodesk.AutoCAD.Interop): the menu group's menus
// and the menu bar. Items are added in call order.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Interop
{
    /// <summary>
    /// The host's application object.
    /// </summary>
    public class AcadApplication
    {
        public AcadApplication()
        {
            MenuGroups = new AcadMenuGroups(new AcadMenuGroup(new AcadPopupMenus(MenuBar)));
        }

        public AcadMenuGroups MenuGroups { get; }

        public AcadMenuBar MenuBar { get; } = new AcadMenuBar();
    }

    public class AcadMenuGroups
    {
        private readonly List<AcadMenuGroup> groups;

        internal AcadMenuGroups(params AcadMenuGroup[] groups)
        {
            this.groups = new List<AcadMenuGroup>(groups);
        }

        public AcadMenuGroup Item(object index)
        {
            return groups[Convert.ToInt32(index)];
        }
    }

    public class AcadMenuGroup
    {
        internal AcadMenuGroup(AcadPopupMenus menus)
        {
            Menus = menus;
        }

        public AcadPopupMenus Menus { get; }
    }

    /// <summary>
    /// The menu group's pop-up menus.
    /// </summary>
    public class AcadPopupMenus
    {
        private readonly AcadMenuBar menuBar;

        internal AcadPopupMenus(AcadMenuBar menuBar)
        {
            this.menuBar = menuBar;
        }

        public AcadPopupMenu Add(string menuName)
        {
            return new AcadPopupMenu(menuName, menuBar);
        }
    }

    /// <summary>
    /// A pop-up menu: items, submenus and separators.
    /// </summary>
    public class AcadPopupMenu
    {
        private readonly List<AcadPopupMenuItem> items = new List<AcadPopupMenuItem>();
        private readonly AcadMenuBar menuBar;

        internal AcadPopupMenu(string name, AcadMenuBar menuBar)
        {
            Name = name;
            this.menuBar = menuBar;
        }

        public string Name { get; }

        public int Count => items.Count;

        public AcadPopupMenuItem Item(object index)
        {
            return items[Convert.ToInt32(index)];
        }

        public AcadPopupMenuItem AddMenuItem(object index, string label, string macro)
        {
            return Add(new AcadPopupMenuItem { Label = label, Macro = macro });
        }

        public AcadPopupMenu AddSubMenu(object index, string label)
        {
            return Add(new AcadPopupMenuItem { Label = label, SubMenu = new AcadPopupMenu(label, menuBar) }).SubMenu;
        }

        public AcadPopupMenuItem AddSeparator(object index)
        {
            return Add(new AcadPopupMenuItem());
        }

        public void InsertInMenuBar(object index)
        {
            menuBar.Menus.Add(this);
        }

        private AcadPopupMenuItem Add(AcadPopupMenuItem item)
        {
            items.Add(item);
            return item;
        }
    }

    /// <summary>
    /// A menu item; a separator has no label.
    /// </summary>
    public class AcadPopupMenuItem
    {
        public string Label { get; internal set; }

        public string Macro { get; internal set; }

        public AcadPopupMenu SubMenu { get; internal set; }
    }

    /// <summary>
    /// The menus shown in the host window's menu bar.
    /// </summary>
    public class AcadMenuBar
    {
        internal List<AcadPopupMenu> Menus { get; } = new List<AcadPopupMenu>();

        public int Count => Menus.Count;

        public AcadPopupMenu Item(object index)
        {
            return Menus[Convert.ToInt32(index)];
        }
    }
}
