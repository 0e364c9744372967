/*
 * Drives the player as a speedster in a GTA V script: one Update call per frame reads input,
 * toggles the power on and off, slows world time, and then moves the player, whether running,
 * idling, jumping or falling. Update routes each frame to exactly one of several paths: a punch in
 * progress, stopping an ambient action, launching off a jump, moving or idling on the ground, or
 * falling. These helpers share the private flag fields, which record what has already been done
 * this activation so that one-time steps fire once. When the power is off or the player is
 * ragdolled, ResetPowers undoes the effects. Stop tears everything down and deletes the entities
 * the controller holds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;
using QuickSilver.Memory;
using QuickSilver.Galsadex;
using ForceType = GTA.ForceType;

namespace QuickSilver
{
    public class PlayerController
    {
        /// <summary>
        /// 0 means shove and 1 means punch; ManageControls cycles it when Duck is pressed, and
        /// UpdateAttacks branches on it.
        /// </summary>
        private int _attackMode;
        private bool _clearedAnimations;
        /// <summary>
        /// Held items and targets are filled by SpeedsterHelper through ref arguments; while any of
        /// them exists, GetEntityToPunch declines to pick a target.
        /// </summary>
        private Entity _currentFood;
        private Entity _currentProjectile;
        private bool _didBreakSoundBarrier;
        private bool _didJump;
        private bool _didJumpAnim;
        private bool _didPlayIntroAnim;
        private bool _didPlayPunchAnim;
        private bool _didPunchEntity;
        /// <summary>
        /// Makes Idle snap the player to the ground only on the first idle frame after moving; the
        /// moving path clears it again.
        /// </summary>
        private bool _didResetPositionAfterIdle;
        private bool _didShowSubtitle;
        private Vehicle _handObj;
        private float _initialPunchDistance = 0;
        /// <summary>
        /// Fall velocity carried from frame to frame while airborne; FallToGround seeds it and
        /// bends it toward gravity, and EndFall keeps only its horizontal part on landing.
        /// </summary>
        private Vector3 _initialVelocity;
        private Entity _lastPunchedEntity;
        /// <summary>
        /// Run speed factor, changed by the scroll wheel and held between 0.018 and 1.1 by
        /// UpdateMoveSpeed.
        /// </summary>
        private float _moveSpeed = 0;
        private Ped _pickupPed;
        /// <summary>
        /// True once motion blur has been turned off, so ResetPedBlur calls the native only once
        /// per inactive period.
        /// </summary>
        private bool _resetPedBlur;
        private bool _running;
        private bool _setInitialRotation;
        /// <summary>
        /// True while slow motion is set up; it guards the one-time entity setup in SetTimeScale
        /// and makes ResetTimeScale do nothing when already reset.
        /// </summary>
        private bool _setTimescale;
        private bool _startedFalling;
        private float _subtitleTimer;

        /// <summary>
        /// Current slowed time scale. It starts at 0 and is set to 1 by ResetTimeScale;
        /// SetTimeScale lowers it by 0.05 per frame down to SettingsManager.MinTimeScale.
        /// </summary>
        private float _timescaleTracker;
        /// <summary>
        /// Seconds spent inactive, summed in ResetPowers and zeroed on every active frame in
        /// PlayAmbientAnims; after more than 30 seconds the intro animation plays again on the next
        /// activation.
        /// </summary>
        private float _timeWithoutSpeed;

        public Ped PlayerCharacter => Game.Player.Character;

        public QuickSilverProfile Profile => CoreScript.Profile;

        /// <summary>
        /// Static, so it reflects the last controller that called SetTimeScale or ResetTimeScale;
        /// it is true from the first slowed frame until the time scale is restored.
        /// </summary>
        public static bool IsInSlowMotion { get; private set; }

        /// <summary>
        /// Toggling and input reading run every frame, even when inactive, so the toggle key still
        /// works. A ragdolled player falls through to ResetPowers, because ManageRagdoll has
        /// already handled that case.
        /// </summary>
        public void Update()
        {
            ToggleSpeed();

            GetActionControlValues(out var movement, out var jumping, out var attack, out var pickupPeds);

            ManageRagdoll();

            // Lifts the engine's speed cap on the player every frame, because the velocities set
            // below are far above normal running speeds.
            PlayerCharacter.MaxSpeed = float.MaxValue;

            if (_running && !PlayerCharacter.IsRagdoll)
            {
                UpdateMoveSpeed();

                ManageCamera();

                ManageControls();

                ManualCameraControls();

                ManageSubtitles();

                SetTimeScale();

                // Movement waits until the time scale has ramped down to the minimum. For example,
                // with a minimum of 0.1 and a start from 1, about 18 frames pass before anything
                // below runs.
                if (_timescaleTracker > SettingsManager.MinTimeScale) return;

                PlayerCharacter.SetConfigFlag(60, true);
                PlayerCharacter.SetConfigFlag(76, false);
                PlayerCharacter.SetConfigFlag(104, true);

                // Leaving the ground cancels any melee in progress and its tasks, so the fall code
                // starts from a clean state.
                if (PlayerCharacter.IsFalling)
                {
                    ResetMelee();

                    PlayerCharacter.Task.ClearAllImmediately();
                }

                // While a punch target exists, SpeedsterHelper.UpdatePunch owns the whole frame
                // and the air flags are cleared, so a fall or jump does not resume after the
                // punch.
                if (Entity.Exists(_lastPunchedEntity))
                {
                    SpeedsterHelper.UpdatePunch(PlayerCharacter, ref _lastPunchedEntity, ref _didPlayPunchAnim,
                        ref _initialPunchDistance, ref _didPunchEntity);
                    ResetAirFlags();
                }
                else
                {
                    // The reticle is forced on only while a projectile is held, so the player can
                    // aim it.
                    if (Entity.Exists(_currentProjectile))
                        UI.ShowHudComponentThisFrame(HudComponent.Reticle);

                    SpeedsterHelper.DisablePedIk(PlayerCharacter);
                    SpeedsterHelper.SetPedProofs(PlayerCharacter);

                    // Lets ResetAnimations run again the next time the power goes inactive.
                    _clearedAnimations = false;

                    PlayAmbientAnims(PlayerCharacter);

                    // An ambient action started through SpeedsterHelper takes priority over
                    // movement; it is stopped and the air flags are cleared.
                    if (SpeedsterHelper.IsPerformingAmbientAction(PlayerCharacter))
                    {
                        SpeedsterHelper.StopAmbientActions(PlayerCharacter, ref _currentFood);
                        ResetAirFlags();
                    }
                    else
                    {
                        // A tiny threshold, so stick noise near zero counts as idle rather than as
                        // moving.
                        var isMoving = movement.Length() > 0.001f;

                        // Casts to the ground within 2 units. A hit means grounded and fills the
                        // hit point, the surface normal and whether water is below; a miss means
                        // the falling branch runs.
                        if (Lib.GroundRay(PlayerCharacter, out var hitNormal, out var hit, out var overWater, 2f,
                            isMoving))
                        {
                            Function.Call((Hash) 8309579803502395691, PlayerCharacter.Handle, true);

                            SpeedsterHelper.StopFalling(PlayerCharacter);
                            
                            // A jump pressed on the previous grounded frame is turned into a
                            // launch here, and the launch repeats each frame until the ground ray
                            // misses. Fall then clears _didJump.
                            if (_didJump)
                            {
                                // The launch axis is the player's up vector tilted 22.5 degrees
                                // about the local Y axis; the forward velocity is reflected across
                                // it.
                                var dir = PlayerCharacter.Quaternion * Quaternion.Euler(0, 22.5f, 0) *
                                          Vector3.WorldUp;

                                var speed = Lib.GetSpeed(PlayerCharacter);
                                var velocity = Vector3.Reflect(PlayerCharacter.ForwardVector * speed, dir);

                                // A floor on launch speed that rises as time slows: at time scale
                                // 0.5 it is 100, so slow runs still leave the ground.
                                var minVelocity = 50 / MemoryAccess.TimeScale;

                                if (speed < minVelocity)
                                    velocity = Vector3.Reflect(PlayerCharacter.ForwardVector, dir) * minVelocity;

                                PlayerCharacter.Velocity = velocity;
                            }
                            else
                            {
                                SetPedBlur(PlayerCharacter);

                                // RunJumpUpdateGroundPosition returns the ground point it was
                                // given, so hit stays the same for EndFall.
                                if (isMoving)
                                    hit = RunJumpUpdateGroundPosition(movement, jumping, attack, pickupPeds, overWater,
                                        hitNormal, hit);
                                else
                                    Idle(attack, pickupPeds, hit, hitNormal);

                                // Runs on every grounded frame, but does work only on the first
                                // frame after a fall.
                                EndFall(hit);
                            }

                            
                        }
                        else
                        {
                            Fall(movement, attack, pickupPeds);
                        }
                    }
                }
            }
            else
            {
                ResetPowers();
            }
        }

        /// <summary>
        /// Clears the jump and fall state so that the next airborne frame starts a new fall from
        /// scratch.
        /// </summary>
        private void ResetAirFlags()
        {
            _didJumpAnim = false;
            _didJump = false;
            _startedFalling = false;
        }

        /// <summary>
        /// A jump press only sets _didJump here; the launch happens on the next grounded frame in
        /// Update. Otherwise the run step applies the sonic boom if enabled, the speed-based
        /// animation, ground-following velocity, attacks and turning.
        /// </summary>
        private Vector3 RunJumpUpdateGroundPosition(Vector3 movement, bool jumping, bool attack,
            bool pickupPeds, bool overWater, Vector3 normal, Vector3 ground)
        {
            if (overWater)
                SpeedsterHelper.PlayWaterParticles(PlayerCharacter);

            if (!jumping)
            {
                if (CoreScript.Profile.UseSonicBoom)
                    SpeedsterHelper.BreakSoundBarrier(PlayerCharacter, ref _didBreakSoundBarrier);

                SpeedsterHelper.SetAnimationsBySpeed(PlayerCharacter, _moveSpeed);

                SpeedsterHelper.SetVelocity(PlayerCharacter, ground.DistanceTo(PlayerCharacter.Position), normal,
                    _moveSpeed, Profile.SpeedMultiplier, overWater);

                // Passing a speed of 1 means PushEntities returns early, so a shove can only
                // happen from Idle.
                UpdateAttacks(PlayerCharacter, attack, pickupPeds, 1);

                SpeedsterHelper.SetRotation(PlayerCharacter, movement, 10 / MemoryAccess.TimeScale,
                    ref _setInitialRotation);

                _didResetPositionAfterIdle = false;
            }
            else
            {
                _didJump = true;
            }

            return ground;
        }

        /// <summary>
        /// Snaps the player to the ground point only once per idle period, then leaves the position
        /// alone, so repeated snapping does not fight the zero velocity.
        /// </summary>
        private void Idle(bool attack, bool pickupPeds, Vector3 hit, Vector3 hitNormal)
        {
            // We aren't moving so we set our speed to zero.
            SpeedsterHelper.SetAnimationsBySpeed(PlayerCharacter, 0);

            SpeedsterHelper.SetVelocity(PlayerCharacter, hit.DistanceTo(PlayerCharacter.Position), hitNormal, 0, 1,
                false);

            // A speed of 0 is the only value that lets PushEntities go ahead.
            UpdateAttacks(PlayerCharacter, attack, pickupPeds, 0);

            _setInitialRotation = false;

            if (_didResetPositionAfterIdle) return;

            Lib.SetPosition(PlayerCharacter, hit);

            _didResetPositionAfterIdle = true;
        }

        private void EndFall(Vector3 hit)
        {
            // We have ended the falling so we have to set our initial velocity back
            // and continue our move speed.

            if (!_startedFalling) return;

            // Snaps to the ground so the fall does not end inside or above the surface. Then only
            // the X and Y velocity is kept, from the value that has decayed toward gravity during
            // the fall.
            Lib.SetPosition(PlayerCharacter, hit);

            PlayerCharacter.Velocity = new Vector3(_initialVelocity.X, _initialVelocity.Y, 0);

            _startedFalling = false;

            _didJumpAnim = false;
        }

        private void Fall(Vector3 movement, bool attack, bool pickupPeds)
        {
            Function.Call((Hash) 8309579803502395691, PlayerCharacter.Handle, false);

            // A jump gives the fall its full starting velocity, with a multiplier of 1; walking
            // off a ledge uses half.
            FallToGround(PlayerCharacter, movement, 5 / MemoryAccess.TimeScale, _didJump ? 1 : .5f);

            UpdateAttacks(PlayerCharacter, attack, pickupPeds, 1);

            // _didJump is cleared only after FallToGround has read it, so the launch animation is
            // chosen on the first airborne frame.
            if (_didJump) _didJump = false;
        }

        /// <summary>
        ///     Resets all powers and animations the speedster could have.
        /// </summary>
        private void ResetPowers()
        {
            // Each step has its own guard flag or does nothing when there is nothing held, so this
            // can run on every inactive frame.
            SpeedsterHelper.ResetPedProofs(PlayerCharacter);

            SpeedsterHelper.EndPickup(PlayerCharacter, ref _pickupPed, ref _handObj);

            ResetTimeScale();

            ResetAnimations(PlayerCharacter);

            ResetPedBlur(PlayerCharacter);

            _didBreakSoundBarrier = false;

            _setInitialRotation = false;

            // Counts inactive time. It is zeroed by PlayAmbientAnims whenever the power is active,
            // so only a continuous 30 second break makes the intro animation replay.
            _timeWithoutSpeed += Game.LastFrameTime;

            if (_timeWithoutSpeed > 30)
                _didPlayIntroAnim = false;
        }

        private void ToggleSpeed()
        {
            // The special ability inputs are disabled for the game so that only this toggle reacts
            // to them, and they are read through the disabled-control query.
            Game.DisableControlThisFrame(2, GTA.Control.SpecialAbilityPC);
            Game.DisableControlThisFrame(2, GTA.Control.SpecialAbility);

            if (!Game.IsDisabledControlJustPressed(2, GTA.Control.SpecialAbilityPC) &&
                !Game.IsDisabledControlJustPressed(2, GTA.Control.SpecialAbility))
                return;
            _running = !_running;
            // Clears any attack mode subtitle that is still on screen when toggling.
            GTA.UI.ShowSubtitle(string.Empty);
        }

        /// <summary>
        ///     Gets action button values.
        /// </summary>
        private static void GetActionControlValues(out Vector3 movement, out bool jumping, out bool attack,
            out bool pickupPeds)
        {
            // Turns the stick or keyboard input into a world direction by the camera rotation; the
            // vector is flipped when the camera looks behind, so forward stays forward on screen.
            movement = Quaternion.Euler(GameplayCamera.Rotation) * Lib.GetMovementVector();

            if (GameplayCamera.IsLookingBehind)
                movement = -movement;

            // Each action is a just-pressed edge, so holding a button fires only once.
            jumping = Game.IsDisabledControlJustPressed(2, GTA.Control.Jump);
            attack = Game.IsDisabledControlJustPressed(2, GTA.Control.Attack);
            pickupPeds = Game.IsDisabledControlJustPressed(2, GTA.Control.Enter);
        }

        /// <summary>
        ///     Manages ragdoll.
        /// </summary>
        private void ManageRagdoll()
        {
            // Acts only when the power is on. It restores normal time, stops camera shake, clears
            // tasks and turns off ragdolling, so Update's ResetPowers path handles the rest.
            if (!_running || !PlayerCharacter.IsRagdoll) return;

            ResetTimeScale();

            Function.Call((Hash) 17612549121656326422, true);
            GameplayCamera.ShakeAmplitude = 0;
            GameplayCamera.StopShaking();

            PlayerCharacter.Task.ClearAllImmediately();
            PlayerCharacter.CanRagdoll = false;
        }

        private void ManualCameraControls()
        {
        }

        /// <summary>
        /// Runs every active frame, because camera shake set by the game has to be cancelled again
        /// on each frame.
        /// </summary>
        private static void ManageCamera()
        {
            Function.Call((Hash) 17612549121656326422, true);
            GameplayCamera.ShakeAmplitude = 0;
            GameplayCamera.StopShaking();

            Function.Call((Hash) 8495993443580991746, Game.Player.Handle, false);
            Function.Call((Hash) 17270399324890869973, 0f);
            Function.Call((Hash) 13037318497635138437);
        }

        private void ManageControls()
        {
            Game.DisableControlThisFrame(2, GTA.Control.Jump);
            Game.DisableControlThisFrame(2, GTA.Control.Attack);
            Game.DisableControlThisFrame(2, GTA.Control.Enter);
            Game.DisableControlThisFrame(2, GTA.Control.Duck);

            // Duck cycles the attack mode, 0 to 1 and back to 0, and shows it as a subtitle.
            if (!Game.IsDisabledControlJustPressed(2, GTA.Control.Duck)) return;

            _attackMode = (++_attackMode) % 2;

            GTA.UI.ShowSubtitle("Attack Mode: " + (_attackMode == 0 ? "Shove" : "Punch"), 10);

            _didShowSubtitle = true;

            // Seeds the countdown that ManageSubtitles uses to clear the subtitle.
            _subtitleTimer = MemoryAccess.TimeScale;
        }

        /// <summary>
        ///     Manages subtitle timer.
        /// </summary>
        private void ManageSubtitles()
        {
            // Counts down by frame time, and clears the subtitle once, when the timer runs out and
            // a subtitle is showing.
            if (_subtitleTimer > 0)
            {
                _subtitleTimer -= Game.LastFrameTime;
            }
            else if (_didShowSubtitle)
            {
                GTA.UI.ShowSubtitle("");
                _didShowSubtitle = false;
            }
        }

        /// <summary>
        ///     Resets melee animations and target entities.
        /// </summary>
        private void ResetMelee()
        {
            // Clearing the target ends the punch path in Update on the next frame, because
            // Entity.Exists fails on null.
            _lastPunchedEntity = null;
            _didPlayPunchAnim = false;
            _didPunchEntity = false;
            _initialPunchDistance = 0;
        }

        /// <summary>
        /// Hides and blocks the weapon wheel, pause and phone controls each frame, so the scroll
        /// wheel and buttons drive speed instead.
        /// </summary>
        private void UpdateMoveSpeed()
        {
            UI.HideHudComponentThisFrame(HudComponent.WeaponWheel);
            UI.HideHudComponentThisFrame(HudComponent.WeaponIcon);
            UI.HideHudComponentThisFrame(HudComponent.WeaponWheelStats);

            Game.DisableControlThisFrame(2, GTA.Control.WeaponWheelLeftRight);
            Game.DisableControlThisFrame(2, GTA.Control.WeaponWheelNext);
            Game.DisableControlThisFrame(2, GTA.Control.WeaponWheelPrev);
            Game.DisableControlThisFrame(2, GTA.Control.WeaponWheelUpDown);
            Game.DisableControlThisFrame(2, GTA.Control.NextWeapon);
            Game.DisableControlThisFrame(2, GTA.Control.PrevWeapon);

            Game.DisableControlThisFrame(2, GTA.Control.SelectWeapon);
            Game.DisableControlThisFrame(2, GTA.Control.SelectNextWeapon);
            Game.DisableControlThisFrame(2, GTA.Control.SelectPrevWeapon);

            Game.DisableControlThisFrame(2, GTA.Control.FrontendPause);
            Game.DisableControlThisFrame(2, GTA.Control.FrontendPauseAlternate);

            Game.DisableControlThisFrame(2, GTA.Control.Phone);

            var currentMode = Game.CurrentInputMode;

            switch (currentMode)
            {
                case InputMode.MouseAndKeyboard:

                    // The change scales with frame time and the inverse time scale. For example, a
                    // full scroll step at 0.016 s per frame and time scale 0.5 adds 1 × 0.016 × 10
                    // / 0.5 = 0.32.
                    _moveSpeed += Game.GetControlNormal(2, GTA.Control.CursorScrollUp) *
                                  Game.LastFrameTime * 10 / MemoryAccess.TimeScale;

                    _moveSpeed -= Game.GetControlNormal(2, GTA.Control.CursorScrollDown) *
                                  Game.LastFrameTime * 10 / MemoryAccess.TimeScale;

                    break;

                default:
                    break;
            }

            // Clamps to the allowed range. The field starts at 0, so the first call raises it to
            // 0.018.
            if (_moveSpeed > 1.1f)
                _moveSpeed = 1.1f;
            else if (_moveSpeed < 0.018f)
                _moveSpeed = 0.018f;
        }

        private void PlayAmbientAnims(Ped ped)
        {
            // Being active at all resets the inactivity clock used by ResetPowers.
            _timeWithoutSpeed = 0;

            if (_didPlayIntroAnim) return;

            if (ped.IsPlayer)
            {
                Lib.SetAnimationIgnoreTimescale(ped, "clothingspecs", "try_glasses_positive_a", AnimationFlags.None);
                // Waits up to one second, yielding to the game each tick, until the intro clip is
                // reported as playing; after that it gives up and continues.
                var endTimer = DateTime.Now + new TimeSpan(0, 0, 0, 1);
                while (!Lib.IsPlayingAnimation(ped, "clothingspecs", "try_glasses_positive_a") &&
                       DateTime.Now < endTimer)
                    Script.Yield();
            }

            _didPlayIntroAnim = true;
        }

        private void FallToGround(Ped ped, Vector3 movement, float rotationSpeed, float velocityMult = 0.5f)
        {
            // Runs only on the first airborne frame: it seeds the fall velocity in the player's
            // facing frame and clears tasks so the fall animation can take over.
            if (!_startedFalling)
            {
                _initialVelocity =
                    ped.Quaternion * SpeedsterHelper.GetDesiredFallVelocity(ped, velocityMult);

                ped.Task.ClearAllImmediately();

                _startedFalling = true;
            }

            // Switches from the jump launch clip to the looping fall clip when
            // SpeedsterHelper.UpdateAmbientAnim returns true for the launch clip.
            if (SpeedsterHelper.UpdateAmbientAnim(PlayerCharacter, "move_jump",
                "jump_launch_l", .7f, 1))
                Lib.SetAnimationIgnoreTimescale(ped, "move_fall", "fall_med", AnimationFlags.Loop);

            // The first airborne frame picks the launch clip after a jump and the fall clip
            // otherwise; the flag stops this choice from being repeated.
            if (!_didJumpAnim)
            {
                if (_didJump)
                    Lib.SetAnimationIgnoreTimescale(PlayerCharacter, "move_jump", "jump_launch_l", AnimationFlags.Loop);
                else
                    Lib.SetAnimationIgnoreTimescale(ped, "move_fall", "fall_med", AnimationFlags.Loop);

                _didJumpAnim = true;
            }

            Lib.SetAnimationSpeed(ped, "move_fall", "fall_med", 1);

            // A downward target of 9.81 squared, about 96.2, divided by the time scale, so the
            // fall keeps pace as time slows.
            var gravity = -new Vector3(0, 0, (float) Math.Pow(9.81, 2) / MemoryAccess.TimeScale);

            // Moves the velocity a fraction of the way toward that target each frame. For example,
            // at 0.016 s per frame and time scale 1 the fraction is 0.008, so the horizontal speed
            // fades slowly.
            _initialVelocity = Vector3.Lerp(_initialVelocity, gravity,
                Game.LastFrameTime * .5f / MemoryAccess.TimeScale);

            // Adds steering from the input on top of the fall velocity, scaled the same way by
            // frame time and time scale.
            ped.Velocity = _initialVelocity + movement * Game.LastFrameTime / MemoryAccess.TimeScale;

            SpeedsterHelper.SetRotation(ped, movement, rotationSpeed / 2, ref _setInitialRotation);
        }

        /// <summary>
        /// Turns motion blur on and arms ResetPedBlur to turn it off once, the next time the power
        /// goes inactive.
        /// </summary>
        private void SetPedBlur(IHandleable pedHandle)
        {
            Function.Call(Hash.SET_PED_MOTION_BLUR, pedHandle.Handle, true);
            _resetPedBlur = false;
        }

        private void ResetPedBlur(IHandleable pedHandle)
        {
            if (_resetPedBlur) return;

            Function.Call(Hash.SET_PED_MOTION_BLUR, pedHandle.Handle, false);
            _resetPedBlur = true;
        }

        /// <summary>
        /// Pickups are handled before attacks on every call. The attack mode then picks a shove or
        /// a punch target.
        /// </summary>
        private void UpdateAttacks(Ped ped, bool attack, bool pickupPeds, float currentSpeed)
        {
            if (SpeedsterHelper.IsPerformingAmbientAction(ped))
                return;

            SpeedsterHelper.PickupStuff(ped, ref _handObj, ref _pickupPed, ref _currentFood, ref _currentProjectile,
                pickupPeds, true, true);

            if (_attackMode == 0)
                PushEntities(ped, attack, currentSpeed);
            else
                GetEntityToPunch(ped, attack);
        }

        /// <summary>
        /// Only chooses a target. It needs an attack press and nothing held or in progress; the
        /// punch itself runs in Update through SpeedsterHelper.UpdatePunch while the target exists.
        /// </summary>
        private void GetEntityToPunch(Ped ped, bool attack)
        {
            if (!attack)
                return;

            if (SpeedsterHelper.IsPerformingAmbientAction(ped))
                return;

            if (Entity.Exists(_currentFood))
                return;

            if (Entity.Exists(_currentProjectile))
                return;

            if (Entity.Exists(_pickupPed))
                return;

            var entities = World.GetNearbyEntities(ped.Position, 15);

            if (entities.Length <= 0)
                return;

            // Skips the player, peds seated in vehicles, and entities whose runtime type is
            // exactly Prop.
            var validEntities = entities.Where(x => {
                if (x is Ped p && p.IsInVehicle())
                    return false;
                return x != ped && x.GetType() != typeof(Prop);
            }).ToArray();

            if (validEntities.Length <= 0)
                return;

            var closestEntity = World.GetClosest(ped.Position, validEntities);

            if (!Entity.Exists(closestEntity))
                return;

            _lastPunchedEntity = closestEntity;
        }

        /// <summary>
        /// Bails out while carrying a ped, and whenever the speed passed in is above 0.01 or attack
        /// was not pressed.
        /// </summary>
        public void PushEntities(Ped ped, bool attack, float currentSpeed)
        {
            if (Entity.Exists(_pickupPed))
                return;

            if (currentSpeed > .01f || !attack)
                return;

            // A short capsule cast along the player's facing that ignores the player, so only
            // something directly ahead is shoved.
            var raycast = World.RaycastCapsule(ped.Position, ped.ForwardVector, .5f, .5f, IntersectOptions.Everything, ped);

            if (!raycast.DitHitEntity)
                return;

            var hitEntity = raycast.HitEntity;
            // Lifts the speed cap so the force below is not clamped.
            hitEntity.MaxSpeed = float.MaxValue;

            if (hitEntity is Ped p && !p.IsRagdoll)
                Lib.SetToRagdoll(p);

            // The force is 5 / time scale along forward, for example 25 at time scale 0.2, plus
            // the target's own velocity reflected across forward. It is applied at the contact
            // point relative to the entity, which lets it spin.
            Lib.ApplyForce(hitEntity,
                ped.ForwardVector * 5 / MemoryAccess.TimeScale + Vector3.Reflect(hitEntity.Velocity, ped.ForwardVector),
                raycast.HitCoords - hitEntity.Position, ForceType.MaxForceRot2);

            // Clears tasks so the shove animation starts at once, and aims the left arm at the
            // contact point.
            ped.Task.ClearAllImmediately();
            Lib.SetAnimationIgnoreTimescale(ped, "reaction@shove", "shove_var_c", AnimationFlags.None);
            Lib.SetIkTarget(ped, Lib.IkIndex.LeftArm, raycast.HitCoords);
        }

        /// <summary>
        /// Runs once per inactive period: it clears tasks, stops the player and restores IK.
        /// Update's active path clears the flag again.
        /// </summary>
        private void ResetAnimations(Ped ped)
        {
            if (_clearedAnimations)
                return;
            ped.Task.ClearAll();
            ped.Velocity = Vector3.Zero;
            SpeedsterHelper.EnablePedIk(ped);
            _clearedAnimations = true;
        }

        private void SetTimeScale()
        {
            // The first slowed frame lifts the speed cap on every other entity and turns on the
            // time scale override, if the native library is ready.
            if (!_setTimescale)
            {
                var entities = World.GetAllEntities();

                foreach (var entity in entities)
                {
                    if (entity.Handle == PlayerCharacter.Handle)
                    {
                        continue;
                    }

                    entity.MaxSpeed = float.MaxValue;
                }

                if (NativeFunctions.IsLibraryInitialized())
                    NativeFunctions.EnableTimeScaleOverride();

                _setTimescale = true;
            }

            // Ramps down 0.05 per frame, never below the minimum, and then keeps the value within
            // (0, 1], with 0.0001 standing in for zero or below.
            _timescaleTracker -= 0.05f;

            if (_timescaleTracker < SettingsManager.MinTimeScale)
                _timescaleTracker = SettingsManager.MinTimeScale;

            if (_timescaleTracker <= 0)
                _timescaleTracker = 0.0001f;
            else if (_timescaleTracker > 1)
                _timescaleTracker = 1;

            MemoryAccess.TimeScale = _timescaleTracker;

            IsInSlowMotion = true;

            // The scale is stored in MemoryAccess, which other formulas in this class divide by,
            // and is also passed to the override.
            NativeFunctions.SetTimeScaleOverride(MemoryAccess.TimeScale);
        }

        private void ResetTimeScale()
        {
            if (!_setTimescale)
                return;

            // Caps the speeds that other entities built up during slow motion before normal time
            // returns.
            FixEntityVelocities();

            if (NativeFunctions.IsLibraryInitialized())
                NativeFunctions.DisableTimeScaleOverride();

            MemoryAccess.TimeScale = 1f;

            NativeFunctions.SetTimeScaleOverride(MemoryAccess.TimeScale);

            // Tracker 1 means the next activation ramps down from normal speed.
            _timescaleTracker = 1;
            _setTimescale = false;
            IsInSlowMotion = false;
        }

        /// <summary>
        ///     Fixes entity velocities.
        /// </summary>
        private void FixEntityVelocities()
        {
            var entities = World.GetAllEntities();

            foreach (var entity in entities)
            {
                if (entity.Handle == PlayerCharacter.Handle)
                {
                    continue;
                }

                // Entities at 75 or below are left alone. Faster ones are scaled to exactly 75: a
                // speed of 150 gives a factor of 0.5.
                if (entity.Velocity.Length() <= 75)
                {
                    continue;
                }

                var velocityFactor = 75 / entity.Velocity.Length();
                entity.Velocity *= velocityFactor;
            }
        }

        /// <summary>
        /// Full teardown: it restores time, deletes every entity the controller holds or spawned,
        /// clears the state flags and switches the power off.
        /// </summary>
        public void Stop()
        {
            ResetTimeScale();
            MemoryAccess.TimeScale = 1;

            _currentProjectile?.Delete();

            _currentFood?.Delete();

            _handObj?.Delete();

            _pickupPed?.Delete();

            _setTimescale = false;
            _clearedAnimations = false;
            _startedFalling = false;
            _didResetPositionAfterIdle = false;
            _didBreakSoundBarrier = false;
            _resetPedBlur = false;
            _didPlayIntroAnim = false;
            _setInitialRotation = false;
            _didJump = false;
            _running = false;

            _didPlayPunchAnim = false;
            _didPunchEntity = false;
            _didJumpAnim = false;

            PlayerCharacter.Task.ClearAllImmediately();
        }
    }
}
