// Stand-in for the Unity engine: vectors, rotations, matrices, colours, rects, random numbers and
// ray casts, with Unity's conventions (left-handed, Euler order Z, X, Y, degrees).
using System;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => N().Length();
        public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.N() + b.N());
        public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.N() - b.N());
        public static Vector3 operator *(Vector3 a, float d) => From(a.N() * d);
        internal N.Vector3 N() => new N.Vector3(x, y, z);
        internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
    }

    public struct Quaternion
    {
        internal N.Quaternion q;
        static Quaternion Of(N.Quaternion q) => new Quaternion { q = q };
        static N.Quaternion Turn(N.Vector3 axis, float degrees) => N.Quaternion.CreateFromAxisAngle(axis, degrees * Mathf.Deg2Rad);

        public static Quaternion identity => Of(N.Quaternion.Identity);
        public static Quaternion Euler(float x, float y, float z) => Of(Turn(N.Vector3.UnitY, y) * Turn(N.Vector3.UnitX, x) * Turn(N.Vector3.UnitZ, z));
        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        public static Quaternion LookRotation(Vector3 forward)
        {
            // A zero forward gives identity silently here, while Unity also gives identity but
            // logs a message.
            if (forward.magnitude == 0) return identity;
            var f = N.Vector3.Normalize(forward.N());
            return Euler(-MathF.Asin(f.Y) * Mathf.Rad2Deg, MathF.Atan2(f.X, f.Z) * Mathf.Rad2Deg, 0);
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => Of(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));
        internal static Quaternion Inverse(Quaternion r) => Of(N.Quaternion.Inverse(r.q));
        public static Quaternion operator *(Quaternion a, Quaternion b) => Of(a.q * b.q);
        public static Vector3 operator *(Quaternion r, Vector3 v) => Vector3.From(N.Vector3.Transform(v.N(), r.q));

        public Vector3 eulerAngles
        {
            get
            {
                float x = q.X, y = q.Y, z = q.Z, w = q.W;
                return new Vector3(Degrees(MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))),
                    Degrees(MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
                    Degrees(MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
            }
        }

        static float Degrees(float radians) => (radians * Mathf.Rad2Deg + 360) % 360;
    }

    public struct Matrix4x4
    {
        internal N.Matrix4x4 m;
        internal static Matrix4x4 identity => new Matrix4x4 { m = N.Matrix4x4.Identity };

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4
        {
            m = N.Matrix4x4.CreateScale(s.N()) * N.Matrix4x4.CreateFromQuaternion(q.q) * N.Matrix4x4.CreateTranslation(pos.N())
        };

        /// <summary>The point that this matrix takes to the given screen point.</summary>
        internal N.Vector2 Unapply(float x, float y)
        {
            N.Matrix4x4.Invert(m, out var inverse);
            return N.Vector2.Transform(new N.Vector2(x, y), inverse);
        }
    }

    public static class Mathf
    {
        internal const float Deg2Rad = MathF.PI / 180, Rad2Deg = 180 / MathF.PI;
        public static float Ceil(float f) => MathF.Ceiling(f);
        public static float Abs(float f) => Math.Abs(f);
        public static float Max(float a, float b) => Math.Max(a, b);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
        public static float Sin(float f) => MathF.Sin(f);
        public static int RoundToInt(float f) => (int)Math.Round(f);
        public static int CeilToInt(float f) => (int)Math.Ceiling(f);

        /// <summary>A critically damped spring toward target over about smoothTime, no faster than maxSpeed.</summary>
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed)
        {
            smoothTime = Math.Max(0.0001f, smoothTime);
            float omega = 2 / smoothTime, x = omega * Time.deltaTime;
            float decay = 1 / (1 + x + 0.48f * x * x + 0.235f * x * x * x);
            float goal = target, maxChange = maxSpeed * smoothTime;
            float change = Math.Clamp(current - target, -maxChange, maxChange);
            float temp = (currentVelocity + omega * change) * Time.deltaTime;
            currentVelocity = (currentVelocity - omega * temp) * decay;
            float output = current - change + (change + temp) * decay;
            if (goal - current > 0 == output > goal)
            {
                output = goal;
                currentVelocity = 0;
            }
            return output;
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        public static float value => (float)source.NextDouble();
        public static int Range(int min, int max) => max > min ? source.Next(min, max) : min;
        public static float Range(float min, float max) => min + value * (max - min);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);
        internal static Color white => new Color(1, 1, 1, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        internal bool Holds(N.Vector2 p) => p.X >= x && p.X < x + width && p.Y >= y && p.Y < y + height;
        public override string ToString() => $"({x}, {y}, {width}, {height})";
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Transform transform;
        public Collider collider;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);

        /// <summary>The nearest enabled collider ahead, each taken as an axis-aligned box; one the ray starts in is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = default;
            var d = N.Vector3.Normalize(direction.N());
            foreach (var c in Engine.objects.Where(g => g.live).SelectMany(g => g.comps).OfType<Collider>().Where(c => c.enabled))
            {
                // Colliders that are not boxes, capsules and character controllers included, are
                // tested as a 1 by 1 by 1 cube at the object's position, ignoring their height and
                // center, where Unity uses the true shape.
                var box = c as BoxCollider;
                var center = (c.transform.position + (box == null ? Vector3.zero : c.transform.rotation * box.center)).N();
                // The box's size is neither rotated nor scaled with the object, so the box stays
                // axis-aligned even though its center turns. Unity's box follows the whole
                // transform.
                var half = (box == null ? N.Vector3.One : box.size.N()) / 2;
                var t1 = (center - half - origin.N()) / d;
                var t2 = (center + half - origin.N()) / d;
                var near = N.Vector3.Min(t1, t2);
                var far = N.Vector3.Max(t1, t2);
                float enter = Math.Max(near.X, Math.Max(near.Y, near.Z)), exit = Math.Min(far.X, Math.Min(far.Y, far.Z));
                if (enter >= 0 && enter <= exit && enter <= distance && (hitInfo.collider == null || enter < hitInfo.distance))
                    hitInfo = new RaycastHit { point = Vector3.From(origin.N() + d * enter), distance = enter, transform = c.transform, collider = c };
            }
            return hitInfo.collider != null;
        }
    }
}
