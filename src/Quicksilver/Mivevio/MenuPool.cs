using System.Collections.Generic;
using System.Linq;

namespace QuickSilver.Mivevio
{
    /// <summary>
    /// The menus of one script. Each frame ProcessMenus draws the open menu and lets it read the
    /// controls.
    /// </summary>
    public class MenuPool
    {
        private readonly List<UiMenu> _menus = new List<UiMenu>();

        public void AddMenu(UiMenu menu)
        {
            _menus.Add(menu);
        }

        /// <summary>
        /// Adds to parent an item that opens subMenu, and takes subMenu into the pool. With
        /// showArrow the item shows that it opens a submenu.
        /// </summary>
        public void AddSubMenu(UiMenu subMenu, UiMenu parent, string text, bool showArrow)
        {
            var item = new UIMenuItem(text, showArrow ? ">>" : null);
            parent.AddMenuItem(item);
            parent.BindSubMenu(item, subMenu);
            AddMenu(subMenu);
        }

        public void ProcessMenus()
        {
            // Only the menu open at the start of the frame reads this frame's controls, so an
            // accept that opens a submenu is not read again by it.
            var open = _menus.FirstOrDefault(menu => menu.IsVisible);
            if (open == null)
                return;
            open.ProcessControls();
            _menus.FirstOrDefault(menu => menu.IsVisible)?.Draw();
        }

        public bool IsAnyMenuOpen()
        {
            return _menus.Any(menu => menu.IsVisible);
        }
    }
}
