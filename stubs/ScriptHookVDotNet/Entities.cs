// Stands in for the game host's entities and world (ScriptHookVDotNet v2). Entities keep the
// properties set on them; the world is flat ground at height 0 with no water, and nothing for a
// ray to hit. Creating an entity puts it in the world; Delete takes it out.
using System;
using System.Collections.Generic;
using System.Linq;
using GTA.Math;

namespace GTA
{
    public interface IHandleable
    {
        int Handle { get; }
    }

    public abstract class Entity : IHandleable
    {
        static int lastHandle;
        Entity attachedTo;

        protected Entity(Vector3 position)
        {
            Handle = ++lastHandle;
            Position = position;
            Quaternion = Quaternion.Identity;
            World.Entities.Add(this);
        }

        public int Handle { get; private set; }
        public Model Model { get; set; }
        public Vector3 Position { get; set; }
        public Vector3 Velocity { get; set; }
        public Quaternion Quaternion { get; set; }
        public float MaxSpeed { get; set; }
        public int Health { get; set; } = 200;
        public int MaxHealth { get; set; } = 200;
        public bool IsDead { get { return Health <= 0; } }
        public bool IsInvincible { get; set; }
        public bool IsExplosionProof { get; set; }
        public bool FreezePosition { get; set; }

        /// <summary>The ground is at height 0.</summary>
        public float HeightAboveGround { get { return Position.Z; } }

        public Vector3 ForwardVector { get { return Quaternion * new Vector3(0f, 1f, 0f); } }

        public float Heading
        {
            get { return ForwardVector.ToHeading(); }
            set { Quaternion = Quaternion.Euler(0f, 0f, value); }
        }

        public bool Exists()
        {
            return World.Entities.Contains(this);
        }

        public static bool Exists(Entity entity)
        {
            return entity != null && entity.Exists();
        }

        public void Delete()
        {
            World.Entities.Remove(this);
        }

        public int GetBoneIndex(string boneName)
        {
            return 0;
        }

        public void AttachTo(Entity entity, int boneIndex, Vector3 position, Vector3 rotation)
        {
            attachedTo = entity;
        }

        public void Detach()
        {
            attachedTo = null;
        }

        public bool IsAttachedTo(Entity entity)
        {
            return attachedTo == entity;
        }

        public override string ToString()
        {
            return GetType().Name + " " + Handle;
        }
    }

    public class Ped : Entity
    {
        readonly Dictionary<int, bool> configFlags = new Dictionary<int, bool>();

        public Ped(Vector3 position) : base(position)
        {
            Task = new Tasks(this);
            IsHuman = true;
        }

        public Tasks Task { get; private set; }
        public bool IsPlayer { get; set; }
        public bool IsHuman { get; set; }
        public bool IsRagdoll { get; set; }
        public bool IsFalling { get; set; }
        public bool IsBeingStunned { get; set; }
        public bool IsGettingUp { get; set; }
        public bool CanRagdoll { get; set; }
        public bool CanPlayGestures { get; set; }
        public bool BlockPermanentEvents { get; set; }
        public Vehicle CurrentVehicle { get; set; }
        public int SeatIndex { get; set; }

        public bool IsInVehicle()
        {
            return CurrentVehicle != null;
        }

        public void SetConfigFlag(int flag, bool value)
        {
            configFlags[flag] = value;
        }

        /// <summary>No relationship groups here: every ped is neutral to every other.</summary>
        public Relationship GetRelationshipWithPed(Ped other)
        {
            return Relationship.Neutral;
        }

        public int GetBoneIndex(Bone bone)
        {
            return (int)bone;
        }
    }

    public class Vehicle : Entity
    {
        public Vehicle(Vector3 position) : base(position)
        {
        }

        public VehicleDoor[] GetDoors()
        {
            return new[] { VehicleDoor.FrontLeftDoor, VehicleDoor.FrontRightDoor, VehicleDoor.BackLeftDoor, VehicleDoor.BackRightDoor };
        }
    }

    public class Prop : Entity
    {
        public Prop(Vector3 position) : base(position)
        {
        }
    }

    public struct Model
    {
        public Model(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public static implicit operator Model(string name) { return new Model(name); }
        public static bool operator ==(Model a, Model b) { return string.Equals(a.Name, b.Name, StringComparison.OrdinalIgnoreCase); }
        public static bool operator !=(Model a, Model b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Model && this == (Model)obj; }
        public override int GetHashCode() { return (Name ?? "").ToLowerInvariant().GetHashCode(); }
        public override string ToString() { return Name; }
    }

    /// <summary>The ped's tasks: each is recorded with the natives of the frame.</summary>
    public class Tasks
    {
        readonly Ped ped;

        internal Tasks(Ped ped)
        {
            this.ped = ped;
        }

        public void ClearAll()
        {
            StandIn.Natives.Add("CLEAR_PED_TASKS(" + ped + ")");
        }

        public void ClearAllImmediately()
        {
            StandIn.Natives.Add("CLEAR_PED_TASKS_IMMEDIATELY(" + ped + ")");
        }

        public void ClearAnimation(string animDict, string animName)
        {
            StandIn.Natives.Add("STOP_ANIM_TASK(" + ped + ", \"" + animDict + "\", \"" + animName + "\")");
        }

        public void PlayAnimation(string animDict, string animName, float blendInSpeed, float blendOutSpeed, int duration, AnimationFlags flags, float playbackRate)
        {
            StandIn.Natives.Add("TASK_PLAY_ANIM(" + ped + ", \"" + animDict + "\", \"" + animName + "\", " + flags + ")");
        }
    }

    public static class World
    {
        internal static readonly List<Entity> Entities = new List<Entity>();

        public static Entity[] GetAllEntities() { return Entities.ToArray(); }
        public static Ped[] GetAllPeds() { return Entities.OfType<Ped>().ToArray(); }

        public static Entity[] GetNearbyEntities(Vector3 position, float radius)
        {
            return Entities.Where(e => e.Position.DistanceTo(position) <= radius).ToArray();
        }

        public static Ped[] GetNearbyPeds(Ped ped, float radius)
        {
            return Entities.OfType<Ped>().Where(p => p != ped && p.Position.DistanceTo(ped.Position) <= radius).ToArray();
        }

        public static T GetClosest<T>(Vector3 position, params T[] entities) where T : Entity
        {
            return entities.OrderBy(e => e.Position.DistanceTo(position)).FirstOrDefault();
        }

        public static float GetGroundHeight(Vector3 position) { return 0f; }

        /// <summary>There are no streets or sidewalks: the nearest place is the ground below.</summary>
        public static Vector3 GetNextPositionOnStreet(Vector3 position, bool unoccupied) { return new Vector3(position.X, position.Y, 0f); }
        public static Vector3 GetNextPositionOnSidewalk(Vector3 position) { return new Vector3(position.X, position.Y, 0f); }

        public static RaycastResult Raycast(Vector3 source, Vector3 direction, float maxDistance, IntersectOptions options, Entity ignoreEntity)
        {
            return new RaycastResult();
        }

        public static RaycastResult RaycastCapsule(Vector3 source, Vector3 direction, float maxDistance, float radius, IntersectOptions options, Entity ignoreEntity)
        {
            return new RaycastResult();
        }
    }

    public struct RaycastResult
    {
        public bool DitHitAnything { get; private set; }
        public bool DitHitEntity { get; private set; }
        public Entity HitEntity { get; private set; }
        public Vector3 HitCoords { get; private set; }
        public Vector3 SurfaceNormal { get; private set; }
    }

    [Flags]
    public enum AnimationFlags
    {
        None = 0,
        Loop = 1,
        StayInEndFrame = 2,
        UpperBodyOnly = 16,
        AllowRotation = 32
    }

    public enum ForceType
    {
        MinForce,
        MaxForceRot,
        MinForce2,
        MaxForceRot2,
        ForceNoRot,
        ForceRotPlusForce
    }

    public enum IntersectOptions
    {
        Everything = -1,
        Map = 1,
        Vehicles = 2,
        Peds = 4,
        Objects = 16
    }

    public enum Relationship
    {
        Hate = 5,
        Dislike = 4,
        Neutral = 3,
        Like = 2,
        Respect = 1,
        Companion = 0
    }

    public enum VehicleDoor
    {
        FrontLeftDoor,
        FrontRightDoor,
        BackLeftDoor,
        BackRightDoor,
        Hood,
        Trunk
    }

    public enum Bone
    {
        SKEL_ROOT = 0,
        SKEL_Head = 31086,
        SKEL_L_Hand = 18905,
        SKEL_R_Hand = 57005,
        SKEL_L_Foot = 14201,
        SKEL_R_Foot = 52301
    }

    public enum WeaponGroup : uint
    {
        Pistol = 1,
        SMG,
        AssaultRifle,
        MG,
        Shotgun,
        Sniper
    }
}
