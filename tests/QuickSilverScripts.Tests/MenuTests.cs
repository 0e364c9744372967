using System;
using System.Linq;
using Galsadex;
using GTA;
using QuickSilver.Mivevio;
using Xunit;

namespace QuickSilver.Tests
{
    public class MenuTests
    {
        [Fact]
        public void DeveloperOptionsCallTheirNativesAndBackClosesTheMenuAndUnblocksTheModMenu()
        {
            StandIn.Reset();
            var options = (Script) Activator.CreateInstance(typeof(GalsadexOptions));
            var player = Game.Player.Character;
            // Clear World is expected to clear around this position, so the 10, 20, 1 here
            // reappear in its native below.
            player.Position = new GTA.Math.Vector3(10, 20, 1);

            // Sets the script's Triggered flag, so its first tick opens its menu and blocks the
            // mod menu, as the next assert checks.
            Frames.OpenFromModMenu("Galsadex Options");
            Frames.Run(options);
            Assert.Equal(true, Frames.State("Galsadex Options")["Blocked"]);

            // The first item is selected when the menu opens, so Accept runs Enable Ped Blur; the
            // menu stays drawn, ending in the item's description line.
            Frames.Run(options, GTA.Control.FrontendAccept);
            // Only this frame's native appears, because Frames.Run starts a new frame before the
            // tick.
            Assert.Equal(new[] { "SET_PED_MOTION_BLUR(" + player + ", True)" }, StandIn.Natives);
            Assert.Equal(new[] { "Galsadex Options", "> Enable Ped Blur", "  Disable Ped Blur", "  Clear World", "Enable's player ped blur." }, Frames.Menu());

            Frames.Run(options, GTA.Control.FrontendDown);
            Frames.Run(options, GTA.Control.FrontendAccept);
            Assert.Equal(new[] { "SET_PED_MOTION_BLUR(" + player + ", False)" }, StandIn.Natives);

            // A second Down from Disable Ped Blur reaches Clear World, which passes a radius of
            // 100000 and four False flags.
            Frames.Run(options, GTA.Control.FrontendDown);
            Frames.Run(options, GTA.Control.FrontendAccept);
            Assert.Equal(new[] { "_CLEAR_AREA_OF_EVERYTHING(10, 20, 1, 100000, False, False, False, False)" }, StandIn.Natives);

            // Cancel on the top-level menu closes it and sets Blocked back to false, so other mods
            // can be opened from the mod menu again.
            Frames.Run(options, GTA.Control.FrontendCancel);
            Assert.Empty(Frames.Menu());
            Assert.Equal(false, Frames.State("Galsadex Options")["Blocked"]);
        }

        [Fact]
        public void SelectionWrapsAtBothEndsAndBackReturnsFromASubmenuToItsParent()
        {
            StandIn.Reset();
            var pool = new MenuPool();
            var main = new UiMenu("Main");
            var sub = new UiMenu("Sub");
            pool.AddMenu(main);
            main.AddMenuItem(new UIMenuItem("First"));
            pool.AddSubMenu(sub, main, "Open sub", true);
            sub.AddMenuItem(new UIMenuItem("Inner", 5));
            main.CalculateMenuPositioning();
            sub.CalculateMenuPositioning();
            main.IsVisible = true;

            // Up on the first item wraps to the last one, the submenu binding, which is drawn with
            // a ">>" marker.
            Frames.Run(pool.ProcessMenus, GTA.Control.FrontendUp);
            Assert.Equal(new[] { "Main", "  First", "> Open sub  >>" }, Frames.Menu());
            // Down on the last item wraps back to the first.
            Frames.Run(pool.ProcessMenus, GTA.Control.FrontendDown);
            Assert.Equal("> First", Frames.Menu()[1]);
            Frames.Run(pool.ProcessMenus, GTA.Control.FrontendUp);

            // Accepting the binding item hides Main and shows Sub; the 5 given to the item is
            // drawn after its name.
            Frames.Run(pool.ProcessMenus, GTA.Control.FrontendAccept);
            Assert.Equal(new[] { "Sub", "> Inner  5" }, Frames.Menu());
            Assert.False(main.IsVisible);

            // Cancel in a submenu goes back to its parent rather than closing everything.
            Frames.Run(pool.ProcessMenus, GTA.Control.FrontendCancel);
            Assert.True(main.IsVisible);
            Assert.False(sub.IsVisible);
            // A second Cancel at the top level leaves no menu open.
            Frames.Run(pool.ProcessMenus, GTA.Control.FrontendCancel);
            Assert.False(pool.IsAnyMenuOpen());
        }

        [Fact]
        public void TheCommunicatorRegistersTellsAndClearsTheChoiceAndOnlyItsOwnBlockOfTheModMenu()
        {
            // Init adds the name to the list stored under RegistryKey, which OpenFromModMenu
            // checks for blocks.
            var communicator = new ScriptCommunicator("Test Mod");
            communicator.Init("Test title", "Test description");
            var registered = (System.Collections.Generic.List<string>) AppDomain.CurrentDomain.GetData(ScriptCommunicator.RegistryKey);
            Assert.Contains("Test Mod", registered);
            Assert.False(communicator.IsEventTriggered());

            Assert.True(Frames.OpenFromModMenu("Test Mod"));
            Assert.True(communicator.IsEventTriggered());
            // ResetEvent clears Triggered, so a single choice in the mod menu is reported only
            // until it is reset.
            communicator.ResetEvent();
            Assert.False(communicator.IsEventTriggered());

            var other = new ScriptCommunicator("Other Mod");
            other.Init("Other title", "Other description");
            // Each communicator's block is its own: an unblock from Other Mod does not lift Test
            // Mod's block, so opening Other Mod still fails.
            communicator.BlockScriptCommunicatorModMenu();
            other.UnblockScriptCommunicatorModMenu();
            Assert.False(Frames.OpenFromModMenu("Other Mod"));
            Assert.False(other.IsEventTriggered());
            communicator.UnblockScriptCommunicatorModMenu();
            Assert.True(Frames.OpenFromModMenu("Other Mod"));
            // Leaves Other Mod untriggered so no later test sees this choice.
            other.ResetEvent();
        }
    }
}
