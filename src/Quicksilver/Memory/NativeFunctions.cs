/*
 * Declares entry points in a native library, loaded by file name, for checking initialization,
 * unloading, setting a time-scale value and switching that override on or off; the managed side
 * keeps no state of its own.
 */
using System.Runtime.InteropServices;
using GTA;
using QuickSilver.Memory;

namespace QuickSilver.Memory
{
    public static class NativeFunctions
    {
        [DllImport("QuickSilverLib.asi")]
        public static extern bool IsLibraryInitialized();

        [DllImport("QuickSilverLib.asi")]
        public static extern void Unload();

        [DllImport("QuickSilverLib.asi")]
        public static extern void SetTimeScaleOverride(float timeScale);

        [DllImport("QuickSilverLib.asi")]
        public static extern void EnableTimeScaleOverride();

        [DllImport("QuickSilverLib.asi")]
        public static extern void DisableTimeScaleOverride();
    }

    /// <summary>
    /// Members carry fixed 32-bit values rather than sequential numbers, so a raw uint cast to this
    /// enum matches a member only if it equals one of these constants.
    /// </summary>
    public enum WeaponFireType : uint
    {
        None = 0x1d632ba1,
        InstantHit = 0x223fd1f3,
        DelayedHit = 0x3485ee86,
        Projectile = 0x4ace140a,
        Melee = 0x3b8f078a,
        VolumetricParticle = 0x49d37329
    }

}
