// Stands in for the game host's GTA.Math (ScriptHookVDotNet v2): vectors and quaternions, with the
// math done for real. GTA's frame: X east, Y north (forward), Z up; angles in degrees.
using System;

namespace GTA.Math
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vector3 Zero { get { return new Vector3(); } }
        public static Vector3 WorldUp { get { return new Vector3(0f, 0f, 1f); } }
        public static Vector3 WorldDown { get { return new Vector3(0f, 0f, -1f); } }

        public float Length() { return (float)System.Math.Sqrt(LengthSquared()); }
        public float LengthSquared() { return X * X + Y * Y + Z * Z; }
        public float DistanceTo(Vector3 other) { return (this - other).Length(); }

        /// <summary>A zero vector stays zero.</summary>
        public void Normalize() { this = Normalize(this); }
        public Vector3 Normalized { get { return Normalize(this); } }

        /// <summary>Degrees from north, counter-clockwise, 0 to 360.</summary>
        public float ToHeading()
        {
            // Due north gives 0 here, so headings run from 0 up to but not including 360.
            // ScriptHookVDotNet's own ToHeading adds 180 degrees to Atan2(X, -Y), so for due north
            // it gives 360.
            var heading = (float)(System.Math.Atan2(-X, Y) * 180.0 / System.Math.PI);
            return heading < 0f ? heading + 360f : heading;
        }

        public static Vector3 Normalize(Vector3 v)
        {
            var length = v.Length();
            return length > 0f ? v / length : Zero;
        }

        public static float Distance(Vector3 a, Vector3 b) { return a.DistanceTo(b); }
        public static float Dot(Vector3 a, Vector3 b) { return a.X * b.X + a.Y * b.Y + a.Z * b.Z; }
        public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
        public static Vector3 Reflect(Vector3 v, Vector3 normal) { return v - normal * (2f * Dot(v, normal)); }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Vector3 operator -(Vector3 v) { return new Vector3(-v.X, -v.Y, -v.Z); }
        public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.X * f, v.Y * f, v.Z * f); }
        public static Vector3 operator *(float f, Vector3 v) { return v * f; }
        public static Vector3 operator /(Vector3 v, float f) { return new Vector3(v.X / f, v.Y / f, v.Z / f); }
        public static bool operator ==(Vector3 a, Vector3 b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Vector3 && this == (Vector3)obj; }
        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode() << 2 ^ Z.GetHashCode() >> 2; }
        public override string ToString() { return "X:" + X + " Y:" + Y + " Z:" + Z; }
    }

    public struct Quaternion
    {
        public float X;
        public float Y;
        public float Z;
        public float W;

        public Quaternion(float x, float y, float z, float w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }

        public static Quaternion Identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

        /// <summary>Turns about Y (roll) first, then X (pitch), then Z (yaw).</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return Axis(2, z) * Axis(0, x) * Axis(1, y);
        }

        public static Quaternion Euler(Vector3 angles)
        {
            return Euler(angles.X, angles.Y, angles.Z);
        }

        static Quaternion Axis(int axis, float degrees)
        {
            var half = degrees * System.Math.PI / 360.0;
            var s = (float)System.Math.Sin(half);
            return new Quaternion(axis == 0 ? s : 0f, axis == 1 ? s : 0f, axis == 2 ? s : 0f, (float)System.Math.Cos(half));
        }

        public static Quaternion Normalize(Quaternion q)
        {
            var length = (float)System.Math.Sqrt(q.X * q.X + q.Y * q.Y + q.Z * q.Z + q.W * q.W);
            return length > 0f ? new Quaternion(q.X / length, q.Y / length, q.Z / length, q.W / length) : Identity;
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.W * b.X + a.X * b.W + a.Y * b.Z - a.Z * b.Y,
                a.W * b.Y - a.X * b.Z + a.Y * b.W + a.Z * b.X,
                a.W * b.Z + a.X * b.Y - a.Y * b.X + a.Z * b.W,
                a.W * b.W - a.X * b.X - a.Y * b.Y - a.Z * b.Z);
        }

        /// <summary>Rotates the vector.</summary>
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var axis = new Vector3(q.X, q.Y, q.Z);
            var t = Vector3.Cross(axis, v) * 2f;
            return v + t * q.W + Vector3.Cross(axis, t);
        }
    }
}
