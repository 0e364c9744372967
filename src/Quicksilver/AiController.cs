/*
 * Drives a non-player ped each frame toward a target point with velocity-based movement, and
 * switches to melee when a hostile ped comes close. Update takes one of three paths: ragdoll
 * recovery, a punch in progress handled by SpeedsterHelper, or movement. The movement path picks a
 * destination, derives a speed from distance, tracks whether the ped is stuck, and then either
 * calls Move or teleports the ped. The flags and timers persist between calls and add
 * Game.LastFrameTime, so they assume one Update per frame on the same instance.
 */
using System;
using System.Linq;
using GTA;
using GTA.Math;
using GTA.Native;

// ReSharper disable CompareOfFloatsByEqualityOperator
// ReSharper disable SpecifyACultureInStringConversionExplicitly
// ReSharper disable UnusedMember.Global


namespace QuickSilver
{
    public class AiController
    {
        /// <summary>
        /// Seconds of near-standstill before a warp is requested, and how often the reference
        /// position is resampled. The SloMo pair replaces both while
        /// PlayerController.IsInSlowMotion.
        /// </summary>
        private const float MaxStuckTime = 2.5f;
        private const float StuckCheckInterval = 0.2f;
        private const float MaxStuckTimeSloMo = 0.25f;
        private const float StuckCheckIntervalSloMo = 0.05f;

        private readonly Ped _ped;
        private Entity _currentPunchEntity;
        private bool _didMoveToGround;
        private bool _didPlayPunchAnim;
        private bool _didPunchEntity;
        private float _initialPunchDistance;
        private Vector3 _initialVelocity;

        private Vector3 _lastPosition;
        private float _ragdollTimer;
        private bool _startedFalling;
        private float _stuckCheckInterval;
        private float _stuckTime;

        private bool _warp;

        public AiController(Ped ped)
        {
            _ped = ped;
            _ped.MaxHealth = 4000;
            _ped.Health = 4000;
            _ped.IsInvincible = true;
            _ped.CanRagdoll = false;
            _ped.BlockPermanentEvents = true;
            _ped.IsExplosionProof = true;
            _ped.CanPlayGestures = false;
        }

        public void Update(Vector3 targetCoords)
        {
            if (_ped.IsDead) return;

            // While the ped is ragdolling, its tasks are cleared each time the timer passes 0.2 s
            // (StuckCheckInterval is reused here). The check runs before the increment, so the
            // first clear falls on the frame after the threshold. Any pending punch target is
            // dropped.
            if (_ped.IsRagdoll)
            {
                if (_ragdollTimer > StuckCheckInterval)
                {
                    _ragdollTimer = 0f;
                    _ped.Task.ClearAllImmediately();
                }
                _ragdollTimer += Game.LastFrameTime;
                _currentPunchEntity = null;
            }
            else
            {
                Function.Call(Hash.SET_PED_MOTION_BLUR, _ped, true);

                _ragdollTimer = 0f;

                if ((_ped.IsFalling || _ped.IsBeingStunned) && PlayerController.IsInSlowMotion)
                    _ped.Task.ClearAllImmediately();

                // A punch in progress takes over the ped. UpdatePunch advances the punch state
                // through the ref fields, and the movement path is skipped for this frame.
                if (_currentPunchEntity != null)
                {
                    SpeedsterHelper.UpdatePunch(_ped, ref _currentPunchEntity, ref _didPlayPunchAnim,
                        ref _initialPunchDistance, ref _didPunchEntity);
                    return;
                }

                _ped.FreezePosition = false;

                var minDist = 5f;
                const float maxDist = 50f;
                GetMeleeTarget(ref targetCoords, ref minDist);

                var pedPos = _ped.Position;

                var direction = targetCoords - pedPos;
                direction.Normalize();

                // Candidate destination 50 m along the direction to the target: the street point
                // or the sidewalk point, whichever is nearer the ped. If the target itself is not
                // on a road, the target is used directly.
                var finalPosition = World.GetNextPositionOnStreet(pedPos + direction * maxDist, true);
                var sidewalkCoords = World.GetNextPositionOnSidewalk(pedPos + direction * maxDist);
                if (Vector3.Distance(sidewalkCoords, pedPos) < Vector3.Distance(finalPosition, pedPos))
                    finalPosition = sidewalkCoords;

                if (!Function.Call<bool>(Hash.IS_POINT_ON_ROAD, targetCoords.X, targetCoords.Y, targetCoords.Z, 0))
                    finalPosition = targetCoords;

                var finalDirection = (finalPosition - _ped.Position).Normalized;
                var dot = Vector3.Dot(direction, finalDirection);
                // With minDist 5, a target 27.5 m away gives (27.5 - 5) / 45 = 0.5, minus 0.1 =
                // 0.4. Anything within 5 m gives 0 - 0.1, which the clamp below raises to 0.
                var desiredSpeed = GetDesiredSpeed(targetCoords, pedPos, minDist, maxDist) - 0.1f;

                if (desiredSpeed < 0)
                    desiredSpeed = 0;

                if (Vector3.Distance(targetCoords, pedPos) > 15f)
                    CheckIfStuckAndMove();

                // && binds tighter than ||, so Move runs and returns when finalPosition is the
                // zero vector, or when the destination points away from the target (dot ≤ 0) and
                // no warp is pending. Otherwise a pending warp sends the ped to finalPosition and
                // clears the flag.
                if (finalPosition == Vector3.Zero || dot <= 0 && !_warp)
                {
                    Move(pedPos, desiredSpeed, finalDirection, direction);
                    return;
                }

                if (!_warp)
                {
                    Move(pedPos, desiredSpeed, finalDirection, direction);
                }
                else
                {
                    Lib.SetPosition(_ped, finalPosition);
                    _warp = false;
                }
            }
        }

        /// <summary>
        /// Looks within 50 m for peds that hate this ped and are either alive humans or players,
        /// and takes the closest. It is used only if it lies within 45 m of the original target;
        /// the null check covers the case where no ped matches. A match becomes the new target, and
        /// if it is within 5 m of the ped it also becomes the punch target.
        /// </summary>
        private void GetMeleeTarget(ref Vector3 targetCoords, ref float minDistance)
        {
            var nearbyPeds = World.GetNearbyPeds(_ped, 50f);
            if (nearbyPeds.Length == 0) return;

            nearbyPeds = nearbyPeds.Where(x =>
                    x.GetRelationshipWithPed(_ped) == Relationship.Hate &&
                    (!x.IsDead && x.IsHuman || x.IsPlayer))
                .ToArray();

            var target = World.GetClosest(_ped.Position, nearbyPeds);
            if (target == null || Vector3.Distance(target.Position, targetCoords) > 45) return;

            // With -5 as the minimum, speed reaches 0 only within about 0.5 m. At 10 m it is (10 +
            // 5) / 55 ≈ 0.27, minus 0.1 gives 0.17.
            minDistance = -5;
            targetCoords = target.Position;

            if (Vector3.Distance(targetCoords, _ped.Position) > 5) return;

            _currentPunchEntity = target;
        }

        /// <summary>
        /// When Lib.GroundRay reports a hit (1.5 is passed as an argument), any fall in progress is
        /// ended first. Above a speed of 0.001, SetVelocity drives the ped along the ground normal
        /// and the ped faces targetDir. Otherwise the ped is placed at onGroundPos once (tracked by
        /// _didMoveToGround), held at zero speed and turned toward dir. With no hit, slow motion
        /// calls FallToGround, and in every other case the ped's Z is lowered by HeightAboveGround.
        /// </summary>
        private void Move(Vector3 pedPos, float speed, Vector3 targetDir, Vector3 dir)
        {
            if (Lib.GroundRay(_ped, out var normal, out var onGroundPos, out var water, 1.5f, true))
            {
                SpeedsterHelper.StopFalling(_ped);

                if (_startedFalling)
                {
                    _ped.Task.ClearAllImmediately();
                    _startedFalling = false;
                }

                if (speed > 0.001f)
                {
                    if (normal == Vector3.Zero)
                        normal = Vector3.WorldUp;

                    if (water)
                        SpeedsterHelper.PlayWaterParticles(_ped);
                    else if (_ped.HeightAboveGround > 1.5f)
                        Lib.SetPosition(_ped, _ped.Position.X, _ped.Position.Y,
                            Math.Abs(_ped.Position.Z - _ped.HeightAboveGround));

                    var distance = onGroundPos.DistanceTo(pedPos);
                    SpeedsterHelper.SetVelocity(_ped, distance, normal, speed, 1f);
                    SpeedsterHelper.SetAnimationsBySpeed(_ped, speed);

                    _didMoveToGround = false;
                    _ped.Heading = targetDir.ToHeading();
                }
                else
                {
                    if (!_didMoveToGround)
                    {
                        Lib.SetPosition(_ped, onGroundPos);
                        _didMoveToGround = true;
                    }

                    SpeedsterHelper.SetVelocity(_ped, 1.1f, normal, 0, 1f);
                    SpeedsterHelper.SetAnimationsBySpeed(_ped, 0);

                    _ped.Heading = dir.ToHeading();
                }
            }
            else
            {
                if (PlayerController.IsInSlowMotion)
                    FallToGround(_ped);
                else
                    Lib.SetPosition(_ped,
                        new Vector3(_ped.Position.X, _ped.Position.Y,
                            Math.Abs(_ped.Position.Z - _ped.HeightAboveGround)));
            }
        }

        /// <summary>
        /// Clamps the distance into minDistance..maxDistance and maps it linearly onto 0..1.
        /// maxDistance must differ from minDistance, or the division is by zero.
        /// </summary>
        private static float GetDesiredSpeed(Vector3 targetCoords, Vector3 pedPos, float minDistance, float maxDistance)
        {
            var distance = Vector3.Distance(pedPos, targetCoords);

            if (distance > maxDistance)
                distance = maxDistance;
            else if (distance < minDistance)
                distance = minDistance;

            var finalDistance = maxDistance - minDistance;
            var desiredSpeed = (distance - minDistance) / finalDistance;
            return desiredSpeed;
        }

        /// <summary>
        /// _lastPosition is resampled only every StuckCheckInterval, so each frame compares against
        /// a position up to 0.2 s old (0.05 s in slow motion). Staying within 1 m of it accumulates
        /// _stuckTime, and passing the limit sets _warp for Update to act on.
        /// </summary>
        private void CheckIfStuckAndMove()
        {
            var distance = Vector3.Distance(_ped.Position, _lastPosition);

            if (distance < 1)
            {
                _stuckTime += Game.LastFrameTime;
                if (_stuckTime > (PlayerController.IsInSlowMotion ? MaxStuckTimeSloMo : MaxStuckTime))
                {
                    _stuckTime = 0f;
                    _warp = true;
                }
            }
            else
            {
                _stuckTime = 0f;
            }

            _stuckCheckInterval += Game.LastFrameTime;
            if (_stuckCheckInterval <
                (PlayerController.IsInSlowMotion ? StuckCheckIntervalSloMo : StuckCheckInterval)) return;

            _stuckCheckInterval = 0f;
            _lastPosition = _ped.Position;
        }

        /// <summary>
        /// The start velocity from GetDesiredFallVelocity is rotated by the ped's quaternion once,
        /// when the fall begins. It is then blended each frame toward a downward target. At a 0.02
        /// s frame, the target Z is -5.81 / 0.02 = -290.5 and the blend factor is 0.2.
        /// </summary>
        private void FallToGround(Ped ped)
        {
            if (!_startedFalling)
            {
                _initialVelocity = SpeedsterHelper.GetDesiredFallVelocity(ped, 0.5f);
                _initialVelocity = ped.Quaternion * _initialVelocity;
                ped.Task.ClearAllImmediately();
                _startedFalling = true;
            }

            Lib.SetAnimationIgnoreTimescale(ped, "move_fall", "fall_med", AnimationFlags.Loop, 1.0f, -1, 8f, -8f);

            var desiredVel = -new Vector3(0f, 0f, 5.81f / Game.LastFrameTime);
            _initialVelocity = Vector3.Lerp(_initialVelocity, desiredVel, Game.LastFrameTime * 10f);
            ped.Velocity = _initialVelocity;
        }

        public void Delete()
        {
            _ped.Delete();
        }
    }

    public class AiScript : Script
    {
        public AiScript()
        {
        }
    }
}
