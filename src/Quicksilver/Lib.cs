/*
 * Extension helpers that wrap game natives, mostly by forwarding entity handles and vector parts
 * to Function.Call. Several animation helpers divide speeds by MemoryAccess.TimeScale so that
 * animations keep a real-time pace while the world is slowed. GroundRay finds the surface below a
 * point by checking water first, then a downward raycast, then the ground height. The two
 * GroundRay overloads share this logic; the Ped version ignores the ped itself in the raycast.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Drawing;
using System.Linq;
using QuickSilver.Memory;

namespace QuickSilver
{
    public static class Lib
    {
        /// <summary>
        /// Multiplying radians by this gives degrees: 1.5708 × 57.29578 ≈ 90.
        /// </summary>
        public const float Rad2Deg = 57.29578f; // Or 180 / PI

        public static VehicleDoor GetDoorForPedSeat(Ped closestPed)
        {
            var seatIndex = closestPed.SeatIndex;
            // Door indices are one above seat indices: seat -1 maps to door 0 and seat 0 to door
            // 1.
            var closestDoorIndex = (int) seatIndex + 1;
            // If the vehicle has no such door, the method returns -1 cast to VehicleDoor, and
            // callers must test for that value.
            if (Enumerable.Contains(closestPed.CurrentVehicle.GetDoors(), (VehicleDoor) closestDoorIndex))
                return (VehicleDoor) closestDoorIndex;
            return (VehicleDoor) (-1);
        }

        public static void SetDamage(this Vehicle vehicle, Vector3 offset, float damage, float radius)
        {
            unsafe
            {
                Function.Call(Hash.SET_VEHICLE_DAMAGE, vehicle.Handle, offset.X, offset.Y, offset.Z, damage, radius,
                    true);
            }
        }

        public static void SetToRagdoll(this Ped p, int time = 1000)
        {
            // Ragdoll is enabled on the ped before the native is asked to ragdoll it.
            p.CanRagdoll = true;
            unsafe
            {
                // The same time is passed for both duration arguments, 1000 by default.
                Function.Call(Hash.SET_PED_TO_RAGDOLL,
                    p.Handle, time, time, 0, 0, 0, 0);
            }
        }

        public static void SetIkTarget(this Ped ped, IkIndex index, Vector3 position, float blendInSpeed = 8f,
            float blendOutSpeed = 8f)
        {
            unsafe
            {
                Function.Call(Hash.SET_IK_TARGET, ped.Handle, (int) index, 0, 0, position.X, position.Y,
                    position.Z, 0, blendInSpeed, blendOutSpeed);
            }
        }

        public static void ApplyForce(this Entity entity, Vector3 force, Vector3 offset, ForceType forceFlags,
            int boneIndex = 0, bool isDirectionRelative = false, bool ignoreUpVector = true, bool isForceRelative = true)
        {
            unsafe
            {
                Function.Call(Hash.APPLY_FORCE_TO_ENTITY, entity.Handle, (int) forceFlags, force.X, force.Y, force.Z,
                    offset.X, offset.Y, offset.Z, boneIndex, isDirectionRelative, ignoreUpVector, isForceRelative, 0,
                    0);
            }
        }

        public static float GetAnimationTime(this Entity entity, string dict, string name)
        {
            unsafe
            {
                return Function.Call<float>(Hash.GET_ENTITY_ANIM_CURRENT_TIME, entity.Handle, dict, name);
            }
        }

        public static void SetAnimationIgnoreTimescale(this Ped ped, string dict, string name,
            AnimationFlags flags = AnimationFlags.Loop, float speed = 1f, int duration = -1, float blendInSpeed = 8f,
            float blendOut = -8f)
        {
            
            // A ped that is getting up gets the animation replayed rather than only sped up, even
            // if the animation is already playing.
            if (ped.IsPlayingAnimation(dict, name) && !ped.IsGettingUp)
            {
                ped.SetAnimationSpeed(dict, name, speed);
            }
            else
            {
                // All tasks are cleared before the animation starts, so anything else the ped was
                // doing is cancelled.
                ped.Task.ClearAll();
                // Blend speeds are scaled by the inverse time scale: at TimeScale 0.2, blend-in 8
                // becomes 40 and blend-out -8 becomes -40, so blends take the same real time;
                // TimeScale must not be zero.
                ped.Task.PlayAnimation(dict, name, blendInSpeed / MemoryAccess.TimeScale, blendOut / MemoryAccess.TimeScale,
                    duration, flags, 0);
            }
        }

        public static void AttachToEntityPhysically(this Entity entity1, Entity entity2, int boneIndex1, int boneIndex2,
            Vector3 offset1, Vector3 offset2, Vector3 rotation, float breakForce = -1f, bool fixedRotation = false,
            bool collision = true, bool tethered = false)
        {
            unsafe
            {
                Function.Call(Hash.ATTACH_ENTITY_TO_ENTITY_PHYSICALLY, entity1.Handle, entity2.Handle, boneIndex1,
                    boneIndex2,
                    offset1.X, offset1.Y, offset1.Z,
                    offset2.X, offset2.Y, offset2.Z,
                    rotation.X, rotation.Y, rotation.Z,
                    breakForce, fixedRotation, true, collision, tethered, 2);
            }
        }

        public static float GetSpeed(this Entity entity)
        {
            unsafe
            {
                return Function.Call<float>(Hash.GET_ENTITY_SPEED, entity.Handle);
            }
        }

        public static void SetPosition(this Entity entity, Vector3 position, bool clearArea = false)
        {
            unsafe
            {
                Function.Call(Hash.SET_ENTITY_COORDS, entity.Handle, position.X, position.Y, position.Z, false, false, false, clearArea);
            }
        }

        public static void SetPosition(this Entity entity, float x, float y, float z, bool clearArea = false)
        {
            entity.SetPosition(new Vector3(x, y, z), clearArea);
        }

        /// <summary>
        /// Returns true with the first surface found within maxDistance, checking water, then a
        /// raycast, then ground height; on a miss all outputs are zero or false.
        /// </summary>
        public static bool GroundRay(this Vector3 position, out Vector3 normal, out Vector3 hitCoords,
            out bool overWater, float maxDistance = 2f, bool testWater = true, Entity ignoreEntity = null)
        {
            if (testWater)
            {
                var a = 0f;
                unsafe
                {
                    if (Function.Call<bool>(Hash.GET_WATER_HEIGHT, position.X, position.Y, position.Z, &a))
                    {
                        var v = new Vector3(position.X, position.Y, a);

                        // X and Y are the same, so this is just the height gap: at Z 10 with water
                        // at 9 the gap is 1, under the default 2, and water counts as a hit. Water
                        // above the point also counts, because the distance has no sign.
                        if (Vector3.Distance(v, position) < maxDistance)
                        {
                            hitCoords = v;
                            normal = Vector3.WorldUp;
                            overWater = true;
                            return true;
                        }
                    }
                }
            }

            var rayRes = World.Raycast(position, Vector3.WorldDown, maxDistance,
                (IntersectOptions) ShapeTestFlags.EverythingButGrass, ignoreEntity);

            if (rayRes.DitHitAnything)
            {
                normal = rayRes.SurfaceNormal;
                hitCoords = rayRes.HitCoords;
                overWater = false;
                return true;
            }

            // The fallback reports a flat up normal because the ground height gives no surface
            // angle.
            var height = World.GetGroundHeight(position);
            var v2 = new Vector3(position.X, position.Y, height);
            if (Vector3.Distance(v2, position) < maxDistance)
            {
                normal = Vector3.WorldUp;
                hitCoords = v2;
                overWater = false;
                return true;
            }

            normal = Vector3.Zero;
            hitCoords = Vector3.Zero;
            overWater = false;
            return false;
        }

        public static float GetDirectionsToCoord(Vector3 coord)
        {
            // Only the first of the native's three outputs is returned; the other two are
            // discarded.
            float p4, p5, p6;
            unsafe
            {
                Function.Call<int>(unchecked((Hash) 0xF90125F1F79ECDF8), coord.X, coord.Y, coord.Z, true, &p4, &p5, &p6);
                return p4;
            }
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
            unsafe
            {
                Function.Call(Hash.DRAW_LINE, start.X, start.Y, start.Z, end.X, end.Y, end.Z, color.R, color.G,
                    color.B,
                    color.A);
            }
        }

        public static bool GroundRay(this Ped ped, out Vector3 normal, out Vector3 hitCoords, out bool overWater,
            float maxDistance = 2f, bool testWater = true)
        {
            return GroundRay(ped.Position, out normal, out hitCoords, out overWater, maxDistance, testWater, ped);
        }

        public static void SetProofs(this Entity entity, bool bulletProof, bool fireProof, bool explosionProof,
            bool collisionProof, bool meleeProof, bool p6, bool p7, bool drownProof)
        {
            unsafe
            {
                Function.Call(Hash.SET_ENTITY_PROOFS, entity.Handle, bulletProof, fireProof, explosionProof,
                    collisionProof,
                    meleeProof, p6, p7, drownProof);
            }
        }

        public static Vector3 GetMovementVector()
        {
            return new Vector3
            {
                X = Game.GetControlNormal(2, GTA.Control.MoveLeftRight),
                Y = -Game.GetControlNormal(2, GTA.Control.MoveUpDown),
                Z = 0f
            };
        }

        public static bool IsPlayingAnimation(this Entity entity, string dict, string name)
        {
            unsafe
            {
                return Function.Call<bool>(Hash.IS_ENTITY_PLAYING_ANIM, entity.Handle, dict, name, 3);
            }
        }

        public static void SetAnimationSpeed(this Entity entity, string dict, string name, float speed)
        {
            unsafe
            {
                // The requested speed is divided by the time scale: speed 1 at TimeScale 0.25
                // becomes 4, so the animation plays at normal speed while the world is slowed.
                Function.Call(Hash.SET_ENTITY_ANIM_SPEED, entity.Handle, dict, name, speed / MemoryAccess.TimeScale);
            }
        }

        public static void SetAnimationProgress(this Entity entity, string dict, string name, float progress)
        {
            unsafe
            {
                Function.Call(Hash.SET_ENTITY_ANIM_CURRENT_TIME, entity.Handle, dict, name, progress);
            }
        }

        /// <summary>
        /// Part indices passed to SET_IK_TARGET by SetIkTarget.
        /// </summary>
        public enum IkIndex
        {
            Head = 1,
            LeftArm = 3,
            RightArm = 4,
        }
    }
}
