// Plain stand-in for the Unity engine, which can't be had here: the value types and math the scripts use.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        /// <summary>
        /// A zero vector gives NaN components here, where Unity returns the zero vector.
        /// </summary>
        public Vector3 normalized => this * (1 / magnitude);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
        public static Vector3 operator -(Vector3 a) => a * -1;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    // Engine rotations: +z forward, +y up; System.Numerics' yaw/pitch/roll order is the engine's Euler order.
    public struct Quaternion
    {
        N.Quaternion q;
        Quaternion(N.Quaternion q) { this.q = q; }
        const float Degree = (float)(Math.PI / 180);
        public static Quaternion identity => new Quaternion(N.Quaternion.Identity);
        internal static Quaternion Euler(float x, float y, float z) => new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree));
        public static Quaternion LookRotation(Vector3 forward) =>
            new Quaternion(N.Quaternion.CreateFromYawPitchRoll((float)Math.Atan2(forward.x, forward.z), (float)Math.Asin(-forward.y / forward.magnitude), 0));
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.q, b.q, t));
        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
        public static Vector3 operator *(Quaternion rotation, Vector3 v)
        {
            var r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), rotation.q);
            return new Vector3(r.X, r.Y, r.Z);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        internal bool Contains(float px, float py) => px >= x && px < x + width && py >= y && py < y + height;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black => new Color(0, 0, 0, 1);
    }

    public static class Mathf
    {
        /// <summary>
        /// Math.Clamp throws when min exceeds max, which Unity's Clamp does not.
        /// </summary>
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
        public static int CeilToInt(float f) => (int)Math.Ceiling(f);
        /// <summary>
        /// For negative t, C#'s % keeps the sign, so results differ from Unity, which wraps t into
        /// range first.
        /// </summary>
        public static float PingPong(float t, float length) => length - Math.Abs(t % (2 * length) - length);
    }

    public static class Random
    {
        static readonly System.Random numbers = new System.Random();
        public static int Range(int min, int max) => numbers.Next(min, max);
    }

    public enum KeyCode { UpArrow, DownArrow, RightArrow, LeftArrow }

    public enum WrapMode { Default, Loop }
}
