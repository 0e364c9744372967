/*
 * Tests the Fast Runner profile: reading and writing its INI file, the submenu it adds under a
 * main menu, and activation through the static ProfileActivated event that CoreScript takes up.
 * Each test gets its own temporary directory, made in the constructor and deleted in Dispose,
 * since xUnit creates a new instance for every test. Menus are driven by Press, which runs one
 * frame per control, so selection moves step by step the way a player's presses would move it. The
 * CoreScript test also changes the process's current directory and restores it in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using GTA;
using QuickSilver.Galsadex;
using QuickSilver.Mivevio;
using Xunit;

namespace QuickSilver.Tests
{
    public class ProfileTests : IDisposable
    {
        /// <summary>
        /// A random folder name keeps each test's FastRunner.ini apart from every other test's.
        /// </summary>
        readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string path;

        public ProfileTests()
        {
            StandIn.Reset();
            Directory.CreateDirectory(directory);
            // Only the path is set here; each test writes the file it needs before building the
            // profile.
            path = Path.Combine(directory, "FastRunner.ini");
        }

        public void Dispose()
        {
            Directory.Delete(directory, true);
        }

        /// <summary>The profile's menu under a main menu, as CoreScript builds it, opened at the main menu.</summary>
        Tuple<QuickSilverProfile, MenuPool> ProfileMenu()
        {
            var profile = new QuickSilverProfile(path);
            // Init loads the profile before the menu is built, so the items show the file's values
            // or the defaults.
            profile.Init();
            var pool = new MenuPool();
            var main = new UiMenu("Main");
            pool.AddMenu(main);
            // AddToMenu returns the profile's submenu, which needs its own positioning just like
            // the main menu.
            profile.AddToMenu(main, pool).CalculateMenuPositioning();
            main.CalculateMenuPositioning();
            // The main menu starts open, so the first Accept enters the Fast Runner submenu.
            main.IsVisible = true;
            return Tuple.Create(profile, pool);
        }

        static void Press(MenuPool pool, params GTA.Control[] controls)
        {
            // One frame per control, so each press is seen as new in its own frame.
            foreach (var control in controls)
                Frames.Run(pool.ProcessMenus, control);
        }

        [Fact]
        public void SettingsItemsShowTheIniStepTakeTypedInputToggleAndSave()
        {
            // The file sets only two values; the others show their defaults in the menu (Use Sonic
            // Boom True, Minimum Timescale 0.02).
            File.WriteAllText(path, "[Settings]\nspeed_multiplier = 2\nskin = runner\n");
            var menu = ProfileMenu();
            var pool = menu.Item2;
            var accept = GTA.Control.FrontendAccept;
            var down = GTA.Control.FrontendDown;

            Press(pool, accept);
            Assert.Equal(new[] { "Fast Runner", "> Settings  >>", "  Controller  Settings  >>", "  Activate Powers No Suit", "  Activate Powers + Equip Suit", "  Save Settings" },
                Frames.Menu().Take(6));
            Press(pool, accept);
            Assert.Equal(new[] { "Settings", "> Use Sonic Boom  True", "  Speed Multiplier  < 2 >", "  Minimum Timescale  < 0.02 >", "  Fix Time For Recording  False",
                "  Can Override Weapon Info  False", "  Skin  \"runner\"" }, Frames.Menu().Take(7));

            // Accept on a boolean item flips it in place.
            Press(pool, accept);
            Assert.Contains("> Use Sonic Boom  False", Frames.Menu());
            // Down selects Speed Multiplier, and Right steps it from 2 to 3.
            Press(pool, down, GTA.Control.FrontendRight);
            Assert.Contains("> Speed Multiplier  < 3 >", Frames.Menu());
            // Accept on the multiplier takes the queued typed text; "fast" is not a number, so the
            // value stays 3.
            StandIn.Input("fast");
            Press(pool, accept);
            Assert.Contains("> Speed Multiplier  < 3 >", Frames.Menu());
            // Typed input is not bound to the step: 4.5 is taken as it stands.
            StandIn.Input("4.5");
            Press(pool, accept);
            Assert.Contains("> Speed Multiplier  < 4.5 >", Frames.Menu());
            StandIn.Input("sprinter");
            // Four Downs move from Speed Multiplier to Skin, and Accept there takes the typed text
            // as the string value.
            Press(pool, down, down, down, down, accept);
            Assert.Contains("> Skin  \"sprinter\"", Frames.Menu());

            // Cancel returns to Fast Runner with Settings still selected, and Up wraps to the last
            // item, which saves and notifies.
            Press(pool, GTA.Control.FrontendCancel, GTA.Control.FrontendUp, accept);
            Assert.Equal(new[] { "Settings saved!" }, StandIn.Notifications);
            var saved = File.ReadAllText(path);
            // The saved file uses snake_case keys and the values changed in the menu.
            Assert.Contains("use_sonic_boom = False", saved);
            Assert.Contains("speed_multiplier = 4.5", saved);
            Assert.Contains("skin = sprinter", saved);
        }

        [Fact]
        public void ActivatingRaisesProfileActivatedAndTheSuitChangesThePlayersModel()
        {
            File.WriteAllText(path, "[Settings]\nskin = suit_model\n");
            var menu = ProfileMenu();
            Profile activated = null;
            QuickSilverProfile.OnProfileActivated handler = (sender, args, profile) => activated = profile;
            QuickSilverProfile.ProfileActivated += handler;
            try
            {
                var pool = menu.Item2;
                // Accept enters Fast Runner; two Downs pass Settings and Controller Settings to
                // reach Activate Powers No Suit.
                Press(pool, GTA.Control.FrontendAccept, GTA.Control.FrontendDown, GTA.Control.FrontendDown, GTA.Control.FrontendAccept);
                Assert.Same(menu.Item1, activated);
                // Activating ties the profile to the player's current ped.
                Assert.Same(Game.Player.Character, menu.Item1.LocalUser);
                // Activating without the suit leaves the player's model as it was.
                Assert.NotEqual(new Model("suit_model"), Game.Player.Character.Model);

                activated = null;
                // One more Down reaches Activate Powers + Equip Suit, which also switches the
                // player's model to the skin from the file.
                Press(pool, GTA.Control.FrontendDown, GTA.Control.FrontendAccept);
                Assert.Same(menu.Item1, activated);
                Assert.Equal(new Model("suit_model"), Game.Player.Character.Model);
            }
            finally
            {
                // ProfileActivated is static and outlives this test, so the handler must be
                // removed even when an assert fails.
                QuickSilverProfile.ProfileActivated -= handler;
            }
        }

        [Fact]
        public void CoreScriptTakesTheActivatedProfileAndItsDeactivateItemDropsIt()
        {
            var game = Path.Combine(directory, "game");
            // CoreScript is built with the current directory set to this folder, so it finds the
            // copied QuickSilver.ini under scripts/Quick Silver Files/Profiles.
            Directory.CreateDirectory(Path.Combine(game, "scripts", "Quick Silver Files", "Profiles"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuickSilver.ini"), Path.Combine(game, "scripts", "Quick Silver Files", "Profiles", "QuickSilver.ini"));
            var previous = Environment.CurrentDirectory;
            // The current directory is process-wide, so it is restored in the finally block.
            Environment.CurrentDirectory = game;
            try
            {
                var core = new CoreScript();
                // With no profile the first tick stops the powers, which reaches MemoryAccess: the
                // game's memory is not here.
                Assert.Throws<TypeInitializationException>(() => Frames.Run(core));

                var profile = new QuickSilverProfile(path);
                profile.Init();
                // Raises the static event directly, as activating from the profile's menu does;
                // CoreScript stores the profile it receives.
                QuickSilverProfile.ProfileActivated(profile, null, profile);
                Assert.Same(profile, CoreScript.Profile);

                // Triggers the core script's menu so its next tick opens it.
                Frames.OpenFromModMenu("Quick Silver Script");
                Frames.Run(core);
                Frames.Run(core, GTA.Control.FrontendDown);
                Assert.Equal(new[] { "Quick Silver Script", "  Quick Silver  >>", "> Deactivate Powers" }, Frames.Menu());
                // Accepting Deactivate Powers clears CoreScript.Profile.
                Frames.Run(core, GTA.Control.FrontendAccept);
                Assert.Null(CoreScript.Profile);
            }
            finally
            {
                // Its menu stays open, and the tick that would close it stops the powers first,
                // which can't run here: lift its block of the mod menu for the other tests.
                new ScriptCommunicator("Quick Silver Script").UnblockScriptCommunicatorModMenu();
                Environment.CurrentDirectory = previous;
            }
        }

        [Fact]
        public void WriteUsesTheSectionsAndSnakeCaseKeysAndReadConvertsToThePropertyTypes()
        {
            var written = new QuickSilverProfile(path);
            // SetDefault fills every setting, so Write produces the full list of keys checked
            // below.
            written.SetDefault();
            written.Skin = "a_m_y_runner";
            written.Write();
            var lines = File.ReadAllLines(path);
            // Each section starts with a bracketed header, and a blank line separates one section
            // from the next.
            Assert.Equal(new[] { "[Settings]", "use_sonic_boom = True", "speed_multiplier = 1", "minimum_timescale = 0.02", "fix_time_for_recording = False",
                "can_override_weapon_info = False", "skin = a_m_y_runner", "", "[Controller Settings]", "controller_camera_sensitivity = 1" }, lines.Take(10));

            // A hand-written file with values in both sections checks that Read converts each
            // value to its property's type.
            File.WriteAllText(path, "[Settings]\nuse_sonic_boom = False\nspeed_multiplier = 2.5\nskin = b\n[Controller Settings]\ncontroller_camera_sensitivity = 3\n");
            var read = new QuickSilverProfile(path);
            // Read returns true for a file that exists and false for a missing one, as the last
            // assert of the next test shows.
            Assert.True(read.Read());
            Assert.False(read.UseSonicBoom);
            Assert.Equal(2.5f, read.SpeedMultiplier);
            Assert.Equal("b", read.Skin);
            Assert.Equal(3f, read.ControllerCameraSensitivity);
        }

        [Fact]
        public void AMissingOrUnreadableValueKeepsItsDefault()
        {
            // Values that fail to convert are skipped, so the defaults set before reading stay in
            // place.
            File.WriteAllText(path, "[Settings]\nspeed_multiplier = fast\nuse_sonic_boom = maybe\n");
            var menu = ProfileMenu();
            var profile = menu.Item1;
            Assert.Equal(1f, profile.SpeedMultiplier);
            Assert.True(profile.UseSonicBoom);
            Assert.Equal(0.02f, profile.MinimumTimescale);

            // With no skin in the file, the skin item still takes typed input.
            var down = GTA.Control.FrontendDown;
            StandIn.Input("sprinter");
            // Accept twice enters Fast Runner and then Settings; five Downs run from Use Sonic
            // Boom to Skin.
            Press(menu.Item2, GTA.Control.FrontendAccept, GTA.Control.FrontendAccept, down, down, down, down, down, GTA.Control.FrontendAccept);
            Assert.Contains("> Skin  \"sprinter\"", Frames.Menu());

            Assert.False(new QuickSilverProfile(Path.Combine(directory, "none.ini")).Read());
        }
    }
}
