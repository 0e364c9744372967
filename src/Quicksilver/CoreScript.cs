/*
 * Runs the mod as a game script: the constructor builds a menu from every profile .ini file, and
 * picking a profile makes it the static Profile that the rest of the code reads. Each tick first
 * applies weapon changes once, then starts or stops the player's powers, then processes the menus.
 * After that it updates an optional speed test and finally clears the profile if deactivation was
 * requested. On abort it stops the powers and puts the time scale back to 1.
 */
using System;
using System.IO;
using GTA;
using GTA.Math;
using QuickSilver.Memory;
using QuickSilver.Galsadex;
using QuickSilver.Mivevio;

namespace QuickSilver
{
    public class CoreScript : Script
    {
        private readonly PlayerController _playerController = new PlayerController();
        private readonly ScriptCommunicator _scriptCommunicator = new ScriptCommunicator("Quick Silver Script");
        private readonly UiMenu _mainMenu;
        private readonly MenuPool _menuPool;
        /// <summary>
        /// Set when the main menu is opened through the communicator event, so that UpdateMenu can
        /// release the communicator's menu block once no menu is open.
        /// </summary>
        private bool _didBlockMenu;
        /// <summary>
        /// Makes Reset call Stop only once per stretch of disabled ticks; UpdatePlayer clears it on
        /// every tick the powers run.
        /// </summary>
        private bool _didStopPowers;
        private bool _initialized;
        private bool _powersEnabled = true;
        private Vector3 _lastPosition;
        /// <summary>
        /// Deactivation is deferred: the menu callback only sets this, and Profile becomes null at
        /// the end of OnTick, so the next tick's UpdatePlayer sees no profile and stops the powers.
        /// </summary>
        private bool _setProfileNull;
        /// <summary>
        /// The speed test toggles between measuring (_speedTest true) and reporting the result once
        /// it is turned off.
        /// </summary>
        private bool _speedTest;
        private float _totalDistance;
        private float _totalTime;

        public CoreScript()
        {
            Aborted += OnAborted;
            Tick += OnTick;

           _scriptCommunicator.Init("Quick Silver Script", "Version 1.0");

            _mainMenu = new UiMenu("Quick Silver Script");
            _menuPool = new MenuPool();
            _menuPool.AddMenu(_mainMenu);
            // The path is relative to the game's working directory; if the folder is missing,
            // GetFiles throws and the script is not constructed.
            foreach (var profilePath in Directory.GetFiles(@".\scripts\Quick Silver Files\Profiles\", "*.ini"))
            {
                var profile = new QuickSilverProfile(profilePath);
                profile.Init();
                profile.AddToMenu(_mainMenu, _menuPool).CalculateMenuPositioning();
            }

            // A static event shared by all profiles: whichever profile fires it last becomes the
            // active one.
            QuickSilverProfile.ProfileActivated += (sender, args, profile) => Profile = (QuickSilverProfile) profile;

            // Create deactivate button
            var deactivateButton = new UIMenuItem("Deactivate Powers");
            _mainMenu.AddMenuItem(deactivateButton);
            _mainMenu.OnItemSelect += (sender, item, index) =>
            {
                // Only requests deactivation when a profile is active, so selecting the button
                // with no profile does nothing.
                if (item == deactivateButton && Profile != null)
                    _setProfileNull = true;
            };

            // Positioning is calculated again because the deactivate button was added after the
            // profile entries.
            _mainMenu.CalculateMenuPositioning();
        }

        /// <summary>
        /// Static so other code can read the active profile; null means powers are off.
        /// </summary>
        public static QuickSilverProfile Profile { get; private set; }
        public static Ped PlayerCharacter => Game.Player.Character;

        private void OnTick(object sender, EventArgs eventArgs)
        {
            Init();
            UpdatePlayer();
            UpdateMenu();

            // Each press flips the test; flipping it off makes UpdateSpeedTest show the average
            // speed and reset the totals.
            if (Game.IsControlJustPressed(2, GTA.Control.ParachuteSmoke))
                _speedTest = !_speedTest;

            UpdateSpeedTest();
            
            if(!_setProfileNull)
                return;

            Profile = null;
            _setProfileNull = false;
        }

        private static unsafe void SetWeaponsDelayed()
        {
            if (Profile == null)
                return;
            // When the profile reports it can override weapon info, the game's weapon data is left
            // untouched.
            if (Profile.CanOverrideWeaponInfo)
                return;
            
            // The entries point into game memory, so writes through them change the weapons
            // directly.
            var infos = MemoryAccess.WeaponInfoList->ToArray();

            foreach (var info in infos)
            {
                switch (info->Group)
                {
                    case WeaponGroup.Pistol:
                        // Each listed group gets its own speed, all with delayed-hit fire and the
                        // same range; weapons in other groups keep their values.
                        ConfigureWeapon(info, 245f, WeaponFireType.DelayedHit, 99999f);
                        break;
                    case WeaponGroup.Shotgun:
                        ConfigureWeapon(info, 300f, WeaponFireType.DelayedHit, 99999f);
                        break;
                    case WeaponGroup.AssaultRifle:
                        ConfigureWeapon(info, 475f, WeaponFireType.DelayedHit, 99999f);
                        break;
                    case WeaponGroup.MG:
                        ConfigureWeapon(info, 475f, WeaponFireType.DelayedHit, 99999f);
                        break;
                    case WeaponGroup.SMG:
                        ConfigureWeapon(info, 375f, WeaponFireType.DelayedHit, 99999f);
                        break;
                    case WeaponGroup.Sniper:
                        ConfigureWeapon(info, 700f, WeaponFireType.DelayedHit, 99999f);
                        break;
                }
            }
        }

        private static unsafe void ConfigureWeapon(WeaponInfo* weapon, float speed, WeaponFireType fireType,
            float range)
        {
            weapon->Speed = speed;
            weapon->FireType = fireType;
            weapon->Range = range;
            weapon->TracerFxChanceSp = 1f;
            weapon->TracerFxChanceMp = 1f;
        }

        private void Init()
        {
            // _initialized is set whatever SetWeaponsDelayed does, so the weapon changes are
            // attempted only on the first tick; if no profile is active then, nothing is changed.
            if (_initialized) return;
            World.GetAllPeds();
            SetWeaponsDelayed();
            _initialized = true;
        }

        private void UpdateSpeedTest()
        {
            if (!_speedTest)
            {
                // Reports only once measuring has stopped and both totals are positive; for
                // example, 500 m in 2 s gives 250 m/s, and the Mach figure is 250 divided by
                // SpeedsterHelper.SpeedOfSound.
                if (_totalTime > 0f && _totalDistance > 0f)
                {
                    var finalSpeed = (_totalDistance / _totalTime);
                    UI.ShowSubtitle("You traveled " + finalSpeed +
                                    " meters per second. That's Mach " + (finalSpeed / SpeedsterHelper.SpeedOfSound));
                    _totalTime = 0f;
                    _totalDistance = 0f;
                }
                    
                
                // Keeping this current while idle means the first measuring tick adds only one
                // frame's movement, not the distance from an old position.
                _lastPosition = PlayerCharacter.Position;
            }
            else
            {
                // The distance is a sum of straight-line steps between frames, so it follows a
                // curved path; the time is a sum of frame durations in seconds.
                _totalDistance += Vector3.Distance(PlayerCharacter.Position, _lastPosition);
                _lastPosition = PlayerCharacter.Position;
                _totalTime += Game.LastFrameTime;
                UI.ShowSubtitle("Distance: " + _totalDistance + "\nTime: " + TimeSpan.FromSeconds(_totalTime));
            }
        }
        
        private void UpdateMenu()
        {
            _menuPool.ProcessMenus();

            // The block is lifted only after this script set it and once every menu in the pool is
            // closed.
            if (!_menuPool.IsAnyMenuOpen() && _didBlockMenu)
                _scriptCommunicator.UnblockScriptCommunicatorModMenu();

            if (!_scriptCommunicator.IsEventTriggered())
                return;

            _scriptCommunicator.ResetEvent();
            _mainMenu.IsVisible = true;
            _didBlockMenu = true;
            _scriptCommunicator.BlockScriptCommunicatorModMenu();

            // Pauses this script for 100 ms after opening the menu; the rest of OnTick runs after
            // the wait.
            Wait(100);
        }

        private void UpdatePlayer()
        {
            _powersEnabled = Profile != null;

            // Being in a vehicle, being dead or having no profile all stop the powers and skip the
            // controller update.
            if (PlayerCharacter.IsInVehicle() || PlayerCharacter.IsDead || !_powersEnabled)
            {
                Reset();
                return;
            }

            _playerController.Update();
            _didStopPowers = false;
        }

        private void Reset()
        {
            if (_didStopPowers)
                return;
            _playerController.Stop();
            _didStopPowers = true;
        }

        private void OnAborted(object sender, EventArgs eventArgs)
        {
            Reset();
            // The override is disabled only when the native library reports it is initialized, but
            // the memory time scale is reset to 1 in every case.
            if(NativeFunctions.IsLibraryInitialized())
                NativeFunctions.DisableTimeScaleOverride();
            MemoryAccess.TimeScale = 1f;
        }
    }
}
