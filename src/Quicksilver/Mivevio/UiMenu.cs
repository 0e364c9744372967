/*
 * Draws and drives one menu of rows. CalculateMenuPositioning turns the item list into screen
 * points, and Draw uses those points to paint the title bar, each row and the selected item's
 * description. ProcessControls changes the selection or which menu is visible, and MenuPool reads
 * IsVisible to choose the menu it handles next. Items added after CalculateMenuPositioning are not
 * drawn until it runs again.
 */
using System.Collections.Generic;
using System.Drawing;
using GTA;

namespace QuickSilver.Mivevio
{
    /// <summary>
    /// A list of items drawn at the top left of the screen. While it is visible, MenuPool draws it
    /// and hands it the frontend controls: up and down move the selection, wrapping at the ends;
    /// left and right raise OnItemLeftRight; accept opens the selected item's submenu or raises
    /// OnItemSelect; back returns to the parent menu or closes the menu.
    /// </summary>
    public class UiMenu
    {
        /// <summary>
        /// StringHelper multiplies the game's fractional text width by this to get pixels on a
        /// screen 1280 wide.
        /// </summary>
        internal const int ScreenWidth = 1280;
        private const int Left = 20;
        private const int Top = 20;
        private const int Width = 431;
        private const int TitleHeight = 60;
        private const int RowHeight = 38;

        private readonly List<UIMenuItem> _items = new List<UIMenuItem>();
        private readonly Dictionary<UIMenuItem, UiMenu> _subMenus = new Dictionary<UIMenuItem, UiMenu>();
        /// <summary>
        /// Only CalculateMenuPositioning fills this, and Draw stops at the shorter of the two
        /// lists, so an item without a position is not drawn.
        /// </summary>
        private readonly List<Point> _itemPositions = new List<Point>();
        private Point _descriptionPosition;
        /// <summary>
        /// Starts at 0 and is not reset when items change, so Draw checks it against the item count
        /// before reading a description.
        /// </summary>
        private int _selectedIndex;

        public UiMenu(string title)
        {
            Title = title;
        }

        public string Title { get; }

        public bool IsVisible { get; set; }

        internal UiMenu ParentMenu { get; set; }

        public event ItemSelectEvent OnItemSelect;

        public event ItemLeftRightEvent OnItemLeftRight;

        public void AddMenuItem(UIMenuItem item)
        {
            _items.Add(item);
        }

        internal void BindSubMenu(UIMenuItem item, UiMenu subMenu)
        {
            _subMenus[item] = subMenu;
            // Lets back in the submenu reopen this menu.
            subMenu.ParentMenu = this;
        }

        /// <summary>
        /// Places each item one row under the other below the title, and the description under
        /// the last item.
        /// </summary>
        public void CalculateMenuPositioning()
        {
            _itemPositions.Clear();
            for (var i = 0; i < _items.Count; i++)
                _itemPositions.Add(new Point(Left, Top + TitleHeight + i * RowHeight));
            // With three items the rows start at y 80, 118 and 156, and the description at 80 + 3
            // * 38 + 4 = 198.
            _descriptionPosition = new Point(Left, Top + TitleHeight + _items.Count * RowHeight + 4);
        }

        internal void Draw()
        {
            new UIRectangle(new Point(Left, Top), new Size(Width, TitleHeight), Color.DarkBlue).Draw();
            // The title is anchored at x 20 + 431 / 2 = 235, by integer division.
            new UIText(Title, new Point(Left + Width / 2, Top + 10), 1f, Color.White, GTA.Font.HouseScript, true).Draw();

            for (var i = 0; i < _items.Count && i < _itemPositions.Count; i++)
            {
                var item = _items[i];
                var position = _itemPositions[i];
                var selected = i == _selectedIndex;
                new UIRectangle(position, new Size(Width, RowHeight), selected ? Color.White : Color.FromArgb(160, 0, 0, 0)).Draw();
                var textColor = selected ? Color.Black : Color.White;
                new UIText((selected ? "> " : "  ") + item.Text, new Point(position.X + 8, position.Y + 4), 0.35f, textColor, GTA.Font.ChaletLondon, false).Draw();
                // The value starts 140 pixels before the row's right edge, at x 311 for Left 20.
                if (item.Value != null)
                    new UIText(item.Value.ToString(), new Point(position.X + Width - 140, position.Y + 4), 0.35f, textColor, GTA.Font.ChaletLondon, false).Draw();
            }

            var description = _selectedIndex < _items.Count ? _items[_selectedIndex].Description : null;
            if (string.IsNullOrEmpty(description))
                return;
            // A set width gets 16 pixels of padding: 200.6 becomes 200 + 16 = 216. With 0, the
            // description spans the full 431 pixels.
            var descriptionWidth = _items[_selectedIndex].DescriptionWidth > 0 ? (int) _items[_selectedIndex].DescriptionWidth + 16 : Width;
            new UIRectangle(_descriptionPosition, new Size(descriptionWidth, RowHeight), Color.FromArgb(160, 0, 0, 0)).Draw();
            new UIText(description, new Point(_descriptionPosition.X + 8, _descriptionPosition.Y + 4), 0.35f, Color.White, GTA.Font.ChaletLondon, false).Draw();
        }

        internal void ProcessControls()
        {
            // On an empty menu every control is ignored, back included.
            if (_items.Count == 0)
                return;

            // Only one control is handled per frame. Adding Count - 1 keeps the sum non-negative,
            // so with five items, up from 0 gives (0 + 4) % 5 = 4.
            if (Game.IsControlJustPressed(2, GTA.Control.FrontendUp))
                _selectedIndex = (_selectedIndex + _items.Count - 1) % _items.Count;
            else if (Game.IsControlJustPressed(2, GTA.Control.FrontendDown))
                _selectedIndex = (_selectedIndex + 1) % _items.Count;
            else if (Game.IsControlJustPressed(2, GTA.Control.FrontendLeft))
                OnItemLeftRight?.Invoke(this, _items[_selectedIndex], _selectedIndex, true);
            else if (Game.IsControlJustPressed(2, GTA.Control.FrontendRight))
                OnItemLeftRight?.Invoke(this, _items[_selectedIndex], _selectedIndex, false);
            else if (Game.IsControlJustPressed(2, GTA.Control.FrontendAccept))
            {
                UiMenu subMenu;
                if (_subMenus.TryGetValue(_items[_selectedIndex], out subMenu))
                {
                    // Hiding this menu leaves the submenu as the only visible one, so MenuPool
                    // draws it this frame and hands it the next frame's controls.
                    IsVisible = false;
                    subMenu.IsVisible = true;
                }
                else
                    OnItemSelect?.Invoke(this, _items[_selectedIndex], _selectedIndex);
            }
            else if (Game.IsControlJustPressed(2, GTA.Control.FrontendCancel))
            {
                // With no parent, no menu stays visible, so IsAnyMenuOpen turns false.
                IsVisible = false;
                if (ParentMenu != null)
                    ParentMenu.IsVisible = true;
            }
        }
    }
}
