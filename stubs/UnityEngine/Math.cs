// Stand-in for the Unity engine: vectors, colours and Mathf, written from what src/ calls.
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public override string ToString() => Mathf.Print(x, y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public static Vector3 right => new Vector3(1, 0, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);

        public override string ToString() => Mathf.Print(x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        // t is clamped to 0..1.
        public static Color Lerp(Color from, Color to, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
        }

        public override string ToString() => Mathf.Print(r, g, b, a);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);

        // (1.5, 0, -10): each value rounded to two decimals, in the invariant culture.
        internal static string Print(params float[] values) =>
            "(" + string.Join(", ", values.Select(v => Math.Round(v, 2).ToString(CultureInfo.InvariantCulture))) + ")";
    }
}
