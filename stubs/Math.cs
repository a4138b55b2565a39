// Stand-in for the Unity engine's math types (Vector2, Vector3, Quaternion, Mathf, Random, Color):
// plain own code with Unity's conventions (left-handed, +z forward, +y up, Euler applied z, x, then y).
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public float sqrMagnitude => x * x + y * y;
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public override string ToString() => $"({x:F1}, {y:F1})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target - current;
            float distance = toTarget.magnitude;
            return distance <= maxDistanceDelta || distance == 0 ? target : current + toTarget * (maxDistanceDelta / distance);
        }
        internal static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        internal static Vector3 Unscale(Vector3 a, Vector3 b) =>
            new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        internal static Quaternion identity => new Quaternion(0, 0, 0, 1);

        static Quaternion Axis(float degrees, int axis)
        {
            float half = degrees * MathF.PI / 360f, s = MathF.Sin(half);
            return new Quaternion(axis == 0 ? s : 0, axis == 1 ? s : 0, axis == 2 ? s : 0, MathF.Cos(half));
        }

        public static Quaternion Euler(float x, float y, float z) => Axis(y, 1) * Axis(x, 0) * Axis(z, 2);
        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        public Vector3 eulerAngles
        {
            get
            {
                float sinX = Math.Clamp(2 * (w * x - y * z), -1f, 1f);
                float ex = MathF.Asin(sinX);
                float ey = MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                float ez = MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
            }
        }

        static float Degrees(float radians)
        {
            float d = radians * 180f / MathF.PI % 360f;
            return d < 0 ? d + 360f : d;
        }

        internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        /// <summary>The rotation whose forward axis points along the direction, with no roll.</summary>
        internal static Quaternion LookRotation(Vector3 direction)
        {
            float length = direction.magnitude;
            if (length < 1e-6f) return identity;
            float yaw = MathF.Atan2(direction.x, direction.z) * 180f / MathF.PI;
            float pitch = -MathF.Asin(Math.Clamp(direction.y / length, -1f, 1f)) * 180f / MathF.PI;
            return Euler(pitch, yaw, 0);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

        public static float LerpAngle(float a, float b, float t)
        {
            float delta = ((b - a) % 360f + 360f) % 360f;
            if (delta > 180f) delta -= 360f;
            return a + delta * Clamp(t, 0f, 1f);
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();
        /// <summary>An integer from min up to, but not including, max.</summary>
        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color yellow => new Color(1f, 0.92f, 0.016f, 1f);
    }
}
