using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using GTA;
using static QuickSilver.Memory.MemoryAccess;

namespace QuickSilver.Memory
{
    [StructLayout(LayoutKind.Explicit)]
    public unsafe struct WeaponInfo
    {
        /// <summary>
        /// The address of the weapon info. Set to read only so you don't mess with it.
        /// </summary>
        [FieldOffset(0x00)]
        private readonly ulong* address;

        /// <summary>
        /// THe hash of <see cref="WeaponInfo.Hash"/>.
        /// </summary>
        [FieldOffset(0x10)]
        readonly uint nameHash;

        /// <summary>
        /// The type of damage the weapon will give.
        /// </summary>
        [FieldOffset(0x20)]
        int damageType;

        /// <summary>
        /// Ammo information for the specific type of weapon.
        /// </summary>
        [FieldOffset(0x48)]
        ulong ammoInfo;

        /// <summary>
        /// Type of fire the weapon will sue.
        /// </summary>
        [FieldOffset(0x3c)]
        uint fireType;

        /// <summary>
        /// Weapon group.
        /// </summary>
        [FieldOffset(0x5c)]
        uint group;

        /// <summary>
        /// The speed at which the bullet will travel when shot from the weapon.
        /// </summary>
        [FieldOffset(0x114)]
        float speed;

        /// <summary>
        /// Single player tracer chance.
        /// </summary>
        [FieldOffset(0x1c0)]
        float tracerFxChanceSp;

        /// <summary>
        /// Multiplayer tracer change.
        /// </summary>
        [FieldOffset(0x1c4)]
        float tracerFxChanceMp;

        /// <summary>
        /// The maximum range at which this weapon will do any damage.
        /// </summary>
        [FieldOffset(0x27c)]
        float range;

        /// <summary>
        /// The name hash of the weapon.
        /// </summary>
        public uint Hash {
            get { return nameHash; }
        }

        /// <summary>
        /// The ammo information for the specific weapon.
        /// </summary>
        public ulong AmmoInfo
        {
            get { return ammoInfo; }
            set { ammoInfo = value; }
        }

        /// <summary>
        /// The type of damage this weapon will do.
        /// </summary>
        public int DamageType {
            get { return damageType; }
            set { damageType = value; }
        }

        /// <summary>
        /// This weapons fire speed.
        /// </summary>
        public float Speed {
            get { return speed; }
            set { speed = value; }
        }

        /// <summary>
        /// The weapon type (hit scan, projectile, etc.)
        /// </summary>
        public WeaponFireType FireType {
            get { return (WeaponFireType)fireType; }
            set { fireType = (uint)value; }
        }

        /// <summary>
        /// The chance in single player that the weapon will fire a tracer from a hit scan fire type.
        /// </summary>
        public float TracerFxChanceSp {
            get { return tracerFxChanceSp; }
            set { tracerFxChanceSp = value; }
        }

        /// <summary>
        /// The chance in multiplayer that the weapon will put out a tracer from a hit scan fire type.
        /// </summary>
        public float TracerFxChanceMp {
            get { return tracerFxChanceMp; }
            set { tracerFxChanceMp = value; }
        }

        /// <summary>
        /// The weapons maximum range.
        /// </summary>
        public float Range {
            get { return range; }
            set { range = value; }
        }

        /// <summary>
        /// The weapons group.
        /// </summary>
        public WeaponGroup Group {
            get { return (WeaponGroup)group; }
            set { group = (uint)value; }
        }
    }

    [StructLayout(LayoutKind.Explicit)]
    unsafe struct WeaponInfoList
    {
        /// <summary>
        /// The weapon info at the current index.
        /// </summary>
        [FieldOffset(0x00)]
        readonly ulong* address;

        /// <summary>
        /// The number of weapon info(s) inside of this list.
        /// </summary>
        [FieldOffset(0x8)]
        readonly ushort count;

        /// <summary>
        /// The number of weapon info(s) inside of this list.
        /// </summary>
        public int Count {
            get { return count; }
        }

        /// <summary>
        /// Gets the weapon info at the specified index.
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public WeaponInfo* ElementAt(int i) {
            return (WeaponInfo*)*(ulong*)((ulong)address + (ulong)(i * 8));
        }

        /// <summary>
        /// Gets an array of all of the weapon info(s) in the list.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public WeaponInfo*[] ToArray() {
            WeaponInfo*[] weaponInfos = new WeaponInfo*[Count];

            for (int i = 0; i < Count; i++) {
                var value = ElementAt(i);
                if (value == null) {
                    continue;
                } else {
                    weaponInfos[i] = value;
                }
            }
            return weaponInfos;
        }
    }
}
