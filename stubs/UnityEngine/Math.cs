// Stand-in for UnityEngine: the vector, rotation and number types that the scripts compute with.
using System;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// Unity's Vector3 also has static members such as zero, forward, Dot and Distance. This stub
    /// has none of them, so code built on it writes out new Vector3(0, 0, 1) and the like.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : new Vector3(0, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        static Quaternion Axe(float ax, float ay, float az, float degres)
        {
            float s = MathF.Sin(degres * Mathf.Deg2Rad / 2);
            return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(degres * Mathf.Deg2Rad / 2));
        }

        // Unity's order: around Z first, then X, then Y
        public static Quaternion Euler(float x, float y, float z) => Axe(0, 1, 0, y) * Axe(1, 0, 0, x) * Axe(0, 0, 1, z);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = 2 * Cross(u, v);
            return v + q.w * t + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        // Angles in degrees, 0 to 360, read back from the rotation R = Ry * Rx * Rz
        public Vector3 eulerAngles
        {
            get
            {
                Vector3 ax = this * new Vector3(1, 0, 0), ay = this * new Vector3(0, 1, 0), az = this * new Vector3(0, 0, 1);
                float ex = MathF.Asin(Mathf.Clamp(-az.y, -1, 1));
                if (MathF.Abs(az.y) > 0.9999f) // Straight up or down: the turn around Z is folded into Y
                    return new Vector3(Degres(ex), Degres(MathF.Atan2(-ax.z, ax.x)), 0);
                return new Vector3(Degres(ex), Degres(MathF.Atan2(az.x, az.z)), Degres(MathF.Atan2(ax.y, ay.y)));
            }
        }

        static float Degres(float radians)
        {
            return (radians * Mathf.Rad2Deg % 360 + 360) % 360;
        }
    }

    public struct Bounds
    {
        public Vector3 center, size;

        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

        public Vector3 extents => size * 0.5f;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
        public static Color white => new Color(1, 1, 1);
    }

    /// <summary>
    /// Only these few Mathf members exist here, whereas Unity's Mathf also has Cos, Abs, Atan2,
    /// Min, Max and others.
    /// </summary>
    public static class Mathf
    {
        public const float Deg2Rad = MathF.PI / 180f;
        public const float Rad2Deg = 180f / MathF.PI;

        public static float Sin(float f) => MathF.Sin(f);
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static float Clamp01(float value) => Clamp(value, 0, 1);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
    }
}
