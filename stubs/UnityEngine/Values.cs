// Stand-in for Unity 4's value types (vectors, quaternions, rects, colours) with real math,
// holding only the members that the game's scripts and the host use.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
        public static Vector2 up { get { return new Vector2(0, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static float Distance(Vector2 a, Vector2 b) { return (a - b).magnitude; }
        /// <summary>The unsigned angle in degrees, 0 to 180.</summary>
        public static float Angle(Vector2 from, Vector2 to)
        {
            float m = from.magnitude * to.magnitude;
            if (m < 1e-15f) return 0;
            double cos = Math.Max(-1, Math.Min(1, (from.x * to.x + from.y * to.y) / m));
            return (float)(Math.Acos(cos) * 180 / Math.PI);
        }
        public override string ToString() { return string.Format("({0:F1}, {1:F1})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public float sqrMagnitude { get { return x * x + y * y + z * z; } }
        public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        /// <summary>Equal when closer than Unity's tolerance (a squared distance under 1e-10).</summary>
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 9.999999E-11f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float m = d.magnitude;
            if (m <= maxDistanceDelta || m == 0) return target;
            return current + d / m * maxDistanceDelta;
        }
        /// <summary>
        /// Prints two decimals, where Unity's Vector3.ToString prints one.
        /// </summary>
        public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        static Quaternion Axis(float degrees, float ax, float ay, float az)
        {
            double h = degrees * Math.PI / 360;
            float s = (float)Math.Sin(h);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
        }
        /// <summary>Unity's order: about z, then x, then y.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);
        }
        public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }

        /// <summary>Euler angles in degrees, each from 0 to 360, the inverse of Euler.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                double sinX = -2 * (y * z - w * x);
                double ex = Math.Asin(Math.Max(-1, Math.Min(1, sinX)));
                double ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                double ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                return new Vector3(Wrap(ex), Wrap(ey), Wrap(ez));
            }
        }
        static float Wrap(double radians)
        {
            double d = radians * 180 / Math.PI % 360;
            return (float)(d < 0 ? d + 360 : d);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }
        /// <summary>
        /// Prints three decimals, where Unity's Quaternion.ToString prints one.
        /// </summary>
        public override string ToString() { return string.Format("({0:F3}, {1:F3}, {2:F3}, {3:F3})", x, y, z, w); }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }
        /// <summary>The left and lower edges are inside, the right and upper edges outside.</summary>
        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
        public override string ToString() { return string.Format("(x:{0:F1}, y:{1:F1}, width:{2:F1}, height:{3:F1})", x, y, width, height); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public override string ToString() { return string.Format("RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a); }
    }

    /// <summary>Only what GUI.matrix carries here: a rotation in degrees about a pivot.</summary>
    public struct Matrix4x4
    {
        internal float angle;
        internal Vector2 pivot;
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
        public static bool Approximately(float a, float b)
        {
            return Math.Abs(b - a) < Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8);
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        /// <summary>
        /// NextDouble stays below 1, so max itself is never returned, whereas Unity's float Range
        /// can return max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
    }

    public enum KeyCode { LeftControl }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
}
