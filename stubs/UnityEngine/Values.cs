// Stand-in for the Unity engine, which can't be had here (see README.md): vectors, colours,
// random numbers and time.
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        internal static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z); }
    }

    public struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color blue { get { return new Color(0, 0, 1, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color black { get { return new Color(0, 0, 0, 1); } }

        public static implicit operator Color(Vector4 v) { return new Color(v.x, v.y, v.z, v.w); }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a); }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>An int from min up to but not including max.</summary>
        public static int Range(int min, int max) { return min < max ? generator.Next(min, max) : min; }

        /// <summary>A float between min and max, either way round.</summary>
        public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
    }

    /// <summary>
    /// Unlike Unity, where deltaTime is the measured length of the previous frame, it is a constant
    /// 0.02 here, so timings in the tests are exact multiples of it.
    /// </summary>
    public static class Time
    {
        /// <summary>Every frame lasts the same: 50 frames a second of game time.</summary>
        public static float deltaTime { get { return 0.02f; } }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
