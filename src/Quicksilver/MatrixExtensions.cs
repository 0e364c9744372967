/*
 * Vector and quaternion helpers: per-component mapping, wrapping negative angles into 0..360
 * through Mathf.Denormalize, axis-angle and look-at quaternions, quaternion-to-Euler conversion in
 * degrees, and a clamped step toward a point. LookRotation builds a basis from forward and up and
 * converts it to a quaternion. Every branch of LookRotation ends in Fix, which post-multiplies by
 * a constant Euler rotation.
 */
using System;
using GTA.Math;
using GTA.Native;

namespace QuickSilver
{
    public static class MatrixExtensions
    {
        internal static Vector3 TransformVector(this Vector3 i, Func<float, float> method)
        {
            return new Vector3
            {
                X = method(i.X),
                Y = method(i.Y),
                Z = method(i.Z)
            };
        }

        /// <summary>
        /// Each component below zero gets 360 added once, so -90 becomes 270 but -450 only becomes
        /// -90.
        /// </summary>
        internal static Vector3 Denormalize(this Vector3 v)
        {
            return new Vector3(v.X.Denormalize(), v.Y.Denormalize(), v.Z.Denormalize());
        }

        /// <summary>
        /// Vector3 is a struct, so the ref overload normalizes this method's own copy and the
        /// caller's axis is left unchanged.
        /// </summary>
        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            return AngleAxis(angle, ref axis);
        }

        /// <summary>
        /// An axis with near-zero squared length returns identity. Otherwise the angle is halved
        /// first. For 90 degrees, X, Y and Z are the unit axis times sin(45°) ≈ 0.707, and W is
        /// cos(45°) ≈ 0.707.
        /// </summary>
        private static Quaternion AngleAxis(float degrees, ref Vector3 axis)
        {
            if (Math.Abs(axis.LengthSquared()) < 0.00001f) return Quaternion.Identity;

            var rotation = Quaternion.Identity;

            var radians = degrees * Mathf.Deg2Rad;
            radians *= 0.5f;
            axis.Normalize();
            axis = axis * (float) Math.Sin(radians);
            rotation.X = axis.X;
            rotation.Y = axis.Y;
            rotation.Z = axis.Z;
            rotation.W = (float) Math.Cos(radians);

            return Quaternion.Normalize(rotation);
        }

        /// <summary>
        /// Returns degrees as roll, pitch and yaw in X, Y and Z. When |sinp| reaches 1, pitch is
        /// pinned to ±90 degrees instead of calling Asin outside its domain.
        /// </summary>
        public static Vector3 ToEulerAngles(this Quaternion q)
        {
            // roll (x-axis rotation)
            var sinr = 2.0f * (q.W * q.X + q.Y * q.Z);
            var cosr = 1.0f - 2.0f * (q.X * q.X + q.Y * q.Y);
            var roll = (float) Math.Atan2(sinr, cosr);

            // pitch (y-axis rotation)
            var sinp = 2.0f * (q.W * q.Y - q.Z * q.X);
            float pitch;
            if (Math.Abs(sinp) >= 1)
                // use 90 degrees if out of range
                pitch = sinp < 0 ? -(float) (Math.PI / 2) : (float) (Math.PI / 2);
            else
                pitch = (float) Math.Asin(sinp);

            // yaw (z-axis rotation)
            var siny = 2.0f * (q.W * q.Z + q.X * q.Y);
            var cosy = 1.0f - 2.0f * (q.Y * q.Y + q.Z * q.Z);
            var yaw = (float) Math.Atan2(siny, cosy);

            var result = new Vector3(roll, pitch, yaw) * Mathf.Rad2Deg;

            return result;
        }

        /// <summary>
        /// The basis is z = forward, x = up × z and y = z × x. Each branch takes its square root
        /// from the trace or from the largest diagonal term. For forward (0,1,0) with WorldUp, x =
        /// (-1,0,0) and y = (0,0,1), so the trace is 0 and m22 = 1 is the largest. That gives rootZ
        /// = √3, Z ≈ 0.866, Y ≈ 0.289, and X and W of 0, before Fix is applied.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 up)
        {
            forward.Normalize();

            var zAxis = Vector3.Normalize(forward);
            var xAxis = Vector3.Normalize(Vector3.Cross(up, zAxis));
            var yAxis = Vector3.Cross(zAxis, xAxis);
            var m00 = xAxis.X;
            var m01 = xAxis.Y;
            var m02 = xAxis.Z;
            var m10 = yAxis.X;
            var m11 = yAxis.Y;
            var m12 = yAxis.Z;
            var m20 = zAxis.X;
            var m21 = zAxis.Y;
            var m22 = zAxis.Z;

            var trace = m00 + m11 + m22;

            var rotation = default(Quaternion);

            if (trace > 0f)
            {
                var root = (float) Math.Sqrt(trace + 1f);
                rotation.W = root * 0.5f;
                root = 0.5f / root;
                rotation.X = (m12 - m21) * root;
                rotation.Y = (m20 - m02) * root;
                rotation.Z = (m01 - m10) * root;

                return rotation.Fix();
            }

            if (m00 >= m11 && m00 >= m22)
            {
                var rootX = (float) Math.Sqrt(1.0f + m00 - m11 - m22);
                var scaleX = 0.5f / rootX;
                rotation.X = 0.5f * rootX;
                rotation.Y = (m01 + m10) * scaleX;
                rotation.Z = (m02 + m20) * scaleX;
                rotation.W = (m12 - m21) * scaleX;

                return rotation.Fix();
            }

            if (m11 > m22)
            {
                var rootY = (float) Math.Sqrt(1.0f + m11 - m00 - m22);
                var scaleY = 0.5f / rootY;
                rotation.X = (m10 + m01) * scaleY;
                rotation.Y = 0.5f * rootY;
                rotation.Z = (m21 + m12) * scaleY;
                rotation.W = (m20 - m02) * scaleY;

                return rotation.Fix();
            }

            var rootZ = (float) Math.Sqrt(1.0f + m22 - m00 - m11);
            var scaleZ = 0.5f / rootZ;
            rotation.X = (m20 + m02) * scaleZ;
            rotation.Y = (m21 + m12) * scaleZ;
            rotation.Z = 0.5f * rootZ;
            rotation.W = (m01 - m10) * scaleZ;

            return rotation.Fix();
        }

        public static Quaternion LookRotation(Vector3 direction)
        {
            return LookRotation(direction, Vector3.WorldUp);
        }

        private static Quaternion Fix(this Quaternion q)
        {
            return q * Quaternion.Euler(0, -90, 180);
        }

        /// <summary>
        /// Returns target when it is within maxDistanceDelta or practically coincides with current.
        /// Otherwise it steps exactly maxDistanceDelta along the line; for example, from (0,0,0)
        /// toward (10,0,0) with a delta of 3 it gives (3,0,0).
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var to = target - current;
            var dist = to.Length();
            Vector3 result;
            if (dist <= maxDistanceDelta || dist < float.Epsilon)
                result = target;
            else
                result = current + to / dist * maxDistanceDelta;

            return result;
        }
    }
}
