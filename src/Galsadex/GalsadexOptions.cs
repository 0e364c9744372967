/*
 * Adds an in-game developer menu that can switch motion blur on the player's ped on or off, or
 * clear the world around the player. The constructor builds the menu and then registers with a
 * ScriptCommunicator. Every tick processes the menu pool and opens the main menu when the
 * communicator reports its event. While this menu is in use, the communicator's own mod menu is
 * blocked.
 */
using System;
using GTA;
using GTA.Native;
using QuickSilver.Mivevio;

namespace Galsadex
{
    public class GalsadexOptions : Script
    {
        /// <summary>
        /// Set once the communicator event has opened the menu. From then on, any tick where no
        /// menu is open calls UnblockScriptCommunicatorModMenu.
        /// </summary>
        private bool _didBlockMenu;

        private readonly ScriptCommunicator _communicator = new ScriptCommunicator("Galsadex Options");

        private readonly UiMenu _mainMenu = new UiMenu("Galsadex Options");
        private readonly MenuPool _menuPool = new MenuPool();

        public GalsadexOptions()
        {
            Tick += OnTick;
            CreateMenu();
            _communicator.Init("QuickSilver Extra Options", "Developer options.");
        }

        private void CreateMenu()
        {
            _menuPool.AddMenu(_mainMenu);

            var enablePedBlurItem = new UIMenuItem("Enable Ped Blur", null, "Enable's player ped blur.");
            var disablePedBlurItem = new UIMenuItem("Disable Ped Blur", null, "Disables player ped blur.");
            var clearWorldItem = new UIMenuItem("Clear World", null, "Clears the entire world of all non-persistent objects.");

            AddItems(_mainMenu, enablePedBlurItem, disablePedBlurItem, clearWorldItem);

            // Items are matched by reference against the three local instances captured here, so
            // each branch runs only for its own item.
            _mainMenu.OnItemSelect += (sender, item, index) =>
            {
                if (item == enablePedBlurItem)
                    Function.Call(Hash.SET_PED_MOTION_BLUR, Game.Player.Character, true);

                if (item == disablePedBlurItem)
                    Function.Call(Hash.SET_PED_MOTION_BLUR, Game.Player.Character, false);

                // Clears a radius of 100000 around the player's current position, with the
                // coordinates passed as separate X, Y and Z floats.
                if (item == clearWorldItem)
                    Function.Call(Hash._CLEAR_AREA_OF_EVERYTHING,
                        Game.Player.Character.Position.X,
                        Game.Player.Character.Position.Y,
                        Game.Player.Character.Position.Z,
                        100000f,
                        false,
                        false,
                        false,
                        false);
            };
        }

        private static void AddItems(UiMenu menu, params UIMenuItem[] items)
        {
            foreach (var item in items) menu.AddMenuItem(item);
            menu.CalculateMenuPositioning();
        }

        private void OnTick(object sender, EventArgs e)
        {
            UpdateMenu();
        }

        private void UpdateMenu()
        {
            _menuPool.ProcessMenus();

            if (!_menuPool.IsAnyMenuOpen() && _didBlockMenu)
            {
                _communicator.UnblockScriptCommunicatorModMenu();
            }

            // The event is reset at once so that one trigger opens the menu a single time. The 100
            // ms wait then pauses this script before its next tick.
            if (!_communicator.IsEventTriggered()) return;
            _communicator.ResetEvent();
            _mainMenu.IsVisible = true;
            _didBlockMenu = true;
            _communicator.BlockScriptCommunicatorModMenu();
            Script.Wait(100);
        }
    }
}
