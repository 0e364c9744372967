using System;

namespace QuickSilver
{
    /// <summary>
    /// Test flags used for shape tests.
    /// </summary>
    [Flags]
    public enum ShapeTestFlags
    {
        IntersectMap = 1,
        IntersectVehicles = 2,
        IntersectPeds = 4,
        IntersectPeds2 = 8,
        IntersectObjects = 0x10,
        IntersectWater = 0x20,

        Unknown1 = 0x40,
        Unknown2 = 0x80,

        IntersectVegetation = 0x100,

        /// <summary>
        /// Slow
        /// </summary>
        Everything = 0x1FF,

        /// <summary>
        /// Slow
        /// </summary>
        EverythingButGrass = 0b00111111
    }
}
