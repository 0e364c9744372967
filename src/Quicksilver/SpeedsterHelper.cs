using System;
using System.Linq;
using GTA;
using GTA.Math;
using GTA.Native;

namespace QuickSilver
{
    /// <summary>
    ///     The speedster's moves, shared by the player's and the AI's controllers.
    /// </summary>
    public static class SpeedsterHelper
    {
        internal const float SpeedOfSound = 343f;

        // The velocity a moveSpeed share of 1 gives: fast enough to pass the speed of sound.
        private const float TopSpeed = 400f;
        // How high a standing ped's root is above the ground, and how hard it is pulled back to it.
        private const float StandingHeight = 1f;
        private const float GroundPull = 10f;
        private const float ArmReach = 1.5f;
        private const float PickupReach = 3f;
        private const float PunchHitTime = 0.3f;
        private const float PunchForce = 50f;
        private const float ThrowSpeed = 100f;

        private const string RunDict = "move_m@multiplayer";
        private const string RunName = "sprint";
        private const string FallDict = "move_fall";
        private const string FallName = "fall_med";
        private const string PunchDict = "melee@unarmed@streamed_core";
        private const string PunchName = "heavy_punch_a";
        private const string EatDict = "mp_player_inteat@burger";
        private const string EatName = "mp_player_int_eat_burger";

        private static readonly Model[] FoodModels =
        {
            "prop_cs_burger_01", "prop_cs_hotdog_01", "prop_cs_hotdog_02", "prop_choc_ego", "prop_candy_pqs",
            "ng_proc_food_chips01a", "prop_donut_01"
        };

        public static void SetPedProofs(Ped ped)
        {
            ped.SetProofs(true, true, true, true, true, true, true, true);
        }

        public static void ResetPedProofs(Ped ped)
        {
            ped.SetProofs(false, false, false, false, false, false, false, false);
        }

        public static void DisablePedIk(Ped ped)
        {
            SetPedIk(ped, false);
        }

        public static void EnablePedIk(Ped ped)
        {
            SetPedIk(ped, true);
        }

        private static void SetPedIk(Ped ped, bool enabled)
        {
            Function.Call(Hash.SET_PED_CAN_ARM_IK, ped.Handle, enabled);
            Function.Call(Hash.SET_PED_CAN_HEAD_IK, ped.Handle, enabled);
            Function.Call(Hash.SET_PED_CAN_LEG_IK, ped.Handle, enabled);
            Function.Call(Hash.SET_PED_CAN_TORSO_IK, ped.Handle, enabled);
        }

        /// <summary>
        ///     The ground is under the ped again: the fall loop stops.
        /// </summary>
        public static void StopFalling(Ped ped)
        {
            if (ped.IsPlayingAnimation(FallDict, FallName))
                ped.Task.ClearAnimation(FallDict, FallName);
        }

        /// <summary>
        ///     Runs faster the faster the ped goes; at 0 the run stops.
        /// </summary>
        public static void SetAnimationsBySpeed(Ped ped, float speed)
        {
            if (speed <= 0)
            {
                if (ped.IsPlayingAnimation(RunDict, RunName))
                    ped.Task.ClearAnimation(RunDict, RunName);
                return;
            }

            ped.SetAnimationIgnoreTimescale(RunDict, RunName, AnimationFlags.Loop, 1 + speed * 2);
        }

        /// <summary>
        ///     Moves the ped forward along the ground's plane at moveSpeed x the top speed x
        ///     multiplier, pulled down to standing height above the ground; over water it keeps its
        ///     height.
        /// </summary>
        public static void SetVelocity(Ped ped, float distanceToGround, Vector3 groundNormal, float moveSpeed,
            float multiplier, bool overWater = false)
        {
            var forward = ped.ForwardVector;
            var alongGround = Vector3.Normalize(forward - groundNormal * Vector3.Dot(forward, groundNormal));
            var velocity = alongGround * moveSpeed * TopSpeed * multiplier;

            if (overWater)
                velocity.Z = 0;
            else
                velocity -= groundNormal * (distanceToGround - StandingHeight) * GroundPull;

            ped.Velocity = velocity;
        }

        /// <summary>
        ///     Turns the ped to face the movement: at once the first time, then by rotationSpeed a
        ///     second.
        /// </summary>
        public static void SetRotation(Ped ped, Vector3 movement, float rotationSpeed, ref bool setInitialRotation)
        {
            if (movement.Length() < 0.001f)
                return;

            var targetHeading = movement.ToHeading();

            if (!setInitialRotation)
            {
                ped.Heading = targetHeading;
                setInitialRotation = true;
                return;
            }

            var difference = (targetHeading - ped.Heading + 540f) % 360f - 180f;
            ped.Heading += difference * Mathf.Clamp01(rotationSpeed * Game.LastFrameTime);
        }

        /// <summary>
        ///     Booms once each time the ped's speed passes the speed of sound.
        /// </summary>
        public static void BreakSoundBarrier(Ped ped, ref bool didBreakSoundBarrier)
        {
            if (ped.Velocity.Length() <= SpeedOfSound)
            {
                didBreakSoundBarrier = false;
                return;
            }

            if (didBreakSoundBarrier)
                return;

            Particles.StartParticleFxNonLoopedAtCoord(Particles.CoreFx, "exp_air_rpg", ped.Position, Vector3.Zero, 2f);
            didBreakSoundBarrier = true;
        }

        public static void PlayWaterParticles(Ped ped)
        {
            Particles.StartParticleFxNonLoopedAtCoord(Particles.CoreFx, "water_splash_ped",
                ped.Position - Vector3.WorldUp * StandingHeight, Vector3.Zero);
        }

        /// <summary>
        ///     The ped's speed x velocityMultiplier, forward in the ped's own frame.
        /// </summary>
        public static Vector3 GetDesiredFallVelocity(Ped ped, float velocityMultiplier)
        {
            return new Vector3(0, ped.Velocity.Length() * velocityMultiplier, 0);
        }

        /// <summary>
        ///     While the ped plays dict/name, sets its speed; true once it has reached time.
        /// </summary>
        public static bool UpdateAmbientAnim(Ped ped, string dict, string name, float time, float speed)
        {
            if (!ped.IsPlayingAnimation(dict, name))
                return false;

            ped.SetAnimationSpeed(dict, name, speed);
            return ped.GetAnimationTime(dict, name) >= time;
        }

        /// <summary>
        ///     Rushes at the target and punches it once within reach; at the hit a ped goes to ragdoll
        ///     and the target is pushed away. Once the punch is over, or the target is gone, target is
        ///     null.
        /// </summary>
        public static void UpdatePunch(Ped ped, ref Entity target, ref bool didPlayPunchAnim, ref float initialDistance,
            ref bool didPunchEntity)
        {
            if (!Entity.Exists(target) || didPlayPunchAnim && !ped.IsPlayingAnimation(PunchDict, PunchName))
            {
                target = null;
                didPlayPunchAnim = false;
                didPunchEntity = false;
                initialDistance = 0;
                return;
            }

            var toTarget = target.Position - ped.Position;
            var distance = toTarget.Length();
            if (initialDistance <= 0)
                initialDistance = distance;

            ped.Heading = toTarget.ToHeading();

            if (!didPlayPunchAnim)
            {
                if (distance > ArmReach)
                {
                    ped.Velocity = toTarget / distance * Math.Min((distance - ArmReach) / Game.LastFrameTime, TopSpeed);
                    return;
                }

                ped.Velocity = Vector3.Zero;
                ped.SetAnimationIgnoreTimescale(PunchDict, PunchName, AnimationFlags.None);
                didPlayPunchAnim = true;
                return;
            }

            if (didPunchEntity || ped.GetAnimationTime(PunchDict, PunchName) < PunchHitTime)
                return;

            if (target is Ped targetPed)
                targetPed.SetToRagdoll();
            target.ApplyForce(ped.ForwardVector * PunchForce, Vector3.Zero, ForceType.MaxForceRot2);
            didPunchEntity = true;
        }

        /// <summary>
        ///     On pickup: throws the held prop, lets go of the held ped or vehicle, or else takes the
        ///     closest thing in reach: a ped into the arms, a vehicle over the head, food to eat or a
        ///     prop to throw.
        /// </summary>
        public static void PickupStuff(Ped ped, ref Vehicle handObj, ref Ped pickupPed, ref Entity currentFood,
            ref Entity currentProjectile, bool pickup, bool canPickupPeds, bool canPickupObjects)
        {
            if (!pickup || Entity.Exists(currentFood))
                return;

            if (Entity.Exists(currentProjectile))
            {
                currentProjectile.Detach();
                currentProjectile.Velocity = ped.ForwardVector * ThrowSpeed;
                currentProjectile = null;
                return;
            }

            if (Entity.Exists(pickupPed) || Entity.Exists(handObj))
            {
                EndPickup(ped, ref pickupPed, ref handObj);
                return;
            }

            var inReach = World.GetNearbyEntities(ped.Position, PickupReach).Where(x =>
                x != ped && (x is Vehicle || x is Ped && canPickupPeds || x is Prop && canPickupObjects)).ToArray();
            var closest = World.GetClosest(ped.Position, inReach);

            if (closest is Ped p)
            {
                p.AttachTo(ped, ped.GetBoneIndex(Bone.SKEL_R_Hand), new Vector3(0.3f, 0.3f, 0), new Vector3(0, 0, 90));
                pickupPed = p;
            }
            else if (closest is Vehicle v)
            {
                v.AttachTo(ped, ped.GetBoneIndex(Bone.SKEL_Head), new Vector3(0, 0, 2.5f), Vector3.Zero);
                handObj = v;
            }
            else if (closest is Prop prop)
            {
                prop.AttachTo(ped, ped.GetBoneIndex(Bone.SKEL_R_Hand), Vector3.Zero, Vector3.Zero);
                if (FoodModels.Contains(prop.Model))
                {
                    currentFood = prop;
                    ped.SetAnimationIgnoreTimescale(EatDict, EatName,
                        AnimationFlags.StayInEndFrame | AnimationFlags.UpperBodyOnly | AnimationFlags.AllowRotation);
                }
                else
                    currentProjectile = prop;
            }
        }

        public static bool IsPerformingAmbientAction(Ped ped)
        {
            return ped.IsPlayingAnimation(EatDict, EatName);
        }

        /// <summary>
        ///     Once the eat animation has played to its end, clears it and deletes the food, which is
        ///     then null; before that the eating goes on.
        /// </summary>
        public static void StopAmbientActions(Ped ped, ref Entity currentFood)
        {
            if (ped.GetAnimationTime(EatDict, EatName) < 1f)
                return;

            ped.Task.ClearAnimation(EatDict, EatName);
            currentFood?.Delete();
            currentFood = null;
        }

        /// <summary>
        ///     Lets go of the held ped and vehicle, which drop.
        /// </summary>
        public static void EndPickup(Ped ped, ref Ped pickupPed, ref Vehicle handObj)
        {
            if (pickupPed != null)
            {
                pickupPed.Detach();
                pickupPed.SetToRagdoll();
            }

            handObj?.Detach();
            pickupPed = null;
            handObj = null;
        }
    }
}
