#region Using Directives

using System;

#endregion

namespace QuickSilver
{
    // Unity mathf without the bloat.

    /// <summary>
    ///     A collection of common math functions.
    /// </summary>
    public static class Mathf
    {
        /// <summary>
        ///     The value of pi (Read Only).
        /// </summary>
        public const float Pi = (float) Math.PI;

        /// <summary>
        ///     A representation of positive infinity (Read Only).
        /// </summary>
        public const float Infinity = float.PositiveInfinity;

        /// <summary>
        ///     A representation of negative infinity (Read Only).
        /// </summary>
        public const float NegativeInfinity = float.NegativeInfinity;

        /// <summary>
        ///     Degrees-to-radians conversion constant (Read Only).
        /// </summary>
        public const float Deg2Rad = (float) (Math.PI * 2 / 360);

        /// <summary>
        ///     Radians-to-degrees conversion constant (Read Only).
        /// </summary>
        public const float Rad2Deg = (float) (360 / (Math.PI * 2));

        internal static float ToDegrees(this float val) => (float) (val * 57.29577951308232);

        internal static float Denormalize(this float h) => h < 0 ? h + 360.0f : h;

        public static float Clamp01(float value)
        {
            float result;
            if (value < 0.0f)
                result = 0.0f;
            else if (value > 1.0f)
                result = 1f;
            else
                result = value;
            return result;
        }

        public static float Clamp(float value, float min, float max)
        {
            if (value < min)
                value = min;
            else if (value > max)
                value = max;
            return value;
        }

        /// <summary>
        ///     Returns the lineatr interpolated float result between a and b by t.
        /// </summary>
        /// <param name="a">A number</param>
        /// <param name="b">Another number</param>
        /// <param name="t">A value representing the amount to interpolate.</param>
        /// <returns>A number.</returns>
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp01(t);
        }
    }
}
