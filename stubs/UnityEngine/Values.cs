// A stand-in for the Unity engine, not the engine: vectors, rotations and colours with Unity's
// conventions (a positive angle around +z turns x toward y).
namespace UnityEngine
{
    /// <summary>
    /// A point or direction.
    /// </summary>
    public struct Vector3
    {
        /// <summary>The x part.</summary>
        public float x;
        /// <summary>The y part.</summary>
        public float y;
        /// <summary>The z part.</summary>
        public float z;

        /// <summary>
        /// Makes a vector.
        /// </summary>
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// (0, 0, 0).
        /// </summary>
        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        /// <summary>The sum.</summary>
        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        /// <summary>The difference.</summary>
        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        /// <summary>The vector scaled.</summary>
        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    /// <summary>
    /// A rotation.
    /// </summary>
    public struct Quaternion
    {
        /// <summary>The x part.</summary>
        public float x;
        /// <summary>The y part.</summary>
        public float y;
        /// <summary>The z part.</summary>
        public float z;
        /// <summary>The w part.</summary>
        public float w;

        /// <summary>
        /// Makes a quaternion from its parts.
        /// </summary>
        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>
        /// No rotation.
        /// </summary>
        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }

        /// <summary>
        /// A turn of angle degrees around axis.
        /// </summary>
        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            float half = angle * System.MathF.PI / 360f;
            float s = System.MathF.Sin(half) / System.MathF.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, System.MathF.Cos(half));
        }

        /// <summary>
        /// Euler angles in degrees, applied z first, then x, then y.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return AngleAxis(y, new Vector3(0, 1, 0)) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));
        }

        /// <summary>
        /// b, then a.
        /// </summary>
        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        /// <summary>
        /// The point turned by the rotation.
        /// </summary>
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 t = Cross(q, v) * 2f;
            return v + t * q.w + Cross(q, t);
        }

        /// <summary>
        /// The cross product of the rotation's vector part with v.
        /// </summary>
        static Vector3 Cross(Quaternion q, Vector3 v)
        {
            return new Vector3(q.y * v.z - q.z * v.y, q.z * v.x - q.x * v.z, q.x * v.y - q.y * v.x);
        }
    }

    /// <summary>
    /// A colour with alpha.
    /// </summary>
    public struct Color
    {
        /// <summary>Red.</summary>
        public float r;
        /// <summary>Green.</summary>
        public float g;
        /// <summary>Blue.</summary>
        public float b;
        /// <summary>Alpha.</summary>
        public float a;

        /// <summary>
        /// Makes a colour.
        /// </summary>
        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        /// <summary>
        /// Fully transparent black.
        /// </summary>
        public static Color clear
        {
            get { return new Color(0, 0, 0, 0); }
        }

        /// <summary>
        /// The colour a fraction t (clamped to 0..1) of the way from a to b.
        /// </summary>
        public static Color Lerp(Color a, Color b, float t)
        {
            t = System.Math.Clamp(t, 0f, 1f);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
    }
}
